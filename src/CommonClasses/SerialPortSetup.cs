/*
 * Holds serial settings for two links, the tester and the DUT, plus their open and busy flags, as
 * properties that raise PropertyChanged with the matching name constants. The converters that
 * follow let a UI bind these values. Most turn an enum or text into a position in a list read from
 * an XML data provider and back again; the others invert a flag, pick a button label or format a
 * packet interval. CBT32RemoteControlLibrary reads the tester values when it sets up a port that
 * is still closed.
 */
using System;
using System.IO.Ports;
using System.Windows.Controls;
using System.Windows.Data;
using IXRITOR.Solrenex.CommonClasses;
using System.Xml;


namespace WpfBlePerTesterApp.CommonClasses
{
    public class SerialPortSetup : ViewModelBase
    {
        public enum Flow_Control { NONE = 0, CTSRTS = 1, HARDWARE = 2 };

        /// <summary>
        /// String fields start empty because each string setter calls Equals on the stored value,
        /// which would fail on null.
        /// </summary>
        private string _testerPort = "";
        private string _DUTPort = "";
        private string _testerBaudRate = "";
        private string _DUTBaudRate = "";
        /// <summary>
        /// Numeric and enum fields start at their type defaults until the constructor sets them.
        /// </summary>
        private int _testerBites;
        private int _DUTBits;
        private Parity _testerParity;
        private Parity _DUTParity;
        private StopBits _testerStopBits;
        private StopBits _DUTStopBits;
        private Handshake _TesterFlow;
        private Handshake _DUTFlow;

        private bool _isTesterOpen;
        private bool _isDUTOpen;

        private bool _isTesterPortBusy;
        private bool _isDUTPortBusy;

        private bool _isDeveloping;
        /// <summary>
        /// Unlike the other names, this is a public instance field rather than a constant, but the
        /// isDeveloping setter raises it the same way.
        /// </summary>
        public string isDevelopingName = "isDeveloping";

        /// <summary>
        /// Each constant is the name passed to RaisePropertyChanged and equals its property's name,
        /// so a binding on that property refreshes.
        /// </summary>
        public const string TesterPortName = "TesterPort";
        public const string DUTPortName = "DUTPort";
        public const string TesterBaudRateName = "TesterBaudRate";
        public const string DUTBaudRateName = "DUTBaudRate";
        public const string TesterBitsName = "TesterBits";
        public const string DUTBitsName = "DUTBits";
        public const string TesterParityName = "TesterParity";
        public const string DUTParityName = "DUTParity";
        public const string TesterStopBitName = "TesterStopBit";
        public const string DUTStopBitName = "DUTStopBit";
        public const string TesterFlowName = "TesterFlow";
        public const string DUTFlowName = "DUTFlow";
        public const string isTesterOpenName = "isTesterOpen";
        public const string isDUTOpenName = "isDUTOpen";
        public const string isTesterPortBusyName = "isTesterPortBusy";
        public const string isDUTPortBusyName = "isDUTPortBusy";

        /// <summary>
        /// Read when a tester port is set up while closed; an empty value leaves the port name as
        /// it was.
        /// </summary>
        public string TesterPort
        {
            get { return _testerPort; }
            set {
                if(_testerPort.Equals(value))
                    return;
                _testerPort = value;
                RaisePropertyChanged(TesterPortName);
            }
        }

        public string DUTPort
        {
            get { return _DUTPort; }
            set {
                if(_DUTPort.Equals(value))
                    return;
                _DUTPort = value;
                RaisePropertyChanged(DUTPortName);
            }
        }

        /// <summary>
        /// Kept as text so it can match the baud list entries in PortBaudRateConverter. It is
        /// turned into a number when applied to a port, so it must hold digits.
        /// </summary>
        public string TesterBaudRate
        {
            get { return _testerBaudRate; }
            set {
                if(_testerBaudRate.Equals(value))
                    return;
                _testerBaudRate = value;
                RaisePropertyChanged(TesterBaudRateName);
            }
        }

