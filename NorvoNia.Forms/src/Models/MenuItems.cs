/*
 * Menu entry models: MenuItem notifies bindings when Name or Subtitle change, while its other
 * properties and all of TabbedMenuItem are plain auto-properties that raise nothing.
 */
using System;
using System.Windows.Input;

namespace NorvoNia.Models
{
    public class MenuItem : ObservableObject
    {
        private string _Name;
        public string Name
        {
            get => _Name;
            set
            {
                // Skips the event when the new text equals the old, so setting the same name again
                // raises nothing.
                if (_Name != value)
                {
                    _Name = value;
                    OnPropertyChanged(nameof(Name));
                }
            }
        }

        private string _Subtitle;
        public string Subtitle
        {
            get
            {
                return _Subtitle;
            }
            set
            {
                if (_Subtitle != value)
                {
                    _Subtitle = value;
                    OnPropertyChanged(nameof(Subtitle));
                }
            }
        }

        /// <summary>
        /// These auto-properties raise no change event, so bound views keep the old value if they
        /// are changed after binding.
        /// </summary>
        public string Kind { get; set; }
        public Type PageClass { get; set; }
        public string Icon { get; set; }
        public string Parameter { get; set; }
        public ICommand Command { get; set; }
    }

    public class TabbedMenuItem
    {
        public string Id { get; set; }
        public TabbedMenuItem()
        {
            // Each instance gets its own fresh Guid string as Id, so two items built with the same
            // settings still differ by Id.
            Id = Guid.NewGuid().ToString();
        }
        public string NameInTabs { get; set; }
        public string NameInHeader { get; set; }
        public string NavBarImage { get; set; }
        public Type PageClass { get; set; }
        public Type ContentClass { get; set; }
        public bool ContentIsFullScreen { get; set; }
        public string IconSource { get; set; }
        public bool ZoomIcon { get; set; }
        public bool ZoomSelectedIcon { get; set; }
        public double IconSourceAjustScale { get; set; }
        public bool HiddenDefault { get; set; }
        public string IconString { get; set; }
        public string Module { get; set; }
        public string Platform { get; set; }
    }
}
