/*
 * Builds the About page, whose load handler copies each para node of an XML data resource into the
 * page's flow document and then enables the main window's menu items, which start disabled. Its
 * click handler steps back in navigation history.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Xml;
using System.Windows.Documents;
using System.Windows.Controls.Primitives;

namespace WpfBlePerTesterApp
{
    /// <summary>
    /// About.xaml 的互動邏輯
    /// </summary>
    public partial class About : System.Windows.Controls.Page
    {
        public About()
        {
            InitializeComponent();
            
        }

        private void about_Click(object sender, RoutedEventArgs e)
        {
            // GoBack throws when the journal has no back entry, so the check keeps the click
            // harmless when About is the first page shown.
            if (NavigationService.CanGoBack)
                NavigationService.GoBack();
        }

        private void page_Unloaded(object sender, RoutedEventArgs e)
        {
            
        }

        private void page_Loaded(object sender, RoutedEventArgs e)
        {
                XmlDataProvider aboutResource = (XmlDataProvider)this.Resources["aboutContentXML"];
                // With no loaded document, no text is added but the menu items below are still
                // enabled.
                if (aboutResource.Document != null)
                {
                    XmlNodeList paraNodeList = aboutResource.Document.SelectNodes("/about/para");
                    if (paraNodeList != null)
                    {
                        foreach (XmlNode node in paraNodeList)
                        {
                            // Paragraphs are appended in node order, one per para element, using
                            // only its text.
                            aboutContent.Document.Blocks.Add(new Paragraph(new Run(node.InnerText)));
                        }
                    }
                }
                // These are the items the MainWindow constructor disables, so About's first load
                // unlocks the rest of the program.
                MainWindow win =(MainWindow)App.Current.MainWindow;
                //need to enalbe MenueItem about; others still disable after init state
                win.About.IsEnabled = true;
                win.testInterface.IsEnabled = true;
                win.DriectTest.IsEnabled = true;
                win.BREDRTest.IsEnabled = true;
            }
    }
}
