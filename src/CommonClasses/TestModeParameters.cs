/*
 * Holds the settings and readings of a packet test run as a bindable object. Each settable
 * property stores its value in a private field and, through RaisePropertyChanged from
 * ViewModelBase, announces changes by a name string kept in a matching field. Each setter first
 * compares the new value with the stored one using Equals and returns early when they match, so
 * only real changes notify. The constructor fills in defaults, partly through setters and partly
 * by writing fields directly. It also uses the static getPayloadLength and getPollPeriod to derive
 * two slave settings from the default packet type.
 */
using System;
using IXRITOR.Solrenex.CommonClasses;

namespace WpfBlePerTesterApp.CommonClasses
{
    /// <summary>
    /// All fields are per instance, and only getPollPeriod and getPayloadLength are static; those
    /// two read no fields, so they can be called without an instance.
    /// </summary>
    public class TestModeParameters: ViewModelBase
    {
        /// <summary>
        /// Starts as an empty string rather than null because the DTMFlow setter calls Equals on
        /// this field; the constructor's later DTMFlow = "" therefore matches and raises nothing.
        /// </summary>
        private string _DTMFlow = "";

        /// <summary>
        /// Backs txPacketInterval despite the different spelling; notifications for it go out under
        /// txPacketIntervalName, so renaming this field changes nothing that listeners see.
        /// </summary>
        private int _txPacketInteval;
        private int _txPacketCount;
        /// <summary>
        /// limitPER and calculatedPER are kept side by side, but no code in this class compares
        /// them or sets result from them; that decision is made wherever these properties are
        /// written.
        /// </summary>
        private double _limitPER;
        /// <summary>
        /// Running counters that the constructor sets to 0; as int fields they already start at 0,
        /// so those constructor assignments match and return early.
        /// </summary>
        private int _hasTxPacketCount;
        private int _hasRxPacketCount;
        private double _calculatedPER;
        /// <summary>
        /// Stored and announced only; nothing in this class reacts when it changes.
        /// </summary>
        private bool _isStartTest;
        /// <summary>
        /// Holds the outcome; the constructor sets it to TEST_RESULT.UNDETERMINED through the
        /// setter, which notifies only if that differs from the enum's default value.
        /// </summary>
        private TEST_RESULT _result;
        /// <summary>
        /// The four CBT32 strings and their _BR counterparts below all start as empty strings, so
        /// their setters call Equals on a non-null value from the first assignment.
        /// </summary>
        private string _CBT32Info = "";
        private string _CBT32Info2 = "";
        private string _CBT32Func = "";
        private string _CBT32Func2 = "";
        private string _CBT32Info_BR = "";
        private string _CBT32Info2_BR = "";
        private string _CBT32Func_BR = "";
        private string _CBT32Func2_BR = "";
        /// <summary>
        /// Created once in the constructor and exposed through get-only properties, so outside code
        /// can reach these collections but cannot swap them for other instances.
        /// </summary>
        private DTMFlowItemsCollection _backupFlowItems;
        private DTMFlowItemsCollection _backupBREDRFlowItems;

        /// <summary>
        /// The BLE_RXQ fields below get their starting values by direct field writes in the
        /// constructor, so no change notification is raised for them at construction.
        /// </summary>
        private int _BLE_RXQ_RFLevel;
        private long _BLE_RXQ_RFFrequency;
        private FREQUENCY_UNIT _BLE_RXQ_RFFreqUnit;
        private PACKET_TYPE _BLE_RXQ_PacketType;
        private PAYLOAD_PATTERN _BLE_RXQ_PayloadPattern;
        private int _BLE_RXQ_PayloadLength;
        private string _BLE_RXQ_AdvAddress;
        private int _BLE_RXQ_TxPackets;
        private int _BLE_RXQ_PER_Packets_Sent;
        private RXQ_PER_INIT_STATE _BLE_RXQ_PER_State;
        /// <summary>
        /// The BR_Master and BR_Slave fields are likewise set directly in the constructor; this
        /// address string has no field initialiser, so it depends on the constructor's assignment
        /// before its setter can compare against it.
        /// </summary>
        private string _BR_Master_Address;
        /// <summary>
        /// Master and slave hopping schemes use separate enum types, so a value of one cannot be
        /// assigned to the other without a conversion.
        /// </summary>
        private MASTER_HOPPING_SCHEME _BR_Master_Hopping_Scheme;
        private int _BR_Master_Tx_Level;
        private int _BR_Master_Inquiry_Length;
        private int _BR_Master_Responses;
        private int _BR_Master_Supervision_Time;
        /// <summary>
        /// Two slave fields, payload length and poll period, start out derived from the slave
        /// packet type, but afterwards each is stored independently of it.
        /// </summary>
        private SLAVE_TEST_MODE _BR_Slave_Test_Mode_Type;
        private SLAVE_HOPPING_SCHEME _BR_Slave_Hopping_Scheme;
        private SLAVE_PAYLOAD_PATTERN _BR_Slave_Payload_Pattern;
        private int _BR_Slave_Length_Of_Payload;
        private long _BR_Slave_Tx_Frequency;
        private long _BR_Slave_Rx_Frequency;
        private SLAVE_PACKET_TYPE _BR_Slave_Packet_Type;
        private int _BR_Slave_Poll_Period;

