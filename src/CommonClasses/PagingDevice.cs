/*
 * Holds a target number and a target address as text, each raising PropertyChanged when it
 * changes. The constructor puts empty strings in the fields directly, which the setters need
 * because they call Equals on the stored value. Object initializers run after the constructor, so
 * the values they assign do raise notifications.
 */
using System;
using IXRITOR.Solrenex.CommonClasses;

namespace WpfBlePerTesterApp.CommonClasses
{
    public class PagingDecice : ViewModelBase
    {
        private const string targetNumberName = "targetNumber";
        private string _targetNumber;
        public string targetNumber
        {
            get { return this._targetNumber; }
            set
            {
                if (_targetNumber.Equals(value))
                    return;
                _targetNumber = value;
                RaisePropertyChanged(targetNumberName);
            }
        }

        private const string targetAddressName = "targetAddress";
        private string _targetAddress;
        public string targetAddress
        {
            get { return this._targetAddress; }
            set
            {
                if (_targetAddress.Equals(value))
                    return;
                _targetAddress = value;
                RaisePropertyChanged(targetAddressName);
            }
        }

        public PagingDecice() : base()
        {
            this._targetAddress = "";
            this._targetNumber = "";
        }
    }
}
