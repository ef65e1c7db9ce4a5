namespace WpfBlePerTesterApp.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("WpfBlePerTesterApp.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string Abort {
            get {
                return ResourceManager.GetString("Abort", resourceCulture);
            }
        }
        
        internal static string AbortConformanceTest {
            get {
                return ResourceManager.GetString("AbortConformanceTest", resourceCulture);
            }
        }
        
        internal static string Apply {
            get {
                return ResourceManager.GetString("Apply", resourceCulture);
            }
        }
        
        internal static string AppName {
            get {
                return ResourceManager.GetString("AppName", resourceCulture);
            }
        }
        
        internal static string Cancel {
            get {
                return ResourceManager.GetString("Cancel", resourceCulture);
            }
        }
        
        internal static string CBT32StatusCaption {
            get {
                return ResourceManager.GetString("CBT32StatusCaption", resourceCulture);
            }
        }
        
        internal static string CBT32TimeoutTitle {
            get {
                return ResourceManager.GetString("CBT32TimeoutTitle", resourceCulture);
            }
        }
        
        internal static string CBTBusy {
            get {
                return ResourceManager.GetString("CBTBusy", resourceCulture);
            }
        }
        
        internal static string ClosePort {
            get {
                return ResourceManager.GetString("ClosePort", resourceCulture);
            }
        }
        
        internal static string ClosePortButton_Close {
            get {
                return ResourceManager.GetString("ClosePortButton_Close", resourceCulture);
            }
        }
        
        internal static string ConfirmEUTCaption {
            get {
                return ResourceManager.GetString("ConfirmEUTCaption", resourceCulture);
            }
        }
        
        internal static string ConfirmEUTDescrption {
            get {
                return ResourceManager.GetString("ConfirmEUTDescrption", resourceCulture);
            }
        }
        
        internal static string ConfirmEUTStopDescription {
            get {
                return ResourceManager.GetString("ConfirmEUTStopDescription", resourceCulture);
            }
        }
        
        internal static string ConnectTestModeDeviceCaption {
            get {
                return ResourceManager.GetString("ConnectTestModeDeviceCaption", resourceCulture);
            }
        }
        
        internal static string ConnectTestModeDeviceDescription {
            get {
                return ResourceManager.GetString("ConnectTestModeDeviceDescription", resourceCulture);
            }
        }
        
        internal static string Copyright {
            get {
                return ResourceManager.GetString("Copyright", resourceCulture);
            }
        }
        
        internal static string DisplayFilterAll {
            get {
                return ResourceManager.GetString("DisplayFilterAll", resourceCulture);
            }
        }
        
        internal static string DisplayFilterRes {
            get {
                return ResourceManager.GetString("DisplayFilterRes", resourceCulture);
            }
        }
        
        internal static string Exit {
            get {
                return ResourceManager.GetString("Exit", resourceCulture);
            }
        }
        
        internal static string FailConnectTestModeDeviceDescription {
            get {
                return ResourceManager.GetString("FailConnectTestModeDeviceDescription", resourceCulture);
            }
        }
        
        internal static string InquiringDescription {
            get {
                return ResourceManager.GetString("InquiringDescription", resourceCulture);
            }
        }
        
        internal static string Inquiry {
            get {
                return ResourceManager.GetString("Inquiry", resourceCulture);
            }
        }
        
        internal static string InquiryCaption {
            get {
                return ResourceManager.GetString("InquiryCaption", resourceCulture);
            }
        }
        
        internal static string InquiryStopDescription {
            get {
                return ResourceManager.GetString("InquiryStopDescription", resourceCulture);
            }
        }
        
        internal static string MessageForInquiry {
            get {
                return ResourceManager.GetString("MessageForInquiry", resourceCulture);
            }
        }
        
        internal static string Ok {
            get {
                return ResourceManager.GetString("Ok", resourceCulture);
            }
        }
        
        internal static string OpenCBT32Caption {
            get {
                return ResourceManager.GetString("OpenCBT32Caption", resourceCulture);
            }
        }
        
        internal static string OpenNotCBT32Title {
            get {
                return ResourceManager.GetString("OpenNotCBT32Title", resourceCulture);
            }
        }
        
        internal static string OpenPort {
            get {
                return ResourceManager.GetString("OpenPort", resourceCulture);
            }
        }
        
        internal static string OpenPortButtton_Open {
            get {
                return ResourceManager.GetString("OpenPortButtton_Open", resourceCulture);
            }
        }
        
        internal static string PagingDevicesCaption {
            get {
                return ResourceManager.GetString("PagingDevicesCaption", resourceCulture);
            }
        }
        
        internal static string PagingEUTDescription {
            get {
                return ResourceManager.GetString("PagingEUTDescription", resourceCulture);
            }
        }
        
        internal static string PagingNoEUTDescription {
            get {
                return ResourceManager.GetString("PagingNoEUTDescription", resourceCulture);
            }
        }
        
        internal static string ReconnectTestModeDeviceDescription {
            get {
                return ResourceManager.GetString("ReconnectTestModeDeviceDescription", resourceCulture);
            }
        }
        
        internal static string ReportDisplayOff {
            get {
                return ResourceManager.GetString("ReportDisplayOff", resourceCulture);
            }
        }
        
        internal static string ReportDisplayOn {
            get {
                return ResourceManager.GetString("ReportDisplayOn", resourceCulture);
            }
        }
        
        internal static string RequestTimeOut {
            get {
                return ResourceManager.GetString("RequestTimeOut", resourceCulture);
            }
        }
        
        internal static string RequestTimeOutTerminate {
            get {
                return ResourceManager.GetString("RequestTimeOutTerminate", resourceCulture);
            }
        }
        
        internal static string RXQMeasureDescription {
            get {
                return ResourceManager.GetString("RXQMeasureDescription", resourceCulture);
            }
        }
        
        internal static string SplashContentDescription {
            get {
                return ResourceManager.GetString("SplashContentDescription", resourceCulture);
            }
        }
        
        internal static string SplashTitleDescription {
            get {
                return ResourceManager.GetString("SplashTitleDescription", resourceCulture);
            }
        }
        
        internal static string Stop {
            get {
                return ResourceManager.GetString("Stop", resourceCulture);
            }
        }
        
        internal static string TerminateTest {
            get {
                return ResourceManager.GetString("TerminateTest", resourceCulture);
            }
        }
    }
}
