/*
 * Holds the settings for one RXQ test run as bindable properties on a ViewModelBase. Every setter
 * follows one pattern: it compares the new value to the stored field with Equals and returns when
 * they match. Otherwise it stores the value and calls RaisePropertyChanged with a name string kept
 * in a private field. The constructor gives four properties starting values, and the rest start at
 * their type's default. No setter checks ranges, so any value a caller assigns is kept.
 */
using System;
using IXRITOR.Solrenex.CommonClasses;

namespace WpfBlePerTesterApp.CommonClasses
{
    class TestModeRXQParameters : ViewModelBase
    {
        /// <summary>
        /// Each of these strings spells out the name of the property it belongs to and is what that
        /// property's setter passes to RaisePropertyChanged; renaming a property without changing
        /// its string makes the notice carry the old name.
        /// </summary>
        private string BR_RXQ_Hopping_SchemeName = "BR_RXQ_Hopping_Scheme";
        private string BR_RXQ_Payload_PatternName = "BR_RXQ_Payload_Pattern";
        private string BR_RXQ_Packet_TypeName = "BR_RXQ_Packet_Type";
        private string BR_RXQ_Length_Of_PayloadName = "BR_RXQ_Length_Of_Payload";
        private string BR_RXQ_Loopback_DelayName = "BR_RXQ_Loopback_Delay";
        private string BR_RXQ_WhiteningName = "BR_RXQ_Whitening";
        private string BR_RXQ_DirtyName = "BR_RXQ_Dirty";
        private string BR_RXQ_Tx_LevelName = "BR_RXQ_Tx_Level";
        private string BR_RXQ_PacketsName = "BR_RXQ_Packets";
        private string BR_RXQ_Tx_FrequencyName = "BR_RXQ_Tx_Frequency";
        private string BR_RXQ_Rx_FrequencyName = "BR_RXQ_Rx_Frequency";
        private string BR_RXQ_Supervision_TimeName = "BR_RXQ_Supervision_Time";

        /// <summary>
        /// Field initializers run before this body, so these four assignments replace the values
        /// those fields would otherwise hold; the frequencies and payload length stay at zero and
        /// both bool flags stay false.
        /// </summary>
        public TestModeRXQParameters()
        {
            // Writes go to the fields, not the properties, so no change notice is raised while the
            // object is being built.
            _BR_RXQ_Packets = 7408;
            _BR_RXQ_Tx_Level = -30;
            _BR_RXQ_Dirty = TX_DIRTY.OFF;
            _BR_RXQ_Supervision_Time = 8000;
        }

        #region private variables
        /// <summary>
        /// Each of these starts from its type's parameterless constructor until a setter replaces
        /// it.
        /// </summary>
        private SLAVE_PAYLOAD_PATTERN _BR_RXQ_Payload_Pattern = new SLAVE_PAYLOAD_PATTERN();
        private MASTER_HOPPING_SCHEME _BR_RXQ_Hopping_Scheme = new MASTER_HOPPING_SCHEME();
        private SLAVE_PACKET_TYPE _BR_RXQ_Packet_Type = new SLAVE_PACKET_TYPE();
        /// <summary>
        /// new int() is 0, the same as leaving the field uninitialized.
        /// </summary>
        private int _BR_RXQ_Length_Of_Payload = new int();
        private bool _BR_RXQ_Loopback_Delay;
        private bool _BR_RXQ_Whitening;
        private TX_DIRTY _BR_RXQ_Dirty;
        private int _BR_RXQ_Tx_Level;
        /// <summary>
        /// Packets and the two frequencies are long while level and time are int, and the
        /// properties below take the matching types.
        /// </summary>
        private long _BR_RXQ_Packets;
        private long _BR_RXQ_Tx_Frequency;
        private long _BR_RXQ_Rx_Frequency;
        private int _BR_RXQ_Supervision_Time;
        #endregion

