/*
 * Observable list of log rows; adding or removing rows notifies bound views.
 */
using IXRITOR.Solrenex.CommonClasses;
using System.Collections.ObjectModel;

namespace WpfBlePerTesterApp.CommonClasses
{
    public class DTMFlowItemsCollection : ObservableCollection<DTMFlowItem>
    {
        public DTMFlowItemsCollection() : base()
        {

        }
    }
}
