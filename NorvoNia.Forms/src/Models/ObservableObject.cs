/*
 * Notifying base type; RaiseProperties raises one change event for each readable public property,
 * making bindings re-read every value.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace NorvoNia.Models
{
    public class ObservableObject : INotifyPropertyChanged
    {
        public void RaiseProperties()
        {
            foreach (var prop in GetType().GetProperties())
            {
                if (prop.CanRead) OnPropertyChanged(prop.Name);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged([CallerMemberName] string propertyName = "")
        {
            // Local copy so the null check and the call use the same handler.
            var changed = PropertyChanged;

            if (changed == null)
                return;

            changed.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
