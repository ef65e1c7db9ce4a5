/*
 * Lets the user set BR/EDR receiver-quality parameters on a CBT32 tester with sliders bound to the
 * owning BREDRTestMode page's Tp_BREDR object. On load it plays an expanding storyboard and asks
 * the page to build its RXQ initialization commands. When the user releases a slider, the dialog
 * replaces the page's shared PerCommandList with one SCPI command carrying the bound value. It
 * then starts the page's generic worker with the page as its argument. Dismissal plays a shrinking
 * storyboard and closes the window only when that animation completes, then refocuses the owner.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using WpfBlePerTesterApp.CommonClasses;

namespace WpfBlePerTesterApp
{
    /// <summary>
    /// Reciever Quality Dialog
    /// </summary>
    public partial class BREDRReceiverQuality : Window
    {
        /// <summary>
        /// Every handler uses this page's port state, command list, worker and test parameters; the
        /// constructor's cast throws if the page passed is not a BREDRTestMode.
        /// </summary>
        private BREDRTestMode BRTestModePage;
        public BREDRReceiverQuality(System.Windows.Window Owner, System.Windows.Controls.Page page)
        {
            InitializeComponent();
            if (Owner != null)
                Owner.Focus();
            BRTestModePage = (BREDRTestMode)page;
            // The sliders write their values into Tp_BREDR through this binding, and the release
            // handlers read them back from there.
            this.DataContext = BRTestModePage.Tp_BREDR;
        }

        public void dismissDialog()
        {
            Storyboard board = (Storyboard)Resources["showWindowShrinkingStoryboard"];
            // A new Completed handler is attached on each call, so closing waits for the shrink
            // animation to finish.
            board.Completed += new EventHandler(DismissStory_Completed);
            board.Begin();
        }

        private void DismissStory_Completed(object sender, EventArgs e)
        {
            this.Close();
            if (Owner != null)
                Owner.Focus();
        }

        private void okBT_Click(object sender, RoutedEventArgs e)
        {
            this.dismissDialog();
        }

        #region Window_Loaded
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Storyboard board = (Storyboard)Resources["showWindowExpandingStoryboard"];
            board.Begin();

            BRTestModePage.createRXQInitializationCommands();

        }
        #endregion

        private void RXQMasterPowerLevelSlider_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // A release is ignored unless the tester port is open and the page reports its worker
            // idle, so the list is not cleared under a running job; the new value then stays only
            // in Tp_BREDR.
            if (BRTestModePage.PortSetup.isTesterOpen && !BRTestModePage.isCBT32WorkerBusy(false))
            {
                Slider slider = (Slider)sender;

                BRTestModePage.PerCommandList.Clear();

                // The level is taken from the bound property, not from the slider, which relies on
                // the binding having already pushed the dragged value.
                CBT32_COMMAND command = new CBT32_COMMAND(CBT32_SCPI_ID.CONF_RXQ_BER_TSET2_LEV_REQ, BRTestModePage.Tp_BREDR.BR_RXQ_Tx_Level.ToString(), "", "");
                BRTestModePage.PerCommandList.Add(command);
                BRTestModePage.BREDR_GENERIC_Command_Execution.RunWorkerAsync(BRTestModePage);
            }
        }

        private void RXQMasterSupervisionTimeSlider_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (BRTestModePage.PortSetup.isTesterOpen && !BRTestModePage.isCBT32WorkerBusy(false))
            {
                Slider slider = (Slider)sender;

                BRTestModePage.PerCommandList.Clear();

                // Same single-command pattern, sending the bound supervision time.
                CBT32_COMMAND command = new CBT32_COMMAND(CBT32_SCPI_ID.CONF_MSIG_SVT_REQ, BRTestModePage.Tp_BREDR.BR_RXQ_Supervision_Time.ToString(), "", "");
                BRTestModePage.PerCommandList.Add(command);
                BRTestModePage.BREDR_GENERIC_Command_Execution.RunWorkerAsync(BRTestModePage);
            }
        }

        private void RXQMasterTxPacketsSlider_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (BRTestModePage.PortSetup.isTesterOpen && !BRTestModePage.isCBT32WorkerBusy(false))
            {
                Slider slider = (Slider)sender;

                BRTestModePage.PerCommandList.Clear();

                // Same pattern again, sending the bound packet count.
                CBT32_COMMAND command = new CBT32_COMMAND(CBT32_SCPI_ID.CONF_RXQ_BER_TSET2_CONT_STAT_REQ, BRTestModePage.Tp_BREDR.BR_RXQ_Packets.ToString(), "", "");
                BRTestModePage.PerCommandList.Add(command);
                BRTestModePage.BREDR_GENERIC_Command_Execution.RunWorkerAsync(BRTestModePage);
            }

        }
    }
}
