/*
 * Observable list of paging targets. The constructor fills it with seven sample entries, all with
 * number "BD00" and differing addresses.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace WpfBlePerTesterApp.CommonClasses
{
    public class PagingDevicesCollection : ObservableCollection<PagingDecice>
    {
        public IList<PagingDecice> PageDevices;
        public PagingDevicesCollection() : base()
        {
            // PageDevices is the same inner list as Items, so adding or removing through it
            // changes this collection without raising CollectionChanged.
            PageDevices = Items;

            // Add on the collection itself raises a notification for each entry.
            this.Add(new PagingDecice { targetNumber = "BD00", targetAddress="12345555555555" });
            this.Add(new PagingDecice { targetNumber = "BD00", targetAddress = "A1212677777777" });
            this.Add(new PagingDecice { targetNumber = "BD00", targetAddress = "B7891323892999" });
            this.Add(new PagingDecice { targetNumber = "BD00", targetAddress = "C8237238238238" });
            this.Add(new PagingDecice { targetNumber = "BD00", targetAddress = "D3892323929239" });
            this.Add(new PagingDecice { targetNumber = "BD00", targetAddress = "F3892323929239" });
            this.Add(new PagingDecice { targetNumber = "BD00", targetAddress = "E7737923200002" });
        }
    }
}