        /// <summary>
        /// These public instance fields hold the names passed to RaisePropertyChanged; each must
        /// spell its property's name exactly, since a listener keyed on the property name sees only
        /// the string given here. Being plain fields rather than constants, they can be reassigned
        /// at run time, which would change what later notifications announce.
        /// </summary>
        public string txPacketIntervalName = "txPacketInterval";
        public string txPacketCountName = "txPacketCount";
        public string limitPERName = "limitPER";
        public string hasTxPacketCountName = "hasTxPacketCount";
        public string hasRxPacketCountName = "hasRxPacketCount";
        public string calculatedPERName = "calculatedPER";
        public string resultName = "result";
        public string DTMFlowName = "DTMFlow";
        public string isStartTestName = "isStartTest";
        public string CBT32FuncName = "CBT32Func";
        public string CBT32Func2Name = "CBT32Func2";
        public string CBT32InfoName = "CBT32Info";
        public string CBT32Info2Name = "CBT32Info2";
        public string CBT32Func_BRName = "CBT32Func_BR";
        public string CBT32Func2_BRName = "CBT32Func2_BR";
        public string CBT32Info_BRName = "CBT32Info_BR";
        public string CBT32Info2_BRName = "CBT32Info2_BR";
        public string BLE_RXQ_RFLevelName = "BLE_RXQ_RFLevel";
        public string BLE_RXQ_RFFrequencyName = "BLE_RXQ_RFFrequency";
        public string BLE_RXQ_RFFreqUnitName = "BLE_RXQ_RFFreqUnit";
        public string BLE_RXQ_PacketTypeName = "BLE_RXQ_PacketType";
        public string BLE_RXQ_PayloadPatternName = "BLE_RXQ_PayloadPattern";
        public string BLE_RXQ_PayloadLengthName = "BLE_RXQ_PayloadLength";
        public string BLE_RXQ_AdvAddressName = "BLE_RXQ_AdvAddress";
        public string BLE_RXQ_TxPacketsName = "BLE_RXQ_TxPackets";
        public string BLE_RXQ_PER_Packets_SentName = "BLE_RXQ_PER_Packets_Sent";
        public string BLE_RXQ_PER_StateName = "BLE_RXQ_PER_State";
        public string BR_Master_AddressName = "BR_Master_Address";
        public string BR_Master_Hopping_SchemeName = "BR_Master_Hopping_Scheme";
        public string BR_Master_Tx_LevelName = "BR_Master_Tx_Level";
        public string BR_Master_Inquiry_LengthName = "BR_Master_Inquiry_Length";
        public string BR_Master_ResponsesName = "BR_Master_Responses";
        public string BR_Master_Supervision_TimeName = "BR_Master_Supervision_Time";
        public string BR_Slave_Test_Mode_TypeName = "BR_Slave_Test_Mode_Type";
        public string BR_Slave_Hopping_SchemeName = "BR_Slave_Hopping_Scheme";
        public string BR_Slave_Payload_PatternName = "BR_Slave_Payload_Pattern";
        public string BR_Slave_Packet_TypeName = "BR_Slave_Packet_Type";
        public string BR_Slave_Length_Of_PayloadName = "BR_Slave_Length_Of_Payload";
        public string BR_Slave_Tx_FrequencyName = "BR_Slave_Tx_Frequency";
        public string BR_Slave_Rx_FrequencyName = "BR_Slave_Rx_Frequency";
        public string BR_Slave_Poll_PeriodName = "BR_Slave_Poll_Period";

        //For BER,PER pingpong
        private double _measureBER;
        /// <summary>
        /// These measured values start at 999.0 (999 for the packet count) by direct writes in the
        /// constructor, so the first assignment through a setter raises a notification unless the
        /// new value is that same number.
        /// </summary>
        private double _measureHEC;
        private double _measureNAK;
        private double _measureMissing;
        private double _measureCRC;
        private double _measureWrongPacketType;
        private double _measureWrongPacketLength;
        private double _measurePER;
        /// <summary>
        /// The only integer among the measured values; the rest are doubles.
        /// </summary>
        private int _measurePacketsReceived;

        /// <summary>
        /// Unlike the public name fields above, these notification names are private constants,
        /// fixed at compile time and not reachable from outside.
        /// </summary>
        private const string measureBERName = "measureBER";
        private const string measureHECName = "measureHEC";
        private const string measureNAKName = "measureNAK";
        private const string measureMissingName = "measureMissing";
        private const string measureCRCName = "measureCRC";
        private const string measureWrongPacketTypeName = "measureWrongPacketType";
        private const string measureWrongPacketLengthName = "measureWrongPacketLength";
        private const string measurePERName = "measurePER";
        /// <summary>
        /// The identifier carries PER but the value is measurePacketsReceived, matching the
        /// property it notifies for; the value, not the identifier, is what listeners receive.
        /// </summary>
        private const string measurePacketsReceivedPERName = "measurePacketsReceived";

