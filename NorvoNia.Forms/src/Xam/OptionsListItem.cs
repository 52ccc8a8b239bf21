/*
 * Holds one popup row: a choice or a switch, its display texts, a visibility check and a handler
 * that is called with the switch state.
 */
using System;
using NorvoNia.Models;

namespace NorvoNia.Xam
{
    public class OptionsListItem:ObservableObject
    {
        public OptionsListItem()
        {
            Id = Guid.NewGuid().ToString();
        }
        public string Id { get; set; }
        public string Tag { get; set; }
        public string Help { get; set; }
        public bool IsSwitch { get; set; }
        public bool SwitchValue { get; set; }
        /// <summary>
        /// Leaving this null keeps the row shown.
        /// </summary>
        public Func<bool> IsVisible;
        public Action<bool> Switched;

        public string SelectionDesc { get; set; }
        public string ActionDesc { get; set; }
    }
}
