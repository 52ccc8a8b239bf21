/*
 * One entry of the side menu: a page (TargetType) or a content (ContentType) to open, a pseudo tab,
 * a link, an action, or a separator. Selected notifies, so the menu cell can follow it.
 */
using System;
using NorvoNia.Models;

namespace NorvoNia
{
    public class MenuPageItem : ObservableObject
    {
        /// <summary>
        /// Tells entries apart; each instance gets its own.
        /// </summary>
        public string MyId { get; set; } = Guid.NewGuid().ToString();

        public string Key { get; set; }

        public string Title { get; set; }

        public string IconString { get; set; }

        public string Url { get; set; }

        public bool Separator { get; set; }

        private bool _Selected;
        public bool Selected
        {
            get => _Selected;
            set
            {
                if (_Selected != value)
                {
                    _Selected = value;
                    OnPropertyChanged(nameof(Selected));
                }
            }
        }

        public bool PseudoTab { get; set; }

        public bool ContentIsFullScreen { get; set; }

        public bool Modal { get; set; }

        public bool NeedTransition { get; set; }

        public Type ContentType { get; set; }

        public Type TargetType { get; set; }

        /// <summary>
        /// Empty for every platform, else the Device.RuntimePlatform it shows on.
        /// </summary>
        public string Platform { get; set; }

        /// <summary>
        /// Empty for always, else the module that must be on.
        /// </summary>
        public string Module { get; set; }

        public Action OnSelected { get; set; }

        /// <summary>
        /// Number of the tab it opens, 0 for none yet.
        /// </summary>
        public int Tab { get; set; }
    }
}