        public int measurePacketsReceived
        {
            get
            {
                return _measurePacketsReceived;
            }
            set
            {
                // Equals on the stored value decides whether anything happens: an equal value
                // returns at once, so assigning the same number twice raises at most one
                // notification.
                if (_measurePacketsReceived.Equals(value) == true)
                {
                    return;
                }
                else
                {
                    _measurePacketsReceived = value;
                    this.RaisePropertyChanged(measurePacketsReceivedPERName);
                }
            }
        }
        

        public double measurePER
        {
            get
            {
                return _measurePER;
            }
            set
            {
                // double.Equals differs from == in two cases: NaN equals NaN here, so storing NaN
                // again raises nothing, and 0.0 equals -0.0, so switching between them is not
                // treated as a change.
                if (_measurePER.Equals(value) == true)
                {
                    return;
                }
                else
                {
                    _measurePER = value;
                    this.RaisePropertyChanged(measurePERName);
                }
            }
        }

        /// <summary>
        /// The wrong-length, wrong-type, CRC, missing, NAK, HEC and BER readings share this setter
        /// shape, and each notifies under its own private constant name.
        /// </summary>
        public double measureWrongPacketLength
        {
            get
            {
                return _measureWrongPacketLength;
            }
            set
            {
                if (_measureWrongPacketLength.Equals(value) == true)
                {
                    return;
                }
                else
                {
                    _measureWrongPacketLength = value;
                    this.RaisePropertyChanged(measureWrongPacketLengthName);
                }
            }
        }

        public double measureWrongPacketType
        {
            get
            {
                return _measureWrongPacketType;
            }
            set
            {
                if (_measureWrongPacketType.Equals(value) == true)
                {
                    return;
                }
                else
                {
                    _measureWrongPacketType = value;
                    this.RaisePropertyChanged(measureWrongPacketTypeName);
                }
            }
        }

        public double measureCRC
        {
            get
            {
                return _measureCRC;
            }
            set
            {
                if (_measureCRC.Equals(value) == true)
                {
                    return;
                }
                else
                {
                    _measureCRC = value;
                    this.RaisePropertyChanged(measureCRCName);
                }
            }
        }

        public double measureMissing
        {
            get
            {
                return _measureMissing;
            }
            set
            {
                if (_measureMissing.Equals(value) == true)
                {
                    return;
                }
                else
                {
                    _measureMissing = value;
                    this.RaisePropertyChanged(measureMissingName);
                }
            }
        }

        public double measureNAK
        {
            get
            {
                return _measureNAK;
            }
            set
            {
                if (_measureNAK.Equals(value) == true)
                {
                    return;
                }
                else
                {
                    _measureNAK = value;
                    this.RaisePropertyChanged(measureNAKName);
                }
            }
        }

        public double measureHEC
        {
            get
            {
                return _measureHEC;
            }
            set
            {
                if (_measureHEC.Equals(value) == true)
                {
                    return;
                }
                else
                {
                    _measureHEC = value;
                    this.RaisePropertyChanged(measureHECName);
                }
            }
        }

        public double measureBER
        {
            get
            {
                return _measureBER;
            }
            set
            {
                if (_measureBER.Equals(value) == true)
                {
                    return;
                }
                else
                {
                    _measureBER = value;
                    this.RaisePropertyChanged(measureBERName);
                }
            }
        }

        /// <summary>
        /// Starts at getPollPeriod(DH1), which is 2; the setter accepts any int without checking it
        /// against the packet type or a range.
        /// </summary>
        public int BR_Slave_Poll_Period
        {
            get
            {
                return _BR_Slave_Poll_Period;
            }
            set
            {
                if (_BR_Slave_Poll_Period.Equals(value) == true)
                {
                    return;
                }
                else
                {
                    _BR_Slave_Poll_Period = value;
                    this.RaisePropertyChanged(BR_Slave_Poll_PeriodName);
                }
            }
        }

        /// <summary>
        /// Changing the packet type here only stores and announces it. BR_Slave_Length_Of_Payload
        /// and BR_Slave_Poll_Period keep their old values, so a switch from DH1 to DH5 leaves them
        /// at 27 and 2 rather than 339 and 6 until they are set too.
        /// </summary>
        public SLAVE_PACKET_TYPE BR_Slave_Packet_Type
        {
            get
            {
                return _BR_Slave_Packet_Type;
            }
            set
            {
                if (_BR_Slave_Packet_Type.Equals(value) == true)
                {
                    return;
                }
                else
                {
                    _BR_Slave_Packet_Type = value;
                    this.RaisePropertyChanged(BR_Slave_Packet_TypeName);
                }
            }
        }

