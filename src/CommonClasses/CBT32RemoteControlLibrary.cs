/*
 * Drives an instrument over a serial port by sending command text and collecting the replies.
 * executeCBT32Command builds a string from CBT32_SCPI_ARRAY, indexed by the command id, and passes
 * it to writePort. A string containing "?" marks the port busy through CBT32Listener and starts a
 * one-shot timeout timer. When bytes arrive, SerialPort_DataReceived reads them, stops the timer,
 * hands the text to receiveDataMethod on the UI dispatcher or else to the listener's
 * getCBT32Result, and clears the busy flag; if the timer ticks first, the listener is told of a
 * timeout instead. CBT32Listener must be assigned before a command is sent or data arrives,
 * because these paths call it directly.
 */
using System;
using System.Windows.Threading;
using System.IO.Ports;
using IXRITOR.Solrenex.CommonClasses;
using WpfBlePerTesterApp;
using System.Collections.Generic;
using System.Windows;
using System.Reflection;
using System.Threading;

namespace WpfBlePerTesterApp.CommonClasses
{
    class CBT32RemoteControlLibrary : ViewModelBase
    {
        /// <summary>
        /// One-shot timeout for queries: writePort starts it, and either a reply or its own tick
        /// stops it.
        /// </summary>
        private DispatcherTimer timer;
        private CBT32RemoteControlInterface _CBT32Listener;
        private SerialPort serialPort;
        /// <summary>
        /// When set, this takes priority over the listener's getCBT32Result and is invoked on the
        /// UI thread with the whole reply text.
        /// </summary>
        public deliverRecievedDataDelegate receiveDataMethod;
        /// <summary>
        /// Receives the exception message when reading a reply fails, also on the UI thread.
        /// </summary>
        public deliverRecievedErrorDelegate receiveErrorMethod;


        public CBT32RemoteControlInterface CBT32Listener
        {
            get { return _CBT32Listener; }
            set { _CBT32Listener = value; }
        }

        /// <summary>
        /// Timeout in milliseconds. A set made while a query is waiting is ignored, so the running
        /// wait keeps its interval; setting 2000 while idle gives the next query a two-second
        /// limit.
        /// </summary>
        public int timer_interval
        {
            get { return (int)this.timer.Interval.TotalMilliseconds; }
            set
            {
                if(!timer.IsEnabled)
                    this.timer.Interval = new TimeSpan(0,0,0,0,value);
            }
        }

        private List<string> receiverBuffer = new List<string>();

        /// <summary>
        /// Handlers are attached to the given port in every case, but settings from portProperty
        /// are copied only while the port is still closed.
        /// </summary>
        public CBT32RemoteControlLibrary(SerialPort port, SerialPortSetup portProperty)
        {
            // Initialize Timer
            timer = new DispatcherTimer();
            // Default timeout of five seconds until timer_interval is changed.
            timer.Interval = new TimeSpan(0,0,0,5);
            timer.Tick += new EventHandler(Timer_Tick);

            // Initialize SerialPort
            serialPort = port;
            serialPort.DataReceived +=new SerialDataReceivedEventHandler(SerialPort_DataReceived);
            serialPort.ErrorReceived +=new SerialErrorReceivedEventHandler(SerialPort_ErrorReceived);
            serialPort.PinChanged +=new SerialPinChangedEventHandler(SerialPort_PinChanged);

            // Read Properties in serialPortProperties; an open port (connected on the Interface page) keeps its settings
            if (serialPort.IsOpen)
                return;
            // An empty name leaves the port's current PortName unchanged.
            if(!string.IsNullOrEmpty(portProperty.TesterPort))
                serialPort.PortName = portProperty.TesterPort;
            // The baud rate is stored as text, so a non-numeric value makes Convert.ToInt32 throw
            // here.
            serialPort.BaudRate = Convert.ToInt32(portProperty.TesterBaudRate);
            serialPort.DataBits = portProperty.TesterBits;
            serialPort.Parity = portProperty.TesterParity;
            serialPort.StopBits = portProperty.TesterStopBit;
            serialPort.Handshake = portProperty.TesterFlow;
            // The 65536-byte read buffer is set while the port is closed, which this property
            // requires, since SerialPort rejects changing it on an open port.
            serialPort.ReadBufferSize = 65536;
        }

        // SerialPort delegate
        void SerialPort_PinChanged(object sender, SerialPinChangedEventArgs e)
        {
        }

        /// <summary>
        /// Signature for receiveDataMethod; the reply string is passed as the single argument of
        /// BeginInvoke.
        /// </summary>
        public delegate void deliverRecievedDataDelegate(string receivedString);

        public delegate void deliverRecievedErrorDelegate(string receivedError);

