/*
 * Holds one named function entry with a support flag and an integer address, and tells bound views
 * when any of the three changes. Each setter returns early on an equal value and otherwise raises
 * PropertyChanged with a name from the constants below, which match the property names.
 */
using System;
using IXRITOR.Solrenex.CommonClasses;

namespace WpfBlePerTesterApp.CommonClasses
{
	public class CBT32Function : ViewModelBase
	{
		private string _name;
		private bool _isSupport;
		private int _address;
        private const string funcName = "name";
        private const string isSupportName = "isSupport";
        private const string addrssName = "address";

        public string name
		{
			get { return _name; }
			set
			{
                // The static string.Equals accepts a null on either side, so a null name can be
                // stored and later replaced.
                if (string.Equals(_name, value))
                    return;
                _name = value;
				RaisePropertyChanged(funcName);
            }
		}

		public bool isSupport
		{
			get { return _isSupport; }
			set
			{
                if (_isSupport.Equals(value))
                    return;
                _isSupport = value;
				RaisePropertyChanged(isSupportName);
            }
		}

        public int address
        {
            get { return _address; }
            set
            {
                if (_address.Equals(value))
                    return;
                _address = value;
                RaisePropertyChanged(addrssName);
            }
        }

		public CBT32Function()
		{
			_name = "";
			// Going through the setter with 0, the value the field already holds, returns early
			// and raises no notification.
			this.address = 0;
			_isSupport = false;
		}
	}
}
