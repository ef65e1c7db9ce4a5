/*
 * One row of a message log: a time stamp, who issued the message, which way it went and the
 * message text. Each raises PropertyChanged on change so a bound list updates. The constructor
 * turns the issuer and direction enums into display text.
 */
using System;
using IXRITOR.Solrenex.CommonClasses;

namespace WpfBlePerTesterApp.CommonClasses
{
    public class DTMFlowItem : ViewModelBase
    {

        private const string timeStampName = "timeStamp";
        /// <summary>
        /// Fields start as empty strings because each setter calls Equals on the stored value,
        /// which therefore must not be null; storing a null would make the next set on that
        /// property throw NullReferenceException.
        /// </summary>
        private string _timeStamp = "";
        public string timeStamp
        {
            get { return this._timeStamp; }
            set
            {
                if (_timeStamp.Equals(value))
                    return;
                _timeStamp = value;
                RaisePropertyChanged(timeStampName);
            }
        }

        private const string issuerName = "issuer";
        private string _issuer = "";
        public string issuer
        {
            get { return this._issuer; }
            set
            {
                if (_issuer.Equals(value))
                    return;
                _issuer = value;
                RaisePropertyChanged(issuerName);
            }
        }

        private const string directionName = "direction";
        private string _direction = "";
        public string direction
        {
            get { return this._direction; }
            set
            {
                if (_direction.Equals(value))
                    return;
                _direction = value;
                RaisePropertyChanged(directionName);
            }
        }

        private const string messageName = "message";
        private string _message = "";
        public string message
        {
            get { return this._message; }
            set
            {
                if (_message.Equals(value))
                    return;
                _message = value;
                RaisePropertyChanged(messageName);
            }
        }

        public DTMFlowItem(string time, ISSUER_ID id, MESSAGE_DIRECTION dir, string msg)
        {
            // Set through the properties. Since the fields start empty, passing "" raises no
            // notification.
            this.timeStamp = time;
            this.message = msg;

            // Any issuer other than EUT is shown as "TESTER".
            if (id == ISSUER_ID.EUT)
                this.issuer = "EUT";
            else
                this.issuer = "TESTER";

            // Direction values other than these two show an empty string.
            if (dir == MESSAGE_DIRECTION.INITIATING)
                this.direction = "Tx ->";
            else if (dir == MESSAGE_DIRECTION.RESPONDING)
                this.direction = "Rx <-";
            else
                this.direction = "";
        }
    }
}