        private void SerialPort_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
        }

        /// <summary>
        /// Reports failure by returning the exception rather than throwing; null means the port
        /// opened.
        /// </summary>
        public Exception openPort()
        {
            try
            {
                serialPort.Open();
                return null;
            }
            catch(Exception exp)
            {
                return exp;
            }
        }

        public void closePort()
        {
            serialPort.Close();
        }
        
        // SerialPort delegate
        private void SerialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // SerialPort raises DataReceived on a secondary thread, which is why results go
            // through Application.Current.Dispatcher.
            SerialPort port = (SerialPort)sender;

            string recieve = "";
            // Retrieve response , include long response 
            try
            {
                // Reads until the input is still empty after a 25 ms pause, so a reply arriving in
                // chunks less than 25 ms apart is joined into one string.
                while (port.BytesToRead != 0)
                {
                    recieve += (port.ReadExisting());
                    Thread.Sleep(25);
                }
            }
            catch (Exception exp)
            {
                // On a read failure nothing partial is delivered: the timer and busy flag are
                // reset and only the error message goes out.
                timer.Stop();
                CBT32Listener.setCBT32SerialPortBusy(false);
                if(receiveErrorMethod != null)
                {
                    Application.Current.Dispatcher.BeginInvoke(receiveErrorMethod, System.Windows.Threading.DispatcherPriority.Send, exp.Message);
                }
                return;
            }
            // Stopping the timer here keeps a timeout from being reported for a query that did get
            // a reply.
            timer.Stop();

            Type t = CBT32Listener.GetType();

            // An empty read delivers nothing but still falls through to clear the busy flag.
            if (receiveDataMethod != null && recieve.Length != 0)
            {
                Application.Current.Dispatcher.BeginInvoke(receiveDataMethod, System.Windows.Threading.DispatcherPriority.Send, recieve);
            }
            else if (t.GetMethod("getCBT32Result") != null && recieve.Length != 0)
            {
				// GetMethod finds a public method on the listener's runtime type. This call runs
				// on the serial thread, not through the dispatcher.
				CBT32Listener.getCBT32Result(recieve);
            }
 
            // Avoiding response conflict
            Thread.Sleep(100);

