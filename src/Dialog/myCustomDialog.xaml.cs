/*
 * Runs a borderless modal-style message window whose text, buttons, image, paging-device list,
 * packet counters and countdown are switched on or off by the caller through small show/collapse
 * methods before or after showing it. The window is its own DataContext, and the bindable
 * properties both write their TextBlock directly and raise PropertyChanged. A caller picks an
 * entrance style with a set*DebutDialog method before the window loads; window_Loaded plays the
 * matching show storyboard and dismissDialog plays the matching exit storyboard before closing.
 * The OK, Cancel and Retry handlers record which button ended the dialog in the CloseBy flags,
 * which the caller reads after the window closes. An optional auto-dismiss mode closes the window
 * after ten seconds while a second timer counts the seconds down on screen.
 */
using System;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using WpfBlePerTesterApp.CommonClasses;

namespace WpfBlePerTesterApp
{
    public partial class myCustomDialog : System.Windows.Window, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Set by the constructor from the runtime type name of the page passed in; at most one of
        /// these two fields is non-null.
        /// </summary>
        private BREDRTestMode testModePage;
        private DirectTestMode DirectTestModePage;
        /// <summary>
        /// Both timers exist only after enableAutoDismissDialog has run, and are always created
        /// together, so window_Closing can test just one of them.
        /// </summary>
        private DispatcherTimer autoDismissTimer;
        private DispatcherTimer countdownTimer;
        /// <summary>
        /// Chooses the entrance animation in window_Loaded and the exit animation in dismissDialog;
        /// it is read at each of those moments, so it must be set before showing for the entrance
        /// to match.
        /// </summary>
        private DIALOG_SHOW_TYPE debutType;
        /// <summary>
        /// Seconds left before auto-dismiss; it also drives the visible countdown text and is reset
        /// to 10 each time auto-dismiss is enabled.
        /// </summary>
        private int dismissInterval = 10;

        /// <summary>
        /// Result flags for the caller: CloseByUser is set by every button, plus exactly one of Ok,
        /// Cancel or Retry for the button that was pressed.
        /// </summary>
        private bool _closeByUser;
        private bool _closeByCancel;
        private bool _closeByOk;
        private bool _closeByRetry;
        private bool _inquiry;
        private Button _okBt;
        private Button _cancelBt;
        private Button _retryBt;

        private string _copyright;
        private string _DialogTitle;
        private string _DialogCaption;
        private string _DialogContentn;
        private PagingDecice _pagingDevice;
        private long _maxPacketsSend;
        private long _packetsReceived;

