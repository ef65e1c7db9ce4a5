/*
 * Drives a serial-connected CBT32 tester from a WPF page: it opens the tester port, reads the
 * instrument's identity and settings, sends user changes, and runs a receiver-quality test
 * sequence. Commands go out from one of two BackgroundWorker instances:
 * BREDR_GENERIC_Command_Execution sends PerCommandList in order, and
 * BREDR_PER_Test_Command_Sequences steps a state machine through inquiry, paging, connection and
 * BER measurement. Replies come back through the CBT32RemoteControlInterface callbacks, are moved
 * to the UI thread, logged in the flow list, and parsed by handleCBT32CommandResponse according to
 * lastExecutedCommand, so that field must be set for every send. The workers and the UI thread
 * coordinate through shared flags (TesterReceivedBusy, TesterTimeout, isUIUpdated, isCBT32Busy,
 * connectToCBT32), and modal dialogs on the UI thread write the user's choices into the state
 * fields the worker reads on its next pass.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using WpfBlePerTesterApp.CommonClasses;

namespace WpfBlePerTesterApp
{
    /// <summary>
    /// Interaction logic for bredrtestmode.xaml
    /// </summary>
    public partial class BREDRTestMode : Page, CBT32RemoteControlInterface
    {
        /// <summary>
        /// Delegate shapes passed to Dispatcher.BeginInvoke so the worker threads can queue
        /// flow-view logging, dialogs and status messages onto the UI thread; each one matches the
        /// signature of one group of private handlers below.
        /// </summary>
        private delegate void delegateToUIThread(string receivedString);
        private delegate void delegateMessageBoxToUIThread(string msg, string appName);
        private delegate void delegateMessageBoxNoParameter();
        private delegate void delegateMessageToUIListbox(Flow_Device flowDevice, string message);
        /// <summary>
        /// Main window, fetched in the constructor; the workers set its myCustomDoWorkBusy flags,
        /// and isCBT32WorkerBusy reads them to refuse new work while a run is active.
        /// </summary>
        public MainWindow parent;
        
        /// <summary>
        /// Holds whichever state dialog is currently shown (inquiry, paging result, connect, BER
        /// progress, notices). Each show method replaces it, and the PER worker and the response
        /// handler read the CloseBy flags of, or call dismissDialog on, whatever instance it holds
        /// at that moment.
        /// </summary>
        private myCustomDialog inquiryBusyDialog = null;
        /// <summary>
        /// Non-null only while the port-error dialog is open, so further error reports that arrive
        /// meanwhile return at once instead of stacking more dialogs.
        /// </summary>
        private myCustomDialog TesterPortErrorDialog = null;

        /// <summary>
        /// The tester and device ports and their configuration come from
        /// Application.Current.Properties, so this page shares them with the rest of the
        /// application.
        /// </summary>
        private SerialPort testerPort;
        private SerialPort DUTPort;
        private SerialPortSetup portSetup;
        private TestModeParameters tp;
        private TestModeRXQParameters tp_BREDR;
        /// <summary>
        /// Wraps the tester port: executeCBT32Command sends a command, and replies, errors and busy
        /// or timeout changes come back through this page, which is registered as its listener.
        /// </summary>
        private CBT32RemoteControlLibrary CBT32 = null;

        /// <summary>
        /// Set through setCBT32SerialPortBusy; both workers sleep-poll it after every send and only
        /// then look at TesterTimeout.
        /// </summary>
        private bool TesterReceivedBusy = false;
        /// <summary>
        /// Raised by setTimeOut and lowered by clearTimeOut; the workers check it after each reply
        /// wait and then show the timeout dialog.
        /// </summary>
        private bool TesterTimeout = false;
        /// <summary>
        /// True while a reply or an echo is being written to the flow view on the UI thread; the
        /// workers spin on it so the next command is not sent while the last reply is still being
        /// handled.
        /// </summary>
        private bool isUIUpdated = false;
        /// <summary>
        /// Set through setCBT32Busy and cleared by clearCBT32Busy or by the replies to
        /// OP_COMPLETE_QUERY and CONF_SSIG_TMOD_LBT_PTYP_QUERY; the generic worker waits on it
        /// after those two commands.
        /// </summary>
        private bool isCBT32Busy = false;

        private bool stopInquiry = false;
        private bool waitForSelectedPagingDevice = false;
        private bool queryConnect = false;
        /// <summary>
        /// Raised by Cancel in the connect or paging-fail dialog, or by an SBY or DET state reply;
        /// in Connect_State.CONNECT the PER worker turns it into a detach.
        /// </summary>
        private bool abortConnect = false;


        /// <summary>
        /// Keeps both workers running: the generic worker returns when it reads false, and the PER
        /// worker leaves its loop. The IDN check and the OK button of the notice dialogs clear it,
        /// and the completed handlers then close the port.
        /// </summary>
        private bool connectToCBT32 = false;
        private bool wired2bredr; //determine if user already wired to tester

        /// <summary>
        /// Counts CONN replies to the state query after the test-mode connect request; the link
        /// counts as established on the reply that finds this count already at 10.
        /// </summary>
        private int inquiryConnectCount = 0;
        /// <summary>
        /// Number of RUN replies during BER polling; it is multiplied by 370 to drive the progress
        /// bar and reset at test start or when the bar fills.
        /// </summary>
        private int fetchBERCount = 0;

        /// <summary>
        /// Address and entry chosen in the paging result dialog; both are null when nothing was
        /// picked or no device was found, and the PER worker branches on the address.
        /// </summary>
        private string pagingDeviceAddress = null;
        private PagingDecice selectedPagingDevice = null;
        /// <summary>
        /// Function groups from the FUNC_GROUP_QUERY reply, each with its position in that reply;
        /// convertSCPIVariableParametersToRealTimeValues looks a name up here to turn it into the
        /// numeric address the switch command takes.
        /// </summary>
        private List<CBT32Function> CBT32FunctionGroups = new List<CBT32Function>();
        private CBT32Function CBT32BleSignalFunc = new CBT32Function();
        private CBT32Function CBT32BlueSignalFunc = new CBT32Function();

        /// <summary>
        /// Queue the generic worker sends in order; each UI handler clears and refills it just
        /// before starting that worker, and the worker clears it after its loop.
        /// </summary>
        private List<CBT32_COMMAND> perCommandList = new List<CBT32_COMMAND>();
        /// <summary>
        /// Command whose reply is expected next; it has to be assigned around each send, because
        /// handleCBT32CommandResponse chooses its parser from this field alone.
        /// </summary>
        private CBT32_SCPI_ID lastExecutedCommand = CBT32_SCPI_ID.NONE;

        /// <summary>
        /// State of the PER worker's machine: RXQState selects the phase, and the fields below
        /// select the step within BER measurement, inquiry, paging and connection.
        /// </summary>
        private RXQ_State RXQState = RXQ_State.SBY;
        private RXQ_SubState RXQSubState = RXQ_SubState.S0;
        private Inquiry_State inquiryState = Inquiry_State.END;
        private Paging_State pagingState = Paging_State.END;
        private Connect_State connectState = Connect_State.END;
        private SLAVE_TEST_MODE testMode = SLAVE_TEST_MODE.LBT;
        /// <summary>
        /// Filled from the SYST_ERR_QUERY reply; a nonzero Code makes the generic worker ask
        /// whether to stop.
        /// </summary>
        private CBT32SystemError CBT32SystemError = new CBT32SystemError();

        /// <summary>
        /// BREDR_PER_Test_Command_Sequences runs the receiver test state machine;
        /// BREDR_GENERIC_Command_Execution sends PerCommandList. Each sets its own MainWindow busy
        /// flag, so isCBT32WorkerBusy detects either one.
        /// </summary>
        private BackgroundWorker BREDR_PER_Test_Command_Sequences = null;
        public BackgroundWorker BREDR_GENERIC_Command_Execution = null;

        /// <summary>
        /// Raw text of the latest reply, line endings included; each response case strips or splits
        /// it as its format needs.
        /// </summary>
        private string receivedBuffer;
        public SerialPortSetup PortSetup
        {
            get { return portSetup; }
            set { portSetup = value; }
        }
        public List<CBT32_COMMAND> PerCommandList
        {
            get { return perCommandList; }
            set { perCommandList = value; }
        }

        internal TestModeRXQParameters Tp_BREDR
        {
            get { return tp_BREDR; }
            set { tp_BREDR = value; }
        }

        public TestModeParameters Tp
        {
            get { return tp; }
            set { tp = value; }
        }

        /// <summary>
        /// Shared application resources, so the flow log and paging list are the same collections
        /// for every instance of this page.
        /// </summary>
        private DTMFlowItemsCollection FlowListboxContent;

        private PagingDevicesCollection PageListboxContent;
        /// <summary>
        /// Binds the page to the shared parameter objects and ports, builds the tester library on
        /// the tester port, registers this page for its data, error and listener callbacks, and
        /// creates both workers. The flow list is cleared here and refilled from
        /// Tp.BackupBREDRFlowItems in page_Loaded, so the visible log carries over between visits.
        /// </summary>
        public BREDRTestMode()
        {
            InitializeComponent();
            wired2bredr = false;

            parent = (MainWindow)(Application.Current.MainWindow);

            FlowListboxContent = Application.Current.Resources["BRTMFlowItems"] as DTMFlowItemsCollection;

            PageListboxContent = Application.Current.Resources["PagingDevices"] as PagingDevicesCollection;

            // Scroll-to-bottom hook; page_Unloaded removes it again, because the collection is a
            // shared resource that outlives the page.
            FlowListboxContent.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(FlowListboxContent_CollectionChanged);

            /*---Clear flowboard contents----*/
            FlowListboxContent.Clear();
            Tp = ((TestModeParameters)Application.Current.Properties[App.Test_Parameters_Key]);
            Tp_BREDR = ((TestModeRXQParameters)Application.Current.Properties[App.Test_BREDR_Parameters_Key]);

            this.page.DataContext = Tp;
           
            this.testerPort = (SerialPort)Application.Current.Properties[App.Test_Serial_Port_Key];
            this.DUTPort = (SerialPort)Application.Current.Properties[App.DUT_Serial_Port_Key];
            PortSetup = (SerialPortSetup)Application.Current.Properties[App.Serial_Port_Configuration_Key];
            CBT32 = new CBT32RemoteControlLibrary(this.testerPort, PortSetup);
            // Replies may arrive through this delegate or through the listener's getCBT32Result;
            // both paths end in passTesterReceivedBytes.
            CBT32.receiveDataMethod += new CBT32RemoteControlLibrary.deliverRecievedDataDelegate(passTesterReceivedBytes);
            CBT32.receiveErrorMethod += new CBT32RemoteControlLibrary.deliverRecievedErrorDelegate(showTesterReceivedErrorDialog);
            CBT32.CBT32Listener = this;
            /*---Disable Start Test Button---*/
            Tp.isStartTest = false;

            lastExecutedCommand = CBT32_SCPI_ID.NONE;
            // The button text follows the shared port state, since the tester port may still be
            // open from an earlier visit to this page.
            OpenPort.Content = PortSetup.isTesterOpen ? Properties.Resources.ClosePortButton_Close : Properties.Resources.OpenPortButtton_Open;

            this.BREDR_PER_Test_Command_Sequences = new BackgroundWorker();
            this.BREDR_PER_Test_Command_Sequences.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BREDR_PER_Test_Command_Sequences_RunWorkerCompleted);
            this.BREDR_PER_Test_Command_Sequences.ProgressChanged += new ProgressChangedEventHandler(BREDR_PER_Test_Command_Sequences_ProgressChanged);
            this.BREDR_PER_Test_Command_Sequences.DoWork += new DoWorkEventHandler(BREDR_PER_Test_Command_Sequences_DoWork);

            this.BREDR_GENERIC_Command_Execution = new BackgroundWorker();
            this.BREDR_GENERIC_Command_Execution.DoWork += new DoWorkEventHandler(BREDR_GENERIC_Command_Execution_DoWork);
            this.BREDR_GENERIC_Command_Execution.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BREDR_GENERIC_Command_Execution_RunWorkerCompleted);
            this.BREDR_GENERIC_Command_Execution.ProgressChanged += new ProgressChangedEventHandler(BREDR_GENERIC_Command_Execution_ProgressChanged);
        }

        private void BREDR_GENERIC_Command_Execution_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// IsBusy is already false when RunWorkerCompleted runs, so both flags drop here. The
        /// MainWindow busy flag is cleared before the queued OpenPort click, so that
        /// isCBT32WorkerBusy lets that click close the port.
        /// </summary>
        private void BREDR_GENERIC_Command_Execution_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Tp.isStartTest = BREDR_GENERIC_Command_Execution.IsBusy;
            PortSetup.isTesterPortBusy = BREDR_GENERIC_Command_Execution.IsBusy;
            ((MainWindow)(Application.Current.MainWindow)).myCustomDoWorkBusy = false;
            // A run that ended because connectToCBT32 was cleared (wrong instrument, or a timeout
            // or port error confirmed with OK) closes the still-open tester port through the
            // button's own logic.
            if (!connectToCBT32 && PortSetup.isTesterOpen)
            {
                this.Dispatcher.BeginInvoke(new delegateMessageBoxNoParameter(virtuallyClickOpenPort), null);
            }
        }

        /// <summary>
        /// Sends PerCommandList one entry at a time: each command is sent and echoed to the flow
        /// view, then the worker waits for the UI flag, the reply and any timeout before some
        /// commands get extra polling, and 500 ms pass before the next. A false connectToCBT32 or a
        /// Yes to the system-error prompt ends the run before the next entry.
        /// </summary>
        private void BREDR_GENERIC_Command_Execution_DoWork(object sender, DoWorkEventArgs e)
        {
            // The page passes itself as the argument, so BLETM and this are the same object here.
            BREDRTestMode BLETM = (BREDRTestMode)e.Argument;
            BLETM.parent.myCustomDoWorkBusy = true;
            bool isShutDown = false;
            // Inside DoWork IsBusy is true, so this marks a test as running and the tester port as
            // busy for the whole run.
            Tp.isStartTest = BREDR_GENERIC_Command_Execution.IsBusy;
            PortSetup.isTesterPortBusy = BREDR_GENERIC_Command_Execution.IsBusy;
            CBT32RemoteControlLibrary portLib = BLETM.CBT32;

            foreach (CBT32_COMMAND percmd in BLETM.PerCommandList)
            {
                // Checked before each command; returning here skips the remaining entries and the
                // final Clear.
                if (isShutDown || !connectToCBT32)
                {
                    return;
                }
                Exception errMsg = null;

                // Busy-waits, without sleeping, until the UI thread has finished logging or
                // parsing the previous reply.
                while (BLETM.isUIUpdated) {}
                ;
                string p1 = percmd.Param1;
                string p2 = percmd.Param2;
                string p3 = percmd.Param3;

                // Replaces placeholders with real values: a function-group name becomes its
                // numeric address, and the paging-target request gets the selected device's
                // number. It works on local copies, so the queued command keeps its original
                // parameters.
                convertSCPIVariableParametersToRealTimeValues(percmd.Id, ref p1, ref p2, ref p3);

                errMsg = CBT32.executeCBT32Command(percmd.Id, p1, p2, p3);
                lastExecutedCommand = percmd.Id;
                // The echo format depends on the original parameters: when all three are empty
                // only the command text is logged; otherwise the converted parameters are
                // appended, e.g. Param1 "-10" with the others empty logs the command text, "-10",
                // two spaces and a newline.
                if ((percmd.Param1 == percmd.Param2) && (percmd.Param2 == percmd.Param3) && (percmd.Param3 == ""))
                {
                    this.Dispatcher.BeginInvoke(new delegateToUIThread(passTesterTransmitBytes), CBT32_SCPI.CBT32_SCPI_ARRAY[(int)percmd.Id]);
                }
                else
                {
                    this.Dispatcher.BeginInvoke(new delegateToUIThread(passTesterTransmitBytes),
                        CBT32_SCPI.CBT32_SCPI_ARRAY[(int)percmd.Id] + p1 + " " + p2 + " " + p3 + "\n");
                }


                // A send failure shows the port-error dialog and then parks the worker until
                // connectToCBT32 is cleared, which that dialog's OK does; the check at the top of
                // the loop then returns.
                if (errMsg != null)
                {
                    this.Dispatcher.BeginInvoke(new delegateMessageBoxToUIThread(showCBT32isClosedAccidentallyDialog), Properties.Resources.AppName, errMsg.Message);
                    while (connectToCBT32) { Thread.Sleep(1); };
                }

                // Waits for the library to lower its reply-busy flag before the timeout flag and
                // any parsed values are read.
                while (TesterReceivedBusy)
                {
                    Thread.Sleep(2);
                }

                while (BLETM.isUIUpdated) { };


                // On timeout the command name is logged, the timeout dialog opens, and the worker
                // parks until OK clears connectToCBT32.
                if (TesterTimeout)
                {
                    this.Dispatcher.BeginInvoke(new delegateToUIThread(passTesterTransmitBytes), percmd.Id.ToString() + " Time out!\n");
                    this.Dispatcher.BeginInvoke(new delegateMessageBoxNoParameter(showCBT32TimeoutDialog), null);
                    while (connectToCBT32) { Thread.Sleep(1); };
                }

                // OP_COMPLETE_QUERY: after a 100 ms pause, and while isCBT32Busy is still set, the
                // status byte is read again and again, each read waiting for its reply; the loop
                // stops when the busy flag drops, or on a send error or a timeout.
                if (percmd.Id == CBT32_SCPI_ID.OP_COMPLETE_QUERY)
                {
                    Thread.Sleep(100);
                    
                    while (this.isCBT32Busy)
                    {
                        lastExecutedCommand = CBT32_SCPI_ID.READ_STATUS_BYTE_QUERY;
                        errMsg = CBT32.executeCBT32Command(CBT32_SCPI_ID.READ_STATUS_BYTE_QUERY, "", "", "");
                        // Echoes entry 15 of the command text table for this status-byte read.
                        this.Dispatcher.BeginInvoke(new delegateToUIThread(passTesterTransmitBytes), CBT32_SCPI.CBT32_SCPI_ARRAY[15]);
                        if (errMsg != null)
                        {
                            this.Dispatcher.BeginInvoke(new delegateMessageBoxToUIThread(showCBT32isClosedAccidentallyDialog), Properties.Resources.AppName, errMsg.Message);
                            while (connectToCBT32) { Thread.Sleep(1); };
                            break;
                        }
                        else
                        {
                            while (TesterReceivedBusy)
                            {
                                Thread.Sleep(2);
                            }
                            if (TesterTimeout)
                            {
                                this.Dispatcher.BeginInvoke(new delegateMessageBoxNoParameter(showCBT32TimeoutDialog), null);
                                while (connectToCBT32) { Thread.Sleep(1); };
                                break;
                            }
                        }
                    }
                }
                else if (percmd.Id == CBT32_SCPI_ID.SYST_ERR_QUERY)
                {
                    // SYST_ERR_QUERY: the 100 ms pause gives the reply time to be parsed into
                    // CBT32SystemError; a nonzero code asks the user in a message box, and Yes
                    // sets isShutDown so the worker returns before the next command.
                    Thread.Sleep(100);
                    if (CBT32SystemError.Code != 0)
                    {
                        if (System.Windows.MessageBox.Show(CBT32SystemError.Message + " Do you want to treminate?", Properties.Resources.AppName, MessageBoxButton.YesNo, MessageBoxImage.Error) == MessageBoxResult.Yes)
                        {
                            isShutDown = true;
                        };
                    };

                }
                else if (percmd.Id == CBT32_SCPI_ID.INIT_RXQ_PER_REQ)
                {
                    // INIT_RXQ_PER_REQ: marks the state RUN and polls FETC_RXQ_PER_STAT_QUERY, 100
                    // ms between reply checks, until Tp.BLE_RXQ_PER_State leaves RUN or a timeout
                    // breaks the loop.
                    Tp.BLE_RXQ_PER_State = RXQ_PER_INIT_STATE.RUN;

                    while (Tp.BLE_RXQ_PER_State == RXQ_PER_INIT_STATE.RUN)
                    {
                        lastExecutedCommand = CBT32_SCPI_ID.FETC_RXQ_PER_STAT_QUERY;

                        portLib.executeCBT32Command(CBT32_SCPI_ID.FETC_RXQ_PER_STAT_QUERY, "", "", "");

                        while (TesterReceivedBusy)
                        {
                            Thread.Sleep(100);
                        }
                        if (TesterTimeout)
                        {
                            this.Dispatcher.BeginInvoke(new delegateToUIThread(passTesterTransmitBytes), percmd.Id.ToString() + " Time out!\n");
                            this.Dispatcher.BeginInvoke(new delegateMessageBoxNoParameter(showCBT32TimeoutDialog), null);
                            while (connectToCBT32) { Thread.Sleep(1); };
                            break;
                        }
                    }
                }
                else if (percmd.Id == CBT32_SCPI_ID.CONF_SSIG_TMOD_LBT_PTYP_QUERY)
                {
                    // CONF_SSIG_TMOD_LBT_PTYP_QUERY: waits until the reply has set
                    // Tp.BR_Slave_Packet_Type and cleared isCBT32Busy, because the packet type
                    // decides which payload-length query follows. These breaks sit outside any
                    // inner loop, so a timeout here ends the whole foreach and goes straight to
                    // the final Clear.
                    while (isCBT32Busy && !TesterTimeout)
                    {
                        Thread.Sleep(2);
                    }
                    if (TesterTimeout)
                    {
                        this.Dispatcher.BeginInvoke(new delegateMessageBoxNoParameter(showCBT32TimeoutDialog), null);
                        while (connectToCBT32) { Thread.Sleep(1); };
                        break;
                    };

                    while (isCBT32Busy)
                    {
                        Thread.Sleep(2);
                    }

                    // Maps the packet type to its payload-length query, e.g. DH3 selects
                    // CONF_SSIG_TMOD_LBT_LOTS_DH3P_QUERY. A type outside these nine cases leaves
                    // lastExecutedCommand on the packet-type query, which is then sent again.
                    switch (Tp.BR_Slave_Packet_Type)
                    {

                        case SLAVE_PACKET_TYPE.DH1:
                            lastExecutedCommand = CBT32_SCPI_ID.CONF_SSIG_TMOD_LBT_LOTS_DH1P_QUERY;
                            break;
                        case SLAVE_PACKET_TYPE.DH3:
                            lastExecutedCommand = CBT32_SCPI_ID.CONF_SSIG_TMOD_LBT_LOTS_DH3P_QUERY;
                            break;
                        case SLAVE_PACKET_TYPE.DH5:
                            lastExecutedCommand = CBT32_SCPI_ID.CONF_SSIG_TMOD_LBT_LOTS_DH5P_QUERY;
                            break;
                        case SLAVE_PACKET_TYPE.E21P:
                            lastExecutedCommand = CBT32_SCPI_ID.CONF_SSIG_TMOD_LBT_LOTS_E21P_QUERY;
                            break;
                        case SLAVE_PACKET_TYPE.E23P:
                            lastExecutedCommand = CBT32_SCPI_ID.CONF_SSIG_TMOD_LBT_LOTS_E23P_QUERY;
                            break;
                        case SLAVE_PACKET_TYPE.E25P:
                            lastExecutedCommand = CBT32_SCPI_ID.CONF_SSIG_TMOD_LBT_LOTS_E25P_QUERY;
                            break;
                        case SLAVE_PACKET_TYPE.E31P:
                            lastExecutedCommand = CBT32_SCPI_ID.CONF_SSIG_TMOD_LBT_LOTS_E31P_QUERY;
                            break;
                        case SLAVE_PACKET_TYPE.E33P:
                            lastExecutedCommand = CBT32_SCPI_ID.CONF_SSIG_TMOD_LBT_LOTS_E33P_QUERY;
                            break;
                        case SLAVE_PACKET_TYPE.E35P:
                            lastExecutedCommand = CBT32_SCPI_ID.CONF_SSIG_TMOD_LBT_LOTS_E35P_QUERY;
                            break;
                    };
                    // The reply is parsed into Tp.BR_Slave_Length_Of_Payload by the shared
                    // payload-length case in handleCBT32CommandResponse.
                    portLib.executeCBT32Command(lastExecutedCommand, "", "", "");
                    this.Dispatcher.BeginInvoke(new delegateToUIThread(passTesterTransmitBytes), CBT32_SCPI.CBT32_SCPI_ARRAY[(int)lastExecutedCommand]);

                    while (TesterReceivedBusy)
                    {
                        Thread.Sleep(100);
                    }
                    if (TesterTimeout)
                    {
                        this.Dispatcher.BeginInvoke(new delegateToUIThread(passTesterTransmitBytes), percmd.Id.ToString() + " Time out!\n");
                        this.Dispatcher.BeginInvoke(new delegateMessageBoxNoParameter(showCBT32TimeoutDialog), null);
                        while (connectToCBT32) { Thread.Sleep(1); };
                        break;

                    }

                }

                // A fixed 500 ms gap follows every command, whatever its type.
                Thread.Sleep(500);
            }
            // Reached after the last command or after a break in the packet-type branch; the early
            // return leaves the list as it is.
            BLETM.PerCommandList.Clear();
        }

        /// <summary>
        /// Runs the receiver test as a state machine: each pass sends at most one command, chosen
        /// by RXQState and its sub-state, waits for the reply and sleeps 500 ms, and
        /// handleCBT32CommandResponse and the modal dialogs move the state on. The path is standby,
        /// inquiry, choice of paging target, target read-back, test-mode connection, BER test and
        /// detach. The loop ends when a step sets isShutDown or connectToCBT32 turns false.
        /// </summary>
        private void BREDR_PER_Test_Command_Sequences_DoWork(object sender, DoWorkEventArgs e)
        {
            BREDRTestMode BLETM = (BREDRTestMode)e.Argument;
            BLETM.parent.myCustomDoWorkBusy2 = true;
            bool isShutDown = false;
            Tp.isStartTest = BREDR_PER_Test_Command_Sequences.IsBusy;
            PortSetup.isTesterPortBusy = BREDR_PER_Test_Command_Sequences.IsBusy;
            while (!isShutDown && connectToCBT32)
            {
                Exception errMsg = null;

                switch (RXQState)
                {
                    case RXQ_State.SBY:
                        // SBY: starts an inquiry and opens the inquiry dialog, whose Stop button
                        // leads to Inquiry_State.STOP_BY_USER.
                        lastExecutedCommand = CBT32_SCPI_ID.PROC_SIGN_ACT_REQ;
                        errMsg = CBT32.executeCBT32Command(lastExecutedCommand, System.Enum.GetName(typeof(MASTER_SIGNALLING_ACTION), MASTER_SIGNALLING_ACTION.INQ), "", "");
                        this.Dispatcher.BeginInvoke(new delegateToUIThread(passTesterTransmitBytes), CBT32_SCPI.CBT32_SCPI_ARRAY[(int)lastExecutedCommand] + System.Enum.GetName(typeof(MASTER_SIGNALLING_ACTION), MASTER_SIGNALLING_ACTION.INQ));
                        this.Dispatcher.BeginInvoke(new delegateMessageBoxToUIThread(showInquiryDialog), "", "");
                        RXQState = RXQ_State.INQ;
                        inquiryState = Inquiry_State.START;
                        break;

                    case RXQ_State.INQ:
                        switch (inquiryState)
                        {
                            case Inquiry_State.START:
                                // START: polls the signalling state on every pass; an SBY reply
                                // while inquiring makes the response handler set STOP_TIME_OUT.
                                lastExecutedCommand = CBT32_SCPI_ID.SENS_SIGN_STAT_QUERY;
                                errMsg = CBT32.executeCBT32Command(lastExecutedCommand, "", "", "");
                                this.Dispatcher.BeginInvoke(new delegateToUIThread(passTesterTransmitBytes), CBT32_SCPI.CBT32_SCPI_ARRAY[(int)lastExecutedCommand]);
                                break;
                            case Inquiry_State.STOP_TIME_OUT:
                                // The inquiry ended by itself: the found devices are fetched into
                                // PageListboxContent and paging begins. STOP_BY_USER fetches the
                                // list too but then ends the run.
                                lastExecutedCommand = CBT32_SCPI_ID.FETC_SIGN_PTAR_QUERY;
                                errMsg = CBT32.executeCBT32Command(lastExecutedCommand, "", "", "");
                                this.Dispatcher.BeginInvoke(new delegateToUIThread(passTesterTransmitBytes), CBT32_SCPI.CBT32_SCPI_ARRAY[(int)lastExecutedCommand]);
                                inquiryState = Inquiry_State.END;
                                RXQState = RXQ_State.PAG;
                                pagingState = Paging_State.START;
                                break;
                            case Inquiry_State.STOP_BY_USER:
                                lastExecutedCommand = CBT32_SCPI_ID.FETC_SIGN_PTAR_QUERY;
                                errMsg = CBT32.executeCBT32Command(lastExecutedCommand, "", "", "");
                                this.Dispatcher.BeginInvoke(new delegateToUIThread(passTesterTransmitBytes), CBT32_SCPI.CBT32_SCPI_ARRAY[(int)lastExecutedCommand]);
                                inquiryState = Inquiry_State.END;
                                isShutDown = true;
                                break;
                        }
                        break;

                    case RXQ_State.PAG:
                        switch (pagingState)
                        {
                            case Paging_State.START:
                                // START moves to STOP, which has no case, so nothing is sent while
                                // the result dialog is open; the dialog sets SELECT when it
                                // closes.
                                pagingState = Paging_State.STOP;
                                this.Dispatcher.BeginInvoke(new delegateMessageBoxToUIThread(showInquiryResultDialog), "", "");
                                break;

                            case Paging_State.CONFIRM:
                                // CONFIRM: reads back the paging target; the handler compares it
                                // with the selected device and sets CONN/PAGE on a match or ERROR
                                // otherwise. PAGEREADY has no case, so the machine waits there for
                                // that reply.
                                pagingState = Paging_State.PAGEREADY;
                                lastExecutedCommand = CBT32_SCPI_ID.CONF_SIGN_PTAR_QUERY;
                                errMsg = CBT32.executeCBT32Command(lastExecutedCommand, "", "", "");
                                this.Dispatcher.BeginInvoke(new delegateToUIThread(passTesterTransmitBytes), CBT32_SCPI.CBT32_SCPI_ARRAY[(int)lastExecutedCommand]);
                                break;
                            case Paging_State.ERROR:
                                isShutDown = true;
                                break;
                            case Paging_State.SELECT:
                                // SELECT acts on the result dialog. With a device chosen, Retry
                                // restarts the inquiry from SBY, Cancel ends the run, and
                                // otherwise the device's number is set as paging target and the
                                // connect dialog opens. With no device, Retry restarts the inquiry
                                // and anything else ends the run.
                                if (pagingDeviceAddress != null)
                                {
                                    if (this.inquiryBusyDialog.CloseByRetry == true)
                                    {
                                        RXQState = RXQ_State.SBY;
                                        break;
                                    };
                                    if (this.inquiryBusyDialog.CloseByCancel == true)
                                    {
                                        isShutDown = true;
                                        break;
                                    };

                                    pagingState = Paging_State.CONFIRM;

                                    lastExecutedCommand = CBT32_SCPI_ID.CONF_SIGN_PTAR_REQ;
                                    string p1 = "";
                                    string p2 = "";
                                    string p3 = "";
                                    // Fills p1 with selectedPagingDevice.targetNumber; a non-null
                                    // pagingDeviceAddress is only set when a device was selected.
                                    convertSCPIVariableParametersToRealTimeValues(lastExecutedCommand, ref p1, ref p2, ref p3);
                                    errMsg = CBT32.executeCBT32Command(lastExecutedCommand, p1, p2, p3);
                                    this.Dispatcher.BeginInvoke(new delegateToUIThread(passTesterTransmitBytes),
                                        CBT32_SCPI.CBT32_SCPI_ARRAY[(int)lastExecutedCommand] + p1 + " " + p2 + " " + p3 + "\n");
                                    this.Dispatcher.BeginInvoke(new delegateToUIThread(showConnectTestModeDialog), pagingDeviceAddress);
                                }
                                else
                                {
                                    if (this.inquiryBusyDialog.CloseByRetry == true)
                                    {
                                        RXQState = RXQ_State.SBY;
                                        break;
                                    };

                                    isShutDown = true;
                                }
                                break;
                        }
                        break;

                    case RXQ_State.CONN:

                        switch (connectState)
                        {
                            case Connect_State.PAGE:
                                // PAGE: requests the TEST action to connect to the target and
                                // resets the abort flag and the CONN reply counter.
                                connectState = Connect_State.CONNECT;
                                lastExecutedCommand = CBT32_SCPI_ID.PROC_SIGN_ACT_REQ;
                                abortConnect = false;
                                inquiryConnectCount = 0;
                                errMsg = CBT32.executeCBT32Command(lastExecutedCommand, System.Enum.GetName(typeof(MASTER_SIGNALLING_ACTION), MASTER_SIGNALLING_ACTION.TEST), "", "");
                                this.Dispatcher.BeginInvoke(new delegateToUIThread(passTesterTransmitBytes),
                                    CBT32_SCPI.CBT32_SCPI_ARRAY[(int)lastExecutedCommand] + System.Enum.GetName(typeof(MASTER_SIGNALLING_ACTION), MASTER_SIGNALLING_ACTION.TEST) + "\n");
                                break;
                            case Connect_State.CONNECT:
                                // CONNECT: polls the state until abortConnect is raised, which
                                // leads to the detach step; the move to RXQ happens in the
                                // response handler once enough CONN replies have arrived.
                                if (abortConnect)
                                {
                                    connectState = Connect_State.DISCONNECT;
                                }
                                else
                                {
                                    lastExecutedCommand = CBT32_SCPI_ID.SENS_SIGN_STAT_QUERY;
                                    errMsg = CBT32.executeCBT32Command(lastExecutedCommand, "", "", "");
                                    this.Dispatcher.BeginInvoke(new delegateToUIThread(passTesterTransmitBytes), CBT32_SCPI.CBT32_SCPI_ARRAY[(int)lastExecutedCommand]);
                                }
                                break;

                            case Connect_State.DISCONNECT:
                                // DISCONNECT sends the DET action once and moves to ABORT, which
                                // ends the run on the next pass.
                                connectState = Connect_State.ABORT;
                                lastExecutedCommand = CBT32_SCPI_ID.PROC_SIGN_ACT_REQ;
                                abortConnect = false;
                                inquiryConnectCount = 0;
                                errMsg = CBT32.executeCBT32Command(lastExecutedCommand, System.Enum.GetName(typeof(MASTER_SIGNALLING_ACTION), MASTER_SIGNALLING_ACTION.DET), "", "");
                                this.Dispatcher.BeginInvoke(new delegateToUIThread(passTesterTransmitBytes),
                                    CBT32_SCPI.CBT32_SCPI_ARRAY[(int)lastExecutedCommand] + System.Enum.GetName(typeof(MASTER_SIGNALLING_ACTION), MASTER_SIGNALLING_ACTION.DET) + "\n");
                                break;
                            case Connect_State.ABORT:
                                isShutDown = true;
                                break;
                            case Connect_State.END:
                                break;

                        }
                        break;


                    case RXQ_State.RXQ:
                        // RXQ is the BER test. S0 selects test setup T2 and opens the progress
                        // dialog; S0_1 reads the packet count into the dialog's maximum; S1 aborts
                        // any running measurement; S2 starts a new one; S3 polls status until RDY
                        // or a cancel; S4 and S5 fetch the results; S6 detaches and ends the run.
                        switch (RXQSubState)
                        {
                            case RXQ_SubState.S0:
                                lastExecutedCommand = CBT32_SCPI_ID.CONF_RXQ_BER_TSET_REQ;
                                errMsg = CBT32.executeCBT32Command(lastExecutedCommand, System.Enum.GetName(typeof(TEST_SETUP), TEST_SETUP.T2), "", "");
                                this.Dispatcher.BeginInvoke(new delegateToUIThread(showBERTestDialog), pagingDeviceAddress);
                                this.Dispatcher.BeginInvoke(new delegateToUIThread(passTesterTransmitBytes),
                                    CBT32_SCPI.CBT32_SCPI_ARRAY[(int)lastExecutedCommand] + System.Enum.GetName(typeof(TEST_SETUP), TEST_SETUP.T2) + "\n");
                                RXQSubState = RXQ_SubState.S0_1;

                                break;
                            case RXQ_SubState.S0_1:
                                lastExecutedCommand = CBT32_SCPI_ID.CONF_RXQ_BER_TSET2_CONT_STAT_QUERY;
                                errMsg = CBT32.executeCBT32Command(lastExecutedCommand, "", "", "");
                                this.Dispatcher.BeginInvoke(new delegateToUIThread(passTesterTransmitBytes), CBT32_SCPI.CBT32_SCPI_ARRAY[(int)lastExecutedCommand]);
                                RXQSubState = RXQ_SubState.S1;
                                break;
                            case RXQ_SubState.S1:
                                lastExecutedCommand = CBT32_SCPI_ID.ABOR_RXQ_BER_REQ;
                                errMsg = CBT32.executeCBT32Command(lastExecutedCommand, "", "", "");
                                this.Dispatcher.BeginInvoke(new delegateToUIThread(passTesterTransmitBytes), CBT32_SCPI.CBT32_SCPI_ARRAY[(int)lastExecutedCommand]);
                                RXQSubState = RXQ_SubState.S2;
                                break;
                            case RXQ_SubState.S2:
                                lastExecutedCommand = CBT32_SCPI_ID.INIT_RXQ_BER_REQ;
                                // Tp is reloaded from Application.Current.Properties so results
                                // land in the shared parameter object, and the counter and all
                                // results (999 each) are reset before the measurement starts.
                                Tp = (TestModeParameters)Application.Current.Properties[App.Test_Parameters_Key];
                                fetchBERCount = 0;
                                resetMeasureResult();
                                errMsg = CBT32.executeCBT32Command(lastExecutedCommand, "", "", "");
                                this.Dispatcher.BeginInvoke(new delegateToUIThread(passTesterTransmitBytes), CBT32_SCPI.CBT32_SCPI_ARRAY[(int)lastExecutedCommand]);
                                RXQSubState = RXQ_SubState.S3;
                                break;
                            case RXQ_SubState.S3:
                                // While the progress dialog has not been cancelled, status is
                                // polled and the RDY reply moves S3 to S4; after a cancel the
                                // measurement is stopped and the sub-state moves to S4 to fetch
                                // the results.
                                if (this.inquiryBusyDialog.CloseByCancel == false)
                                {
                                    lastExecutedCommand = CBT32_SCPI_ID.FETC_RXQ_BER_STAT_QUERY;
                                    errMsg = CBT32.executeCBT32Command(lastExecutedCommand, "", "", "");
                                    this.Dispatcher.BeginInvoke(new delegateToUIThread(passTesterTransmitBytes), CBT32_SCPI.CBT32_SCPI_ARRAY[(int)lastExecutedCommand]);

                                }
                                else
                                {
                                    lastExecutedCommand = CBT32_SCPI_ID.STOP_RXQ_BER_REQ;
                                    errMsg = CBT32.executeCBT32Command(lastExecutedCommand, "", "", "");
                                    this.Dispatcher.BeginInvoke(new delegateToUIThread(passTesterTransmitBytes), CBT32_SCPI.CBT32_SCPI_ARRAY[(int)lastExecutedCommand]);
                                    RXQSubState = RXQ_SubState.S4;

                                }
                                break;
                            case RXQ_SubState.S4:
                                RXQSubState = RXQ_SubState.S5;
                                lastExecutedCommand = CBT32_SCPI_ID.FETC_RXQ_BER_QUERY;
                                errMsg = CBT32.executeCBT32Command(lastExecutedCommand, "", "", "");
                                this.Dispatcher.BeginInvoke(new delegateToUIThread(passTesterTransmitBytes), CBT32_SCPI.CBT32_SCPI_ARRAY[(int)lastExecutedCommand]);
                                break;
                            case RXQ_SubState.S5:
                                RXQSubState = RXQ_SubState.S6;
                                lastExecutedCommand = CBT32_SCPI_ID.FETC_RXQ_BER_DET_QUERY;
                                errMsg = CBT32.executeCBT32Command(lastExecutedCommand, "", "", "");
                                this.Dispatcher.BeginInvoke(new delegateToUIThread(passTesterTransmitBytes), CBT32_SCPI.CBT32_SCPI_ARRAY[(int)lastExecutedCommand]);
                                break;
                            case RXQ_SubState.S6:
                                lastExecutedCommand = CBT32_SCPI_ID.PROC_SIGN_ACT_REQ;
                                errMsg = CBT32.executeCBT32Command(lastExecutedCommand, System.Enum.GetName(typeof(MASTER_SIGNALLING_ACTION), MASTER_SIGNALLING_ACTION.DET), "", "");
                                this.Dispatcher.BeginInvoke(new delegateToUIThread(passTesterTransmitBytes),
                                    CBT32_SCPI.CBT32_SCPI_ARRAY[(int)lastExecutedCommand] + System.Enum.GetName(typeof(MASTER_SIGNALLING_ACTION), MASTER_SIGNALLING_ACTION.DET) + "\n");
                                isShutDown = true;
                                break;

                        }
                        break;


                }
                // The same error, UI, reply and timeout waits as in the generic worker; a send
                // error or timeout parks the worker until connectToCBT32 is cleared, after which
                // the while condition ends the loop.
                if (errMsg != null)
                {
                    this.Dispatcher.BeginInvoke(new delegateMessageBoxToUIThread(showCBT32isClosedAccidentallyDialog), Properties.Resources.AppName, errMsg.Message);
                    while (connectToCBT32) { Thread.Sleep(1); };
                }

                while (isUIUpdated) { }
                ;
                while (TesterReceivedBusy)
                {
                    Thread.Sleep(5);
                }
                if (TesterTimeout)
                {
                    this.Dispatcher.BeginInvoke(new delegateMessageBoxNoParameter(showCBT32TimeoutDialog), null);
                    while (connectToCBT32) { Thread.Sleep(1); };
                }

                Thread.Sleep(500);

                if (isShutDown == true)
                {
                    // Logged on the pass that set isShutDown; the while condition then ends the
                    // loop.
                    this.Dispatcher.BeginInvoke(new delegateMessageToUIListbox(sendMessageToFlowView), Flow_Device.TESTER, Properties.Resources.TerminateTest);
                }
            }
        }

        private void BREDR_PER_Test_Command_Sequences_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// Same closing logic as the generic worker's completion handler, for the second MainWindow
        /// busy flag.
        /// </summary>
        private void BREDR_PER_Test_Command_Sequences_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Tp.isStartTest = BREDR_PER_Test_Command_Sequences.IsBusy;
            PortSetup.isTesterPortBusy = BREDR_PER_Test_Command_Sequences.IsBusy;
            ((MainWindow)(Application.Current.MainWindow)).myCustomDoWorkBusy2 = false;
           
            if (!connectToCBT32 && PortSetup.isTesterOpen)
            {
                this.Dispatcher.BeginInvoke(new delegateMessageBoxNoParameter(virtuallyClickOpenPort), null);
            }
        }
        /// <summary>
        /// Scrolls to the newest entry by walking the ListBox template: its first visual child is a
        /// Border, whose first child is the ScrollViewer; another template would make these casts
        /// throw. Before the template is applied the child count is 0 and nothing happens.
        /// </summary>
        void FlowListboxContent_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (VisualTreeHelper.GetChildrenCount(FlowListBox) > 0)
            {
                Border border = (Border)VisualTreeHelper.GetChild(FlowListBox, 0);
                ScrollViewer scrollViewer = (ScrollViewer)VisualTreeHelper.GetChild(border, 0);
                scrollViewer.ScrollToBottom();
            }
        }

        /// <summary>
        /// Interface callbacks through which CBT32, set as CBT32Listener in the constructor,
        /// reports its state; each only flips a flag the workers poll.
        /// </summary>
        public void clearCBT32Busy()
        {
            isCBT32Busy = false;
        }
        public void clearTimeOut()
        {
            this.TesterTimeout = false;
        }

        /// <summary>
        /// Stores the reply and queues passTesterReceivedBytes on the UI thread, keeping
        /// isUIUpdated true until that operation has run, so the workers do not send the next
        /// command before the reply is handled. Being async void, it does not make its caller wait
        /// for the UI update.
        /// </summary>
        public async void getCBT32Result(string receivedData)
        {
            this.isUIUpdated = true;
            this.receivedBuffer = receivedData;

            await this.Dispatcher.BeginInvoke(new delegateToUIThread(passTesterReceivedBytes), receivedData);

            this.isUIUpdated = false;
        }


        public void setCBT32Busy()
        {
            isCBT32Busy = true;
        }
        public void setCBT32SerialPortBusy(bool isBUsy)
        {
            this.TesterReceivedBusy = isBUsy;
        }
        public void setTimeOut()
        {
            TesterTimeout = true;

        }

        /// <summary>
        /// Replaces placeholder parameters just before sending. SWITCH_SECONDRY_REQ: the group name
        /// in param1 becomes its position in CBT32FunctionGroups, e.g. with A at 0 and B at 2, "B"
        /// becomes "2"; an unknown name, or an empty list before FUNC_GROUP_QUERY has run, gives
        /// "0". CONF_SIGN_PTAR_REQ: param1 becomes the selected device's number, so
        /// selectedPagingDevice must be set. Other commands pass unchanged.
        /// </summary>
        private void convertSCPIVariableParametersToRealTimeValues(CBT32_SCPI_ID id, ref string param1, ref string param2, ref string param3)
        {
            if (id == CBT32_SCPI_ID.SWITCH_SECONDRY_REQ)
            {
                bool isFuncMatch = false;
                foreach (CBT32Function func in CBT32FunctionGroups)
                {
                    if (func.name.Equals(param1))
                    {
                        param1 = func.address.ToString();
                        isFuncMatch = true;
                        break;
                    }
                }
                if (isFuncMatch == false)
                {
                    param1 = "0";
                }
            }

            else if (id == CBT32_SCPI_ID.CONF_SIGN_PTAR_REQ)
            {
                param1 = selectedPagingDevice.targetNumber;
            }
        }
        /// <summary>
        /// Logs an outgoing command as a tester INITIATING entry; newlines become spaces, and the
        /// ASCII round trip turns any non-ASCII character into '?'.
        /// </summary>
        private void passTesterTransmitBytes(string outData)
        {
            this.isUIUpdated = true;
            formatTransmitDataToFlowView(Flow_Device.TESTER, ASCIIEncoding.ASCII.GetBytes(outData.Replace('\n', ' ')));
            this.isUIUpdated = false;
        }

        /// <summary>
        /// UI-thread handling of a reply: it is logged with CR and LF flattened to spaces, then the
        /// raw text is parsed for lastExecutedCommand. isUIUpdated stays true for the whole step,
        /// including any modal dialog the parser opens, so a worker that reaches its isUIUpdated
        /// wait stays there until that dialog closes.
        /// </summary>
        private void passTesterReceivedBytes(string inData)
        {
            string handledData = inData.Replace('\n', ' ').Replace('\r', ' ');
            this.isUIUpdated = true;
            this.receivedBuffer = inData;
            formatReceivedDataToFlowView(Flow_Device.TESTER, handledData);
            handleCBT32CommandResponse(lastExecutedCommand);
            this.isUIUpdated = false;

        }

        /// <summary>
        /// The three flow-view writers differ only in direction: INITIATING for sent text,
        /// RESPONDING for replies and NONE for status messages. DUT maps to EUT and every other
        /// device to TESTER; timestamps use the 24-hour clock without a leading zero on the hour,
        /// with milliseconds after a colon.
        /// </summary>
        private void formatTransmitDataToFlowView(Flow_Device device, byte[] inBuf)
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
            FlowListboxContent.Add(new DTMFlowItem(DateTime.Now.ToString("yyyy/MM/dd H:mm:ss:fff"), issuer, MESSAGE_DIRECTION.INITIATING, ASCIIEncoding.ASCII.GetString(inBuf)));
        }

        private void formatReceivedDataToFlowView(Flow_Device device, string inData)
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
            FlowListboxContent.Add(new DTMFlowItem(DateTime.Now.ToString("yyyy/MM/dd H:mm:ss:fff"), issuer, MESSAGE_DIRECTION.RESPONDING, inData));
        }
        private void sendMessageToFlowView(Flow_Device device, string message)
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
            FlowListboxContent.Add(new DTMFlowItem(DateTime.Now.ToString("yyyy/MM/dd H:mm:ss:fff"), issuer, MESSAGE_DIRECTION.NONE, message));
        }

        private int convertExponentToInteger(string exponent)
        {
            int retVal;

            string[] sString = exponent.Split(new string[] { "E+" }, StringSplitOptions.RemoveEmptyEntries);
            try
            {
                if (sString.Length > 1)
                {
                    retVal = (int)(Convert.ToDouble(sString[0], System.Globalization.CultureInfo.InvariantCulture) * (Math.Pow(10, Convert.ToDouble(sString[1], System.Globalization.CultureInfo.InvariantCulture))));
                }
                else
                {
                    retVal = (int)(Convert.ToDouble(sString[0], System.Globalization.CultureInfo.InvariantCulture));

                }
            }
            catch (FormatException)
            {
                retVal = 999;
            }
            return retVal;
        }

        /// <summary>
        /// Same parsing as convertExponentToInteger without the truncation to int, e.g. "2.5E+2"
        /// gives 250.0; non-numeric text gives 999.
        /// </summary>
        private double convertExponentToDouble(string exponent)
        {
            double retVal;

            string[] sString = exponent.Split(new string[] { "E+" }, StringSplitOptions.RemoveEmptyEntries);
            try
            {
                if (sString.Length > 1)
                {
                    retVal = (Convert.ToDouble(sString[0], System.Globalization.CultureInfo.InvariantCulture) * (Math.Pow(10, Convert.ToDouble(sString[1], System.Globalization.CultureInfo.InvariantCulture))));
                }
                else
                {
                    retVal = (Convert.ToDouble(sString[0], System.Globalization.CultureInfo.InvariantCulture));

                }
            }
            catch (FormatException)
            {
                retVal = 999;
            }
            return retVal;
        }


        /// <summary>
        /// Parses receivedBuffer for the command recorded in lastExecutedCommand and writes the
        /// values into Tp, Tp_BREDR, the page's text blocks or the paging list; the state-query
        /// cases also advance the PER worker's state fields. It runs on the UI thread inside
        /// passTesterReceivedBytes, so it can open modal dialogs. Enum.Parse and index access throw
        /// when a reply does not have the expected shape.
        /// </summary>
        private void handleCBT32CommandResponse(CBT32_SCPI_ID id)
        {
            string sString = "";
            switch (lastExecutedCommand)
            {
                // IDN_QUERY: the comma fields fill manufacturer, model and serial number in order,
                // and the fourth and any later field overwrite the firmware line. Exactly four
                // fields, with "CBT" in the model, are required; otherwise connectToCBT32 is
                // cleared, which stops the generic worker, and the wrong-instrument dialog opens.
                // x != 4 short-circuits, so idns[1] is only read when four fields exist.
                case CBT32_SCPI_ID.IDN_QUERY:
                    string[] idns = receivedBuffer.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    int x = 0;
                    foreach (string s in idns)
                    {
                        if (x == 0)
                        {
                            CBT32_information.Text = "Manufacture: " + s + Environment.NewLine;
                        }
                        else
                            if (x == 1)
                            {
                                CBT32_information.Text += "Model: " + s + Environment.NewLine;
                            }
                            else
                                if (x == 2)
                                {
                                    CBT32_information.Text += "SN: " + s + Environment.NewLine;
                                }
                                else
                                {
                                    CBT32_information2.Text = "Firmware Ver: " + s + Environment.NewLine;
                                }
                        x++;
                    }

                    if ((x != 4) || (!idns[1].Contains("CBT")))
                    {
                        connectToCBT32 = false;
                        showOpenIncorrectCBT32Dialog();
                        break;
                    };

                    break;

                // FUNC_GROUP_QUERY: the reply is split on commas and quotes, and each entry keeps
                // its position as address while entries containing NONE are skipped, e.g.
                // "A","NONE","B" stores A at 0 and B at 2. The second split removes NONE too,
                // listing the first three names in CBT32_FUnctions and the rest in
                // CBT32_FUnctions2.
                case CBT32_SCPI_ID.FUNC_GROUP_QUERY:
                    string[] funcStringGroups = receivedBuffer.Split(new char[] { ',', '\"' }, StringSplitOptions.RemoveEmptyEntries);

                    int funcCount = -1;
                    CBT32FunctionGroups.Clear();
                    foreach (string funcGroup in funcStringGroups)
                    {
                        funcCount++;
                        if (!funcGroup.Contains("NONE"))
                        {
                            CBT32Function allowableFunc = new CBT32Function();
                            allowableFunc.address = funcCount;
                            allowableFunc.isSupport = true;
                            allowableFunc.name = funcGroup;
                            CBT32FunctionGroups.Add(allowableFunc);
                        };
                    };

                    /*---Second trial for substring---*/
                    string[] funcStringGroups2 = receivedBuffer.Split(new string[] { ",", "NONE", "\"" }, StringSplitOptions.RemoveEmptyEntries);

                    CBT32_FUnctions.Text = "";
                    CBT32_FUnctions2.Text = "";
                    int funcCount2 = 0;
                    foreach (string funcGroup2 in funcStringGroups2)
                    {
                        if (funcCount2 < 3)
                        {
                            CBT32_FUnctions.Text = CBT32_FUnctions.Text + funcGroup2 + Environment.NewLine;
                        }
                        else
                        {
                            CBT32_FUnctions2.Text = CBT32_FUnctions2.Text + funcGroup2 + Environment.NewLine;

                        }
                        funcCount2++;
                    };



                    break;
                case CBT32_SCPI_ID.READ_STATUS_BYTE_QUERY:
                    // Any nonzero status byte is logged as an error line; Convert.ToByte throws if
                    // the reply is not a whole number from 0 to 255.
                    byte stb = Convert.ToByte(receivedBuffer);
                    if (stb != 0)
                    {
                        formatReceivedDataToFlowView(Flow_Device.TESTER, "CBT32 Error! STB = " + stb.ToString());
                    }
                    break;
                case CBT32_SCPI_ID.OP_COMPLETE_QUERY:
                    // Bit 0 set, e.g. a reply of 1, clears isCBT32Busy, so the generic worker
                    // skips or ends its status-byte polling for this command.
                    byte opc = Convert.ToByte(receivedBuffer);
                    if ((opc & 1) == 1)
                    {
                        isCBT32Busy = false;
                    };
                    break;

                case CBT32_SCPI_ID.SYST_ERR_QUERY:
                    CBT32SystemError.parseCBT32SystemErrorCode(receivedBuffer);
                    break;

                case CBT32_SCPI_ID.CONF_RXQ_PER_CONT_STAT_QUERY:
                    // The following cases read one setting each into Tp. CR and LF become spaces,
                    // which the number conversions accept at either end; the Enum.Parse cases need
                    // the text to name a member of the target enum.
                    sString = receivedBuffer.Replace('\r', ' ').Replace('\n', ' ');
                    Tp.BLE_RXQ_TxPackets = convertExponentToInteger(sString);
                    break;
                case CBT32_SCPI_ID.CONF_RXQ_RQG_LEV_QUERY:
                    sString = receivedBuffer.Replace('\r', ' ').Replace('\n', ' ');
                    Tp.BLE_RXQ_RFLevel = convertExponentToInteger(sString);
                    break;
                case CBT32_SCPI_ID.CONF_RXQ_RQG_FREQ_UNIT_QUERY:
                    sString = receivedBuffer.Replace('\r', ' ').Replace('\n', ' ');
                    Tp.BLE_RXQ_RFFreqUnit = (FREQUENCY_UNIT)Enum.Parse(typeof(FREQUENCY_UNIT), sString);
                    break;
                case CBT32_SCPI_ID.CONF_RXQ_RQG_FREQ_QUERY:
                    sString = receivedBuffer.Replace('\r', ' ').Replace('\n', ' ');
                    Tp.BLE_RXQ_RFFrequency = convertExponentToInteger(sString);
                    break;
                case CBT32_SCPI_ID.CONF_RXQ_RQG_PTYP_QUERY:
                    sString = receivedBuffer.Replace('\r', ' ').Replace('\n', ' ');
                    Tp.BLE_RXQ_PacketType = (PACKET_TYPE)Enum.Parse(typeof(PACKET_TYPE), sString);
                    break;
                case CBT32_SCPI_ID.CONF_RXQ_RQG_ADAD_QUERY:
                    sString = receivedBuffer.Replace('\r', ' ').Replace('\n', ' ');
                    Tp.BLE_RXQ_AdvAddress = sString;
                    break;
                case CBT32_SCPI_ID.CONF_RXQ_RQG_PATT_QUERY:
                    sString = receivedBuffer.Replace('\r', ' ').Replace('\n', ' ');
                    Tp.BLE_RXQ_PayloadPattern = (PAYLOAD_PATTERN)Enum.Parse(typeof(PAYLOAD_PATTERN), sString);
                    break;
                case CBT32_SCPI_ID.CONF_RXQ_RQG_PLEN_QUERY:
                    sString = receivedBuffer.Replace('\r', ' ').Replace('\n', ' ');
                    Tp.BLE_RXQ_PayloadLength = Convert.ToInt16(sString);
                    break;

                case CBT32_SCPI_ID.CONF_MSIG_BDAD_QUERY:
                    // From here on quotes are replaced and the text is trimmed as well, so a
                    // quoted value is stored bare.
                    sString = receivedBuffer.Replace('\r', ' ').Replace('\n', ' ').Replace('\"', ' ').Trim();

                    Tp.BR_Master_Address = sString;
                    break;
                case CBT32_SCPI_ID.CONF_MSIG_TXL_QUERY:
                    sString = receivedBuffer.Replace('\r', ' ').Replace('\n', ' ').Replace('\"', ' ').Trim();
                    Tp.BR_Master_Tx_Level = convertExponentToInteger(sString);
                    break;
                case CBT32_SCPI_ID.CONF_MSIG_INQ_ILEN_QUERY:
                    sString = receivedBuffer.Replace('\r', ' ').Replace('\n', ' ').Replace('\"', ' ').Trim();
                    Tp.BR_Master_Inquiry_Length = convertExponentToInteger(sString);
                    break;
                case CBT32_SCPI_ID.CONF_MSIG_INQ_NOR_QUERY:
                    sString = receivedBuffer.Replace('\r', ' ').Replace('\n', ' ').Replace('\"', ' ').Trim();
                    Tp.BR_Master_Responses = convertExponentToInteger(sString);
                    break;
                case CBT32_SCPI_ID.CONF_MSIG_SVT_QUERY:
                    sString = receivedBuffer.Replace('\r', ' ').Replace('\n', ' ').Replace('\"', ' ').Trim();
                    Tp.BR_Master_Supervision_Time = convertExponentToInteger(sString);
                    // The supervision time is copied into Tp_BREDR as well, so
                    // createRXQInitializationCommands sends the tester's value unless it has been
                    // changed since.
                    tp_BREDR.BR_RXQ_Supervision_Time = Tp.BR_Master_Supervision_Time;

                    break;
                case CBT32_SCPI_ID.CONF_RXQ_BER_TSET2_LEV_QUERY:
                    sString = receivedBuffer.Replace('\r', ' ').Replace('\n', ' ').Replace('\"', ' ').Trim();
                    tp_BREDR.BR_RXQ_Tx_Level = convertExponentToInteger(sString);
                    break;
                case CBT32_SCPI_ID.CONF_SSIG_TMOD_TMTY_QUERY:
                    sString = receivedBuffer.Replace('\r', ' ').Replace('\n', ' ').Trim();
                    // The parsed test mode is kept in testMode as well as in Tp.
                    testMode = (SLAVE_TEST_MODE)Enum.Parse(typeof(SLAVE_TEST_MODE), sString);
                    Tp.BR_Slave_Test_Mode_Type = testMode;
                    break;
                case CBT32_SCPI_ID.CONF_SSIG_TMOD_LBT_PATT_QUERY:
                    sString = receivedBuffer.Replace('\r', ' ').Replace('\n', ' ').Trim();
                    Tp.BR_Slave_Payload_Pattern = (SLAVE_PAYLOAD_PATTERN)Enum.Parse(typeof(SLAVE_PAYLOAD_PATTERN), sString);
                    break;
                case CBT32_SCPI_ID.CONF_SSIG_TMOD_LBT_PTYP_QUERY:
                    sString = receivedBuffer.Replace('\r', ' ').Replace('\n', ' ').Trim();
                    Tp.BR_Slave_Packet_Type = (SLAVE_PACKET_TYPE)Enum.Parse(typeof(SLAVE_PACKET_TYPE), sString);
                    // Clearing isCBT32Busy here releases the generic worker's wait before it picks
                    // the payload-length query.
                    isCBT32Busy = false;
                    break;
                // All nine payload-length queries share one parser; the packet type has already
                // decided which one was sent.
                case CBT32_SCPI_ID.CONF_SSIG_TMOD_LBT_LOTS_DH1P_QUERY:
                case CBT32_SCPI_ID.CONF_SSIG_TMOD_LBT_LOTS_DH3P_QUERY:
                case CBT32_SCPI_ID.CONF_SSIG_TMOD_LBT_LOTS_DH5P_QUERY:
                case CBT32_SCPI_ID.CONF_SSIG_TMOD_LBT_LOTS_E21P_QUERY:
                case CBT32_SCPI_ID.CONF_SSIG_TMOD_LBT_LOTS_E23P_QUERY:
                case CBT32_SCPI_ID.CONF_SSIG_TMOD_LBT_LOTS_E25P_QUERY:
                case CBT32_SCPI_ID.CONF_SSIG_TMOD_LBT_LOTS_E31P_QUERY:
                case CBT32_SCPI_ID.CONF_SSIG_TMOD_LBT_LOTS_E33P_QUERY:
                case CBT32_SCPI_ID.CONF_SSIG_TMOD_LBT_LOTS_E35P_QUERY:

                    sString = receivedBuffer.Replace('\r', ' ').Replace('\n', ' ').Replace('\"', ' ').Trim();
                    Tp.BR_Slave_Length_Of_Payload = convertExponentToInteger(sString);
                    break;
                case CBT32_SCPI_ID.CONF_SSIG_TMOD_LBT_FREQ_QUERY:
                    sString = receivedBuffer.Replace('\r', ' ').Replace('\n', ' ').Replace('\"', ' ').Trim();
                    // The reply carries two comma-separated numbers, stored as TX and then RX
                    // frequency; fewer than two fields makes frequencyString[1] throw.
                    string[] frequencyString = sString.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    Tp.BR_Slave_Tx_Frequency = convertExponentToInteger(frequencyString[0]);
                    Tp.BR_Slave_Rx_Frequency = convertExponentToInteger(frequencyString[1]);
                    break;

                // Drives the PER state machine. SBY while inquiring: the inquiry is over, so the
                // dialog closes and STOP_TIME_OUT is set. SBY while connecting: the connect dialog
                // is dismissed and the paging-fail dialog opens. SBY while paging, or DET:
                // abortConnect is raised. CONN while connecting is counted; the reply that finds
                // the count already at 10 (the eleventh CONN reply) closes the dialog and starts
                // the BER test at S0. PAG changes nothing.
                case CBT32_SCPI_ID.SENS_SIGN_STAT_QUERY:
                    sString = receivedBuffer.Replace('\r', ' ').Replace('\n', ' ').Replace('\"', ' ').Trim();
                    MASTER_SIGNALLING_ACTION msa = (MASTER_SIGNALLING_ACTION)Enum.Parse(typeof(MASTER_SIGNALLING_ACTION), sString);
                    if (msa == MASTER_SIGNALLING_ACTION.SBY)
                    {
                        if (RXQState == RXQ_State.INQ)
                        {
                            stopInquiry = true;
                            if (inquiryBusyDialog != null)
                            {
                                inquiryBusyDialog.dismissDialog();
                                inquiryState = Inquiry_State.STOP_TIME_OUT;
                            };
                            break;
                        };
                        if (RXQState == RXQ_State.CONN)
                        {
                            inquiryBusyDialog.dismissDialog();
                            showPagingFailDialog(pagingDeviceAddress);
                            break;
                        };
                        if (RXQState == RXQ_State.PAG)
                        {
                            abortConnect = true;
                            break;
                        };
                    }
                    else
                        if (msa == MASTER_SIGNALLING_ACTION.PAG)
                        {
                            break;
                        }
                        else
                            if (msa == MASTER_SIGNALLING_ACTION.CONN)
                            {
                                if (RXQState == RXQ_State.CONN)
                                {
                                    if (inquiryConnectCount >= 10)
                                    {
                                        queryConnect = false;
                                        if (inquiryBusyDialog != null)
                                        {
                                            inquiryBusyDialog.dismissDialog();
                                            RXQState = RXQ_State.RXQ;
                                            RXQSubState = RXQ_SubState.S0;
                                        }
                                    }
                                    inquiryConnectCount++;
                                }
                                break;
                            }
                            else
                                if (msa == MASTER_SIGNALLING_ACTION.DET)
                                {
                                    abortConnect = true;
                                    break;
                                };
                    break;
                case CBT32_SCPI_ID.CONF_SIGN_PTAR_QUERY:
                    // The first field of the read-back target must equal the selected device's
                    // number; a match moves the machine to CONN/PAGE, anything else to
                    // Paging_State.ERROR, which ends the run.
                    sString = receivedBuffer.Replace('\r', ' ').Replace('\n', ' ').Replace('\"', ' ').Trim();
                    string[] pagingDevice = sString.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    if (selectedPagingDevice.targetNumber.Equals(pagingDevice[0].Trim()))
                    {
                        RXQState = RXQ_State.CONN;
                        connectState = Connect_State.PAGE;
                        pagingState = Paging_State.END;
                    }
                    else
                    {
                        pagingState = Paging_State.ERROR;
                    };
                    break;
                case CBT32_SCPI_ID.FETC_SIGN_PTAR_QUERY:
                    // Field 0 is the device count, and the devices follow from field 3 as
                    // number/address pairs, e.g. a count of 2 reads fields 3-4 and then 5-6. The
                    // list is cleared first, so an empty list means the result dialog shows that
                    // no device was found.
                    sString = receivedBuffer.Replace('\r', ' ').Replace('\n', ' ').Replace('\"', ' ').Trim();
                    string[] deviceInfo = sString.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

                    PageListboxContent.Clear();

                    int numberOfBRDevice = Convert.ToInt16(deviceInfo[0].Trim());

                    int begin_device_Ptr = 3;
                    // A count of 0 stops here; the do-while below would otherwise run once and
                    // read fields that are not there.
                    if (numberOfBRDevice == 0) break;
                    do
                    {
                        PagingDecice paging = new PagingDecice();
                        paging.targetNumber = deviceInfo[begin_device_Ptr].Trim(); ;
                        paging.targetAddress = deviceInfo[begin_device_Ptr + 1].Trim();

                        PageListboxContent.Add(paging);

                        begin_device_Ptr = begin_device_Ptr + 2;
                        numberOfBRDevice--;
                    }
                    while (numberOfBRDevice != 0);

                    break;
                case CBT32_SCPI_ID.FETC_RXQ_BER_STAT_QUERY:
                    sString = receivedBuffer.Replace('\r', ' ').Replace('\n', ' ').Replace('\"', ' ').Trim();
                    string[] berStatus = sString.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

                    // RDY during S3 moves the BER test on to S4 to fetch results.
                    if (berStatus[0].Trim().Equals(Enum.GetName(typeof(TEST_RXQ_BER_STATUS), TEST_RXQ_BER_STATUS.RDY)))
                    {
                        if (RXQState == RXQ_State.RXQ && RXQSubState == RXQ_SubState.S3)
                            RXQSubState = RXQ_SubState.S4;
                    }
                    
                    if (!berStatus[0].Trim().Equals(Enum.GetName(typeof(TEST_RXQ_BER_STATUS), TEST_RXQ_BER_STATUS.RUN))) break;
                    if (RXQState != RXQ_State.RXQ) break;
                    if (RXQSubState != RXQ_SubState.S3) break;

                    // Each RUN reply in S3 advances the progress by 370: with a maximum of 1000
                    // the replies show 370 and 740, and the third (1110) pins the bar at 1000 and
                    // restarts the count from 0.
                    fetchBERCount++;
                    long RxQPackets = fetchBERCount * 370;

                    if (RxQPackets >= inquiryBusyDialog.maxPacketsSend)
                    {
                        inquiryBusyDialog.receivedPacketProgress.Value = inquiryBusyDialog.maxPacketsSend;
                        inquiryBusyDialog.recPackets.Text = inquiryBusyDialog.maxPacketsSend.ToString();
                        fetchBERCount = 0;

                    }
                    else
                    {
                        inquiryBusyDialog.receivedPacketProgress.Value = RxQPackets;
                        inquiryBusyDialog.recPackets.Text = RxQPackets.ToString();
                    }
                    break;
                case CBT32_SCPI_ID.CONF_RXQ_BER_TSET2_CONT_STAT_QUERY:

                    sString = receivedBuffer.Replace('\r', ' ').Replace('\n', ' ').Replace('\"', ' ').Trim();
                    // The packet count becomes the progress maximum, which the S3 polling compares
                    // against.
                    Tp_BREDR.BR_RXQ_Packets = convertExponentToInteger(sString);
                    if (inquiryBusyDialog!=null)
                    {
                        inquiryBusyDialog.maxPacketsSend = Tp_BREDR.BR_RXQ_Packets;
                        inquiryBusyDialog.packetsReceived = 0;

                    }
                    break;
                case CBT32_SCPI_ID.FETC_RXQ_BER_QUERY:
                    sString = receivedBuffer.Replace('\r', ' ').Replace('\n', ' ').Replace('\"', ' ').Trim();
                    string[] measureFetchBER = sString.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

             
                    // One, two or three comma fields fill BER, then PER, then packets received;
                    // any other count leaves the 999 values set at test start.
                    if (measureFetchBER.Length ==1)
                    {
                        Tp.measureBER = convertExponentToDouble(measureFetchBER[0]);
                    }
                    else
                        if (measureFetchBER.Length == 2)
                        {
                            Tp.measureBER = convertExponentToDouble(measureFetchBER[0]);
                            Tp.measurePER = convertExponentToDouble(measureFetchBER[1]);
                        }
                        else
                            if (measureFetchBER.Length == 3)
                            {
                                Tp.measureBER = convertExponentToDouble(measureFetchBER[0]);
                                Tp.measurePER = convertExponentToDouble(measureFetchBER[1]);
                                Tp.measurePacketsReceived = convertExponentToInteger(measureFetchBER[2]);
                            }


                    break;

                case CBT32_SCPI_ID.FETC_RXQ_BER_DET_QUERY:
                    // Fields 1 to 7 fill NAK, missing, HEC, CRC, wrong type, wrong length and PER,
                    // so at least eight fields are needed; field 0 is skipped. The progress dialog
                    // is then dismissed unless the user has already cancelled it.
                    sString = receivedBuffer.Replace('\r', ' ').Replace('\n', ' ').Replace('\"', ' ').Trim();
                    string[] measureDetBER = sString.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

                    Tp.measureNAK = convertExponentToDouble(measureDetBER[1]);
                    Tp.measureMissing = convertExponentToDouble(measureDetBER[2]);
                    Tp.measureHEC = convertExponentToDouble(measureDetBER[3]);
                    Tp.measureCRC = convertExponentToDouble(measureDetBER[4]);
                    Tp.measureWrongPacketType = convertExponentToDouble(measureDetBER[5]);
                    Tp.measureWrongPacketLength = convertExponentToDouble(measureDetBER[6]);
                    Tp.measurePER = convertExponentToDouble(measureDetBER[7]);
                    if (!(this.inquiryBusyDialog.CloseByCancel))
                    {
                        inquiryBusyDialog.dismissDialog();
                    }
                    break;



            }
        }

        /// <summary>
        /// True while either worker has set its MainWindow busy flag; with showMessageBox the user
        /// is also told the tester is busy. UI handlers call this before RunWorkerAsync, which
        /// throws if the worker is still running.
        /// </summary>
        public bool isCBT32WorkerBusy(bool showMessageBox)
        {
            bool busy = false;
            bool busy2 = false;
            busy = ((MainWindow)(Application.Current.MainWindow)).myCustomDoWorkBusy;
            busy2 = ((MainWindow)(Application.Current.MainWindow)).myCustomDoWorkBusy2;
            if ((busy || busy2) && showMessageBox)
            {
                MessageBox.Show(Properties.Resources.CBTBusy, Properties.Resources.AppName, MessageBoxButton.OK, MessageBoxImage.Information);
            };
            return busy || busy2;
        }

        /// <summary>
        /// Disables the main window's navigation items while the tester port is open;
        /// enableControls turns them back on when the port closes.
        /// </summary>
        private void diableControls()
        {
            MainWindow mw = (MainWindow)(Application.Current.MainWindow);
            mw.testInterface.IsEnabled = false;
            mw.About.IsEnabled = false;
            mw.DriectTest.IsEnabled = false;
        }

        private void enableControls()
        {
            MainWindow mw = (MainWindow)(Application.Current.MainWindow);
            mw.testInterface.IsEnabled = true;
            mw.About.IsEnabled = true;
            mw.DriectTest.IsEnabled = true;
        }
        /// <summary>
        /// Sets every result to 999, the same value the number parsers return for bad text, so a
        /// result that never arrives still shows 999.
        /// </summary>
        private void resetMeasureResult()
        {
            Tp.measurePacketsReceived = 999;
            Tp.measureBER = 999;
            Tp.measureHEC = 999;
            Tp.measureCRC = 999;
            Tp.measureMissing = 999;
            Tp.measureNAK = 999;
            Tp.measureWrongPacketLength = 999;
            Tp.measureWrongPacketType = 999;
            Tp.measurePER = 999;
        }
        /// <summary>
        /// Queues the same order of commands the PER state machine follows: inquiry, fetch targets,
        /// set target, read target, connect in test mode; RXQState goes back to SBY.
        /// </summary>
        private void createPERTestCommandList()
        {
            PerCommandList.Clear();
            RXQState = RXQ_State.SBY;
            CBT32_COMMAND perCmd = new CBT32_COMMAND(CBT32_SCPI_ID.PROC_SIGN_ACT_REQ, System.Enum.GetName(typeof(MASTER_SIGNALLING_ACTION), MASTER_SIGNALLING_ACTION.INQ), "", "");
            PerCommandList.Add(perCmd);
            perCmd = new CBT32_COMMAND(CBT32_SCPI_ID.FETC_SIGN_PTAR_QUERY, "", "", "");
            PerCommandList.Add(perCmd);
            perCmd = new CBT32_COMMAND(CBT32_SCPI_ID.CONF_SIGN_PTAR_REQ, "", "", "");
            PerCommandList.Add(perCmd);
            perCmd = new CBT32_COMMAND(CBT32_SCPI_ID.CONF_SIGN_PTAR_QUERY, "", "", "");
            PerCommandList.Add(perCmd);
            perCmd = new CBT32_COMMAND(CBT32_SCPI_ID.PROC_SIGN_ACT_REQ, System.Enum.GetName(typeof(MASTER_SIGNALLING_ACTION), MASTER_SIGNALLING_ACTION.TEST), "", "");
            PerCommandList.Add(perCmd);
        }

        /// <summary>
        /// Queues the SINQ signalling action alone; StopInquiryTimer_Tick uses it.
        /// </summary>
        private void createStopInquiryCommand()
        {
            PerCommandList.Clear();
            CBT32_COMMAND perCmd = new CBT32_COMMAND(CBT32_SCPI_ID.PROC_SIGN_ACT_REQ, System.Enum.GetName(typeof(MASTER_SIGNALLING_ACTION), MASTER_SIGNALLING_ACTION.SINQ), "", "");
            PerCommandList.Add(perCmd);

        }

        private void createInquiryCommand()
        {
            PerCommandList.Clear();


        }
        /// <summary>
        /// Sends the receiver-quality settings held in Tp_BREDR (packet count, supervision time, TX
        /// level) through the generic worker; the replies are parsed back into Tp_BREDR and Tp. It
        /// must not be called while the generic worker is running, or RunWorkerAsync throws.
        /// </summary>
        public void createRXQInitializationCommands()
        {
            PerCommandList.Clear();

            CBT32_COMMAND perCmd = new CBT32_COMMAND(CBT32_SCPI_ID.CONF_RXQ_BER_TSET2_CONT_STAT_QUERY, Tp_BREDR.BR_RXQ_Packets.ToString(), "", "");
            PerCommandList.Add(perCmd);

            perCmd = new CBT32_COMMAND(CBT32_SCPI_ID.CONF_MSIG_SVT_QUERY, Tp_BREDR.BR_RXQ_Supervision_Time.ToString(), "", "");
            PerCommandList.Add(perCmd);

            perCmd = new CBT32_COMMAND(CBT32_SCPI_ID.CONF_RXQ_BER_TSET2_LEV_QUERY, Tp_BREDR.BR_RXQ_Tx_Level.ToString(), "", "");
            PerCommandList.Add(perCmd);

            this.BREDR_GENERIC_Command_Execution.RunWorkerAsync(this);
        }
        private void createCBT32InfoCommandList()
        {
            // Builds the start-up sequence run after the port opens. connectToCBT32 is set first
            // because the generic worker returns as soon as it reads false. IDN comes first so a
            // wrong instrument stops the run, and OP_COMPLETE_QUERY after the reset waits for it.
            // FUNC_GROUP_QUERY comes before the second SWITCH_SECONDRY_REQ, whose group name is
            // turned into an address from that reply; the first switch runs before the list is
            // filled, so on a first connection BASE maps to "0".
            connectToCBT32 = true;

            PerCommandList.Clear();
            /*---Read CBT32 basic model information---*/

            CBT32_COMMAND perCmd = new CBT32_COMMAND(CBT32_SCPI_ID.IDN_QUERY, "", "", "");
            PerCommandList.Add(perCmd);

            perCmd = new CBT32_COMMAND(CBT32_SCPI_ID.SWITCH_SECONDRY_REQ, CBT32_FUNCTION_GROUP.BASE, "", "");
            PerCommandList.Add(perCmd);

            perCmd = new CBT32_COMMAND(CBT32_SCPI_ID.REMOTE_DISPLAY_ON_REQ, "", "", "");
            PerCommandList.Add(perCmd);

            perCmd = new CBT32_COMMAND(CBT32_SCPI_ID.CLR_CBT32_REQ, "", "", "");
            PerCommandList.Add(perCmd);

            perCmd = new CBT32_COMMAND(CBT32_SCPI_ID.RESET_CBT32_REQ, "", "", "");
            PerCommandList.Add(perCmd);

            perCmd = new CBT32_COMMAND(CBT32_SCPI_ID.OP_COMPLETE_QUERY, "", "", "");
            PerCommandList.Add(perCmd);

            perCmd = new CBT32_COMMAND(CBT32_SCPI_ID.OPT_QUERY, "", "", "");
            PerCommandList.Add(perCmd);

            /*---Read CBT32 fuctional model information---*/
            perCmd = new CBT32_COMMAND(CBT32_SCPI_ID.FUNC_GROUP_QUERY, "", "", "");
            PerCommandList.Add(perCmd);

            /*---Disable nonvolatile---*/
            perCmd = new CBT32_COMMAND(CBT32_SCPI_ID.NONVOLATILE_DISABLE_REQ, "", "", "");
            PerCommandList.Add(perCmd);

            /*---Select Bluetooth signalling as default ---*/
            perCmd = new CBT32_COMMAND(CBT32_SCPI_ID.SWITCH_SECONDRY_REQ, CBT32_FUNCTION_GROUP.BLUETOOTH_Sig, "", "");
            PerCommandList.Add(perCmd);

            /*---Clear Error Queue---*/
            /*---System error---*/
            perCmd = new CBT32_COMMAND(CBT32_SCPI_ID.SYST_ERR_QUERY, "", "", "");
            PerCommandList.Add(perCmd);
            perCmd = new CBT32_COMMAND(CBT32_SCPI_ID.SIGN_STAT_QUERY, "", "", "");
            PerCommandList.Add(perCmd);

            /*---Read CBT32 BR signalling information---*/
            perCmd = new CBT32_COMMAND(CBT32_SCPI_ID.CONF_MSIG_TXL_REQ, "-10", "", "");
            PerCommandList.Add(perCmd);

            perCmd = new CBT32_COMMAND(CBT32_SCPI_ID.CONF_MSIG_TXL_QUERY, "", "", "");
            PerCommandList.Add(perCmd);

            perCmd = new CBT32_COMMAND(CBT32_SCPI_ID.CONF_SSIG_TMODE_FREQ_UNIT_REQ, "MHz", "", "");
            PerCommandList.Add(perCmd);

            perCmd = new CBT32_COMMAND(CBT32_SCPI_ID.CONF_SSIG_TMODE_FREQ_UNIT_QUERY, "", "", "");
            PerCommandList.Add(perCmd);

            perCmd = new CBT32_COMMAND(CBT32_SCPI_ID.CONF_SSIG_TMOD_TMTY_QUERY, "", "", "");
            PerCommandList.Add(perCmd);

            perCmd = new CBT32_COMMAND(CBT32_SCPI_ID.CONF_SSIG_TMOD_LBT_PATT_QUERY, "", "", "");
            PerCommandList.Add(perCmd);

            perCmd = new CBT32_COMMAND(CBT32_SCPI_ID.CONF_SSIG_TMOD_LBT_PTYP_QUERY, "", "", "");
            PerCommandList.Add(perCmd);

            perCmd = new CBT32_COMMAND(CBT32_SCPI_ID.CONF_SSIG_TMOD_LBT_FREQ_QUERY, "", "", "");
            PerCommandList.Add(perCmd);

        }


        /// <summary>
        /// //Dialog related
        /// </summary>

        private void showInquiryDialog(string title, string content)
        {
            // Modal inquiry dialog with its OK button labelled Stop. If it reports CloseByUser,
            // inquiryState becomes STOP_BY_USER and the worker fetches the list and ends; the SBY
            // reply path dismisses it and sets STOP_TIME_OUT instead.
            inquiryBusyDialog = new myCustomDialog(Application.Current.MainWindow, this);
            inquiryBusyDialog.OkBt.Content = Properties.Resources.Stop;
            inquiryBusyDialog.DialogCaption = Properties.Resources.InquiryCaption;
            inquiryBusyDialog.DialogTitle = Properties.Resources.InquiringDescription;
            inquiryBusyDialog.DialogContent = Properties.Resources.InquiryStopDescription;
            inquiryBusyDialog.setScaleDebutDialog();
            inquiryBusyDialog.callapsePagingDeviceListBox();
            inquiryBusyDialog.ShowDialog();
            if (inquiryBusyDialog.CloseByUser == true)
            {
                inquiryState = Inquiry_State.STOP_BY_USER;
            }


        }

        private void showInquiryResultDialog(string title, string content)
        {
            // Lets the user pick a paging target from PageListboxContent. With devices it offers
            // OK, Abort and Retry and records the selection; with none it offers Exit and Retry
            // and clears the selection. Either way pagingState becomes SELECT, which the PER
            // worker then acts on.
            if (PageListboxContent.Count != 0)
            {
                inquiryBusyDialog = new myCustomDialog(Application.Current.MainWindow, this);
                inquiryBusyDialog.disableSolidSeparator();
                inquiryBusyDialog.disableAnimateSeparator();
                inquiryBusyDialog.visibleCancelButton();
                inquiryBusyDialog.visibleOkButton();
                inquiryBusyDialog.visibleRetryButton();
                inquiryBusyDialog.OkBt.Content = Properties.Resources.Ok;
                inquiryBusyDialog.CancelBt.Content = Properties.Resources.Abort;
                inquiryBusyDialog.DialogCaption = Properties.Resources.PagingDevicesCaption;
                inquiryBusyDialog.DialogTitle = Properties.Resources.PagingEUTDescription;
                inquiryBusyDialog.callapseDialogContent();
                inquiryBusyDialog.visiblePagingDeviceListBox();
                inquiryBusyDialog.setScaleDebutDialog();
                inquiryBusyDialog.ShowDialog();
                selectedPagingDevice = (PagingDecice)inquiryBusyDialog.pagingResultList.SelectedItem;
                pagingDeviceAddress = (selectedPagingDevice != null) ? selectedPagingDevice.targetAddress : null;
                pagingState = Paging_State.SELECT;

            }
            else
            {
                inquiryBusyDialog = new myCustomDialog(Application.Current.MainWindow, this);
                inquiryBusyDialog.disableSolidSeparator();
                inquiryBusyDialog.disableAnimateSeparator();
                inquiryBusyDialog.callapseCancelButton();
                inquiryBusyDialog.visibleOkButton();
                inquiryBusyDialog.visibleRetryButton();
                inquiryBusyDialog.OkBt.Content = Properties.Resources.Exit;
                inquiryBusyDialog.DialogCaption = Properties.Resources.PagingDevicesCaption;
                inquiryBusyDialog.DialogTitle = Properties.Resources.PagingNoEUTDescription;
                inquiryBusyDialog.callapseDialogContent();
                inquiryBusyDialog.visiblePagingDeviceListBox();
                inquiryBusyDialog.setScaleDebutDialog();
                inquiryBusyDialog.ShowDialog();
                pagingDeviceAddress = null;
                selectedPagingDevice = null;
                pagingState = Paging_State.SELECT;
            }

        }

        private void showConnectTestModeDialog(string pagingAddress)
        {
            // Shown while the test-mode connection is made, with only Cancel visible. Cancel
            // raises abortConnect, which makes the worker detach; the response handler dismisses
            // the dialog once the link counts as connected.
            inquiryBusyDialog = new myCustomDialog(Application.Current.MainWindow, this);
            inquiryBusyDialog.disableSolidSeparator();
            inquiryBusyDialog.enableAnimateSeparator();
            inquiryBusyDialog.visibleCancelButton();
            inquiryBusyDialog.callapseOkButton();
            inquiryBusyDialog.CancelBt.Content = Properties.Resources.Abort;
            inquiryBusyDialog.DialogCaption = Properties.Resources.ConnectTestModeDeviceCaption;
            inquiryBusyDialog.DialogTitle = Properties.Resources.ConnectTestModeDeviceDescription + pagingAddress;
            inquiryBusyDialog.visibleDialogContent();
            inquiryBusyDialog.DialogContent = Properties.Resources.AbortConformanceTest;
            inquiryBusyDialog.callapsePagingDeviceListBox();
            inquiryBusyDialog.setScaleDebutDialog();
            inquiryBusyDialog.ShowDialog();
            if (inquiryBusyDialog != null)
            {
                if (inquiryBusyDialog.CloseByUser == true)
                {
                    if (inquiryBusyDialog.CloseByCancel == true)
                    {
                        this.abortConnect = true;
                    }
                }
            }
        }


        private void showPagingFailDialog(string pagingAddress)
        {
            // Opened from the response handler when the tester drops back to SBY during
            // connection. OK retries from Connect_State.PAGE with abortConnect cleared; Abort
            // raises abortConnect, so the next CONNECT pass detaches.
            inquiryBusyDialog = new myCustomDialog(Application.Current.MainWindow, this);
            inquiryBusyDialog.enableSolidSeparator();
            inquiryBusyDialog.disableAnimateSeparator();
            inquiryBusyDialog.visibleCancelButton();
            inquiryBusyDialog.visibleOkButton();
            inquiryBusyDialog.CancelBt.Content = Properties.Resources.Abort;
            inquiryBusyDialog.OkBt.Content = Properties.Resources.Ok;
            inquiryBusyDialog.DialogCaption = Properties.Resources.ConnectTestModeDeviceCaption;
            inquiryBusyDialog.DialogTitle = Properties.Resources.FailConnectTestModeDeviceDescription + pagingAddress;
            inquiryBusyDialog.visibleDialogContent();
            inquiryBusyDialog.DialogContent = Properties.Resources.ReconnectTestModeDeviceDescription;
            inquiryBusyDialog.callapsePagingDeviceListBox();
            inquiryBusyDialog.setScaleDebutDialog();
            inquiryBusyDialog.ShowDialog();

            if (inquiryBusyDialog != null)
            {
                if (inquiryBusyDialog.CloseByUser == true)
                {
                    if (inquiryBusyDialog.CloseByOk == true)
                    {
                        this.connectState = Connect_State.PAGE;
                        abortConnect = false;
                    }
                    else
                        if (inquiryBusyDialog.CloseByCancel == true)
                        {
                            this.abortConnect = true;
                        }
                }
            }


        }
        private void showBERTestDialog(string pagingAddress)
        {
            // Progress dialog for the BER test, updated from the FETC_RXQ_BER_STAT_QUERY replies.
            // If it is cancelled, a second dialog with the measurement text takes its place in
            // inquiryBusyDialog, so later CloseByCancel checks and dismissDialog calls act on that
            // second dialog.
            inquiryBusyDialog = new myCustomDialog(Application.Current.MainWindow, this);
            inquiryBusyDialog.disableSolidSeparator();
            inquiryBusyDialog.enableAnimateSeparator();
            inquiryBusyDialog.visibleCancelButton();
            inquiryBusyDialog.callapseRetryButton();
            inquiryBusyDialog.callapseOkButton();
            inquiryBusyDialog.DialogCaption = Properties.Resources.ConnectTestModeDeviceCaption;
            inquiryBusyDialog.DialogTitle = "Evalualting Receiver Quality....";
            inquiryBusyDialog.callapseDialogContent();
            inquiryBusyDialog.callapsePagingDeviceListBox();
            inquiryBusyDialog.visiblePacketsReceivedPanel();
            inquiryBusyDialog.visiblereceivedPacketProgress();
            inquiryBusyDialog.setScaleDebutDialog();
            inquiryBusyDialog.ShowDialog();

            if (inquiryBusyDialog.CloseByCancel == true)
            {
                inquiryBusyDialog = new myCustomDialog(Application.Current.MainWindow, this);
                inquiryBusyDialog.disableSolidSeparator();
                inquiryBusyDialog.enableAnimateSeparator();
                inquiryBusyDialog.visibleCancelButton();
                inquiryBusyDialog.callapseRetryButton();
                inquiryBusyDialog.callapseOkButton();
                inquiryBusyDialog.DialogCaption = Properties.Resources.ConnectTestModeDeviceCaption;
                inquiryBusyDialog.DialogTitle = Properties.Resources.RXQMeasureDescription;
                inquiryBusyDialog.callapseDialogContent();
                inquiryBusyDialog.callapsePagingDeviceListBox();
                inquiryBusyDialog.visiblePacketsReceivedPanel();
                inquiryBusyDialog.visiblereceivedPacketProgress();
                inquiryBusyDialog.setScaleDebutDialog();
                inquiryBusyDialog.ShowDialog();
            }

        }

        private void showOpenIncorrectCBT32Dialog()
        {
            // Opened from the IDN check when the reply is not from the expected instrument; OK
            // clears connectToCBT32 again.
            inquiryBusyDialog = new myCustomDialog(Application.Current.MainWindow, this);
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

            if ((inquiryBusyDialog.CloseByUser == true) && (inquiryBusyDialog.CloseByOk == true))
            {
                connectToCBT32 = false;
            };
        }

        private void showCBT32TimeoutDialog()
        {
            // Timeout notice; OK clears connectToCBT32, which releases a worker parked after the
            // timeout and ends its run.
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

            if ((inquiryBusyDialog.CloseByUser == true) && (inquiryBusyDialog.CloseByOk == true))
            {
                connectToCBT32 = false;
            };
        }

        private void showCBT32isClosedAccidentallyDialog(string caption, string title)
        {
            // The guard and the final reset of TesterPortErrorDialog keep a single port-error
            // dialog open when several errors arrive; OK clears connectToCBT32, so a parked worker
            // can finish.
            if (TesterPortErrorDialog != null)
            {
                return;
            }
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

            if ((TesterPortErrorDialog.CloseByUser == true) && (TesterPortErrorDialog.CloseByOk == true))
            {
                connectToCBT32 = false;
            };
            TesterPortErrorDialog = null;
        }

        private void showTesterReceivedErrorDialog(string error)
        {
            // Shown for errors delivered through the library's receive-error delegate; OK clears
            // connectToCBT32.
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

            if ((inquiryBusyDialog.CloseByUser == true) && (inquiryBusyDialog.CloseByOk == true))
            {
                connectToCBT32 = false;
            };
        }
        private void virtuallyClickOpenPort()
        {
            // Runs the port button's logic from code; the completion handlers use it to close the
            // port after a stopped run.
            this.OpenPort_Click(null, null);
        }

        /// <summary>
        /// //Arousal by UI events.
        /// </summary>
        private void OpenPort_Click(object sender, RoutedEventArgs e)
        {
            // Toggles the tester port. Opening is refused while a worker runs; an open error goes
            // to the port-error dialog; otherwise navigation is disabled, the port is marked open
            // and the start-up command list runs. Closing is also refused while busy, and it
            // re-enables navigation and closes the port.
            if (PortSetup.isTesterOpen == false)
            {
                if (isCBT32WorkerBusy(true) == false)
                {
                    Exception expnMsg = CBT32.openPort();
                    if (expnMsg != null)
                    {
                        this.showCBT32isClosedAccidentallyDialog(Properties.Resources.AppName, expnMsg.Message);
                        return;
                    }
                    else
                    {
                        this.diableControls();
                        sendMessageToFlowView(Flow_Device.TESTER, Properties.Resources.OpenPort);
                        OpenPort.Content = Properties.Resources.ClosePortButton_Close;
                        PortSetup.isTesterOpen = true;

                        createCBT32InfoCommandList();
                        this.BREDR_GENERIC_Command_Execution.RunWorkerAsync(this);
                    }
                }
                else
                {
                    return;
                };
            }
            else
            {
                if (isCBT32WorkerBusy(true) == false)
                {
                    this.enableControls();

                    CBT32.closePort();
                    PortSetup.isTesterOpen = false;
                    OpenPort.Content = Properties.Resources.OpenPortButtton_Open;
                    sendMessageToFlowView(Flow_Device.TESTER, Properties.Resources.ClosePort);
                }
            }
        }



        /// <summary>
        /// //Loaded and unLoaded
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void page_Loaded(object sender, RoutedEventArgs e)
        {
            // Restores the flow log saved by page_Unloaded; the constructor has just cleared the
            // shared list.
            foreach (DTMFlowItem tm in Tp.BackupBREDRFlowItems)
            {
                FlowListboxContent.Add(tm);
            }
        }

        private void page_Unloaded(object sender, RoutedEventArgs e)
        {
            // Detaches the port callbacks and the scroll hook, then saves the instrument text
            // blocks and a copy of the flow log into Tp so the next page instance can show them.
            CBT32.removePortDelegate();
            FlowListboxContent.CollectionChanged -= FlowListboxContent_CollectionChanged;


            Tp.CBT32Func_BR = CBT32_FUnctions.Text;
            Tp.CBT32Info_BR = CBT32_information.Text;
            Tp.CBT32Func2_BR = CBT32_FUnctions2.Text;
            Tp.CBT32Info2_BR = CBT32_information2.Text;


            Tp.BackupBREDRFlowItems.Clear();
            foreach (DTMFlowItem fi in FlowListboxContent)
            {
                Tp.BackupBREDRFlowItems.Add(fi);
            }
        }

        /// <summary>
        /// Slider handlers send on mouse release, so a drag produces one command rather than one
        /// per value step. Each sends the value currently held in Tp and does nothing when the port
        /// is closed or a worker is busy; no read-back query follows.
        /// </summary>
        private void BRMasterPowerLevelSlider_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (PortSetup.isTesterOpen == false)
            {
                return;
            };
            if (isCBT32WorkerBusy(false)) return;
            Slider slider = (Slider)sender;
            PerCommandList.Clear();
            CBT32_COMMAND perCmd = new CBT32_COMMAND(CBT32_SCPI_ID.CONF_MSIG_TXL_REQ, Tp.BR_Master_Tx_Level.ToString(), "", "");
            PerCommandList.Add(perCmd);

            this.BREDR_GENERIC_Command_Execution.RunWorkerAsync(this);
        }

        private void BRMasterInquiryLengthSlider_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (PortSetup.isTesterOpen == false)
            {
                return;
            };
            if (isCBT32WorkerBusy(false)) return;
            Slider slider = (Slider)sender;
            PerCommandList.Clear();
            CBT32_COMMAND perCmd = new CBT32_COMMAND(CBT32_SCPI_ID.CONF_MSIG_INQ_ILEN_REQ, Tp.BR_Master_Inquiry_Length.ToString(), "", "");
            PerCommandList.Add(perCmd);

            this.BREDR_GENERIC_Command_Execution.RunWorkerAsync(this);
        }

        private void BRMasterResponsesSlider_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (PortSetup.isTesterOpen == false)
            {
                return;
            };
            if (isCBT32WorkerBusy(false)) return;
            Slider slider = (Slider)sender;
            PerCommandList.Clear();
            CBT32_COMMAND perCmd = new CBT32_COMMAND(CBT32_SCPI_ID.CONF_MSIG_INQ_NOR_REQ, Tp.BR_Master_Responses.ToString(), "", "");
            PerCommandList.Add(perCmd);

            this.BREDR_GENERIC_Command_Execution.RunWorkerAsync(this);
        }

        private void BRMasterSupervisionSlider_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (PortSetup.isTesterOpen == false)
            {
                return;
            };
            if (isCBT32WorkerBusy(false)) return;
            Slider slider = (Slider)sender;
            PerCommandList.Clear();
            CBT32_COMMAND perCmd = new CBT32_COMMAND(CBT32_SCPI_ID.CONF_MSIG_SVT_REQ, Tp.BR_Master_Supervision_Time.ToString(), "", "");
            PerCommandList.Add(perCmd);

            this.BREDR_GENERIC_Command_Execution.RunWorkerAsync(this);
        }

        /// <summary>
        /// TX and RX frequency are set by one command that takes both values, so either slider
        /// sends the pair.
        /// </summary>
        private void BRSlaveTxFrequencySlider_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (PortSetup.isTesterOpen == false)
            {
                return;
            };
            if (isCBT32WorkerBusy(false)) return;
            Slider slider = (Slider)sender;
            PerCommandList.Clear();
            CBT32_COMMAND setFrequency = new CBT32_COMMAND(CBT32_SCPI_ID.CONF_SSIG_TMOD_LBT_FREQ_REQ, Tp.BR_Slave_Tx_Frequency.ToString(), Tp.BR_Slave_Rx_Frequency.ToString(), "");
            PerCommandList.Add(setFrequency);

            this.BREDR_GENERIC_Command_Execution.RunWorkerAsync(this);

        }

        private void BRSlaveRxFrequencySlider_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (PortSetup.isTesterOpen == false)
            {
                return;
            };
            if (isCBT32WorkerBusy(false)) return;

            Slider slider = (Slider)sender;
            PerCommandList.Clear();
            CBT32_COMMAND setFrequency = new CBT32_COMMAND(CBT32_SCPI_ID.CONF_SSIG_TMOD_LBT_FREQ_REQ, Tp.BR_Slave_Tx_Frequency.ToString(), Tp.BR_Slave_Rx_Frequency.ToString(), "");
            PerCommandList.Add(setFrequency);

            this.BREDR_GENERIC_Command_Execution.RunWorkerAsync(this);
        }

        /// <summary>
        /// Restores the tester's master signalling defaults, then reads each value back so Tp holds
        /// what the tester now uses.
        /// </summary>
        private void MasterDefault_Click(object sender, RoutedEventArgs e)
        {
            if (PortSetup.isTesterOpen == false)
            {
                return;
            };
            if (isCBT32WorkerBusy(false)) return;
            PerCommandList.Clear();
            CBT32_COMMAND perCmd = new CBT32_COMMAND(CBT32_SCPI_ID.DEF_MSIG_REQ, System.Enum.GetName(typeof(ON_OFF), ON_OFF.ON), "", "");
            PerCommandList.Add(perCmd);

            perCmd = new CBT32_COMMAND(CBT32_SCPI_ID.CONF_MSIG_BDAD_QUERY, "", "", "");
            PerCommandList.Add(perCmd);

            perCmd = new CBT32_COMMAND(CBT32_SCPI_ID.CONF_MSIG_TXL_QUERY, "", "", "");
            PerCommandList.Add(perCmd);

            perCmd = new CBT32_COMMAND(CBT32_SCPI_ID.CONF_MSIG_INQ_ILEN_QUERY, "", "", "");
            PerCommandList.Add(perCmd);

            perCmd = new CBT32_COMMAND(CBT32_SCPI_ID.CONF_MSIG_INQ_NOR_QUERY, "", "", "");
            PerCommandList.Add(perCmd);

            perCmd = new CBT32_COMMAND(CBT32_SCPI_ID.CONF_MSIG_SVT_QUERY, "", "", "");
            PerCommandList.Add(perCmd);

            this.BREDR_GENERIC_Command_Execution.RunWorkerAsync(this);
        }

        /// <summary>
        /// Same for the slave test-mode defaults; the packet-type query also triggers the
        /// payload-length read in the generic worker.
        /// </summary>
        private void SlaveDefault_Click(object sender, RoutedEventArgs e)
        {
            if (PortSetup.isTesterOpen == false)
            {
                return;
            };
            if (isCBT32WorkerBusy(false)) return;
            PerCommandList.Clear();
            CBT32_COMMAND perCmd = new CBT32_COMMAND(CBT32_SCPI_ID.DEF_SSIG_TMOD_REQ, System.Enum.GetName(typeof(ON_OFF), ON_OFF.ON), "", "");
            PerCommandList.Add(perCmd);

            perCmd = new CBT32_COMMAND(CBT32_SCPI_ID.CONF_SSIG_TMOD_TMTY_QUERY, "", "", "");
            PerCommandList.Add(perCmd);

            perCmd = new CBT32_COMMAND(CBT32_SCPI_ID.CONF_SSIG_TMOD_LBT_PATT_QUERY, "", "", "");
            PerCommandList.Add(perCmd);

            perCmd = new CBT32_COMMAND(CBT32_SCPI_ID.CONF_SSIG_TMOD_LBT_PTYP_QUERY, "", "", "");
            PerCommandList.Add(perCmd);

            perCmd = new CBT32_COMMAND(CBT32_SCPI_ID.CONF_SSIG_TMOD_LBT_PTYP_QUERY, "", "", "");
            PerCommandList.Add(perCmd);

            perCmd = new CBT32_COMMAND(CBT32_SCPI_ID.CONF_SSIG_TMOD_LBT_FREQ_QUERY, "", "", "");
            PerCommandList.Add(perCmd);

            this.BREDR_GENERIC_Command_Execution.RunWorkerAsync(this);
        }

        /// <summary>
        /// SelectedIndex is cast to SLAVE_PACKET_TYPE, so the combo items must follow the enum's
        /// declaration order. The type is set and then queried, which also reads the payload length
        /// for the new type. Tp is reloaded from Application.Current.Properties whether or not a
        /// command was sent.
        /// </summary>
        private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (PortSetup.isTesterOpen == true && isCBT32WorkerBusy(false) == false)
            {
                ComboBox cb = (ComboBox)sender;

                SLAVE_PACKET_TYPE setting = (SLAVE_PACKET_TYPE)cb.SelectedIndex;
                PerCommandList.Clear();

                CBT32_COMMAND perCmd = new CBT32_COMMAND(CBT32_SCPI_ID.CONF_SSIG_TMOD_LBT_PTYP_REQ, System.Enum.GetName(typeof(SLAVE_PACKET_TYPE), setting), "", "");
                PerCommandList.Add(perCmd);

                perCmd = new CBT32_COMMAND(CBT32_SCPI_ID.CONF_SSIG_TMOD_LBT_PTYP_QUERY, "", "", "");
                PerCommandList.Add(perCmd);

                this.BREDR_GENERIC_Command_Execution.RunWorkerAsync(this);
            }
            Tp = ((TestModeParameters)Application.Current.Properties[App.Test_Parameters_Key]);
        }

        /// <summary>
        /// Same pattern for the test mode type: the index is cast to SLAVE_TEST_MODE, set, then
        /// read back.
        /// </summary>
        private void ComboBox_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            if (PortSetup.isTesterOpen == false)
            {
                return;
            };
            if (isCBT32WorkerBusy(false)) return;
            ComboBox cb = (ComboBox)sender;

            SLAVE_TEST_MODE setting = (SLAVE_TEST_MODE)cb.SelectedIndex;
            PerCommandList.Clear();

            CBT32_COMMAND perCmd = new CBT32_COMMAND(CBT32_SCPI_ID.CONF_SSIG_TMOD_TMTY_REQ, System.Enum.GetName(typeof(SLAVE_TEST_MODE), setting), "", "");
            PerCommandList.Add(perCmd);

            perCmd = new CBT32_COMMAND(CBT32_SCPI_ID.CONF_SSIG_TMOD_TMTY_QUERY, "", "", "");
            PerCommandList.Add(perCmd);

            this.BREDR_GENERIC_Command_Execution.RunWorkerAsync(this);
        }

        /// <summary>
        /// Queues GTL_REQ alone and runs it through the generic worker.
        /// </summary>
        private void Local_Click(object sender, RoutedEventArgs e)
        {
            if (PortSetup.isTesterOpen == false)
            {
                return;
            };
            if (isCBT32WorkerBusy(false)) return;
            PerCommandList.Clear();

            CBT32_COMMAND perCmd = new CBT32_COMMAND(CBT32_SCPI_ID.GTL_REQ, "", "", "");
            PerCommandList.Add(perCmd);


            this.BREDR_GENERIC_Command_Execution.RunWorkerAsync(this);
        }

        /// <summary>
        /// Same pattern for the payload pattern through SLAVE_PAYLOAD_PATTERN.
        /// </summary>
        private void ComboBox_SelectionChanged_2(object sender, SelectionChangedEventArgs e)
        {
            if (PortSetup.isTesterOpen == false)
            {
                return;
            };
            if (isCBT32WorkerBusy(false)) return;
            ComboBox cb = (ComboBox)sender;

            SLAVE_PAYLOAD_PATTERN setting = (SLAVE_PAYLOAD_PATTERN)cb.SelectedIndex;
            PerCommandList.Clear();

            CBT32_COMMAND perCmd = new CBT32_COMMAND(CBT32_SCPI_ID.CONF_SSIG_TMOD_LBT_PATT_REQ, System.Enum.GetName(typeof(SLAVE_PAYLOAD_PATTERN), setting), "", "");
            PerCommandList.Add(perCmd);

            perCmd = new CBT32_COMMAND(CBT32_SCPI_ID.CONF_SSIG_TMOD_LBT_PATT_QUERY, "", "", "");
            PerCommandList.Add(perCmd);

            this.BREDR_GENERIC_Command_Execution.RunWorkerAsync(this);

        }

        /// <summary>
        /// Starts the receiver test only when none is running and no worker is busy: the user
        /// confirms the device in a modal dialog, then after 500 ms on the UI thread the state
        /// machine is reset to SBY and the PER worker starts.
        /// </summary>
        private void StartTestBt_Click(object sender, RoutedEventArgs e)
        {

            if (Tp.isStartTest == false)
            {
                if (isCBT32WorkerBusy(true)) return;
                /*--Pop up confirmation of the EUT before starting---*/
                myCustomDialog confirmBeginTestDialog = new myCustomDialog(Application.Current.MainWindow, this);
                confirmBeginTestDialog.enableSolidSeparator();
                confirmBeginTestDialog.disableAnimateSeparator();
                confirmBeginTestDialog.callapseCancelButton();
                confirmBeginTestDialog.visibleOkButton();
                confirmBeginTestDialog.OkBt.Content = Properties.Resources.Ok;
                confirmBeginTestDialog.DialogCaption = Properties.Resources.ConfirmEUTCaption;
                confirmBeginTestDialog.DialogTitle = Properties.Resources.ConfirmEUTDescrption;
                confirmBeginTestDialog.DialogContent = Properties.Resources.ConfirmEUTStopDescription;
                confirmBeginTestDialog.setScaleDebutDialog();
                confirmBeginTestDialog.callapsePagingDeviceListBox();
                confirmBeginTestDialog.ShowDialog();
                Thread.Sleep(500);
                RXQState = RXQ_State.SBY;
                this.BREDR_PER_Test_Command_Sequences.RunWorkerAsync(this);
            }
        }
        /// <summary>
        /// Sends the stop-inquiry action when no test is running, then stops the DispatcherTimer
        /// that fired, so the action is sent once.
        /// </summary>
        private void StopInquiryTimer_Tick(object sender, EventArgs e)
        {
            if (Tp.isStartTest == false)
            {
                createStopInquiryCommand();
                this.BREDR_GENERIC_Command_Execution.RunWorkerAsync(this);
                ((System.Windows.Threading.DispatcherTimer)sender).Stop();
            }
        }
        /// <summary>
        /// Opens the receiver quality settings dialog modally, with this page as its second
        /// argument.
        /// </summary>
        private void PERSetup_Click(object sender, RoutedEventArgs e)
        {
            BREDRReceiverQuality receiverQuality = new BREDRReceiverQuality(Application.Current.MainWindow, this);
            receiverQuality.ShowDialog();
        }

    }



}