        #region public properties
        public int BR_RXQ_Supervision_Time
        {
            get { return _BR_RXQ_Supervision_Time; }
            set
            {
                // Skipping equal values means a setter called with what is already stored raises
                // no notice; for example, assigning 8000 right after construction returns here.
                if(_BR_RXQ_Supervision_Time.Equals(value)){
                    return;
                }
                _BR_RXQ_Supervision_Time = value;
                RaisePropertyChanged(BR_RXQ_Supervision_TimeName);
            }
        }
        public long BR_RXQ_Rx_Frequency
        {
            get { return _BR_RXQ_Rx_Frequency; }
            set
            {
                if(_BR_RXQ_Rx_Frequency.Equals(value)){
                    return;
                }
                _BR_RXQ_Rx_Frequency = value;
                RaisePropertyChanged(BR_RXQ_Rx_FrequencyName);
            }
        }
        public long BR_RXQ_Tx_Frequency
        {
            get { return _BR_RXQ_Tx_Frequency; }
            set
            {
                if(_BR_RXQ_Tx_Frequency.Equals(value)){
                    return;
                }
                _BR_RXQ_Tx_Frequency = value;
                RaisePropertyChanged(BR_RXQ_Tx_FrequencyName);
            }
        }
        /// <summary>
        /// Stored as given; a new object starts at -30, and negative values are accepted.
        /// </summary>
        public int BR_RXQ_Tx_Level
        {
            get { return _BR_RXQ_Tx_Level; }
            set
            {
                if(_BR_RXQ_Tx_Level.Equals(value)){
                    return;
                }
                _BR_RXQ_Tx_Level = value;
                RaisePropertyChanged(BR_RXQ_Tx_LevelName);
            }
        }
        public long BR_RXQ_Packets
        {
            get { return _BR_RXQ_Packets; }
            set
            {
                if(_BR_RXQ_Packets.Equals(value)){
                    return;
                }
                _BR_RXQ_Packets = value;
                RaisePropertyChanged(BR_RXQ_PacketsName);
            }
        }
        /// <summary>
        /// Starts at TX_DIRTY.OFF because the constructor sets it explicitly.
        /// </summary>
        public TX_DIRTY BR_RXQ_Dirty
        {
            get { return _BR_RXQ_Dirty; }
            set
            {
                if(_BR_RXQ_Dirty.Equals(value)){
                    return;
                }
                _BR_RXQ_Dirty = value;
                RaisePropertyChanged(BR_RXQ_DirtyName);
            }
        }
        public bool BR_RXQ_Loopback_Delay
        {
            get { return _BR_RXQ_Loopback_Delay; }
            set
            {
                if(_BR_RXQ_Loopback_Delay.Equals(value)){
                    return;
                }
                _BR_RXQ_Loopback_Delay = value;
                RaisePropertyChanged(BR_RXQ_Loopback_DelayName);
            }
        }
        public bool BR_RXQ_Whitening
        {
            get { return _BR_RXQ_Whitening; }
            set
            {
                if(_BR_RXQ_Whitening.Equals(value)){
                    return;
                }
                _BR_RXQ_Whitening = value;
                RaisePropertyChanged(BR_RXQ_WhiteningName);
            }
        }
        /// <summary>
        /// This property and the two below compare with their type's own Equals, so whatever
        /// equality those types define decides whether a notice is raised.
        /// </summary>
        public MASTER_HOPPING_SCHEME BR_RXQ_Hopping_Scheme
        {
            get { return _BR_RXQ_Hopping_Scheme; }
            set
            {
                if(_BR_RXQ_Hopping_Scheme.Equals(value)){
                    return;
                }
                _BR_RXQ_Hopping_Scheme = value;
                RaisePropertyChanged(BR_RXQ_Hopping_SchemeName);
            }
        }
        public SLAVE_PAYLOAD_PATTERN BR_RXQ_Payload_Pattern 
        { 
            get { return _BR_RXQ_Payload_Pattern; }
            set
            {
                if(_BR_RXQ_Payload_Pattern.Equals(value)){
                    return;
                }
                _BR_RXQ_Payload_Pattern = value;
                RaisePropertyChanged(BR_RXQ_Payload_PatternName);
            }
        }
        public SLAVE_PACKET_TYPE BR_RXQ_Packet_Type
        { 
            get { return _BR_RXQ_Packet_Type; }
            set
            {
                if(_BR_RXQ_Packet_Type.Equals(value)){
                    return;
                }
                _BR_RXQ_Packet_Type = value;
                RaisePropertyChanged(BR_RXQ_Packet_TypeName);
            }
        }
        /// <summary>
        /// Starts at 0; the setter does not check the value against the packet type or payload
        /// pattern.
        /// </summary>
        public int BR_RXQ_Length_Of_Payload
        {
            get { return _BR_RXQ_Length_Of_Payload; }
            set
            {
                if(_BR_RXQ_Length_Of_Payload.Equals(value)){
                    return;
                }
                _BR_RXQ_Length_Of_Payload = value;
                RaisePropertyChanged(BR_RXQ_Length_Of_PayloadName);
            }
        }
        #endregion
    }
}
