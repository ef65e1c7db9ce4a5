using System.Windows;
using System.Windows.Controls;
using System.IO.Ports;
using WpfBlePerTesterApp.CommonClasses;

namespace WpfBlePerTesterApp
{
    /// <summary>
    /// DirectTestMode.xaml 的互動邏輯
    /// </summary>
    public partial class DirectTestMode : System.Windows.Controls.Page
    {
        
        private bool wired2test; //determine if user already wired to tester
 
        public DirectTestMode()
        {
            InitializeComponent();
             wired2test = false;
 
        }


        private void page_Loaded(object sender, RoutedEventArgs e)
        {

        }
    }
}