        /// <summary>
        /// Receive and transmit frequencies are separate values that both start at 2412; setting
        /// one does not alter the other.
        /// </summary>
        public long BR_Slave_Rx_Frequency
        {
            get
            {
                return _BR_Slave_Rx_Frequency;
            }
            set
            {
                if (_BR_Slave_Rx_Frequency.Equals(value) == true)
                {
                    return;
                }
                else
                {
                    _BR_Slave_Rx_Frequency = value;
                    this.RaisePropertyChanged(BR_Slave_Rx_FrequencyName);
                }
            }
        }

        public long BR_Slave_Tx_Frequency
        {
            get
            {
                return _BR_Slave_Tx_Frequency;
            }
            set
            {
                if (_BR_Slave_Tx_Frequency.Equals(value) == true)
                {
                    return;
                }
                else
                {
                    _BR_Slave_Tx_Frequency = value;
                    this.RaisePropertyChanged(BR_Slave_Tx_FrequencyName);
                }
            }
        }

        /// <summary>
        /// Starts at getPayloadLength(DH1), which is 27; no check ties a later value to what
        /// getPayloadLength returns for the current packet type.
        /// </summary>
        public int BR_Slave_Length_Of_Payload
        {
            get
            {
                return _BR_Slave_Length_Of_Payload;
            }
            set
            {
                if (_BR_Slave_Length_Of_Payload.Equals(value) == true)
                {
                    return;
                }
                else
                {
                    _BR_Slave_Length_Of_Payload = value;
                    this.RaisePropertyChanged(BR_Slave_Length_Of_PayloadName);
                }
            }
        }

        public SLAVE_PAYLOAD_PATTERN BR_Slave_Payload_Pattern
        {
            get
            {
                return _BR_Slave_Payload_Pattern;
            }
            set
            {
                if (_BR_Slave_Payload_Pattern.Equals(value) == true)
                {
                    return;
                }
                else
                {
                    _BR_Slave_Payload_Pattern = value;
                    this.RaisePropertyChanged(BR_Slave_Payload_PatternName);
                }
            }
        }

        public SLAVE_HOPPING_SCHEME BR_Slave_Hopping_Scheme
        {
            get
            {
                return _BR_Slave_Hopping_Scheme;
            }
            set
            {
                if (_BR_Slave_Hopping_Scheme.Equals(value) == true)
                {
                    return;
                }
                else
                {
                    _BR_Slave_Hopping_Scheme = value;
                    this.RaisePropertyChanged(BR_Slave_Hopping_SchemeName);
                }
            }
        }

        /// <summary>
        /// Defaults to SLAVE_TEST_MODE.LBT through a direct field write, so no notification
        /// accompanies the default.
        /// </summary>
        public SLAVE_TEST_MODE BR_Slave_Test_Mode_Type
        {
            get
            {
                return _BR_Slave_Test_Mode_Type;
            }
            set
            {
                if (_BR_Slave_Test_Mode_Type.Equals(value) == true)
                {
                    return;
                }
                else
                {
                    _BR_Slave_Test_Mode_Type = value;
                    this.RaisePropertyChanged(BR_Slave_Test_Mode_TypeName);
                }
            }
        }

        /// <summary>
        /// Plain int with default 8000; neither this nor the other BR_Master numbers is
        /// range-checked, so zero and negatives are stored as given.
        /// </summary>
        public int BR_Master_Supervision_Time
        {
            get
            {
                return _BR_Master_Supervision_Time;
            }
            set
            {
                if (_BR_Master_Supervision_Time.Equals(value) == true)
                {
                    return;
                }
                else
                {
                    _BR_Master_Supervision_Time = value;
                    this.RaisePropertyChanged(BR_Master_Supervision_TimeName);
                }
            }
        }

        public int BR_Master_Responses
        {
            get
            {
                return _BR_Master_Responses;
            }
            set
            {
                if (_BR_Master_Responses.Equals(value) == true)
                {
                    return;
                }
                else
                {
                    _BR_Master_Responses = value;
                    this.RaisePropertyChanged(BR_Master_ResponsesName);
                }
            }
        }

        public int BR_Master_Inquiry_Length
        {
            get
            {
                return _BR_Master_Inquiry_Length;
            }
            set
            {
                if (_BR_Master_Inquiry_Length.Equals(value) == true)
                {
                    return;
                }
                else
                {
                    _BR_Master_Inquiry_Length = value;
                    this.RaisePropertyChanged(BR_Master_Inquiry_LengthName);
                }
            }
        }

        /// <summary>
        /// Starts at -90, so negative values are expected here; the setter stores any int.
        /// </summary>
        public int BR_Master_Tx_Level
        {
            get
            {
                return _BR_Master_Tx_Level;
            }
            set
            {
                if (_BR_Master_Tx_Level.Equals(value) == true)
                {
                    return;
                }
                else
                {
                    _BR_Master_Tx_Level = value;
                    this.RaisePropertyChanged(BR_Master_Tx_LevelName);
                }
            }
        }