        /// <summary>
        /// used data bind
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The reflection lookup throws ArgumentException when the name matches no public property,
        /// so each *Name constant below must stay spelled like its property. The handler is copied
        /// to a local first so an unsubscribe between the null check and the call cannot leave a
        /// null delegate.
        /// </summary>
        protected virtual void RaisePropertyChanged(string propertyName)
        {
            if (this.GetType().GetProperty(propertyName) == null)
            {
                throw new ArgumentException("Property not found", propertyName);
            }

            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        public string copyright
        {
            set
            {
                // Setting an equal value returns early, so neither the TextBlock nor listeners see
                // a redundant change; the backing field is never null here because the constructor
                // sets it to an empty string.
                if (_copyright.Equals(value))
                {
                    return;
                }
                _copyright = value;
                // The TextBlock is written directly as well as notified, so the text appears even
                // where no binding on the element exists.
                copyrightDescription.Text = value;
                RaisePropertyChanged(copyrightName);
            }
            get
            {
                return _copyright;
            }
        }
        public const string copyrightName = "copyright";

        public string DialogTitle
        {
            set
            {
                if (_DialogTitle.Equals(value))
                {
                    return;
                }
                _DialogTitle = value;
                TitleDescription.Text = value;
                RaisePropertyChanged(DialogTitleName);
            }
            get
            {
                return _DialogTitle;
            }
        }
        public const string DialogTitleName = "DialogTitle";

        public string DialogCaption
        {
            set
            {
                if (_DialogCaption.Equals(value))
                {
                    return;
                }
                _DialogCaption = value;
                CaptionText.Text = value;
                RaisePropertyChanged(DialogCaptionName);
            }
            get
            {
                return _DialogCaption;
            }
        }
        public const string DialogCaptionName = "DialogCaption";

        public string DialogContent
        {
            set
            {
                if (_DialogContentn.Equals(value))
                {
                    return;
                }
                _DialogContentn = value;
                contentDescription.Text = value;
                RaisePropertyChanged(DialogContentName);
            }
            get
            {
                return _DialogContentn;
            }
        }
        public const string DialogContentName = "DialogContent";


        /// <summary>
        /// Compared with Equals on the stored device; the OK handler assigns the list's selected
        /// item here when the paging list is visible.
        /// </summary>
        public PagingDecice pagingDevice
        {
            set
            {
                if (_pagingDevice.Equals(value))
                {
                    return;
                }
                _pagingDevice = value;
                RaisePropertyChanged(pagingDeviceName);
            }
            get
            {
                return _pagingDevice;
            }
        }
        public const string pagingDeviceName = "pagingDevice";

        public long maxPacketsSend
        {
            set
            {
                if (_maxPacketsSend.Equals(value))
                {
                    return;
                }
                _maxPacketsSend = value;
                RaisePropertyChanged(maxPacketsSendName);
            }
            get
            {
                return _maxPacketsSend;
            }
        }
        public const string maxPacketsSendName = "maxPacketsSend";
        public long packetsReceived
        {
            set
            {
                if (_packetsReceived.Equals(value))
                {
                    return;
                }
                _packetsReceived = value;
                RaisePropertyChanged(packetsReceivedName);
            }
            get
            {
                return _packetsReceived;
            }
        }
        public const string packetsReceivedName = "packetsReceived";


        /// <summary>
        /// The page argument selects which test page backs the dialog: a page whose type is named
        /// BREDRTestMode also supplies the expected packet count, while any other page type leaves
        /// both page fields null.
        /// </summary>
        public myCustomDialog(Window owner, Page page)
        {
            this.InitializeComponent();

            // The owner is focused before this window takes ownership, and becomes the window
            // refocused when an animated dismissal completes.
            if (owner != null)
            {
                owner.Focus();
            }

            this.testModePage = null;
            this.DirectTestModePage = null;
            if (page != null)
            {
                if (page.GetType().Name.Equals("BREDRTestMode")) this.testModePage = (BREDRTestMode)page;
                else if (page.GetType().Name.Equals("DirectTestMode")) this.DirectTestModePage = (DirectTestMode)page;
            }

            CloseByUser = false;
            CloseByCancel = false;
            CloseByOk = false;
            CloseByRetry = false;
            Inquiry = false;

            OkBt = this.applyButton;
            CancelBt = this.cancelButton;
            RetryBt = this.retryButton;

            // Cancel and Retry start hidden, so a default dialog shows only the OK button until
            // the caller reveals the others.
            this.callapseCancelButton();
            this.callapseRetryButton();
            this.Owner = owner;

            // These empty strings must be in place before any property setter runs, because each
            // setter calls Equals on its backing field.
            _DialogTitle = "";
            _copyright = "";
            _DialogCaption = "";
            _DialogContentn = "";
            debutType = DIALOG_SHOW_TYPE.NONE;

            // Default device shown until the OK handler replaces it with the list selection.
            _pagingDevice = new PagingDecice()
            {
                targetAddress = "BD00",
                targetNumber = "123456789012",
            };
            _packetsReceived = 0;
            if (null != testModePage)
            {
                // With a BR/EDR page the expected packet total comes from that page's Tp_BREDR
                // settings; otherwise it is 0.
                _maxPacketsSend = testModePage.Tp_BREDR.BR_RXQ_Packets;
            }
            else
            {
                _maxPacketsSend = 0;
            }
            // Assigned last, so bindings resolve only after every backing field above has its
            // starting value.
            this.DataContext = this;
        }

        public bool CloseByUser
        {
            set
            {
                this._closeByUser = value;
            }
            get
            {
                return _closeByUser;
            }
        }

        public bool CloseByCancel
        {
            set
            {
                this._closeByCancel = value;
            }
            get
            {
                return _closeByCancel;
            }
        }

        public bool CloseByOk
        {
            set
            {
                this._closeByOk = value;
            }
            get
            {
                return _closeByOk;
            }
        }

        public bool Inquiry
        {
            set
            {
                this._inquiry = value;
            }
            get
            {
                return _inquiry;
            }
        }

        public Button OkBt
        {
            set
            {
                this._okBt = value;
            }
            get
            {
                return _okBt;
            }
        }

        public Button CancelBt
        {
            set
            {
                this._cancelBt = value;
            }
            get
            {
                return _cancelBt;
            }
        }

        public Button RetryBt
        {
            set
            {
                this._retryBt = value;
            }
            get
            {
                return _retryBt;
            }
        }
        public bool CloseByRetry
        {
            set
            {
                this._closeByRetry = value;
            }
            get
            {
                return _closeByRetry;
            }
        }

        /// <summary>
        /// OK handler. When the paging list is visible, its selection is captured into pagingDevice
        /// before dismissal so the caller can read it afterwards.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            CloseByUser = true;
            CloseByOk = true;
            if (pagingResultList.Visibility == Visibility.Visible)
            {
                pagingDevice = (PagingDecice)pagingResultList.SelectedItem;
            }
            dismissDialog();
        }