        public string DUTBaudRate
        {
            get { return _DUTBaudRate; }
            set {
                if(_DUTBaudRate.Equals(value))
                    return;
                _DUTBaudRate = value;
                RaisePropertyChanged(DUTBaudRateName);
            }
        }

        /// <summary>
        /// Data bits; PortBitsConverter maps 5 to list position 0.
        /// </summary>
        public int TesterBits
        {
            get { return _testerBites; }
            set {
                if (_testerBites.Equals(value))
                    return;
                _testerBites = value;
                RaisePropertyChanged(TesterBitsName);
            }
        }

        public int DUTBits
        {
            get { return _DUTBits; }
            set {
                if(_DUTBits.Equals(value))
                    return;
                _DUTBits = value;
                RaisePropertyChanged(DUTBitsName);
            }
        }

        /// <summary>
        /// Parity as the SerialPort enum; portParityConverter matches it by name against the XML
        /// list.
        /// </summary>
        public Parity TesterParity
        {
            get { return _testerParity; }
            set {
                if(_testerParity.Equals(value))
                    return;
                _testerParity = value;
                RaisePropertyChanged(TesterParityName);
            }
        }

        public Parity DUTParity
        {
            get { return _DUTParity; }
            set {
                if(_DUTParity.Equals(value))
                    return;
                _DUTParity = value;
                RaisePropertyChanged(DUTParityName);
            }
        }

        public StopBits TesterStopBit
        {
            get { return _testerStopBits; }
            set {
                if(_testerStopBits.Equals(value))
                    return;
                _testerStopBits = value;
                RaisePropertyChanged(TesterStopBitName);
            }
        }

        public StopBits DUTStopBit
        {
            get { return _DUTStopBits; }
            set {
                if(_DUTStopBits.Equals(value))
                    return;
                _DUTStopBits = value;
                RaisePropertyChanged(DUTStopBitName);
            }
        }

        /// <summary>
        /// Handshake for the tester, which the constructor sets to RequestToSend.
        /// </summary>
        public Handshake TesterFlow
        {
            get { return _TesterFlow; }
            set {
                if(_TesterFlow.Equals(value))
                    return;
                _TesterFlow = value;
                RaisePropertyChanged(TesterFlowName);
            }
        }

        public Handshake DUTFlow
        {
            get { return _DUTFlow; }
            set {
                if(_DUTFlow.Equals(value))
                    return;
                _DUTFlow = value;
                RaisePropertyChanged(DUTFlowName);
            }
        }

        /// <summary>
        /// connectTextConverter turns a true open flag into the "Disconnect" label.
        /// </summary>
        public bool isTesterOpen
        {
            get { return _isTesterOpen; }
            set {
                if(_isTesterOpen.Equals(value))
                    return;
                _isTesterOpen = value;
                RaisePropertyChanged(isTesterOpenName);
            }
        }

        public bool isDUTOpen
        {
            get { return _isDUTOpen; }
            set {
                if(_isDUTOpen.Equals(value))
                    return;
                _isDUTOpen = value;
                RaisePropertyChanged(isDUTOpenName);
            }
        }

        public bool isTesterPortBusy
        {
            get { return _isTesterPortBusy; }
            set
            {
                if (_isTesterPortBusy.Equals(value))
                    return;
                _isTesterPortBusy = value;
                RaisePropertyChanged(isTesterPortBusyName);
            }
        }

        public bool isDUTPortBusy
        {
            get { return _isDUTPortBusy; }
            set
            {
                if (_isDUTPortBusy.Equals(value))
                    return;
                _isDUTPortBusy = value;
                RaisePropertyChanged(isDUTPortBusyName);
            }
        }

        public const string NULLPORT = "COM99";

        public bool isDeveloping
        {
            get { return _isDeveloping; }
            set {
                if(_isDeveloping.Equals(value))
                    return;
                _isDeveloping = value;
                RaisePropertyChanged(isDevelopingName);
            }
        }