        public MASTER_HOPPING_SCHEME BR_Master_Hopping_Scheme
        {
            get
            {
                return _BR_Master_Hopping_Scheme;
            }
            set
            {
                if (_BR_Master_Hopping_Scheme.Equals(value) == true)
                {
                    return;
                }
                else
                {
                    _BR_Master_Hopping_Scheme = value;
                    this.RaisePropertyChanged(BR_Master_Hopping_SchemeName);
                }
            }
        }



        /// <summary>
        /// This setter calls Equals on the stored address string, so that string must be non-null,
        /// and the constructor supplies one. string.Equals is an ordinal, case-sensitive compare,
        /// so a change only in letter case counts as a change and notifies.
        /// </summary>
        public string BR_Master_Address
        {
            get
            {
                return _BR_Master_Address;
            }
            set
            {
                if (_BR_Master_Address.Equals(value) == true)
                {
                    return;
                }
                else
                {
                    _BR_Master_Address = value;
                    this.RaisePropertyChanged(BR_Master_AddressName);
                }
            }
        }



        /// <summary>
        /// Starts as RXQ_PER_INIT_STATE.RDY; the class only stores and announces this state and
        /// enforces no order of transitions.
        /// </summary>
        public RXQ_PER_INIT_STATE BLE_RXQ_PER_State
        {
            get
            {
                return _BLE_RXQ_PER_State;
            }
            set
            {
                if (_BLE_RXQ_PER_State.Equals(value) == true)
                {
                    return;
                }
                else
                {
                    _BLE_RXQ_PER_State = value;
                    this.RaisePropertyChanged(BLE_RXQ_PER_StateName);
                }
            }
        }

        /// <summary>
        /// Starts at 0 by direct write, so assigning 0 before any other value returns early and
        /// raises nothing.
        /// </summary>
        public int BLE_RXQ_PER_Packets_Sent
        {
            get
            {
                return _BLE_RXQ_PER_Packets_Sent;
            }
            set
            {
                if (_BLE_RXQ_PER_Packets_Sent.Equals(value) == true)
                {
                    return;
                }
                else
                {
                    _BLE_RXQ_PER_Packets_Sent = value;
                    this.RaisePropertyChanged(BLE_RXQ_PER_Packets_SentName);
                }
            }
        }

        /// <summary>
        /// The default comes from the constructor; as in every string setter here, the comparison
        /// runs on the stored string, which must already be non-null.
        /// </summary>
        public string BLE_RXQ_AdvAddress
        {
            get
            {
                return _BLE_RXQ_AdvAddress;
            }
            set
            {
                if (_BLE_RXQ_AdvAddress.Equals(value) == true)
                {
                    return;
                }
                else
                {
                    _BLE_RXQ_AdvAddress = value;
                    this.RaisePropertyChanged(BLE_RXQ_AdvAddressName);
                }
            }
        }

        /// <summary>
        /// Defaults to 2000 by direct write, independent of txPacketCount's default of 1000.
        /// </summary>
        public int BLE_RXQ_TxPackets
        {
            get
            {
                return _BLE_RXQ_TxPackets;
            }
            set
            {
                if (_BLE_RXQ_TxPackets.Equals(value) == true)
                {
                    return;
                }
                else
                {
                    _BLE_RXQ_TxPackets = value;
                    this.RaisePropertyChanged(BLE_RXQ_TxPacketsName);
                }
            }
        }

        /// <summary>
        /// Defaults to 37; no link is kept to the packet type or payload pattern stored beside it.
        /// </summary>
        public int BLE_RXQ_PayloadLength
        {
            get
            {
                return _BLE_RXQ_PayloadLength;
            }
            set
            {
                if (_BLE_RXQ_PayloadLength.Equals(value) == true)
                {
                    return;
                }
                else
                {
                    _BLE_RXQ_PayloadLength = value;
                    this.RaisePropertyChanged(BLE_RXQ_PayloadLengthName);
                }
            }
        }

        public PAYLOAD_PATTERN BLE_RXQ_PayloadPattern
        {
            get
            {
                return _BLE_RXQ_PayloadPattern;
            }
            set
            {
                if (_BLE_RXQ_PayloadPattern.Equals(value) == true)
                {
                    return;
                }
                else
                {
                    _BLE_RXQ_PayloadPattern = value;
                    this.RaisePropertyChanged(BLE_RXQ_PayloadPatternName);
                }
            }
        }

        public PACKET_TYPE BLE_RXQ_PacketType
        {
            get
            {
                return _BLE_RXQ_PacketType;
            }
            set
            {
                if (_BLE_RXQ_PacketType.Equals(value) == true)
                {
                    return;
                }
                else
                {
                    _BLE_RXQ_PacketType = value;
                    this.RaisePropertyChanged(BLE_RXQ_PacketTypeName);
                }
            }
        }

