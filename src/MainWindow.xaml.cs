/*
 * Main window that fills the screen's work area. Its constructor shows a modal splash dialog and
 * disables the menu items, which the About page enables on load. On load, the window picks a
 * default COM port for both the tester and the DUT and publishes the port setup in
 * Application.Properties. It then shows About in the functionPage frame. Each menu handler
 * navigates that frame to its page by relative URI.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Controls;
using System.Xml;
using System.IO.Ports;
using WpfBlePerTesterApp.CommonClasses;
using System.Collections.Generic;
using System.Timers;

namespace WpfBlePerTesterApp
{
    /// <summary>
    /// MainWindow.xaml 
    /// </summary>
    public partial class MainWindow : System.Windows.Window
    {
        /// <summary>
        /// Passed as extra navigation state when navigating to About. Only Tag_About is used in
        /// this window.
        /// </summary>
        const int Tag_About = 1;
        const int Tag_Interface = 2;
        const int Tag_Test = 3;

        private SerialPortSetup _PortSetup;
        //For Global use
        private Uri aboutUri;
        private Uri DTMUri;
        private Uri UARTUri;

        public bool myCustomDoWorkBusy;
        public bool myCustomDoWorkBusy2;
        public bool myCustomedDoWorkBusy;

        /// <summary>
        /// Returns the same object as the application resource portConfiguration, so port names set
        /// here change that resource too.
        /// </summary>
        public SerialPortSetup PortSetup
        {
            get { return _PortSetup; }
        }

        public MainWindow()
        {
            InitializeComponent();
            _PortSetup = (SerialPortSetup)(Application.Current.Resources["portConfiguration"]);
            
            // Sizing to the work area and placing the window at 0,0 makes it cover the desktop
            // without covering the taskbar.
            this.Width = SystemParameters.WorkArea.Width;
            this.Height = SystemParameters.WorkArea.Height;

            DTMUri = new Uri("DirectTestMode.xaml", UriKind.RelativeOrAbsolute);

            Left = 0;
            Top = 0;

            // These stay disabled until About's Loaded handler enables them.
            testInterface.IsEnabled = false;
            DriectTest.IsEnabled = false;
            About.IsEnabled = false;
            BREDRTest.IsEnabled = false;

            // ShowDialog is modal, so the constructor does not finish until this dialog closes.
            // With OK and Cancel both collapsed, closing depends on the enableAutoDismissDialog
            // setting.
            myCustomDialog myCustomMessageBox = new myCustomDialog(null, null);
            myCustomMessageBox.disableSolidSeparator();
            myCustomMessageBox.enableAnimateSeparator();
            myCustomMessageBox.callapseCancelButton();
            myCustomMessageBox.callapseOkButton();
            myCustomMessageBox.visibleCountdown();
            myCustomMessageBox.dismissCaptionBar();
            myCustomMessageBox.callapsePagingDeviceListBox();
            myCustomMessageBox.setSplashinfoImage();
            myCustomMessageBox.DialogTitle = Properties.Resources.SplashTitleDescription;
            myCustomMessageBox.DialogContent = Properties.Resources.SplashContentDescription;
            myCustomMessageBox.setScaleDebutDialog();
            myCustomMessageBox.setSubContent("Loading...");
            myCustomMessageBox.visibleSubContent();
            myCustomMessageBox.enableAutoDismissDialog(); 
            //show when program start, then dismiss
            myCustomMessageBox.ShowDialog();
 
        }

        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            functionPage.NavigationService.Navigate(new Uri("About.xaml", UriKind.RelativeOrAbsolute));
        }

        private void About_Click(object sender, RoutedEventArgs e)
        {
            // The second argument travels with the navigation as extra state. It does not change
            // which page loads.
            functionPage.NavigationService.Navigate(new Uri("About.xaml", UriKind.RelativeOrAbsolute),Tag_About);
        }

        private void testInterface_Click(object sender, RoutedEventArgs e)
        {
            functionPage.NavigationService.Navigate(new Uri("UARTInterface.xaml", UriKind.RelativeOrAbsolute));
        }

        private void DriectTest_Click(object sender, RoutedEventArgs e)
        {
            functionPage.NavigationService.Navigate(new Uri("DirectTestMode.xaml", UriKind.Relative));
        }

        private void functionPage_Navigated(object sender, System.Windows.Navigation.NavigationEventArgs e)
        {

        }

        private void Window_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            //init parameters
            XmlDataProvider portParamProvider = (XmlDataProvider)Resources["PortsPropertyProvider"];
            XmlNodeList baudNodeList = portParamProvider.Document.SelectNodes("/Params/Baud");
            List<string> Ports = new List<string>();

            // Port names come in whatever order GetPortNames returns them, not necessarily sorted.
            foreach (string PortName in SerialPort.GetPortNames())
            {
                Ports.Add(PortName);
            }

            // Tester and DUT both default to the first name. If the ports found are COM3 and COM5,
            // both fields become COM3. If none are found, both become COM99.
            if (Ports.Count != 0)
            {
                PortSetup.DUTPort = Ports[0];
                PortSetup.TesterPort = Ports[0];
            }
            else
            {
                PortSetup.DUTPort = "COM99";
                PortSetup.TesterPort = "COM99";
            }

            //application need to include portsetup class
            Application.Current.Properties[App.Serial_Port_Configuration_Key] = PortSetup;
            
            // The port setup is published just above, before this navigation. Loading About then
            // enables the menu items that lead to the test pages.
            functionPage.NavigationService.Navigate(new Uri("About.xaml", UriKind.RelativeOrAbsolute),Tag_About);
        }

        private void Window_Activated(object sender, System.EventArgs e)
        {
        }

        private void BREDRTest_Click(object sender, RoutedEventArgs e)
        {
            functionPage.NavigationService.Navigate(new Uri("BREDRTestMode.xaml", UriKind.Relative));
        }

    }
}
