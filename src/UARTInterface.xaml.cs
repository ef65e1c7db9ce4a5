/*
 * A WPF page where the user chooses COM ports and line settings for two serial links, tester and
 * DUT, and opens or closes them. The constructor fills both port lists from the system port names.
 * It also reads a SerialPortSetup and two SerialPort objects stored in
 * Application.Current.Properties, so other code that reads those keys sees the same objects.
 * Selection handlers write each choice straight into the shared setup, and page_Loaded pushes the
 * stored values back into the combo boxes. The connect handlers copy the setup into the matching
 * SerialPort, open or close it, and flip the setup's open flag.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.IO.Ports;
using System.Windows.Controls;
using System.Xml;
using WpfBlePerTesterApp.CommonClasses;

namespace WpfBlePerTesterApp
{
    /// <summary>
    /// UARTInterface.xaml 的互動邏輯
    /// </summary>
    public partial class UARTInterface : Page
    {
        /// <summary>
        /// One list instance backs both port combo boxes, and each refresh handler clears and
        /// refills this same list in place.
        /// </summary>
        List<string> Ports = new List<string>();
        /// <summary>
        /// These port objects are not created here; this page only configures, opens and closes the
        /// instances held in application properties.
        /// </summary>
        private SerialPort TesterSerialPort;
        private SerialPort DUTSerialPort;
        /// <summary>
        /// Shared settings object that the handlers read and write. The handlers test it for null
        /// because selection events raised before the constructor assigns it, during
        /// InitializeComponent or while item sources are set, must be skipped.
        /// </summary>
        private SerialPortSetup portSetup;

        public UARTInterface()
        {
            InitializeComponent();

            foreach (string PortName in SerialPort.GetPortNames())
            {
                Ports.Add(PortName);
            }

            comboTesterPort.ItemsSource = Ports;
            comboDUTPort.ItemsSource = Ports;

            // These keys must already hold objects of the cast types. A missing key yields null,
            // and the portSetup.TesterPort read below then throws.
            portSetup = (SerialPortSetup)System.Windows.Application.Current.Properties[App.Serial_Port_Configuration_Key];
            //get serial port handle
            TesterSerialPort = (SerialPort)System.Windows.Application.Current.Properties[App.Test_Serial_Port_Key];
            DUTSerialPort = (SerialPort)System.Windows.Application.Current.Properties[App.DUT_Serial_Port_Key];

            if (String.IsNullOrEmpty(portSetup.TesterPort))
            {
                comboTesterPort.SelectedIndex = -1;
            }
            else
            {
                // Linear search for the stored name's position. For example, with Ports = [COM1,
                // COM3, COM4] and TesterPort "COM3", the loop stops with itemIndex 1.
                int itemIndex = 0;
                bool isFindPort = false;
                foreach (string eachPort in Ports)
                {
                    if (eachPort.Equals(portSetup.TesterPort))
                    {
                        isFindPort = true;
                        break;
                    }
                    itemIndex++;
                }

                if (isFindPort)
                {
                    comboTesterPort.SelectedIndex = itemIndex;
                }
                else
                {
                    // The stored port is no longer present on the system, so the setup is cleared
                    // instead of keeping a name the combo box cannot show.
                    portSetup.TesterPort = "";
                    comboTesterPort.SelectedIndex = -1;
                }
            } // tester port parse
            // Same lookup as for the tester port, applied to the DUT port.
            if (String.IsNullOrEmpty(portSetup.DUTPort))
            {
                comboDUTPort.SelectedIndex = -1;
            }
            else
            {
                int itemIndex = 0;
                bool isFindPort = false;
                foreach (string eachPort in Ports)
                {
                    if (eachPort.Equals(portSetup.DUTPort))
                    {
                        isFindPort = true;
                        break;
                    }
                    itemIndex++;
                }

                if (isFindPort)
                {
                    comboDUTPort.SelectedIndex = itemIndex;
                }
                else
                {
                    portSetup.DUTPort = "";
                    comboDUTPort.SelectedIndex = -1;
                }
            } // DUT port parse

           
        }

        /// <summary>
        /// Selects the first item equal to each name and leaves a combo's selection unchanged when
        /// nothing matches. Equals is called on both arguments, so neither may be null.
        /// </summary>
        private void updatePortComboBox(string testerPort, string DUTPort)
        {
            int itemIndex = 0;
            foreach (string eachPort in comboTesterPort.Items)
            {
                if (testerPort.Equals(eachPort))
                {
                    comboTesterPort.SelectedIndex = itemIndex;
                    break;
                }
                itemIndex++;
            }

            itemIndex = 0;
            foreach (string eachPort in comboDUTPort.Items)
            {
                if (DUTPort.Equals(eachPort))
                {
                    comboDUTPort.SelectedIndex = itemIndex;
                    break;
                }
                itemIndex++;
            }

        }

        /// <summary>
        /// Every item is cast to XmlElement and matched on its InnerText, so this only suits combo
        /// boxes whose items are XML elements; any other item type throws InvalidCastException.
        /// </summary>
        private void updateComboBox(ComboBox cb, string value)
        {
            int itemIndex = 0;
            foreach (XmlElement eachItem in cb.Items)
            {
                if (value.Equals(eachItem.InnerText))
                {
                    cb.SelectedIndex = itemIndex;
                    break;
                }
                itemIndex++;
            }
        }

        /// <summary>
        /// ItemsSource is detached before refilling because a List&lt;T&gt; raises no change
        /// notifications, and reattaching makes the combo re-read the list. Clearing the selection
        /// first makes the handler store COM99. Selecting index 0 then overwrites that with the
        /// first port, so with no ports present COM99 remains.
        /// </summary>
        private void DUTPortRefresh_Click(object sender, RoutedEventArgs e)
        {
            Ports.Clear();
            comboDUTPort.SelectedIndex = -1;
            comboDUTPort.ItemsSource = null;
            foreach (string PortName in SerialPort.GetPortNames())
            {
                Ports.Add(PortName);
            }
            comboDUTPort.ItemsSource = Ports;
            if(Ports.Count!=0)
               comboDUTPort.SelectedIndex = 0;
        }

        /// <summary>
        /// Same refresh sequence as for the DUT port, applied to the tester combo box.
        /// </summary>
        private void TesterPortRefresh_Click(object sender, RoutedEventArgs e)
        {
            Ports.Clear();
            comboTesterPort.SelectedIndex = -1;
            comboTesterPort.ItemsSource = null;
            foreach (string PortName in SerialPort.GetPortNames())
            {
                Ports.Add(PortName);
            }
            comboTesterPort.ItemsSource = Ports;
             if(Ports.Count!=0)
            comboTesterPort.SelectedIndex = 0;
        }

        /// <summary>
        /// Each assignment raises the matching SelectionChanged handler, which writes the same
        /// value back into portSetup. Bits and parity are matched as strings, so the items must
        /// read like "8" or "None". Stop bits and flow use the enum's integer value as the index,
        /// so the item order must follow the enum, for example StopBits.One is 1, so the second
        /// item.
        /// </summary>
        private void page_Loaded(object sender, RoutedEventArgs e)
        {
            //init serial port
            updatePortComboBox(portSetup.TesterPort,portSetup.DUTPort);
            comboTesterBaud.SelectedItem = portSetup.TesterBaudRate;
            comboTesterBits.SelectedItem = portSetup.TesterBits.ToString();
            comboTesterParity.SelectedItem = portSetup.TesterParity.ToString();
            comboTesterStop.SelectedIndex = (int)portSetup.TesterStopBit;
            comboTesterFlow.SelectedIndex = (int)portSetup.TesterFlow;
            comboDUTBaud.SelectedItem = portSetup.DUTBaudRate;
            comboDUTBits.SelectedItem = portSetup.DUTBits.ToString();
            comboDUTParity.SelectedItem = portSetup.DUTParity.ToString();
            comboDUTStop.SelectedIndex = (int)portSetup.DUTStopBit;
            comboDUTFlow.SelectedIndex = (int)portSetup.DUTFlow;
        }

        /// <summary>
        /// When the selection is cleared, the setup gets the fixed name COM99 instead of keeping
        /// the previous port.
        /// </summary>
        private void comboTesterPort_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (portSetup != null)
            {
                if (((ComboBox)sender).SelectedIndex == -1)
                {
                    portSetup.TesterPort = "COM99";
                    return;
                }
                portSetup.TesterPort = (string)((ComboBox)sender).SelectedValue;
            }
       }

        private void comboDUTPort_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (portSetup != null)
            {
                if (((ComboBox)sender).SelectedIndex == -1)
                {
                    portSetup.DUTPort = "COM99";
                    return;
                }
            
                portSetup.DUTPort = (string)((ComboBox)sender).SelectedValue;
            }
        }

        /// <summary>
        /// SelectedValue is stored as a string and only converted to a number in the connect
        /// handlers.
        /// </summary>
        private void comboTesterBaud_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (portSetup != null)
            {
                portSetup.TesterBaudRate = (string)((ComboBox)sender).SelectedValue;
            }
        }

        private void comboDUTBaud_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (portSetup != null)
            {
                portSetup.DUTBaudRate = (string)((ComboBox)sender).SelectedValue;
            }
        }

        /// <summary>
        /// Convert.ToInt32 turns a null string into 0 and throws FormatException on non-numeric
        /// text.
        /// </summary>
        private void comboTesterBits_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (portSetup != null)
            {
                portSetup.TesterBits = Convert.ToInt32((string)((ComboBox)sender).SelectedValue);
            }
        }

        /// <summary>
        /// Enum.Parse needs text that names a Parity member such as "Even"; null or any other text
        /// throws.
        /// </summary>
        private void comboTesterParity_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (portSetup != null)
            {
                portSetup.TesterParity = (Parity)Enum.Parse(typeof(Parity),(string)((ComboBox)sender).SelectedValue);
            }
        }

        /// <summary>
        /// With no selection the index is -1, which becomes an out-of-range StopBits value.
        /// Assigning it to the port later throws inside the connect handler's try block, so it is
        /// reported there.
        /// </summary>
        private void comboTesterStop_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (portSetup != null)
            {
                //change selected index order to Enum value, when equipment value is changed; plz change below Enum setting
                portSetup.TesterStopBit =(StopBits)((ComboBox)sender).SelectedIndex;
            }
        }

        /// <summary>
        /// The index maps straight to a Handshake member, so item order must match None, XOnXOff,
        /// RequestToSend, RequestToSendXOnXOff, which are values 0 to 3.
        /// </summary>
        private void comboTesterFlow_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (portSetup != null)
            {
                //change selected index order to Enum value, when equipment value is changed; plz change below Enum setting
                portSetup.TesterFlow = (Handshake)((ComboBox)sender).SelectedIndex;
            }
        }

        private void comboDUTBits_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (portSetup != null)
            {
                portSetup.DUTBits = Convert.ToInt32((string)((ComboBox)sender).SelectedValue);
            }
        }

        private void comboDUTParity_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (portSetup != null)
            {
                portSetup.DUTParity = (Parity)Enum.Parse(typeof(Parity), (string)((ComboBox)sender).SelectedValue);
            }
        }

        private void comboDUTStop_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (portSetup != null)
            {
                //change selected index order to Enum value, when equipment value is changed; plz change below Enum setting
                portSetup.DUTStopBit = (StopBits)((ComboBox)sender).SelectedIndex;
            }
        }

        private void comboDUTFlow_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (portSetup != null)
            {
                //change selected index order to Enum value, when equipment value is changed; plz change below Enum setting
                portSetup.DUTFlow = (Handshake)((ComboBox)sender).SelectedIndex;
            }
        }

        /// <summary>
        /// Toggles the tester link: it opens the port when closed and closes it when open.
        /// </summary>
        private void TesterConnect_Click(object sender, RoutedEventArgs e)
        {
            if (TesterSerialPort.IsOpen == false)
            {
                // The warning only informs the user; execution still goes on to try opening the
                // port.
                if(portSetup.TesterPort.Equals(portSetup.DUTPort))
                    System.Windows.MessageBox.Show("DUT and Tester can't use same COM port" , "BLE PER Tester Center - IXRITOR",  System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Warning);
                try
                {
                    TesterSerialPort.PortName = portSetup.TesterPort;
                    // A non-numeric baud string throws here, and the catch below shows its
                    // message.
                    TesterSerialPort.BaudRate = Convert.ToInt32(portSetup.TesterBaudRate);
                    TesterSerialPort.DataBits = portSetup.TesterBits;
                    TesterSerialPort.Parity = portSetup.TesterParity;
                    TesterSerialPort.StopBits = portSetup.TesterStopBit;
                    TesterSerialPort.Handshake = portSetup.TesterFlow;
                    // Reads wait up to 200 ms and writes up to 50 ms before timing out.
                    TesterSerialPort.ReadTimeout = 200;
                    TesterSerialPort.WriteTimeout = 50;
                    TesterSerialPort.Open();

                }
                catch (Exception exp)
                {
                    // Returning here skips the flag toggle, so isTesterOpen keeps its old value
                    // after a failed open.
                    System.Windows.MessageBox.Show(exp.Message, "BLE PER Tester Center - IXRITOR",  MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }
            }
            else
            {
                TesterSerialPort.Close();
            }
            // The flag is flipped rather than read from IsOpen, so it follows the port state only
            // if it matched when the page started.
            portSetup.isTesterOpen = !portSetup.isTesterOpen;
        }

        /// <summary>
        /// Mirrors TesterConnect_Click for the DUT port, with the same same-port warning, timeouts
        /// and flag handling.
        /// </summary>
        private void DUTConnect_Click(object sender, RoutedEventArgs e)
        {
            if (DUTSerialPort.IsOpen == false)
            {
                if (portSetup.DUTPort.Equals(portSetup.TesterPort))
                    System.Windows.MessageBox.Show("DUT and Tester can't use same COM port", "BLE PER Tester Center - IXRITOR", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Warning);
                try
                {
                    DUTSerialPort.PortName = portSetup.DUTPort;
                    DUTSerialPort.BaudRate = Convert.ToInt32(portSetup.DUTBaudRate);
                    DUTSerialPort.DataBits = portSetup.DUTBits;
                    DUTSerialPort.Parity = portSetup.DUTParity;
                    DUTSerialPort.StopBits = portSetup.DUTStopBit;
                    DUTSerialPort.Handshake = portSetup.DUTFlow;
                    DUTSerialPort.ReadTimeout = 200;
                    DUTSerialPort.WriteTimeout = 50;
                    DUTSerialPort.Open();
                }
                catch (Exception exp)
                {
                    // A failed open returns before the toggle, leaving isDUTOpen unchanged.
                    System.Windows.MessageBox.Show(exp.Message, "BLE PER Tester Center - IXRITOR",  MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }
            }
            else
            {
                DUTSerialPort.Close();
            }
            portSetup.isDUTOpen = !portSetup.isDUTOpen;
        }

        /// <summary>
        /// Delegates to TesterConnect_Click so both buttons share a single toggle path and the same
        /// open flag.
        /// </summary>
        private void TesterPortOpen_Click(object sender, RoutedEventArgs e)
        {
            TesterConnect_Click(sender, e);
        }

        /// <summary>
        /// Delegates to DUTConnect_Click, so this button toggles the DUT port exactly like the
        /// connect button.
        /// </summary>
        private void DUTPortOpen_Click(object sender, RoutedEventArgs e)
        {
            DUTConnect_Click(sender, e);
        }


    }
}