        /// <summary>
        /// Unit and frequency are stored separately, with a default pair of 2412 and MHZ; changing
        /// the unit does not rescale BLE_RXQ_RFFrequency, and changing the frequency leaves the
        /// unit as it is.
        /// </summary>
        public FREQUENCY_UNIT BLE_RXQ_RFFreqUnit
        {
            get
            {
                return _BLE_RXQ_RFFreqUnit;
            }
            set
            {
                if (_BLE_RXQ_RFFreqUnit.Equals(value) == true)
                {
                    return;
                }
                else
                {
                    _BLE_RXQ_RFFreqUnit = value;
                    this.RaisePropertyChanged(BLE_RXQ_RFFreqUnitName);
                }
            }
        }

        public long BLE_RXQ_RFFrequency
        {
            get
            {
                return _BLE_RXQ_RFFrequency;
            }
            set
            {
                if (_BLE_RXQ_RFFrequency.Equals(value) == true)
                {
                    return;
                }
                else
                {
                    _BLE_RXQ_RFFrequency = value;
                    this.RaisePropertyChanged(BLE_RXQ_RFFrequencyName);
                }
            }
        }

        /// <summary>
        /// Starts at -50 by direct write; any int, negative included, is stored.
        /// </summary>
        public int BLE_RXQ_RFLevel
        {
            get
            {
                return _BLE_RXQ_RFLevel;
            }
            set
            {
                if (_BLE_RXQ_RFLevel.Equals(value) == true)
                {
                    return;
                }
                else
                {
                    _BLE_RXQ_RFLevel = value;
                    this.RaisePropertyChanged(BLE_RXQ_RFLevelName);
                }
            }
        }
        
        /// <summary>
        /// The CBT32 strings compare with ordinal string.Equals, so text that differs only in case
        /// or whitespace counts as new and notifies.
        /// </summary>
        public string CBT32Func2
        {
            get
            {
                return _CBT32Func2;
            }
            set
            {
                if (_CBT32Func2.Equals(value) == true)
                {
                    return;
                }
                else
                {
                    _CBT32Func2 = value;
                    this.RaisePropertyChanged(CBT32Func2Name);
                }
            }
        }
        public string CBT32Func
        {
            get
            {
                return _CBT32Func;
            }
            set
            {
                if (_CBT32Func.Equals(value) == true)
                {
                    return;
                }
                else
                {
                    _CBT32Func = value;
                    this.RaisePropertyChanged(CBT32FuncName);
                }
            }
        }
        public string CBT32Info2
        {
            get
            {
                return _CBT32Info2;
            }
            set
            {
                if (_CBT32Info2.Equals(value) == true)
                {
                    return;
                }
                else
                {
                    _CBT32Info2 = value;
                    this.RaisePropertyChanged(CBT32Info2Name);
                }
            }
        }
        public string CBT32Info
        {
            get
            {
                return _CBT32Info;
            }
            set
            {
                if (_CBT32Info.Equals(value) == true)
                {
                    return;
                }
                else
                {
                    _CBT32Info = value;
                    this.RaisePropertyChanged(CBT32InfoName);
                }
            }
        }

        /// <summary>
        /// The _BR variants repeat the four CBT32 strings as an independent set; writing one never
        /// touches the other set.
        /// </summary>
        public string CBT32Func2_BR
        {
            get
            {
                return _CBT32Func2_BR;
            }
            set
            {
                if (_CBT32Func2_BR.Equals(value) == true)
                {
                    return;
                }
                else
                {
                    _CBT32Func2_BR = value;
                    this.RaisePropertyChanged(CBT32Func2_BRName);
                }
            }
        }
        public string CBT32Func_BR
        {
            get
            {
                return _CBT32Func_BR;
            }
            set
            {
                if (_CBT32Func_BR.Equals(value) == true)
                {
                    return;
                }
                else
                {
                    _CBT32Func_BR = value;
                    this.RaisePropertyChanged(CBT32Func_BRName);
                }
            }
        }
        public string CBT32Info2_BR
        {
            get
            {
                return _CBT32Info2_BR;
            }
            set
            {
                if (_CBT32Info2_BR.Equals(value) == true)
                {
                    return;
                }
                else
                {
                    _CBT32Info2_BR = value;
                    this.RaisePropertyChanged(CBT32Info2_BRName);
                }
            }
        }
        public string CBT32Info_BR
        {
            get
            {
                return _CBT32Info_BR;
            }
            set
            {
                if (_CBT32Info_BR.Equals(value) == true)
                {
                    return;
                }
                else
                {
                    _CBT32Info_BR = value;
                    this.RaisePropertyChanged(CBT32Info_BRName);
                }
            }
        }
        /// <summary>
        /// A repeated true or false assignment is dropped by the Equals check, so listeners see
        /// only the switches from false to true and back.
        /// </summary>
        public bool isStartTest
        {
            get
            {
                return _isStartTest;
            }
            set
            {
                if(_isStartTest.Equals(value) == true)
                {
                    return;
                }
                else
                {
                    _isStartTest = value;
                    this.RaisePropertyChanged(isStartTestName);
                }
            }

        }