        /// <summary>
        /// Defaults: both links at 19200 baud, 8 data bits, no parity, one stop bit, on COM1 and
        /// closed; the tester uses RequestToSend handshake and the DUT none. Setters notify only
        /// when the new value differs from the field default, so Parity.None, Handshake.None and
        /// the false flags raise nothing here.
        /// </summary>
        public SerialPortSetup()
        {
            // Set on the field, so no notification is raised.
            this._isDeveloping = false;
            this.DUTBaudRate = "19200";
            this.TesterBaudRate = "19200";
            this.TesterBits = 8;
            this.DUTBits = 8;
            this.TesterParity = Parity.None;
            this.DUTParity = Parity.None;
            this.TesterStopBit = StopBits.One;
            this.DUTStopBit = StopBits.One;
            this.DUTFlow = Handshake.None;
            this.TesterFlow = Handshake.RequestToSend;
            this.DUTPort = "COM1";
            this.TesterPort = "COM1";
            this.isDUTOpen = false;
            this.isTesterOpen = false;
        }
    }

    /// <summary>
    /// Maps a data-bit count to a list position by subtracting 5, and a position back to a count by
    /// adding 5.
    /// </summary>
    public class PortBitsConverter : IValueConverter
    {
        public object Convert(object value, Type targetType,
        object parameter, System.Globalization.CultureInfo culture)
        {
            // A null value throws instead of returning a position.
            if (value == null)
            {
                throw new Exception("value should not be null");
            }
            // For example, 8 data bits gives position 3, and ConvertBack of 3 gives 8; a position
            // of -1 from an empty selection would give 4.
            int tempValue = ((int)value - 5) ;
            return tempValue;
        }

        public object ConvertBack(object value, Type targetType,
            object parameter, System.Globalization.CultureInfo culture)
        {
            return (int)value+5;
        }
    }

    /// <summary>
    /// Translates a baud-rate string into its position among the /Params/Baud nodes of the
    /// XmlDataProvider passed as the converter parameter, and a position back into text.
    /// </summary>
    public class PortBaudRateConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            XmlDataProvider xmlData = (XmlDataProvider)parameter;
            // Before the XML is loaded the document is null, and position 0 is returned.
            if ( xmlData.Document == null)
                return 0;