            // Busy is released only after the pause, so a caller waiting on it cannot send the
            // next command sooner.
            CBT32Listener.setCBT32SerialPortBusy(false);
        }

        /// <summary>
        /// DispatcherTimer ticks on the UI thread; stopping the timer first makes it fire once per
        /// query.
        /// </summary>
        private void Timer_Tick(object sender, EventArgs e)
        {
            ((DispatcherTimer)sender).Stop();
            // For Time Out Capture
            CBT32Listener.setTimeOut();
            CBT32Listener.setCBT32SerialPortBusy(false);
        }

        /// <summary>
        /// Returns null on success or the exception from writing. The timeout flag is cleared first
        /// so that a previous timeout does not carry over into this command.
        /// </summary>
        public Exception executeCBT32Command(CBT32_SCPI_ID id, string param1, string param2, string param3)
        {
            // For Clear TimeOut
            CBT32Listener.clearTimeOut();

            string composer = "";

            switch (id)
            {
                case CBT32_SCPI_ID.SYST_REM_RDM_REQ:
                case CBT32_SCPI_ID.SWITCH_SECONDRY_REQ:
                case CBT32_SCPI_ID.CONF_RXQ_RQG_LEV_REQ:
                case CBT32_SCPI_ID.CONF_RXQ_RQG_FREQ_REQ:
                case CBT32_SCPI_ID.CONF_RXQ_RQG_FREQ_UNIT_REQ:
                case CBT32_SCPI_ID.CONF_RXQ_PER_CONT_STAT_REQ:
                case CBT32_SCPI_ID.CONF_RXQ_RQG_PTYP_REQ:
                case CBT32_SCPI_ID.CONF_RXQ_RQG_ADAD_REQ:
                case CBT32_SCPI_ID.CONF_RXQ_RQG_PATT_REQ:
                case CBT32_SCPI_ID.CONF_RXQ_RQG_PLEN_REQ:
                case CBT32_SCPI_ID.PROC_SIGN_ACT_REQ:
                case CBT32_SCPI_ID.CONF_SIGN_PTAR_REQ:
                case CBT32_SCPI_ID.CONF_MSIG_TXL_REQ:
                case CBT32_SCPI_ID.CONF_MSIG_SVT_REQ:
                case CBT32_SCPI_ID.CONF_MSIG_INQ_ILEN_REQ:
                case CBT32_SCPI_ID.CONF_MSIG_INQ_NOR_REQ:
                case CBT32_SCPI_ID.DEF_MSIG_REQ:
                case CBT32_SCPI_ID.CONF_SSIG_TMOD_TMTY_REQ:
                case CBT32_SCPI_ID.CONF_SSIG_TMODE_FREQ_UNIT_REQ:
                case CBT32_SCPI_ID.CONF_SSIG_TMOD_TXT_PATT_REQ:
                case CBT32_SCPI_ID.CONF_SSIG_TMOD_LBT_PATT_REQ:
                case CBT32_SCPI_ID.CONF_SSIG_TMOD_LBT_PTYP_REQ:
                case CBT32_SCPI_ID.DEF_SSIG_TMOD_REQ:
                case CBT32_SCPI_ID.DEF_SSIG_REQ:
                case CBT32_SCPI_ID.CONF_RXQ_BER_TSET2_LEV_REQ:
                case CBT32_SCPI_ID.CONF_RXQ_BER_TSET_REQ:
                case CBT32_SCPI_ID.CONF_RXQ_BER_TSET1_CONT_REQ:
                case CBT32_SCPI_ID.CONF_RXQ_BER_TSET2_CONT_REQ:
                case CBT32_SCPI_ID.CONF_RXQ_BER_TSET3_CONT_REQ:
                case CBT32_SCPI_ID.CONF_RXQ_BER_TSET4_CONT_REQ:
                case CBT32_SCPI_ID.CONF_RXQ_BER_TSET5_CONT_REQ:
                case CBT32_SCPI_ID.CONF_RXQ_BER_TSET1_CONT_STAT_REQ:
                case CBT32_SCPI_ID.CONF_RXQ_BER_TSET2_CONT_STAT_REQ:
                case CBT32_SCPI_ID.CONF_RXQ_BER_TSET3_CONT_STAT_REQ:
                case CBT32_SCPI_ID.CONF_RXQ_BER_TSET4_CONT_STAT_REQ:
                case CBT32_SCPI_ID.CONF_RXQ_BER_TSET5_CONT_STAT_REQ:

                    // Template plus param1 and a newline; with param1 "5" the result is the array
                    // entry followed by "5\n".
                    composer = CBT32_SCPI.CBT32_SCPI_ARRAY[(int) id] + param1 + "\n";
                    break;

                case CBT32_SCPI_ID.CONF_SSIG_TMOD_LBT_FREQ_REQ:

                    // Two values joined by a comma: param1 "10" and param2 "20" give the array
                    // entry followed by "10,20\n".
                    composer = CBT32_SCPI.CBT32_SCPI_ARRAY[(int)id] + param1 + "," + param2 + "\n";
                    break;

                case CBT32_SCPI_ID.READ_STATUS_BYTE_QUERY:

                    // Sent exactly as stored, with no parameter or newline added.
                    composer = CBT32_SCPI.CBT32_SCPI_ARRAY[(int)id];
                    break;

                case CBT32_SCPI_ID.OP_COMPLETE_QUERY:
                    // Marks the instrument busy before the query goes out, on top of the port-busy
                    // flag that writePort sets.
                    CBT32Listener.setCBT32Busy();
                    composer = CBT32_SCPI.CBT32_SCPI_ARRAY[(int)id];
                    break;

                case CBT32_SCPI_ID.CONF_SSIG_TMOD_LBT_PTYP_QUERY:
                    CBT32Listener.setCBT32Busy();
                    composer = CBT32_SCPI.CBT32_SCPI_ARRAY[(int)id];
                    break;

                default:
                    composer = CBT32_SCPI.CBT32_SCPI_ARRAY[(int)id];
                    break;
            }
            return writePort(composer);
        }

        /// <summary>
        /// Any command containing "?" is treated as a query that expects a reply. Busy and the
        /// timer are set only after Write succeeds, so a failed write leaves both untouched.
        /// </summary>
        public Exception writePort(string command)
        {
            try
            {
                serialPort.Write(command);
                if (command.Contains("?"))
                {
                    CBT32Listener.setCBT32SerialPortBusy(true);
                    timer.Start();
                }
                return null;
            }
            catch (Exception exp)
            {
                return exp;
            }
        }

        /// <summary>
        /// New delegates for the same methods still remove the earlier handlers, because delegates
        /// compare by target and method. Call this before dropping the instance so the port stops
        /// invoking it.
        /// </summary>
        public void removePortDelegate()
        {
            serialPort.DataReceived -= new SerialDataReceivedEventHandler(SerialPort_DataReceived);
            serialPort.ErrorReceived -= new SerialErrorReceivedEventHandler(SerialPort_ErrorReceived);
            serialPort.PinChanged -= new SerialPinChangedEventHandler(SerialPort_PinChanged);
        }
    }
}