        /// <summary>
        /// Defaults to 15 through the setter in the constructor; the value lives in
        /// _txPacketInteval.
        /// </summary>
        public int txPacketInterval
        {
            get
            {
                return _txPacketInteval;
            }
            set
            {
                if(_txPacketInteval.Equals (value) == true)
                {
                    return;
                }
                else
                {
                    _txPacketInteval = value;
                    this.RaisePropertyChanged(txPacketIntervalName);
                }
            }
        }

        /// <summary>
        /// Defaults to 1000 through the setter; no range or sign check applies.
        /// </summary>
        public int txPacketCount
        {
            get
            {
                return _txPacketCount;
            }
            set
            {
                if (_txPacketCount.Equals(value) == true)
                {
                    return;
                }
                else
                {
                    _txPacketCount = value;
                    this.RaisePropertyChanged(txPacketCountName);
                }
            }
        }

        /// <summary>
        /// The constructor assigns 0, which equals the field's initial 0, so that assignment raises
        /// no notification.
        /// </summary>
        public int hasTxPacketCount
        {
            get
            {
                return _hasTxPacketCount;
            }
            set
            {
                if( _hasTxPacketCount.Equals(value) == true)
                {
                    return;
                }
                else
                {
                    _hasTxPacketCount = value;
                    this.RaisePropertyChanged(hasTxPacketCountName);
                }
            }
        }

        public int hasRxPacketCount
        {
            get
            {
                return _hasRxPacketCount;
            }
            set
            {
                if( _hasRxPacketCount.Equals(value) == true)
                {
                    return;
                }
                else
                {
                    _hasRxPacketCount = value;
                    this.RaisePropertyChanged(hasRxPacketCountName);
                }
            }
        }

        /// <summary>
        /// Defaults to 10.0; as a double, NaN or infinity would be stored like any other value.
        /// </summary>
        public double limitPER
        {
            get
            {
                return _limitPER;
            }
            set
            {
                if(_limitPER.Equals(value) == true)
                {
                    return;
                }
                else
                {
                    _limitPER = value;
                    this.RaisePropertyChanged(limitPERName);
                }
            }
        }

        /// <summary>
        /// Written from outside this class; the constructor's 0.0 matches the field's initial value
        /// and raises nothing.
        /// </summary>
        public double calculatedPER
        {
            get
            {
                return _calculatedPER;
            }
            set
            {
                if(_calculatedPER.Equals(value) == true)
                {
                    return;
                }
                else
                {
                    _calculatedPER = value;
                    this.RaisePropertyChanged(calculatedPERName);
                }
            }
        }
            
        /// <summary>
        /// interfaceResultCOnverter turns these values into the texts ----, Pass and Fail for
        /// display.
        /// </summary>
        public TEST_RESULT result
        {
            get
            {
                return _result;
            }
            set
            {
                if(_result.Equals(value) == true)
                {
                    return;
                }
                else
                {
                    _result = value;
                    this.RaisePropertyChanged(resultName);
                }
            }
        }

        /// <summary>
        /// The constructor sets it to an empty string, which matches the initialiser and raises no
        /// notification.
        /// </summary>
        public string DTMFlow
        {
            get
            {
                return _DTMFlow;
            }
            set
            {
                if (_DTMFlow.Equals(value) == true)
                {
                    return;
                }
                else
                {
                    _DTMFlow = value;
                    this.RaisePropertyChanged(DTMFlowName);
                }
            }
        }




        /// <summary>
        /// No setter: the collection created in the constructor is the one returned for the life of
        /// the object.
        /// </summary>
        public DTMFlowItemsCollection BackupBREDRFlowItems
        {
            get
            {
                return _backupBREDRFlowItems;
            }
        }

        /// <summary>
        /// Same get-only exposure as BackupBREDRFlowItems, for the other backup collection.
        /// </summary>
        public DTMFlowItemsCollection BackupFlowItems
        {
            get
            {
                return _backupFlowItems;
            }
        }
        