            XmlNodeList nodeList = xmlData.Document.SelectNodes("/Params/Baud");
            String strVal = (String)value;
            bool isFind = false;
            int i = 0;
            // Exact text match: with nodes "9600", "19200" and "38400", the value "19200" gives 1,
            // and a value not in the list gives -1.
            foreach (XmlNode node in nodeList)
            {
                if (node.InnerText.Equals(strVal))
                {
                    isFind = true;
                    break;
                }
                i++;
            }
            if (isFind)
            {
                return i;
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// A negative position, as with no selection, gives an empty string. A position past the
        /// last node makes Item return null, so the index must stay within the list.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            XmlNodeList nodeList = ((XmlDataProvider)parameter).Document.SelectNodes("/Params/Baud");
            int index = (int)value;
            if (index < 0)
                return "";
            return nodeList.Item(index).InnerText;
        }
    }

    /// <summary>
    /// Same lookup for Parity, comparing the enum's name, such as "Even", with each /Params/Parity
    /// node.
    /// </summary>
    public class portParityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            XmlDataProvider xmlData = (XmlDataProvider)parameter;
            if (xmlData.Document == null)
                return 0;

            XmlNodeList nodeList = xmlData.Document.SelectNodes("/Params/Parity");
            // Casting to int and passing that number to GetName yields the same name as the enum
            // value itself would.
            int strVal = (int)(Parity)value;
            bool isFind = false;
            int i = 0;
            foreach (XmlNode node in nodeList)
            {
                if (Enum.GetName(typeof(Parity), strVal).Equals(node.InnerText))
                {
                    isFind = true;
                    break;
                }
                i++;
            }
            if (isFind)
            {
                return i;
            }
            else
            {
                return -1;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            XmlNodeList nodeList = ((XmlDataProvider)parameter).Document.SelectNodes("/Params/Parity");
            int index = (int)value;
            // No selection maps to Parity.None.
            if (index < 0)
                return Parity.None;
            XmlNode node = nodeList.Item(index);
            // Enum.Parse is case-sensitive here and throws if the node text is not a Parity name.
            return Enum.Parse(typeof(Parity), node.InnerText);
        }
    }

    /// <summary>
    /// Same scheme for StopBits against /Params/Stop, except that a document not yet loaded gives
    /// position 1.
    /// </summary>
    public class portStopConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            XmlDataProvider xmlData = (XmlDataProvider)parameter;
            if (xmlData.Document == null)
                return 1;

            XmlNodeList nodeList = xmlData.Document.SelectNodes("/Params/Stop");
            // GetName gives "One" for StopBits.One, so the list must spell each name exactly that
            // way.
            String strVal = Enum.GetName(typeof(StopBits), value);
            bool isFind = false;
            int i = 0;
            foreach (XmlNode node in nodeList)
            {
                if (strVal.Equals(node.InnerText))
                {
                    isFind = true;
                    break;
                }
                i++;
            }
            if (isFind)
            {
                return i;
            }
            else
            {
                return -1;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            XmlNodeList nodeList = ((XmlDataProvider)parameter).Document.SelectNodes("/Params/Stop");
            int index = (int)value;
            // No selection maps to StopBits.None.
            if (index < 0)
                return StopBits.None;
            XmlNode node = nodeList.Item(index);
            return Enum.Parse(typeof(StopBits), node.InnerText);
        }
    }

    /// <summary>
    /// Same scheme for Handshake against /Params/Handshake, so RequestToSend must appear in the
    /// list under that exact name.
    /// </summary>
    public class portFlowConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            XmlDataProvider xmlData = (XmlDataProvider)parameter;
            if (xmlData.Document == null)
                return 0;

            XmlNodeList nodeList = xmlData.Document.SelectNodes("/Params/Handshake");
            Handshake strVal = (Handshake)value;
            String settings = Enum.GetName(typeof(Handshake), value);
            bool isFind = false;
            int i = 0;
            foreach (XmlNode node in nodeList)
            {
                if (settings.Equals(node.InnerText))
                {
                    isFind = true;
                    break;
                }
                i++;
            }
            if (isFind)
            {
                return i;
            }
            else
            {
                return -1;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            XmlNodeList nodeList = ((XmlDataProvider)parameter).Document.SelectNodes("/Params/Handshake");
            int index = (int)value;
            // No selection maps to Handshake.None.
            if (index < 0)
                return Handshake.None;
            XmlNode node = nodeList.Item(index);
            return Enum.Parse(typeof(Handshake), node.InnerText);
        }
    }

    /// <summary>
    /// Inverts a flag in both directions, so a control bound through it is enabled exactly when the
    /// source flag is false.
    /// </summary>
    public class interfaceEnableConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return !((bool)value);
        }

        public object ConvertBack(
            object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            return !((bool)value);
        }
    }

    /// <summary>
    /// Picks the button label from a flag: true gives "Disconnect" and false gives "Connect".
    /// </summary>
    public class connectTextConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return ((bool)value) ? "Disconnect" : "Connect";
        }

        public object ConvertBack(
            object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            // Only the exact text "Connect" maps back to false; any other string, including
            // "connect", gives true.
            return ((string)value).Equals("Connect") ? false : true;
        }
    }

    /// <summary>
    /// Turns a double into text after truncating it to an integer and multiplying by 625: 4.0 gives
    /// "2500" and 1.9 gives "625".
    /// </summary>
    public class interfacePktIntervalCOnverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            int c = (int)(double)value;
            c = c * 625;

            return (c.ToString());
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Throwing here means the binding can only run from source to target.
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Shows the same double as its truncated integer without the scaling, so 3.7 becomes "3" and
    /// -2.5 becomes "-2".
    /// </summary>
    public class interfacePktIntervalBackCOnverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return ((int)(double)value).ToString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

}
