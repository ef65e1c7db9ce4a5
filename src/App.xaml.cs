/*
 * Enforces a single running instance at startup. If another process with the same name exists, it
 * shows a modal notice with an Exit button and shuts down. Otherwise it creates the tester and DUT
 * serial ports and the two parameter objects. It stores them in Application.Properties under the
 * public key constants, through which pages fetch the shared instances. MainWindow later adds the
 * port configuration under Serial_Port_Configuration_Key.
 */
using System.Windows;
using System.Windows.Data;
using System.IO.Ports;
using WpfBlePerTesterApp.CommonClasses;
using System.Diagnostics;

namespace WpfBlePerTesterApp
{
    /// <summary>
    /// App.xaml 的互動邏輯
    /// </summary>
    public partial class App : System.Windows.Application
    {
        private SerialPort TesterSerialPort;
        private SerialPort DUTSerialPort;
        private TestModeParameters TestParameters; //save packet-hopping and direct testing(Direct mode) Parameters to this file
        private TestModeRXQParameters TestBREDRRXQParameters; //save bredr  Parameters to this file
        /// <summary>
        /// Pages read the shared objects by these exact strings, so renaming a value breaks every
        /// lookup that uses it.
        /// </summary>
        public  const string Test_Serial_Port_Key = "testerSerialPort";
        public  const string DUT_Serial_Port_Key = "DUTSerialPort";
        public  const string Test_Parameters_Key = "testParameters";
        public  const string Test_BREDR_Parameters_Key = "testBREDRParameters";
        public  const string Serial_Port_Configuration_Key = "SerialConfiguration";
        public const string Direct_Test_Mode_Initial = "DTMPageInitialization";
        private bool donePageInitialization;

        private void Application_Activated(object sender, System.EventArgs e)
        {
            XmlDataProvider baudRateProvider = (XmlDataProvider)Application.Current.Resources["BaudRateProvider"];
            
        }

        private void Application_LoadCompleted(object sender, System.Windows.Navigation.NavigationEventArgs e)
        {


        }


        private void Application_Startup(object sender, StartupEventArgs e)
        {
            // The result includes the current process, so a count above one means another process
            // with the same name is already running.
            if (System.Diagnostics.Process.GetProcessesByName(System.Diagnostics.Process.GetCurrentProcess().ProcessName).Length > 1)
            {
                // The dialog is set up as a splash-style notice whose only visible button is
                // relabelled Exit. ShowDialog blocks until the user closes it.
                myCustomDialog myCustomMessageBox = new myCustomDialog(null, null);
                myCustomMessageBox.enableSolidSeparator();
                myCustomMessageBox.disableAnimateSeparator();
                myCustomMessageBox.callapseCancelButton();
                myCustomMessageBox.dismissCaptionBar();
                myCustomMessageBox.callapsePagingDeviceListBox();
                myCustomMessageBox.setSplashinfoImage();
                myCustomMessageBox.DialogTitle = "Regulation Laboratory";
                myCustomMessageBox.DialogContent = "Tester has been launched.";
                myCustomMessageBox.OkBt.Content = "Exit";
                myCustomMessageBox.setScaleDebutDialog();
                myCustomMessageBox.ShowDialog();
                // Shutdown does not end this handler, so the return below is needed to stop the
                // shared ports and parameters from being created and published.
                App.Current.Shutdown();

                return;
            }
            
            TesterSerialPort = new SerialPort();
            DUTSerialPort = new SerialPort();
            TestParameters = new TestModeParameters();
            TestBREDRRXQParameters = new TestModeRXQParameters();
            donePageInitialization = false;
            
            // The same instances are stored here as in the fields, so pages that fetch them by key
            // share state with one another.
            Current.Properties[Test_Serial_Port_Key] = TesterSerialPort;
            Current.Properties[DUT_Serial_Port_Key] = DUTSerialPort;
            Current.Properties[Test_Parameters_Key] = TestParameters;
            Current.Properties[Test_BREDR_Parameters_Key] = TestBREDRRXQParameters;
            // A bool is a value type, so Properties holds its own copy of false, and readers must
            // write the key back to change what others see.
            Current.Properties[Direct_Test_Mode_Initial] = donePageInitialization;
        }

    }
}