        /// <summary>
        /// Sets every setting and reading in one place; the order matters in that the slave packet
        /// type is assigned before the payload length and poll period derived from it.
        /// </summary>
        public TestModeParameters()
        {
            // These go through the property setters. DTMFlow, hasTxPacketCount, hasRxPacketCount
            // and calculatedPER equal their fields' starting values and return early, while
            // txPacketInterval, txPacketCount and limitPER store and notify.
            result = TEST_RESULT.UNDETERMINED;
            DTMFlow = "";
        
            txPacketInterval = 15;
            txPacketCount = 1000;
            hasTxPacketCount = 0;
            hasRxPacketCount = 0;
            // Because this goes through the setter, limitPER reads 10.0 from the start unless
            // changed later.
            limitPER = 10.0;
            calculatedPER = 0.0;

            // From here on, fields are written directly, skipping the setters' compare and
            // notification.
            _BLE_RXQ_RFLevel = -50;
            _BLE_RXQ_RFFreqUnit = FREQUENCY_UNIT.MHZ;
            _BLE_RXQ_RFFrequency = 2412;
            _BLE_RXQ_PacketType = PACKET_TYPE.ADIP;
            _BLE_RXQ_PayloadPattern = PAYLOAD_PATTERN.ALL0;
            _BLE_RXQ_PayloadLength = 37;
            _BLE_RXQ_AdvAddress = "0009B8123456";
            _BLE_RXQ_TxPackets = 2000;
            _BLE_RXQ_PER_Packets_Sent = 0;
            _BLE_RXQ_PER_State = RXQ_PER_INIT_STATE.RDY;


            // The BR_Master and BLE_RXQ addresses are distinct strings. The master hopping scheme
            // here and the slave one below both start at EUSA but are stored separately.
            _BR_Master_Address = "123456123456";
            _BR_Master_Hopping_Scheme = MASTER_HOPPING_SCHEME.EUSA;
            _BR_Master_Tx_Level = -90;
            _BR_Master_Inquiry_Length = 1;
            _BR_Master_Responses = 1;
            _BR_Master_Supervision_Time = 8000;

            _BR_Slave_Test_Mode_Type = SLAVE_TEST_MODE.LBT;
            _BR_Slave_Hopping_Scheme = SLAVE_HOPPING_SCHEME.EUSA;
            _BR_Slave_Payload_Pattern = SLAVE_PAYLOAD_PATTERN.P44;
            // Must be set before the next two lines, which read it: with DH1 they yield a payload
            // length of 27 and a poll period of 2.
            _BR_Slave_Packet_Type = SLAVE_PACKET_TYPE.DH1;
            _BR_Slave_Length_Of_Payload = getPayloadLength(_BR_Slave_Packet_Type);
            _BR_Slave_Tx_Frequency = 2412;
            _BR_Slave_Rx_Frequency = 2412;
            _BR_Slave_Poll_Period = getPollPeriod(_BR_Slave_Packet_Type);

            // Two distinct instances, one for each get-only property; nothing in this class adds
            // to them.
            _backupFlowItems = new DTMFlowItemsCollection();
            _backupBREDRFlowItems = new DTMFlowItemsCollection();


            // Every measured double starts at 999.0, and the packet count starts at 999.
            _measureBER = 999.0;
            _measureHEC = 999.0;
            _measureNAK = 999.0;
            _measureMissing = 999.0;
            _measureCRC = 999.0;
            _measureWrongPacketType = 999.0;
            _measureWrongPacketLength = 999.0;
            _measurePER = 999.0; 
            _measurePacketsReceived = 999;
        }

        /// <summary>
        /// Groups the nine listed slave packet types three by three, with each group sharing one
        /// poll period. For example, E33P falls in the DH3 group and gets 4. It reads no instance
        /// state.
        /// </summary>
        public static int getPollPeriod(SLAVE_PACKET_TYPE packetType)
        {
            switch (packetType)
            {
                case SLAVE_PACKET_TYPE.DH1:
                case SLAVE_PACKET_TYPE.E21P:
                case SLAVE_PACKET_TYPE.E31P:
                    return 2;

                case SLAVE_PACKET_TYPE.DH3:
                case SLAVE_PACKET_TYPE.E23P:
                case SLAVE_PACKET_TYPE.E33P:
                    return 4;

                case SLAVE_PACKET_TYPE.DH5:
                case SLAVE_PACKET_TYPE.E25P:
                case SLAVE_PACKET_TYPE.E35P:
                    return 6;

                // Any other packet type falls back to 2, the same as the DH1 group, so an unlisted
                // value never causes an error here.
                default:
                    return 2;
            }
        }


        /// <summary>
        /// Gives each of the nine listed slave packet types its own payload length, for example 367
        /// for E23P. It is static and reads no state, and the constructor uses it for the default
        /// DH1.
        /// </summary>
        public static int getPayloadLength(SLAVE_PACKET_TYPE packetType)
        {
            switch (packetType)
            {
                case SLAVE_PACKET_TYPE.DH1:
                    return 27;

                case SLAVE_PACKET_TYPE.DH3:
                    return 183;

                case SLAVE_PACKET_TYPE.DH5:
                    return 339;

                case SLAVE_PACKET_TYPE.E21P:
                    return 54;

                case SLAVE_PACKET_TYPE.E23P:
                    return 367;

                case SLAVE_PACKET_TYPE.E25P:
                    return 679;

                case SLAVE_PACKET_TYPE.E31P:
                    return 83;

                case SLAVE_PACKET_TYPE.E33P:
                    return 552;

                case SLAVE_PACKET_TYPE.E35P:
                    return 1021;

                // Unlisted packet types fall back to 27, DH1's value, rather than failing.
                default:
                    return 27;
            }
        }

    }
}
