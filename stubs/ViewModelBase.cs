// Stand-in for ViewModelBase of IXRITOR.Solrenex.CommonClasses, a library of the program's maker that is not
// published. It is the base of the program's bound model classes: RaisePropertyChanged raises
// INotifyPropertyChanged.PropertyChanged so that the XAML bindings follow the values.
using System.ComponentModel;

namespace IXRITOR.Solrenex.CommonClasses
{
    public abstract class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
