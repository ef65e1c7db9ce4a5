/*
 * Lets the user drive a radio tester over a serial port by queuing SCPI commands in
 * perCommandList, which a BackgroundWorker sends one at a time through CBT32RemoteControlLibrary.
 * Replies come back on the UI thread through passTesterReceivedBytes, which logs them to the flow
 * list and parses them in handleCBT32CommandResponse according to lastExecutedCommand, writing
 * results into the shared TestModeParameters object tp. The worker and the replies coordinate
 * through flags: isUIUpdated, TesterReceivedBusy, TesterTimeout and isCBT32Busy, plus
 * connectToCBT32, which a user dialog clears to abandon the sequence. Opening the port builds the
 * identification and configuration sequence and starts the worker. The other buttons, sliders and
 * boxes queue their own short lists only while the port is open and
 * MainWindow.myCustomedDoWorkBusy is false. Unloading the page copies the log and tester texts
 * into tp, and the next page instance restores the flow items when it loads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using WpfBlePerTesterApp.CommonClasses;

namespace WpfBlePerTesterApp
{
    /// <summary>
    /// Interaction logic for DirectTestMode.xaml
    /// </summary>
    /// 
    public partial class DirectTestMode : Page, CBT32RemoteControlInterface
    {

        /// <summary>
        /// Main window whose myCustomedDoWorkBusy flag the worker sets while a command list is
        /// running.
        /// </summary>
        private MainWindow parent;

        /// <summary>
        /// Reused by the identification, timeout and received-error dialogs; each of those methods
        /// creates a new dialog before showing it.
        /// </summary>
        myCustomDialog inquiryBusyDialog;
        /// <summary>
        /// Non-null only while the port-error dialog is open, so repeated send failures queued by
        /// the worker do not stack further dialogs.
        /// </summary>
        myCustomDialog TesterPortErrorDialog;
        /// <summary>
        /// Tester port, DUT port and port settings are shared through
        /// Application.Current.Properties and are read once in the constructor.
        /// </summary>
        SerialPort testerPort;
        SerialPort DUTPort;
        SerialPortSetup portSetup;
        TestModeParameters tp;

        /// <summary>
        /// Port selectors for sendDataToPort; any value other than TESTER writes to DUTPort.
        /// </summary>
        const int TESTER = 0;
        const int DUT = 1;

        /// <summary>
        /// One-shot timer: Timer_Tick stops it on its first tick, so each Start gives a single 1000
        /// ms tick.
        /// </summary>
        System.Windows.Threading.DispatcherTimer timer;

        private CBT32RemoteControlLibrary CBT32;
        /// <summary>
        /// Set through setCBT32SerialPortBusy while the library waits for a reply; the worker polls
        /// it after every send before it reads TesterTimeout.
        /// </summary>
        private bool TesterReceivedBusy = false;
        /// <summary>
        /// Set and cleared through setTimeOut and clearTimeOut; the worker reads it once
        /// TesterReceivedBusy drops.
        /// </summary>
        private bool TesterTimeout = false;
        /// <summary>
        /// True while the UI thread logs or parses traffic; the worker spins on it before each
        /// command so that lastExecutedCommand does not change in the middle of a parse.
        /// </summary>
        private bool isUIUpdated = false;
        /// <summary>
        /// Cleared by an OP_COMPLETE reply with bit 0 set or by clearCBT32Busy; while it is true
        /// after an OP_COMPLETE_QUERY, the worker keeps polling the status byte.
        /// </summary>
        private bool isCBT32Busy;
        /// <summary>
        /// Set true only by createCBT32InfoCommandList. An OK in a dialog or a wrong identification
        /// reply clears it, which stops the worker at its next command and makes RunWorkerCompleted
        /// close the port.
        /// </summary>
        private bool connectToCBT32;
        private bool wired2test; //determine if user already wired to tester
        private bool isReportDisplayOn = true; //the open sequence turns the remote display on
        private bool isDisplayFilterOn = false;

        /// <summary>
        /// Function groups reported by FUNC_GROUP_QUERY, each with its position in the reply as
        /// address; convertSCPIVariableParametersToRealTimeValues looks names up here.
        /// </summary>
        List<CBT32Function> CBT32FunctionGroups = new List<CBT32Function>();

        CBT32Function CBT32BleSignalFunc = new CBT32Function();
        CBT32Function CBT32BlueSignalFunc = new CBT32Function();


        //to diaply CBT32 status and set the following values
        List<string> testRecived = new List<string>();
        /// <summary>
        /// Runs perCommandList off the UI thread. RunWorkerAsync throws if the worker is already
        /// running, so callers first check isCBT32WorkerBusy.
        /// </summary>
        private BackgroundWorker BLE_PER_Test_Command_Sequences;
        /// <summary>
        /// Filled on the UI thread by handlers, each of which clears it first, and read by the
        /// worker; a normal end of DoWork clears it again.
        /// </summary>
        List<CBT32_COMMAND> perCommandList = new List<CBT32_COMMAND>();
        /// <summary>
        /// Set by the worker after each send; handleCBT32CommandResponse uses this field to choose
        /// how to parse the reply that follows.
        /// </summary>
        CBT32_SCPI_ID lastExecutedCommand = CBT32_SCPI_ID.NONE;
        /// <summary>
        /// Raw reply text as received, including any CR and LF characters.
        /// </summary>
        private string receivedBuffer;
        /// <summary>
        /// Filled from SYST_ERR_QUERY replies; a nonzero Code makes the worker ask the user whether
        /// to stop.
        /// </summary>
        CBT32SystemError CBT32SystemError = new CBT32SystemError();
        /// <summary>
        /// Application-wide resource collection bound to FlowListBox; it outlives the page, so the
        /// constructor empties it and page_Loaded refills it from tp.BackupFlowItems.
        /// </summary>
        private DTMFlowItemsCollection FlowListboxContent;

        /// <summary>
        /// Wires the page to state kept in Application.Current.Properties, which must already hold
        /// the parameters, ports and port setup; a missing parameters object would throw when
        /// isStartTest is reset below.
        /// </summary>
        public DirectTestMode()
        {
            InitializeComponent();
            wired2test = false;

            parent = (MainWindow)Application.Current.MainWindow;

            // The scroll handler is attached before Clear, so clearing also raises
            // CollectionChanged once.
            FlowListboxContent = Application.Current.Resources["DTMFlowItems"] as DTMFlowItemsCollection;
            FlowListboxContent.CollectionChanged += FlowListboxContent_CollectionChanged;
            FlowListboxContent.Clear();

            tp = (TestModeParameters)Application.Current.Properties[App.Test_Parameters_Key];
            this.page.DataContext = tp;

            testerPort = (SerialPort)Application.Current.Properties[App.Test_Serial_Port_Key];
            DUTPort = (SerialPort)Application.Current.Properties[App.DUT_Serial_Port_Key];
            portSetup = (SerialPortSetup)Application.Current.Properties[App.Serial_Port_Configuration_Key];

            // Each page instance creates its own library object on the shared tester port.
            // Received data and errors arrive through the two delegates, and CBT32Listener = this
            // routes the interface callbacks (getCBT32Result, setTimeOut, setCBT32Busy and the
            // rest) to this page.
            CBT32 = new CBT32RemoteControlLibrary(testerPort, portSetup);
            CBT32.receiveDataMethod += new CBT32RemoteControlLibrary.deliverRecievedDataDelegate(passTesterReceivedBytes);
            CBT32.receiveErrorMethod += new CBT32RemoteControlLibrary.deliverRecievedErrorDelegate(showTesterReceivedErrorDialog);
            CBT32.CBT32Listener = this;


            // No command is running when the page is created, so the start flag and the
            // reply-parsing selector begin cleared.
            tp.isStartTest = false;
            lastExecutedCommand = CBT32_SCPI_ID.NONE;

            // The port may still be open from an earlier page instance, so the button label
            // follows portSetup.isTesterOpen and does not assume a closed port.
            OpenPort.Content = portSetup.isTesterOpen ? Properties.Resources.ClosePortButton_Close : Properties.Resources.OpenPortButtton_Open;
            DisplayFilterBt.Content = Properties.Resources.DisplayFilterRes;

            timer = new System.Windows.Threading.DispatcherTimer();
            timer.Interval = new TimeSpan(0, 0, 0, 0, 1000);
            timer.Tick += Timer_Tick;


            // The worker is given this page as its argument at every RunWorkerAsync call.
            BLE_PER_Test_Command_Sequences = new BackgroundWorker();
            this.BLE_PER_Test_Command_Sequences.DoWork +=
            new System.ComponentModel.DoWorkEventHandler(BLE_PER_Test_Command_Sequences_DoWork);
            this.BLE_PER_Test_Command_Sequences.ProgressChanged +=
                new System.ComponentModel.ProgressChangedEventHandler(BLE_PER_Test_Command_Sequences_ProgressChanged);
            this.BLE_PER_Test_Command_Sequences.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BLE_PER_Test_Command_Sequences_RunWorkerCompleted);
        }

        /// <summary>
        /// Keeps the newest flow item visible. The ListBox template's first child is a Border whose
        /// first child is the ScrollViewer; before the template is applied the child count is 0 and
        /// nothing is done.
        /// </summary>
        private void FlowListboxContent_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (VisualTreeHelper.GetChildrenCount(FlowListBox) > 0)
            {
                var FlowlistScrollViewer = VisualTreeHelper.GetChild((Border)VisualTreeHelper.GetChild(FlowListBox, 0), 0) as ScrollViewer;
                FlowlistScrollViewer.ScrollToBottom();
            }
        }

        /// <summary>
        /// Runs on the UI thread. BackgroundWorker has already reset IsBusy when this event runs,
        /// so both flags drop to false here and the busy flag on the main window is released.
        /// </summary>
        private void BLE_PER_Test_Command_Sequences_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            tp.isStartTest = BLE_PER_Test_Command_Sequences.IsBusy;
            portSetup.isTesterPortBusy = BLE_PER_Test_Command_Sequences.IsBusy;

            ((MainWindow)Application.Current.MainWindow).myCustomedDoWorkBusy = false;


            // The connection was abandoned (wrong instrument, timeout or port error confirmed by
            // the user) while the port is still flagged open. The queued OpenPort_Click therefore
            // takes its close branch, and because it runs after this handler, isCBT32WorkerBusy
            // already reads false.
            if ((connectToCBT32 == false) && (portSetup.isTesterOpen == true))
            {
                this.Dispatcher.BeginInvoke(new delegateMessageBoxNoParameter(virtuallyClickOpenPort));
            }
        }

        private void BLE_PER_Test_Command_Sequences_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {

        }

        /// <summary>
        /// Sends each queued command in turn: a 500 ms pause, a stop check, a wait for the UI
        /// thread, parameter substitution, the send, an echo to the log, and then waits for the
        /// reply or a timeout. OP_COMPLETE, SYST_ERR and INIT_RXQ_PER then get extra polling. The
        /// replies themselves are parsed on the UI thread.
        /// </summary>
        private void BLE_PER_Test_Command_Sequences_DoWork(object sender, DoWorkEventArgs e)
        {
            DirectTestMode _this = (DirectTestMode)e.Argument;
            _this.parent.myCustomedDoWorkBusy = true;

            bool stopExecution = false;


            // The worker is running at this point, so both flags become true and the start button
            // treats a test as in progress.
            tp.isStartTest = BLE_PER_Test_Command_Sequences.IsBusy;
            portSetup.isTesterPortBusy = BLE_PER_Test_Command_Sequences.IsBusy;
            CBT32RemoteControlLibrary workerCBT32 = _this.CBT32;

            foreach (CBT32_COMMAND perCommand in _this.perCommandList)
            {
                // Spaces consecutive commands at least 500 ms apart.
                Thread.Sleep(500);

                // Returning here skips the Clear at the end, so the leftover commands stay in the
                // list until the next handler clears it before adding its own.
                if ((stopExecution == true) || (connectToCBT32 == false))
                {
                    return;
                }

                Exception transmitError = null;

                // Busy-waits without sleeping until passTesterReceivedBytes or a transmit echo
                // finishes on the UI thread.
                while (_this.isUIUpdated)
                {
                    //wait for UI updated
                }

                string param1 = perCommand.Param1;
                string param2 = perCommand.Param2;
                string param3 = perCommand.Param3;
                // Only SWITCH_SECONDRY_REQ is changed: its group name becomes the numeric address.
                // Copies are passed so the queued command keeps its name.
                convertSCPIVariableParametersToRealTimeValues(perCommand.Id, ref param1, ref param2, ref param3);


                transmitError = CBT32.executeCBT32Command(perCommand.Id, param1, param2, param3);

                lastExecutedCommand = perCommand.Id;

                // A command with three empty parameters is logged as its bare SCPI text. Otherwise
                // the unconverted parameters are appended with spaces and a newline, so a
                // function-group switch shows the group name and not the address that was sent.
                if ((perCommand.Param1 == perCommand.Param2) && (perCommand.Param2 == perCommand.Param3) && (perCommand.Param3 == ""))
                {
                    this.Dispatcher.BeginInvoke(new TesterPortToDirectTestMode(passTesterTransmitBytes), CBT32_SCPI.CBT32_SCPI_ARRAY[((int)perCommand.Id)]);
                }
                else
                {
                    this.Dispatcher.BeginInvoke(new TesterPortToDirectTestMode(passTesterTransmitBytes), CBT32_SCPI.CBT32_SCPI_ARRAY[((int)perCommand.Id)] + perCommand.Param1 + " " + perCommand.Param2 + " " + perCommand.Param3 + "\n");
                }


                // when transmitError is not null, means CBT32 port is not normal open and accessable.
                // may be done by uses close CBT32, then see a dialog on UI thread
                if (transmitError != null)
                {
                    // The dialog is queued to the UI thread, and the worker then waits until the
                    // user's OK clears connectToCBT32; the next iteration returns.
                    this.Dispatcher.BeginInvoke(new ShowDialogMessageOnUIThread(showCBT32isClosedAccidentallyDialog),Properties.Resources.AppName, transmitError.Message);

                    while (connectToCBT32 == true)
                    {
                        Thread.Sleep(1);
                    }
                }


                // The library holds TesterReceivedBusy while it waits for a reply or for its
                // timeout.
                while (TesterReceivedBusy == true)
                {
                    Thread.Sleep(5);
                }

                // After a timeout the worker logs it, shows the dialog and parks until the user
                // confirms, which ends the run at the next command.
                if (TesterTimeout)
                {
                    this.Dispatcher.BeginInvoke(new TesterPortToDirectTestMode(passTesterTransmitBytes), perCommand.Id.ToString() + " Time out!\n");
                    this.Dispatcher.BeginInvoke(new delegateMessageBoxNoParameter(showCBT32TimeoutDialog));

                    while (connectToCBT32 == true)
                    {
                        Thread.Sleep(1);
                    }
                }

                // lastExecutedCommand is not changed inside this loop, so each status-byte reply
                // is parsed by the OP_COMPLETE_QUERY branch. For example, a reply of "1" has bit 0
                // set and clears isCBT32Busy, while "16" leaves it set and polling continues.
                if (perCommand.Id == CBT32_SCPI_ID.OP_COMPLETE_QUERY)
                {
                    Thread.Sleep(2);

                    while (isCBT32Busy)
                    {
                        transmitError = CBT32.executeCBT32Command(CBT32_SCPI_ID.READ_STATUS_BYTE_QUERY, "", "", "");

                        this.Dispatcher.BeginInvoke(new TesterPortToDirectTestMode(passTesterTransmitBytes), CBT32_SCPI.CBT32_SCPI_ARRAY[((int)CBT32_SCPI_ID.READ_STATUS_BYTE_QUERY)]);

                        if (transmitError != null)
                        {
                            this.Dispatcher.BeginInvoke(new ShowDialogMessageOnUIThread(showCBT32isClosedAccidentallyDialog), Properties.Resources.AppName, transmitError.Message);

                            while (connectToCBT32 == true)
                            {
                                Thread.Sleep(1);
                            }
                            break;
                        }

                        while (TesterReceivedBusy == true)
                        {
                            Thread.Sleep(5);
                        }

                        if (TesterTimeout)
                        {
                            this.Dispatcher.BeginInvoke(new delegateMessageBoxNoParameter(showCBT32TimeoutDialog));

                            while (connectToCBT32 == true)
                            {
                                Thread.Sleep(1);
                            }
                            break;
                        }

                    }
                }
                else if (perCommand.Id == CBT32_SCPI_ID.SYST_ERR_QUERY)
                {
                    // Reads the error parsed from the reply on the UI thread. A Yes answer sets
                    // stopExecution, which ends the run before the next command; if this was the
                    // last command, the loop simply finishes.
                    Thread.Sleep(2);

                    if (CBT32SystemError.Code != 0)
                    {
                        if (MessageBox.Show(CBT32SystemError.Message + " Do you want to treminate?", Properties.Resources.AppName, MessageBoxButton.YesNo, MessageBoxImage.Error) == MessageBoxResult.Yes)
                        {
                            stopExecution = true;
                        }
                    }
                }
                else if (perCommand.Id == CBT32_SCPI_ID.INIT_RXQ_PER_REQ)
                {
                    // Starts the state at RUN and then polls the packet status until a parsed
                    // reply reports another state or a timeout occurs. lastExecutedCommand is set
                    // before each send so that the reply goes to parseRXQPacketsStatus.
                    tp.BLE_RXQ_PER_State = RXQ_PER_INIT_STATE.RUN;

                    while (tp.BLE_RXQ_PER_State == RXQ_PER_INIT_STATE.RUN)
                    {
                        lastExecutedCommand = CBT32_SCPI_ID.FETC_RXQ_PER_STAT_QUERY;
                        workerCBT32.executeCBT32Command(CBT32_SCPI_ID.FETC_RXQ_PER_STAT_QUERY, "", "", "");

                        while (TesterReceivedBusy == true)
                        {
                            Thread.Sleep(1);
                        }

                        if (TesterTimeout)
                        {
                            this.Dispatcher.BeginInvoke(new TesterPortToDirectTestMode(passTesterTransmitBytes), perCommand.Id.ToString() + " Time out!\n");
                            this.Dispatcher.BeginInvoke(new delegateMessageBoxNoParameter(showCBT32TimeoutDialog));

                            while (connectToCBT32 == true)
                            {
                                Thread.Sleep(1);
                            }
                            break;
                        }
                    }
                }
            }

            // Reached only when every command has been sent without an early return.
            _this.perCommandList.Clear();

        }

        /// <summary>
        /// Returns true only when a timeout is pending and the user answers No; a Yes answer or no
        /// timeout both give false.
        /// </summary>
        private bool checkTimeout(CBT32_COMMAND cmd)
        {
            if (TesterTimeout)
            {

                this.Dispatcher.BeginInvoke(new TesterPortToDirectTestMode(passTesterTransmitBytes), cmd.Id.ToString() + " Time out!\n");

                if (MessageBox.Show(cmd.Id.ToString() + Properties.Resources.RequestTimeOut, Properties.Resources.AppName, MessageBoxButton.YesNo, MessageBoxImage.Warning) == MessageBoxResult.No)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Starts the PER measurement, which the worker polls until it leaves RUN, and then reads
        /// the signalling state.
        /// </summary>
        private void createPERTestCommandList()
        {

            perCommandList.Clear();

            CBT32_COMMAND cfgCmd = new CBT32_COMMAND(CBT32_SCPI_ID.INIT_RXQ_PER_REQ, "", "", "");
            perCommandList.Add(cfgCmd);

            cfgCmd = new CBT32_COMMAND(CBT32_SCPI_ID.SIGN_STAT_QUERY, "", "", "");
            perCommandList.Add(cfgCmd);

        }

        /// <summary>
        /// Sets connectToCBT32 first so that the worker's stop check lets the sequence run. The
        /// order matters: FUNC_GROUP_QUERY must come before the BLUETOOTH_LE switch, because that
        /// switch converts its name through CBT32FunctionGroups. The earlier BASE switch finds
        /// whatever the list held before, and an unknown name is sent as "0".
        /// </summary>
        private void createCBT32InfoCommandList()
        {
            connectToCBT32 = true;

            perCommandList.Clear();
            //get the profile information from CBT32
            CBT32_COMMAND idnCmd = new CBT32_COMMAND(CBT32_SCPI_ID.IDN_QUERY, "", "", "");
            perCommandList.Add(idnCmd);

            CBT32_COMMAND funGroupCmd = new CBT32_COMMAND(CBT32_SCPI_ID.SWITCH_SECONDRY_REQ, CBT32_FUNCTION_GROUP.BASE, "", "");
            perCommandList.Add(funGroupCmd);

            idnCmd = new CBT32_COMMAND(CBT32_SCPI_ID.REMOTE_DISPLAY_ON_REQ, "", "", "");
            perCommandList.Add(idnCmd);

            idnCmd = new CBT32_COMMAND(CBT32_SCPI_ID.CLR_CBT32_REQ, "", "", "");
            // OP_COMPLETE_QUERY after the reset makes the worker poll the status byte until the
            // instrument reports completion.
            perCommandList.Add(idnCmd); //clear CBT internal data before SCPI command issued

            idnCmd = new CBT32_COMMAND(CBT32_SCPI_ID.RESET_CBT32_REQ, "", "", "");
            perCommandList.Add(idnCmd);

            idnCmd = new CBT32_COMMAND(CBT32_SCPI_ID.OP_COMPLETE_QUERY, "", "", "");
            perCommandList.Add(idnCmd);

            idnCmd = new CBT32_COMMAND(CBT32_SCPI_ID.OPT_QUERY, "", "", "");
            perCommandList.Add(idnCmd);

            idnCmd = new CBT32_COMMAND(CBT32_SCPI_ID.FUNC_GROUP_QUERY, "", "", "");
            perCommandList.Add(idnCmd);

            idnCmd = new CBT32_COMMAND(CBT32_SCPI_ID.NONVOLATILE_DISABLE_REQ, "", "", "");
            perCommandList.Add(idnCmd);

            funGroupCmd = new CBT32_COMMAND(CBT32_SCPI_ID.SWITCH_SECONDRY_REQ, CBT32_FUNCTION_GROUP.BLUETOOTH_LE, "", "");
            perCommandList.Add(funGroupCmd);

            idnCmd = new CBT32_COMMAND(CBT32_SCPI_ID.SYST_ERR_QUERY, "", "", "");
            perCommandList.Add(idnCmd);

            idnCmd = new CBT32_COMMAND(CBT32_SCPI_ID.SIGN_STAT_QUERY, "", "", "");
            perCommandList.Add(idnCmd);



            idnCmd = new CBT32_COMMAND(CBT32_SCPI_ID.CONF_RXQ_PER_CONT_STAT_QUERY, "", "", "");
            perCommandList.Add(idnCmd);

            // Sets the frequency unit to MHz and reads it back, so tp.BLE_RXQ_RFFreqUnit matches
            // the instrument.
            idnCmd = new CBT32_COMMAND(CBT32_SCPI_ID.CONF_RXQ_RQG_FREQ_UNIT_REQ, "MHz", "", "");
            perCommandList.Add(idnCmd);

            idnCmd = new CBT32_COMMAND(CBT32_SCPI_ID.CONF_RXQ_RQG_FREQ_UNIT_QUERY, "", "", "");
            perCommandList.Add(idnCmd);

            // The remaining queries copy level, frequency, packet type, pattern and payload length
            // into tp through handleCBT32CommandResponse.
            idnCmd = new CBT32_COMMAND(CBT32_SCPI_ID.CONF_RXQ_RQG_LEV_QUERY, "", "", "");
            perCommandList.Add(idnCmd);

            idnCmd = new CBT32_COMMAND(CBT32_SCPI_ID.CONF_RXQ_RQG_FREQ_QUERY, "", "", "");
            perCommandList.Add(idnCmd);

            idnCmd = new CBT32_COMMAND(CBT32_SCPI_ID.CONF_RXQ_RQG_PTYP_QUERY, "", "", "");
            perCommandList.Add(idnCmd);

            idnCmd = new CBT32_COMMAND(CBT32_SCPI_ID.CONF_RXQ_RQG_PATT_QUERY, "", "", "");
            perCommandList.Add(idnCmd);

            idnCmd = new CBT32_COMMAND(CBT32_SCPI_ID.CONF_RXQ_RQG_PLEN_QUERY, "", "", "");
            perCommandList.Add(idnCmd);

        }

        /// <summary>
        /// Stops the timer that raised the tick, so it fires once per Start.
        /// </summary>
        private void Timer_Tick(object sender, EventArgs e)
        {
            ((System.Windows.Threading.DispatcherTimer)sender).Stop();
        }

        /// <summary>
        /// Ignores slider changes until page_Initialized has set the flag. The flag must already be
        /// in Application.Current.Properties, or the unboxing to bool throws.
        /// </summary>
        private void txPktIntervalSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            TestModeParameters tp = (TestModeParameters)Application.Current.Properties[App.Test_Parameters_Key];
            bool isLoaded = (bool)Application.Current.Properties[App.Direct_Test_Mode_Initial];

            if (isLoaded)
            {
                // The cast truncates toward zero, so 12.7 is stored as 12.
                tp.txPacketInterval = (int)((Slider)sender).Value;
            }
        }

        /// <summary>
        /// Restores the flow items that page_Unloaded saved; each Add raises CollectionChanged and
        /// scrolls the list.
        /// </summary>
        private void page_Loaded(object sender, RoutedEventArgs e)
        {
            foreach (DTMFlowItem item in tp.BackupFlowItems)
            {
                FlowListboxContent.Add(item);
            }
        }

        /// <summary>
        /// Initialized runs before Loaded and before user input, so the slider handlers can store
        /// values from then on; page_Unloaded sets the flag back to false.
        /// </summary>
        private void page_Initialized(object sender, EventArgs e)
        {
            Application.Current.Properties[App.Direct_Test_Mode_Initial] = true;
        }

        /// <summary>
        /// Same rule as the interval slider: values are stored only after initialization, truncated
        /// to int.
        /// </summary>
        private void txPktCountSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            bool isLoaded = (bool)Application.Current.Properties[App.Direct_Test_Mode_Initial];
            TestModeParameters tp = (TestModeParameters)Application.Current.Properties[App.Test_Parameters_Key];
            if (isLoaded)
            {
                tp.txPacketCount = (int)((Slider)sender).Value;
            }
        }

        /// <summary>
        /// Same rule for the PER limit.
        /// </summary>
        private void txPERLimitSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            bool isLoaded = (bool)Application.Current.Properties[App.Direct_Test_Mode_Initial];
            TestModeParameters tp = (TestModeParameters)Application.Current.Properties[App.Test_Parameters_Key];
            if (isLoaded)
            {
                tp.limitPER = (int)((Slider)sender).Value;
            }
        }

        /// <summary>
        /// Starts a PER run only when no test is flagged and the shared worker is idle. While a
        /// test is running the button only shows the busy message, if the worker is still busy.
        /// </summary>
        private void startTestBt_Click(object sender, RoutedEventArgs e)
        {
            if (tp.isStartTest == false)
            {
                if (isCBT32WorkerBusy(true) == false)
                {
                    createPERTestCommandList();
                    this.BLE_PER_Test_Command_Sequences.RunWorkerAsync(this);
                }
            }
            else
            {
                isCBT32WorkerBusy(true);
            }
        }

        /// <summary>
        /// Locks the main window's navigation while the tester port is open; enableControls undoes
        /// it when the port closes.
        /// </summary>
        private void diableControls()
        {
            MainWindow parent1 = (MainWindow)Application.Current.MainWindow;
            parent1.testInterface.IsEnabled = false;


            parent1.About.IsEnabled = false;
            parent1.BREDRTest.IsEnabled = false;
        }

        private void enableControls()
        {
            MainWindow parent1 = (MainWindow)Application.Current.MainWindow;
            parent1.testInterface.IsEnabled = true;

            parent1.About.IsEnabled = true;
            parent1.BREDRTest.IsEnabled = true;
        }

        /// <summary>
        /// Replaces a function-group name with its address from CBT32FunctionGroups, using an
        /// exact, case-sensitive match. For example, a group listed third in the reply is sent as
        /// "2", and a name not in the list is sent as "0". Other command IDs leave the parameters
        /// unchanged.
        /// </summary>
        private void convertSCPIVariableParametersToRealTimeValues(CBT32_SCPI_ID id, ref string param1, ref string param2, ref string param3)
        {

            if (id == CBT32_SCPI_ID.SWITCH_SECONDRY_REQ)
            {
                bool functionGroupExistInGroups = false;
                foreach (CBT32Function cbtFunc in CBT32FunctionGroups)
                {
                    if (cbtFunc.name.Equals(param1))
                    {
                        param1 = cbtFunc.address.ToString();
                        functionGroupExistInGroups = true;
                        break;
                    }
                }

                if (functionGroupExistInGroups == false)
                {
                    param1 = "0";
                }
            }
        }

        /// <summary>
        /// Returns true only when the user presses OK.
        /// </summary>
        bool showDialogMessage(string msg, string appName)
        {
            if (MessageBox.Show(msg, appName, MessageBoxButton.OKCancel, MessageBoxImage.Warning) == MessageBoxResult.OK)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Runs on the UI thread. The local receivedBuffer hides the field: branches that strip CR
        /// and LF write the cleaned text to the local copy, while other branches read the raw
        /// field.
        /// </summary>
        private void handleCBT32CommandResponse(CBT32_SCPI_ID id)
        {
            string receivedBuffer = "";



            switch (lastExecutedCommand)
            {
                // Splits the identification reply on commas. The first three fields fill
                // CBT32_information, and every later field overwrites CBT32_information2, so the
                // last one is shown.
                case CBT32_SCPI_ID.IDN_QUERY:
                    string[] delimiters = { ",", };
                    string[] splitedStrings = this.receivedBuffer.Split(delimiters, System.StringSplitOptions.RemoveEmptyEntries);

                    int index = 0;
                    foreach (string s in splitedStrings)
                    {
                        if (index == 0)
                        {
                            CBT32_information.Text = "Manufacture: " + s + Environment.NewLine;
                        }
                        else if (index == 1)
                        {
                            CBT32_information.Text += "Model: " + s + Environment.NewLine;
                        }
                        else if (index == 2)
                        {
                            CBT32_information.Text += "SN: " + s + Environment.NewLine;
                        }
                        else
                        {
                            CBT32_information2.Text = "Firmware Ver: " + s + Environment.NewLine;
                        }

                        index++;
                    }

                    // The reply is accepted only with exactly four fields and "CBT" in the second,
                    // as in "M,CBT32,S,F". With fewer fields, the || operator skips the index
                    // read, so no exception occurs. On rejection connectToCBT32 is cleared, which
                    // ends the worker and closes the port.
                    if ((index != 4) || (splitedStrings[1].Contains("CBT") == false))
                    {
                        connectToCBT32 = false;
                        showOpenIncorrectCBT32Dialog();
                    }

                    break;

                // Quotes and commas are delimiters and empty tokens are dropped, so each token's
                // position becomes its address. Tokens containing NONE are skipped but still
                // count. For example, the tokens BASE, NONE, X give BASE address 0 and X address
                // 2. CR and LF are not delimiters, so the last token keeps any trailing line
                // break.
                case CBT32_SCPI_ID.FUNC_GROUP_QUERY:
                    {
                        string[] delimiters2 = { ",", "\"" };
                        string[] splitedStrings2 = this.receivedBuffer.Split(delimiters2, System.StringSplitOptions.RemoveEmptyEntries);

                        int ind = -1;
                        CBT32FunctionGroups.Clear();
                        foreach (string s in splitedStrings2)
                        {
                            ind++;

                            if (!s.Contains("NONE"))
                            {
                                CBT32Function cbtFunc = new CBT32Function();
                                cbtFunc.address = ind;
                                cbtFunc.isSupport = true;
                                cbtFunc.name = s;

                                CBT32FunctionGroups.Add(cbtFunc);
                            }
                        }

                        // For display only, NONE is also a delimiter: the first three remaining
                        // names go to CBT32_FUnctions and the rest to CBT32_FUnctions2.
                        string[] delimiters3 = { ",", "NONE", "\"" };
                        string[] splitedStrings3 = this.receivedBuffer.Split(delimiters3, System.StringSplitOptions.RemoveEmptyEntries);
                        CBT32_FUnctions.Text = "";
                        CBT32_FUnctions2.Text = "";
                        {
                            int idx = 0;
                            foreach (string s in splitedStrings3)
                            {
                                if (idx < 3)
                                {
                                    CBT32_FUnctions.Text += s + Environment.NewLine;
                                }
                                else
                                {
                                    CBT32_FUnctions2.Text += s + Environment.NewLine;
                                }

                                idx++;
                            }
                        }
                    }

                    break;

                // Convert.ToByte accepts surrounding white space, including CR and LF, but throws
                // on non-numeric text or values above 255. A nonzero status byte is written to the
                // flow log.
                case CBT32_SCPI_ID.READ_STATUS_BYTE_QUERY:


                    byte stb;
                    stb = Convert.ToByte(this.receivedBuffer);
                    if (stb != 0)
                    {
                        formatReceivedDataToFlowView(Flow_Device.TESTER, "CBT32 Error! STB = " + stb.ToString());
                    }

                    break;

                case CBT32_SCPI_ID.OP_COMPLETE_QUERY:

                    // Bit 0 of the reply signals completion; for example, 3 clears the busy flag
                    // and 2 does not.
                    if ((Convert.ToByte(this.receivedBuffer) & 0x01) == 1)
                    {
                        isCBT32Busy = false;
                    }

                    break;

                case CBT32_SCPI_ID.SYST_ERR_QUERY:

                    CBT32SystemError.parseCBT32SystemErrorCode(this.receivedBuffer);

                    break;

                case CBT32_SCPI_ID.FETC_RXQ_PER_STAT_QUERY:
                    this.parseRXQPacketsStatus(this.receivedBuffer);
                    break;

                // The numeric queries go through convertExponentToInteger after CR and LF are
                // turned into spaces. The Enum.Parse branches need the reply to match a member
                // name with the same case, or they throw.
                case CBT32_SCPI_ID.CONF_RXQ_PER_CONT_STAT_QUERY:
                    receivedBuffer = this.receivedBuffer.Replace('\r', ' ').Replace('\n', ' ');
                    tp.BLE_RXQ_TxPackets = convertExponentToInteger(receivedBuffer);
                    break;

                case CBT32_SCPI_ID.CONF_RXQ_RQG_LEV_QUERY:
                    receivedBuffer = this.receivedBuffer.Replace('\r', ' ').Replace('\n', ' ');
                    tp.BLE_RXQ_RFLevel = convertExponentToInteger(receivedBuffer);
                    break;

                case CBT32_SCPI_ID.CONF_RXQ_RQG_FREQ_UNIT_QUERY:
                    receivedBuffer = this.receivedBuffer.Replace('\r', ' ').Replace('\n', ' ');
                    tp.BLE_RXQ_RFFreqUnit = (FREQUENCY_UNIT)Enum.Parse(typeof(FREQUENCY_UNIT), receivedBuffer);
                    break;

                case CBT32_SCPI_ID.CONF_RXQ_RQG_FREQ_QUERY:
                    receivedBuffer = this.receivedBuffer.Replace('\r', ' ').Replace('\n', ' ');
                    tp.BLE_RXQ_RFFrequency = convertExponentToInteger(receivedBuffer);
                    break;

                case CBT32_SCPI_ID.CONF_RXQ_RQG_PTYP_QUERY:
                    receivedBuffer = this.receivedBuffer.Replace('\r', ' ').Replace('\n', ' ');
                    tp.BLE_RXQ_PacketType = (PACKET_TYPE)Enum.Parse(typeof(PACKET_TYPE), receivedBuffer);
                    break;

                case CBT32_SCPI_ID.CONF_RXQ_RQG_ADAD_QUERY:
                    receivedBuffer = this.receivedBuffer.Replace('\r', ' ').Replace('\n', ' ');
                    tp.BLE_RXQ_AdvAddress = receivedBuffer;
                    break;

                case CBT32_SCPI_ID.CONF_RXQ_RQG_PATT_QUERY:
                    receivedBuffer = this.receivedBuffer.Replace('\r', ' ').Replace('\n', ' ');
                    tp.BLE_RXQ_PayloadPattern = (PAYLOAD_PATTERN)Enum.Parse(typeof(PAYLOAD_PATTERN), receivedBuffer);
                    break;

                case CBT32_SCPI_ID.CONF_RXQ_RQG_PLEN_QUERY:
                    receivedBuffer = this.receivedBuffer.Replace('\r', ' ').Replace('\n', ' ');
                    // Convert.ToInt16 accepts the spaces left by the replacement, but throws on
                    // values outside the short range.
                    tp.BLE_RXQ_PayloadLength = Convert.ToInt16(receivedBuffer);
                    break;

                // Replies to setter commands need no parsing.
                case CBT32_SCPI_ID.DISP_FILTER_ON_REQ:
                    break;
                case CBT32_SCPI_ID.DISP_FILTER_OFF_REQ:
                    break;

                case CBT32_SCPI_ID.REMOTE_DISPLAY_QUERY:
                    break;

                case CBT32_SCPI_ID.CONF_RXQ_RQG_FREQ_REQ:
                    break;

                case CBT32_SCPI_ID.CONF_RXQ_RQG_FREQ_UNIT_REQ:
                    break;

                case CBT32_SCPI_ID.CONF_RXQ_PER_CONT_STAT_REQ:
                    break;
                case CBT32_SCPI_ID.CONF_RXQ_RQG_PTYP_REQ:
                    break;

                case CBT32_SCPI_ID.CONF_RXQ_RQG_ADAD_REQ:
                    break;

                case CBT32_SCPI_ID.CONF_RXQ_RQG_PATT_REQ:
                    break;

                case CBT32_SCPI_ID.CONF_RXQ_RQG_PLEN_REQ:
                    break;
            }
        }

        /// <summary>
        /// Expects comma-separated fields, with the state in field 0 and the packet count in field
        /// 2; fewer than three fields throws. For example, "RDY,&lt;second field&gt;,6.000000E+03"
        /// sets the state to RDY and the packets sent to 6000, which ends the worker's polling
        /// loop. An unrecognised state word leaves the previous state, so polling continues.
        /// </summary>
        private void parseRXQPacketsStatus(string status)
        {
            string[] delimiters = { ",", };
            string[] splitedStrings = status.Replace('\r', ' ').Replace('\n', ' ').Split(delimiters, System.StringSplitOptions.None);

            if (splitedStrings[0].Equals("RUN"))
            {
                tp.BLE_RXQ_PER_State = RXQ_PER_INIT_STATE.RUN;
            }
            else if (splitedStrings[0].Equals("OFF"))
            {
                tp.BLE_RXQ_PER_State = RXQ_PER_INIT_STATE.OFF;
            }
            else if (splitedStrings[0].Equals("STOP"))
            {
                tp.BLE_RXQ_PER_State = RXQ_PER_INIT_STATE.STOP;

            }
            else if (splitedStrings[0].Equals("RDY"))
            {
                tp.BLE_RXQ_PER_State = RXQ_PER_INIT_STATE.RDY;
            }
            else if (splitedStrings[0].Equals("ERR"))
            {
                tp.BLE_RXQ_PER_State = RXQ_PER_INIT_STATE.ERR;
            }



            int packets = this.convertExponentToInteger(splitedStrings[2]);
            tp.BLE_RXQ_PER_Packets_Sent = packets;
        }

        /// <summary>
        /// Splits on "E+" and multiplies the mantissa by the power of ten; for example, "1.5E+03"
        /// gives 1.5 × 10^3 = 1500. Text without "E+" is parsed directly, so "-65" gives -65 and
        /// "1.0E-02" gives 0.01, which becomes 0. The cast truncates, and invariant culture makes
        /// '.' the decimal mark.
        /// </summary>
        private int convertExponentToInteger(string exponent)
        {
            string[] delimiters = { "E+" };
            string[] splitedStrings = exponent.Split(delimiters, System.StringSplitOptions.RemoveEmptyEntries);
            int result;
            if (splitedStrings.Length > 1)
            {
                result = (int)((Convert.ToDouble(splitedStrings[0], System.Globalization.CultureInfo.InvariantCulture) * Math.Pow(10, Convert.ToDouble(splitedStrings[1], System.Globalization.CultureInfo.InvariantCulture))));
            }
            else
            {
                result = (int)(Convert.ToDouble(splitedStrings[0], System.Globalization.CultureInfo.InvariantCulture));
            }

            return result;
        }

        /// <summary>
        /// Entry point for tester replies on the UI thread, reached through the library's receive
        /// delegate and through getCBT32Result. It holds isUIUpdated so the worker waits, keeps the
        /// raw text for parsing, and logs a copy with line breaks replaced by spaces.
        /// </summary>
        void passTesterReceivedBytes(string inData)
        {
            string inStr = inData.Replace('\n', ' ').Replace('\r', ' ');

            isUIUpdated = true;

            this.receivedBuffer = inData;


            formatReceivedDataToFlowView(Flow_Device.TESTER, inStr);
            handleCBT32CommandResponse(this.lastExecutedCommand);

            isUIUpdated = false;
        }



        /// <summary>
        /// Logs outgoing tester text. ASCII encoding turns any non-ASCII character into '?'.
        /// </summary>
        void passTesterTransmitBytes(string outData)
        {
            isUIUpdated = true;

            formatTransmitDataToFlowView(Flow_Device.TESTER, Encoding.ASCII.GetBytes(outData.Replace('\n', ' ')));

            isUIUpdated = false;

        }
        /// <summary>
        /// DUT counterpart of passTesterReceivedBytes, without reply parsing.
        /// </summary>
        void passDUTReceivedBytes(string inData)
        {
            string inStr = inData.Replace('\n', ' ').Replace('\r', ' ');

            isUIUpdated = true;

            formatReceivedDataToFlowView(Flow_Device.DUT, inStr);

            isUIUpdated = false;
        }
        /// <summary>
        /// DUT counterpart of passTesterTransmitBytes.
        /// </summary>
        void passDUTTransmitBytes(string outData)
        {
            isUIUpdated = true;

            formatTransmitDataToFlowView(Flow_Device.DUT, Encoding.ASCII.GetBytes(outData.Replace('\n', ' ')));

            isUIUpdated = false;
        }

        /// <summary>
        /// Converts each nibble to '0'–'9' (0x30 onward) or 'A'–'F' (0x41 onward); for example,
        /// 0x3C gives "3C".
        /// </summary>
        string convertByteToHexAscii(byte b)
        {
            byte i;
            char[] tempascii = new char[2];

            i = (byte)(b >> 4);
            if (i < 10)
            {
                tempascii[0] = (char)(0x30 + i);
            }
            else
            {
                tempascii[0] = (char)(0x41 + (i - 10));
            }

            i = (byte)(b & 0x0f);
            if (i < 10)
            {
                tempascii[1] = (char)(0x30 + i);
            }
            else
            {
                tempascii[1] = (char)(0x41 + (i - 10));
            }

            return new string(tempascii);
        }

        /// <summary>
        /// Puts a space after every byte, so {0x0A, 0xFF} gives "0A FF ".
        /// </summary>
        string convertByteArrayToHexAsciiString(byte[] barray)
        {
            string hexAsciiString = "";

            foreach (byte b in barray)
            {
                hexAsciiString += convertByteToHexAscii(b) + " ";
            }

            return hexAsciiString;
        }

        /// <summary>
        /// Adds an INITIATING item to the flow list, then builds a text entry: the header with the
        /// text, followed by the header with the hex bytes. When the text log exceeds 8192
        /// characters, it is cut at the first line break after position 4000 before the new entry
        /// is put at the top. The final assignment empties Flow.Text, so the list is the only place
        /// that keeps the entry.
        /// </summary>
        void formatTransmitDataToFlowView(Flow_Device device, byte[] inBuf)
        {
            ISSUER_ID issuer;

            if (device == Flow_Device.DUT)
            {
                issuer = ISSUER_ID.EUT;
            }
            else
            {
                issuer = ISSUER_ID.TESTER;
            }

            // "H" gives the hour without zero padding, and "fff" gives milliseconds.
            FlowListboxContent.Add(new DTMFlowItem(DateTime.Now.ToString("yyyy/MM/dd H:mm:ss:fff"),
                issuer, MESSAGE_DIRECTION.INITIATING, Encoding.ASCII.GetString(inBuf)));

            string flow = generateFlowHeader(device, Flow_Direction.TX);

            string popFlow = generateFlowHeader(device, Flow_Direction.TX) + Encoding.ASCII.GetString(inBuf);


            flow += convertByteArrayToHexAsciiString(inBuf);

            flow += "\r\n";
            lock (Flow.Text)
            {
                if (Flow.Text.Length > 8192)
                {
                    int start = Flow.Text.IndexOf("\r\n", 4000);
                    int end = Flow.Text.Length;
                    Flow.Text = Flow.Text.Remove(start, end - start);
                }
                Flow.Text = popFlow + flow + Flow.Text;
            }

            Flow.Text = "";
        }

        /// <summary>
        /// Same as the transmit version but marked RESPONDING; the text entry puts the hex line
        /// before the readable line.
        /// </summary>
        void formatReceivedDataToFlowView(Flow_Device device, string inData)
        {

            ISSUER_ID issuer;

            if (device == Flow_Device.DUT)
            {
                issuer = ISSUER_ID.EUT;
            }
            else
            {
                issuer = ISSUER_ID.TESTER;
            }

            FlowListboxContent.Add(new DTMFlowItem(DateTime.Now.ToString("yyyy/MM/dd H:mm:ss:fff"),
                issuer, MESSAGE_DIRECTION.RESPONDING, inData));

            byte[] inBuf = Encoding.ASCII.GetBytes(inData);

            string flow = "";
            flow = generateFlowHeader(device, Flow_Direction.RX);
            string popFlow = flow + inData;
            flow += convertByteArrayToHexAsciiString(inBuf) + "\r\n" + popFlow;

            lock (Flow.Text)
            {
                if (Flow.Text.Length > 8192)
                {
                    int start = Flow.Text.IndexOf("\r\n", 4000);
                    int end = Flow.Text.Length;
                    Flow.Text = Flow.Text.Remove(start, end - start);
                }
                flow += Flow.Text;
                Flow.Text = flow;

            }
            Flow.Text = "";
        }

        /// <summary>
        /// Logs a status message with direction NONE and no hex dump.
        /// </summary>
        void sendMessageToFlowView(Flow_Device device, string message)
        {
            ISSUER_ID issuer;

            if (device == Flow_Device.DUT)
            {
                issuer = ISSUER_ID.EUT;
            }
            else
            {
                issuer = ISSUER_ID.TESTER;
            }

            FlowListboxContent.Add(new DTMFlowItem(DateTime.Now.ToString("yyyy/MM/dd H:mm:ss:fff"),
                issuer, MESSAGE_DIRECTION.NONE, message));

            string flow = generateFlowHeader(device, Flow_Direction.NONE);

            flow += message + "\r\n";

            lock (Flow.Text)
            {
                if (Flow.Text.Length > 8192)
                {
                    int start = Flow.Text.IndexOf("\r\n", 4000);
                    int end = Flow.Text.Length;
                    Flow.Text = Flow.Text.Remove(start, end - start);
                }

                Flow.Text = flow + Flow.Text;
            }
            Flow.Text = "";

        }

        /// <summary>
        /// Builds "&lt;timestamp&gt; TST TX -&gt; " or "&lt;timestamp&gt; DUT RX &lt;- ". Any other
        /// direction gets "-&gt; ", and a device other than DUT or TESTER adds no device tag.
        /// </summary>
        string generateFlowHeader(Flow_Device device, Flow_Direction direction)
        {
            string header = "";


            header += DateTime.Now.ToString("yyyy/MM/dd H:mm:ss:fff") + " ";
            if (device == Flow_Device.DUT)
            {
                header += "DUT ";
            }
            else if (device == Flow_Device.TESTER)
            {
                header += "TST ";
            }

            if (direction == Flow_Direction.RX)
            {
                header += "RX <- ";
            }
            else if (direction == Flow_Direction.TX)
            {
                header += "TX -> ";
            }
            else
            {
                header += "-> ";
            }

            return header;
        }

        /// <summary>
        /// Detaches the library's port delegates and the scroll handler, and turns the initialized
        /// flag off so the slider handlers stop storing values. The log texts and flow items are
        /// copied into tp, because the next page's constructor clears the shared collection.
        /// </summary>
        private void page_Unloaded(object sender, RoutedEventArgs e)
        {
            this.CBT32.removePortDelegate();
            FlowListboxContent.CollectionChanged -= FlowListboxContent_CollectionChanged;

            Application.Current.Properties[App.Direct_Test_Mode_Initial] = false;

            TestModeParameters tp = (TestModeParameters)Application.Current.Properties[App.Test_Parameters_Key];
            tp.DTMFlow = Flow.Text;
            tp.CBT32Func = this.CBT32_FUnctions.Text;
            tp.CBT32Info = this.CBT32_information.Text;
            tp.CBT32Func2 = this.CBT32_FUnctions2.Text;
            tp.CBT32Info2 = this.CBT32_information2.Text;
            tp.BackupFlowItems.Clear();
            foreach (DTMFlowItem item in FlowListboxContent)
            {
                tp.BackupFlowItems.Add(item);
            }

            timer.Stop();
        }

        /// <summary>
        /// Empties both the text log and the shared flow list.
        /// </summary>
        private void clearFlowBt_Click(object sender, RoutedEventArgs e)
        {
            Flow.Text = "";
            FlowListboxContent.Clear();
        }


        /// <summary>
        /// Needs an open port and an idle worker. It reads the frequency and unit, switches the
        /// unit to GHZ and reads both back, sets the packet count to 6000 (written to tp first so
        /// the command carries "6000"), reads the count back, and then starts the PER measurement,
        /// which the worker polls.
        /// </summary>
        private void saveFlowBt_Click(object sender, RoutedEventArgs e)
        {
            if ((portSetup.isTesterOpen == false) || isCBT32WorkerBusy(true)) return;
            perCommandList.Clear();
            CBT32_COMMAND cfgCmd = new CBT32_COMMAND(CBT32_SCPI_ID.CONF_RXQ_RQG_FREQ_QUERY, "", "", "");
            perCommandList.Add(cfgCmd);

            cfgCmd = new CBT32_COMMAND(CBT32_SCPI_ID.CONF_RXQ_RQG_FREQ_UNIT_QUERY, "", "", "");
            perCommandList.Add(cfgCmd);

            cfgCmd = new CBT32_COMMAND(CBT32_SCPI_ID.CONF_RXQ_RQG_FREQ_UNIT_REQ, "GHZ", "", "");
            perCommandList.Add(cfgCmd);

            cfgCmd = new CBT32_COMMAND(CBT32_SCPI_ID.CONF_RXQ_RQG_FREQ_UNIT_QUERY, "", "", "");
            perCommandList.Add(cfgCmd);

            cfgCmd = new CBT32_COMMAND(CBT32_SCPI_ID.CONF_RXQ_RQG_FREQ_QUERY, "", "", "");
            perCommandList.Add(cfgCmd);
            tp.BLE_RXQ_TxPackets = 6000;
            cfgCmd = new CBT32_COMMAND(CBT32_SCPI_ID.CONF_RXQ_PER_CONT_STAT_REQ, tp.BLE_RXQ_TxPackets.ToString(), "", "");
            perCommandList.Add(cfgCmd);
            cfgCmd = new CBT32_COMMAND(CBT32_SCPI_ID.CONF_RXQ_PER_CONT_STAT_QUERY, "", "", "");
            perCommandList.Add(cfgCmd);
            cfgCmd = new CBT32_COMMAND(CBT32_SCPI_ID.INIT_RXQ_PER_REQ, "", "", "");
            perCommandList.Add(cfgCmd);
            this.BLE_PER_Test_Command_Sequences.RunWorkerAsync(this);
        }

        /// <summary>
        /// Interface callback from the library. It holds isUIUpdated while the reply is parsed on
        /// the UI thread, and awaiting the dispatcher operation keeps the flag set until
        /// passTesterReceivedBytes has finished.
        /// </summary>
        public async void getCBT32Result(string receivedData)
        {
            isUIUpdated = true;
            receivedBuffer = receivedData;

            await this.Dispatcher.BeginInvoke(new DUTPortToDirectTestMode(passTesterReceivedBytes), receivedData);//testerPort Rx

            isUIUpdated = false;
        }

        /// <summary>
        /// The remaining interface callbacks only set the flags that the worker polls.
        /// </summary>
        public void setCBT32SerialPortBusy(bool isBusy)
        {
            TesterReceivedBusy = isBusy;
        }

        public void setTimeOut()
        {
            TesterTimeout = true;
        }

        public void clearTimeOut()
        {
            TesterTimeout = false;
        }

        public void clearCBT32Busy()
        {
            isCBT32Busy = false;
        }

        public void setCBT32Busy()
        {
            isCBT32Busy = true;
        }

        

        delegate void TesterPortToDirectTestMode(string receivedString);
        delegate void DUTPortToDirectTestMode(string receivedString);


        /// <summary>
        /// Logs a fixed seven-byte frame and writes it to the DUT port.
        /// </summary>
        void DUTTransmitterTesting()
        {
            byte[] init = new byte[2 + 5];

            init[0] = 0x04;
            init[1] = 0x0e;
            init[2] = 0x04;
            init[3] = 0x01;
            init[4] = 0x1e;
            init[5] = 0x20;
            init[6] = 0x00;
            formatTransmitDataToFlowView(Flow_Device.DUT, init);
            sendDataToPort(DUT, init, 2 + 5);
        }

        /// <summary>
        /// Writes len bytes only if the chosen port is open; otherwise the data is dropped without
        /// error. len must not exceed the buffer length, or Write throws.
        /// </summary>
        public void sendDataToPort(int whichPort, byte[] buf, int len)
        {
            if (whichPort == TESTER)
            {
                if (testerPort.IsOpen)
                {
                    testerPort.Write(buf, 0, len);
                }
            }
            else
            {
                if (DUTPort.IsOpen)
                {
                    DUTPort.Write(buf, 0, len);
                }
            }
        }

        /// <summary>
        /// Toggles the remote display on the instrument. The flag flips before the command is
        /// queued, and the button then shows the action for the next click.
        /// </summary>
        private void ReportDisplayBt_Click(object sender, RoutedEventArgs e)
        {
            if ((portSetup.isTesterOpen == true) && (isCBT32WorkerBusy(true) == false))
            {
                isReportDisplayOn = !isReportDisplayOn;

                perCommandList.Clear();
                CBT32_COMMAND cfgCmd = new CBT32_COMMAND(isReportDisplayOn ? CBT32_SCPI_ID.REMOTE_DISPLAY_ON_REQ : CBT32_SCPI_ID.REMOTE_DISPLAY_OFF_REQ, "", "", "");
                perCommandList.Add(cfgCmd);
                ReportDisplayBt.Content = isReportDisplayOn ? Properties.Resources.ReportDisplayOff : Properties.Resources.ReportDisplayOn;

                BLE_PER_Test_Command_Sequences.RunWorkerAsync(this);
            }
        }

        /// <summary>
        /// Same toggle pattern for the display filter.
        /// </summary>
        private void DisplayFilterBt_Click(object sender, RoutedEventArgs e)
        {
            if ((portSetup.isTesterOpen == true) && (isCBT32WorkerBusy(true) == false))
            {
                isDisplayFilterOn = !isDisplayFilterOn;

                perCommandList.Clear();
                CBT32_COMMAND cfgCmd = new CBT32_COMMAND(isDisplayFilterOn ? CBT32_SCPI_ID.DISP_FILTER_ON_REQ : CBT32_SCPI_ID.DISP_FILTER_OFF_REQ, "", "", "");
                perCommandList.Add(cfgCmd);
                DisplayFilterBt.Content = isDisplayFilterOn ? Properties.Resources.DisplayFilterAll : Properties.Resources.DisplayFilterRes;

                BLE_PER_Test_Command_Sequences.RunWorkerAsync(this);
            }
        }

        /// <summary>
        /// Open branch: openPort returns an exception instead of throwing. On success the page
        /// locks navigation, logs the opening, sets the report-display state to on to match the
        /// command in the sequence, and runs the identification sequence. Close branch: runs only
        /// while the worker is idle, and it is also reached from RunWorkerCompleted through
        /// virtuallyClickOpenPort.
        /// </summary>
        private void OpenPort_Click(object sender, RoutedEventArgs e)
        {
            if (portSetup.isTesterOpen == false)
            {
                if (isCBT32WorkerBusy(true) == false)
                {
                    Exception openError = null;
                    openError = CBT32.openPort();

                    if (openError != null)
                    {
                        MessageBox.Show(openError.Message, Properties.Resources.AppName, MessageBoxButton.OK, MessageBoxImage.Warning);
                        return;
                    }

                    diableControls();

                    sendMessageToFlowView(Flow_Device.TESTER, Properties.Resources.OpenPort);

                    OpenPort.Content = Properties.Resources.ClosePortButton_Close;
                    portSetup.isTesterOpen = true;
                    isReportDisplayOn = true;
                    ReportDisplayBt.Content = Properties.Resources.ReportDisplayOff;

                    createCBT32InfoCommandList();
                    this.BLE_PER_Test_Command_Sequences.RunWorkerAsync(this);
                }
            }
            else
            {
                if (isCBT32WorkerBusy(true) == false)
                {
                    enableControls();
                    CBT32.closePort();
                    portSetup.isTesterOpen = false;

                    OpenPort.Content = Properties.Resources.OpenPortButtton_Open;

                    sendMessageToFlowView(Flow_Device.TESTER, Properties.Resources.ClosePort);
                }
            }


        }

        /// <summary>
        /// Passes null sender and arguments, which OpenPort_Click does not read.
        /// </summary>
        void virtuallyClickOpenPort()
        {
            OpenPort_Click(null, null);
        }

        /// <summary>
        /// Modal warning that the port does not answer as the expected instrument; an OK closed by
        /// the user clears connectToCBT32.
        /// </summary>
        void showOpenIncorrectCBT32Dialog()
        {
            inquiryBusyDialog = new myCustomDialog(Application.Current.MainWindow,this);
            inquiryBusyDialog.enableSolidSeparator();
            inquiryBusyDialog.disableAnimateSeparator();
            inquiryBusyDialog.callapseCancelButton();
            inquiryBusyDialog.callapseRetryButton();
            inquiryBusyDialog.visibleOkButton();
            inquiryBusyDialog.OkBt.Content = Properties.Resources.Ok;
            inquiryBusyDialog.DialogCaption = Properties.Resources.OpenCBT32Caption;
            inquiryBusyDialog.DialogTitle = Properties.Resources.OpenNotCBT32Title;
            inquiryBusyDialog.callapseDialogContent();
            inquiryBusyDialog.callapsePagingDeviceListBox();

            inquiryBusyDialog.setScaleDebutDialog();
            inquiryBusyDialog.ShowDialog();

            if ((inquiryBusyDialog.CloseByUser) && (inquiryBusyDialog.CloseByOk))
            {
                connectToCBT32 = false;
            }
        }

        /// <summary>
        /// Queued by the worker after a timeout; the worker stays parked until an OK here clears
        /// connectToCBT32.
        /// </summary>
        void showCBT32TimeoutDialog()
        {
            inquiryBusyDialog = new myCustomDialog(Application.Current.MainWindow, this);
            inquiryBusyDialog.enableSolidSeparator();
            inquiryBusyDialog.disableAnimateSeparator();
            inquiryBusyDialog.callapseCancelButton();
            inquiryBusyDialog.callapseRetryButton();
            inquiryBusyDialog.visibleOkButton();
            inquiryBusyDialog.OkBt.Content = Properties.Resources.Ok;
            inquiryBusyDialog.DialogCaption = Properties.Resources.CBT32StatusCaption;
            inquiryBusyDialog.DialogTitle = Properties.Resources.CBT32TimeoutTitle;
            inquiryBusyDialog.callapseDialogContent();
            inquiryBusyDialog.callapsePagingDeviceListBox();
            inquiryBusyDialog.setScaleDebutDialog();
            inquiryBusyDialog.ShowDialog();

            if ((inquiryBusyDialog.CloseByUser) && (inquiryBusyDialog.CloseByOk))
            {
                connectToCBT32 = false;
            }

        }

        /// <summary>
        /// Returns true on both paths, to fit the ShowDialogMessageOnUIThread signature. Clearing
        /// TesterPortErrorDialog after the dialog closes lets a later failure show a new dialog.
        /// </summary>
        bool showCBT32isClosedAccidentallyDialog(string caption, string title)
        {
            if (TesterPortErrorDialog != null)
                return true;

            TesterPortErrorDialog = new myCustomDialog(Application.Current.MainWindow, this);
            TesterPortErrorDialog.enableSolidSeparator();
            TesterPortErrorDialog.disableAnimateSeparator();
            TesterPortErrorDialog.callapseCancelButton();
            TesterPortErrorDialog.callapseRetryButton();
            TesterPortErrorDialog.visibleOkButton();
            TesterPortErrorDialog.OkBt.Content = Properties.Resources.Ok;
            TesterPortErrorDialog.DialogCaption = caption;
            TesterPortErrorDialog.DialogTitle = title;
            TesterPortErrorDialog.callapseDialogContent();
            TesterPortErrorDialog.callapsePagingDeviceListBox();
            TesterPortErrorDialog.setScaleDebutDialog();
            TesterPortErrorDialog.ShowDialog();

            if ((TesterPortErrorDialog.CloseByUser) && (TesterPortErrorDialog.CloseByOk))
            {
                connectToCBT32 = false;
            }

            TesterPortErrorDialog = null;

            return true;
        }

        /// <summary>
        /// Shows errors delivered through the library's receiveErrorMethod; an OK also abandons the
        /// connection.
        /// </summary>
        void showTesterReceivedErrorDialog(string error)
        {
            inquiryBusyDialog = new myCustomDialog(Application.Current.MainWindow, this);
            inquiryBusyDialog.enableSolidSeparator();
            inquiryBusyDialog.disableAnimateSeparator();
            inquiryBusyDialog.callapseCancelButton();
            inquiryBusyDialog.callapseRetryButton();
            inquiryBusyDialog.visibleOkButton();
            inquiryBusyDialog.OkBt.Content = Properties.Resources.Ok;
            inquiryBusyDialog.DialogCaption = Properties.Resources.AppName;
            inquiryBusyDialog.DialogTitle = error;
            inquiryBusyDialog.callapseDialogContent();
            inquiryBusyDialog.callapsePagingDeviceListBox();
            inquiryBusyDialog.setScaleDebutDialog();
            inquiryBusyDialog.ShowDialog();

            if ((inquiryBusyDialog.CloseByUser) && (inquiryBusyDialog.CloseByOk))
            {
                connectToCBT32 = false;
            }
        }

        /// <summary>
        /// Performs the same steps as the close branch of OpenPort_Click, but without the busy
        /// check.
        /// </summary>
        void closeCBT32Port()
        {
            enableControls();
            CBT32.closePort();
            portSetup.isTesterOpen = false;

            OpenPort.Content = Properties.Resources.OpenPortButtton_Open;

            sendMessageToFlowView(Flow_Device.TESTER, Properties.Resources.ClosePort);
        }

        /// <summary>
        /// Reads the main window flag that DoWork sets and RunWorkerCompleted clears; with
        /// showMessageBox true, a busy state is also reported to the user.
        /// </summary>
        private bool isCBT32WorkerBusy(bool showMessageBox)
        {
            bool ans = ((MainWindow)Application.Current.MainWindow).myCustomedDoWorkBusy;

            if (ans && showMessageBox)
            {
                MessageBox.Show(Properties.Resources.CBTBusy, Properties.Resources.AppName, MessageBoxButton.OK, MessageBoxImage.Information);
            }

            return ans;
        }
        /// <summary>
        /// The level is sent on mouse-up, not on every value change.
        /// </summary>
        private void blePowerLevelSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
        }

        /// <summary>
        /// Sends the RF level held in tp, not the slider's own Value, as a one-command list.
        /// </summary>
        private void blePowerLevelSlider_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if ((portSetup.isTesterOpen == true) && (isCBT32WorkerBusy(true) == false))
            {
                Slider bleLevelSlider = (Slider)sender;
                TestModeParameters tp = (TestModeParameters)Application.Current.Properties[App.Test_Parameters_Key];

                perCommandList.Clear();

                CBT32_COMMAND rflevCmd = new CBT32_COMMAND(CBT32_SCPI_ID.CONF_RXQ_RQG_LEV_REQ, tp.BLE_RXQ_RFLevel.ToString(), "", "");
                perCommandList.Add(rflevCmd);

                BLE_PER_Test_Command_Sequences.RunWorkerAsync(this);
            }
        }

        /// <summary>
        /// Sends the packet count held in tp when the slider is released.
        /// </summary>
        private void bleRXQPktCountSlider_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if ((portSetup.isTesterOpen == true) && (isCBT32WorkerBusy(true) == false))
            {
                Slider bleRXQPktCountSlider = (Slider)sender;

                perCommandList.Clear();
                CBT32_COMMAND rflevCmd = new CBT32_COMMAND(CBT32_SCPI_ID.CONF_RXQ_PER_CONT_STAT_REQ, tp.BLE_RXQ_TxPackets.ToString(), "", "");
                perCommandList.Add(rflevCmd);

                BLE_PER_Test_Command_Sequences.RunWorkerAsync(this);
            }
        }

        /// <summary>
        /// Sends the frequency held in tp when the slider is released.
        /// </summary>
        private void bleRXQFrequencySlider_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if ((portSetup.isTesterOpen == true) && (isCBT32WorkerBusy(true) == false))
            {
                Slider bleRXQFrequencySlider = (Slider)sender;

                perCommandList.Clear();
                CBT32_COMMAND rflevCmd = new CBT32_COMMAND(CBT32_SCPI_ID.CONF_RXQ_RQG_FREQ_REQ, tp.BLE_RXQ_RFFrequency.ToString(), "", "");
                perCommandList.Add(rflevCmd);

                BLE_PER_Test_Command_Sequences.RunWorkerAsync(this);
            }
        }

        /// <summary>
        /// Picks the payload length for the packet type in tp (RFTP 37, DATP 27, any other 31),
        /// then sends the type name and the length. A busy worker skips the update silently,
        /// because false suppresses the message box.
        /// </summary>
        private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if ((portSetup.isTesterOpen == true) && (isCBT32WorkerBusy(false) == false))
            {
                ComboBox cb = (ComboBox)sender;

                switch (tp.BLE_RXQ_PacketType)
                {
                    case PACKET_TYPE.RFTP:
                        tp.BLE_RXQ_PayloadLength = 37;
                        break;

                    case PACKET_TYPE.DATP:
                        tp.BLE_RXQ_PayloadLength = 27;
                        break;

                    default:
                        tp.BLE_RXQ_PayloadLength = 31;
                        break;
                }

                perCommandList.Clear();
                CBT32_COMMAND cfgCmd = new CBT32_COMMAND(CBT32_SCPI_ID.CONF_RXQ_RQG_PTYP_REQ, Enum.GetName(typeof(PACKET_TYPE), tp.BLE_RXQ_PacketType), "", "");
                perCommandList.Add(cfgCmd);
                cfgCmd = new CBT32_COMMAND(CBT32_SCPI_ID.CONF_RXQ_RQG_PLEN_REQ, tp.BLE_RXQ_PayloadLength.ToString(), "", "");
                perCommandList.Add(cfgCmd);

                BLE_PER_Test_Command_Sequences.RunWorkerAsync(this);


            }

        }

        /// <summary>
        /// If the preceding preview flagged the character, the text is reset to its value before
        /// the insertion; otherwise it is upper-cased. The caret is moved to the end either way.
        /// </summary>
        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (illegalAddress)
            {
                illegalAddress = false;
                ((TextBox)sender).Text = previousAdd;
            }
            else
                ((TextBox)sender).Text = ((TextBox)sender).Text.ToUpper();

            ((TextBox)sender).CaretIndex = ((TextBox)sender).Text.Length;
        }

        /// <summary>
        /// previousAdd holds the text as it was before the last typed character.
        /// </summary>
        string previousAdd = "";
        string queuedAdd = ""; //last adv. address queued from the box
        /// <summary>
        /// Set by TextBox_PreviewTextInput for a rejected character and consumed by
        /// TextBox_TextChanged.
        /// </summary>
        bool illegalAddress = false;

        /// <summary>
        /// Accepts 0–9, a–f and A–F, and refuses input once 12 characters are present. The event is
        /// not marked handled, so the character is still inserted and TextBox_TextChanged reverts
        /// it; for example, typing 'g' after "12AB" restores "12AB".
        /// </summary>
        private void TextBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            char[] key = e.Text.ToCharArray();
            if ((key[0] >= '0') && (key[0] <= '9'))
            {
                illegalAddress = false;
            }
            else if ((key[0] >= 'a') && (key[0] <= 'f'))
            {
                illegalAddress = false;
            }
            else if ((key[0] >= 'A') && (key[0] <= 'F'))
            {
                illegalAddress = false;
            }
            else
            {
                illegalAddress = true;
            }

            previousAdd = ((TextBox)sender).Text;

            if (((TextBox)sender).Text.Length == 12)
            {
                MessageBox.Show("Length of Adv. Address must be 12", Properties.Resources.AppName, MessageBoxButton.OK, MessageBoxImage.Warning);
                illegalAddress = true;
                return;
            }

            if (illegalAddress)
            {
                MessageBox.Show("Character must be hex decimal!", Properties.Resources.AppName, MessageBoxButton.OK, MessageBoxImage.Warning);

            }
        }

        private void TextBox_TextInput(object sender, TextCompositionEventArgs e)
        {

        }

        private void TextBox_KeyUp(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// Sends the address only when it has exactly 12 characters, the worker is idle and the
        /// text differs from queuedAdd, so leaving the box without an edit sends nothing again.
        /// </summary>
        private void TextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            if (((TextBox)sender).Text.Length != 12)
            {
                MessageBox.Show("Length of Adv. Address must be 12", Properties.Resources.AppName, MessageBoxButton.OK, MessageBoxImage.Warning);
            }
            else if ((portSetup.isTesterOpen == true) && (isCBT32WorkerBusy(false) == false) && (((TextBox)sender).Text != queuedAdd))
            {
                queuedAdd = ((TextBox)sender).Text;
                perCommandList.Clear();
                CBT32_COMMAND cfgCmd = new CBT32_COMMAND(CBT32_SCPI_ID.CONF_RXQ_RQG_ADAD_REQ, ((TextBox)sender).Text, "", "");
                perCommandList.Add(cfgCmd);

                BLE_PER_Test_Command_Sequences.RunWorkerAsync(this);
            }
        }

        private void page_GotFocus(object sender, RoutedEventArgs e)
        {

        }

        private void Grid_GotFocus(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Sends the payload pattern name from tp; a busy worker skips the update without a
        /// message.
        /// </summary>
        private void ComboBox_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            if ((portSetup.isTesterOpen == true) && (isCBT32WorkerBusy(false) == false))
            {
                ComboBox cb = (ComboBox)sender;
                perCommandList.Clear();
                CBT32_COMMAND cfgCmd = new CBT32_COMMAND(CBT32_SCPI_ID.CONF_RXQ_RQG_PATT_REQ, Enum.GetName(typeof(PAYLOAD_PATTERN), tp.BLE_RXQ_PayloadPattern), "", "");
                perCommandList.Add(cfgCmd);

                BLE_PER_Test_Command_Sequences.RunWorkerAsync(this);
            }
        }

        /// <summary>
        /// Delegate signatures used to marshal dialogs and port close-down onto the UI thread
        /// through Dispatcher.BeginInvoke.
        /// </summary>
        delegate void delegateMessageBoxNoParameter();
        delegate bool ShowDialogMessageOnUIThread(string message, string appName);
    }


}
