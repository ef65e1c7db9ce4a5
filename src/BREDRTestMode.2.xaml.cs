using System.Windows;
using System.Windows.Controls;
using System.IO.Ports;
using WpfBlePerTesterApp.CommonClasses;

namespace WpfBlePerTesterApp
{
    /// <summary>
    /// BREDRTestMode.xaml 的互動邏輯
    /// </summary>
    public partial class BREDRTestMode : System.Windows.Controls.Page
    {


        private bool wired2bredr; //determine if user already wired to tester
        

 
        public BREDRTestMode()
        {
            InitializeComponent();
             wired2bredr = false;


        }


        private void page_Loaded(object sender, RoutedEventArgs e)
        {
            
        }


    }
}
