/*
 * Base model that raises PropertyChanged for its own IsBusy flag and lets subclasses notify one
 * property or all readable public properties at once.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace NorvoNia.Forms.Content.Camera.Models
{
    public class BindableModel : INotifyPropertyChanged
    {
        private bool _IsBusy;
        public bool IsBusy
        {
            get { return _IsBusy; }
            set
            {
                // Equal values raise nothing, so setting the same flag again causes no UI refresh.
                if (_IsBusy != value)
                {
                    _IsBusy = value;
                    OnPropertyChanged("IsBusy");
                }
            }
        }

		/// <summary>
		/// Обновляет всем публичные свойства
		/// </summary>
		public void RaiseProperties()
		{
			var type = this.GetType();

			// Reflection runs on the runtime type, so properties of derived classes, such as a
			// preset's Title, are included too.
			foreach (var info in type.GetProperties())
			{
				if (info.CanRead)
					OnPropertyChanged(info.Name);
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChangedEventHandler changed = PropertyChanged;
            if (changed == null)
                return;

            changed(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
