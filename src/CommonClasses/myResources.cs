using System;
using WpfBlePerTesterApp.Properties;
using IXRITOR.Solrenex.CommonClasses;

namespace WpfBlePerTesterApp.CommonClasses
{
    public class myResources : ViewModelBase
    {
        /// <summary>
        /// Each name constant matches its property name, so a binding on that property is refreshed
        /// when the setter raises it.
        /// </summary>
        public const string copyrightName = "copyright";
        private string _copyright;
        public string copyright
        {
            get { return this._copyright; }
            set
            {
                if (_copyright.Equals(value))
                    return;
                _copyright = value;
                RaisePropertyChanged(copyrightName);
            }
        }

        public const string InquiringDescriptionName = "InquiringDescription";
        private string _InquiringDescription;
        public string InquiringDescription
        {
            get { return this._InquiringDescription; }
            set
            {
                if (_InquiringDescription.Equals(value))
                    return;
                _InquiringDescription = value;
                RaisePropertyChanged(InquiringDescriptionName);
            }
        }

        public const string InquiryCaptionName = "InquiryCaption";
        private string _InquiryCaption;
        public string InquiryCaption
        {
            get { return this._InquiryCaption; }
            set
            {
                if (_InquiryCaption.Equals(value))
                    return;
                _InquiryCaption = value;
                RaisePropertyChanged(InquiryCaptionName);
            }
        }

        public const string InquiryStopDescriptionName = "InquiryStopDescription";
        private string _InquiryStopDescription;
        public string InquiryStopDescription
        {
            get { return this._InquiryStopDescription; }
            set
            {
                if (_InquiryStopDescription.Equals(value))
                    return;
                _InquiryStopDescription = value;
                RaisePropertyChanged(InquiryStopDescriptionName);
            }
        }

        /// <summary>
        /// Fields are filled directly rather than through the setters, which would call Equals on a
        /// still-null field.
        /// </summary>
        public myResources()
        {
            this._copyright = Resources.Copyright;
            this._InquiringDescription = Resources.InquiringDescription;
            this._InquiryCaption = Resources.InquiryCaption;
            this._InquiryStopDescription = Resources.InquiryStopDescription;
        }
    }
}