        /// <summary>
        /// Only the left button starts a drag, since Window.DragMove throws when the left mouse
        /// button is not pressed.
        /// </summary>
        private void Grid_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ChangedButton == MouseButton.Left)
            {
                this.DragMove();
            }
        }

        private void cancelButton_Click(object sender, RoutedEventArgs e)
        {
            CloseByUser = true;
            CloseByCancel = true;
            dismissDialog();
        }

        private void retryButton_Click(object sender, RoutedEventArgs e)
        {
            CloseByUser = true;
            CloseByRetry = true;
            dismissDialog();
        }

        /// <summary>
        /// Uses the named XAML button directly, while the OK and Cancel variants go through the
        /// OkBt and CancelBt aliases set in the constructor.
        /// </summary>
        public void callapseRetryButton()
        {
            this.retryButton.Visibility = Visibility.Collapsed;
        }

        public void visibleRetryButton()
        {
            this.retryButton.Visibility = Visibility.Visible;
        }

        public void callapseOkButton()
        {
            OkBt.Visibility = Visibility.Collapsed;
        }

        public void callapseCancelButton()
        {
            CancelBt.Visibility = Visibility.Collapsed;
        }

        public void visibleOkButton()
        {
            OkBt.Visibility = Visibility.Visible;
        }

        public void visibleCancelButton()
        {
            CancelBt.Visibility = Visibility.Visible;
        }

        public void enableSolidSeparator()
        {
            solidSeparator.Visibility = Visibility.Visible;
        }

        public void disableSolidSeparator()
        {
            solidSeparator.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Resumes the busy storyboard from the window resources; pairing it with Pause in
        /// disableAnimateSeparator lets the animation continue where it stopped instead of
        /// restarting.
        /// </summary>
        public void enableAnimateSeparator()
        {
            animSeparator.Visibility = Visibility.Visible;
            Storyboard animStories = ((Storyboard)(this.Resources["BusyStoryboard"]));
            animStories.Resume();
        }

        public void disableAnimateSeparator()
        {
            animSeparator.Visibility = Visibility.Collapsed;
            Storyboard animStories = ((Storyboard)(this.Resources["BusyStoryboard"]));
            animStories.Pause();
        }

        public void callapseDialogContent()
        {
            contentDescription.Visibility = Visibility.Collapsed;
        }

        public void visibleDialogContent()
        {
            contentDescription.Visibility = Visibility.Visible;
        }

        public void callapsePagingDeviceListBox()
        {
            pagingResultList.Visibility = Visibility.Collapsed;
        }

        public void visiblePagingDeviceListBox()
        {
            pagingResultList.Visibility = Visibility.Visible;
        }

        public void visibleInfoImage()
        {
            infoImage.Visibility = Visibility.Visible;
        }
        public void collapseInfoImage()
        {
            infoImage.Visibility = Visibility.Collapsed;
        }

        public void visibleCaptionBar()
        {
            captionBar.Visibility = Visibility.Visible;
        }

        public void visibleCountdown()
        {
            countdown.Visibility = Visibility.Visible;
        }
        public void collapseCountdown()
        {
            countdown.Visibility = Visibility.Collapsed;
        }
        public void collapsePacketsReceivedPanel()
        {
            receivedPacketPanel.Visibility = Visibility.Collapsed;
        }
        public void visiblePacketsReceivedPanel()
        {
            receivedPacketPanel.Visibility = Visibility.Visible;
        }
        public void collapsereceivedPacketProgress()
        {
            receivedPacketProgress.Visibility = Visibility.Collapsed;
        }
        public void visiblereceivedPacketProgress()
        {
            receivedPacketProgress.Visibility = Visibility.Visible;
        }

        public void dismissCaptionBar()
        {
            captionBar.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// The three set*DebutDialog methods only record the style; nothing animates until
        /// window_Loaded or dismissDialog reads debutType.
        /// </summary>
        public void setOpacityDebutDialog()
        {
            debutType = DIALOG_SHOW_TYPE.OPACITY;
        }
        public void setScaleDebutDialog()
        {
            debutType = DIALOG_SHOW_TYPE.SCALE;
        }
        public void setNormalDebutDialog()
        {
            debutType = DIALOG_SHOW_TYPE.NONE;
        }
        /// <summary>
        /// Replaces the info image with a bitmap packaged in the application's Resources folder,
        /// loaded through a pack URI.
        /// </summary>
        public void setSplashinfoImage()
        {
            BitmapImage bi3 = new BitmapImage(new Uri("pack://application:,,,/Resources/IXRITOR logo.png"));
            this.infoImage.Source = bi3;
        }

        /// <summary>
        /// Starts two timers: a one-shot ten-second timer that dismisses the window and a
        /// one-second timer that decrements the countdown. For example, after three countdown ticks
        /// the text reads 7, and the dismiss timer fires at the ten-second mark.
        /// </summary>
        public void enableAutoDismissDialog()
        {
            this.autoDismissTimer = new DispatcherTimer();
            this.dismissInterval = 10;
            this.autoDismissTimer.Interval = new TimeSpan(0, 0, dismissInterval);
            this.autoDismissTimer.Tick += AutoDismissTimer_Tick;
            this.autoDismissTimer.Start();

            this.countdownTimer = new DispatcherTimer();
            this.countdownTimer.Interval = new TimeSpan(0, 0, 1);
            countdownTimer.Tick += CountdownTimer_Tick;
            countdown.Text = dismissInterval.ToString();
            this.countdownTimer.Start();
        }

        private void CountdownTimer_Tick(object sender, EventArgs e)
        {
            // Only updates the display; the actual dismissal is driven by autoDismissTimer, not by
            // this counter reaching zero.
            dismissInterval--;

            countdown.Text = dismissInterval.ToString();
        }

        public void setSubContent(string c)
        {
            subContent.Text = c;
        }

        public void visibleSubContent()
        {
            subContent.Visibility = Visibility.Visible;
        }
        public void collapseSubContent()
        {
            subContent.Visibility = Visibility.Collapsed;
        }
        /// <summary>
        /// Both timers are stopped first so the ten-second timer cannot fire again and start a
        /// second dismissal while an exit storyboard is still playing.
        /// </summary>
        private void AutoDismissTimer_Tick(object sender, EventArgs e)
        {
            DispatcherTimer senderTimer = (DispatcherTimer)sender;
            senderTimer.Stop();
            countdownTimer.Stop();

            dismissDialog();
        }

        /// <summary>
        /// The animated paths attach DismissStory_Completed and begin the storyboard, so the window
        /// closes only when the animation finishes; with no debut style it closes at once and does
        /// not refocus the owner here.
        /// </summary>
        public void dismissDialog()
        {
            if (debutType == DIALOG_SHOW_TYPE.OPACITY)
            {
                Storyboard dialogStories = ((Storyboard)(this.Resources["dialogDismissStoryboard"]));
                dialogStories.Completed += DismissStory_Completed;
                dialogStories.Begin();
            }
            else if (debutType == DIALOG_SHOW_TYPE.SCALE)
            {
                Storyboard dialogStories2 = ((Storyboard)(this.Resources["dismissDialogStoryboard2"]));
                dialogStories2.Completed += DismissStory_Completed;
                dialogStories2.Begin();
            }
            else
            {
                Close();
            }
        }

        /// <summary>
        /// Runs after an exit storyboard ends; the owner is refocused after closing so keyboard
        /// focus returns to the window that opened the dialog.
        /// </summary>
        private void DismissStory_Completed(object sender, EventArgs e)
        {
            Close();
            if (this.Owner != null)
            {
                Owner.Focus();
            }
        }

        /// <summary>
        /// Runs for every close, including one from a button or the exit animation; stopping the
        /// timers keeps their Tick handlers from firing on a closed window.
        /// </summary>
        private void window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (autoDismissTimer != null)
            {
                autoDismissTimer.Stop();
                countdownTimer.Stop();
            }
        }

        /// <summary>
        /// Plays the entrance storyboard that matches debutType; with NONE the window simply
        /// appears without animation.
        /// </summary>
        private void window_Loaded(object sender, RoutedEventArgs e)
        {
            if (debutType == DIALOG_SHOW_TYPE.OPACITY)
            {
                Storyboard dialogStories = ((Storyboard)(this.Resources["dialogShowStoryboard"]));
                dialogStories.Begin();
            }
            else if (debutType == DIALOG_SHOW_TYPE.SCALE)
            {
                Storyboard dialogStories2 = ((Storyboard)(this.Resources["showDialogStoryboard2"]));
                dialogStories2.Begin();
            }
        }
    }
}
