/*
 * Holds flags and sizing values on a tabbed page for a renderer to read, and asks that renderer to
 * redraw through RendererNeedUpdate. HideSelection, ShowSelection and UpdateSkin raise that
 * handler with null arguments after any state change, so the redraw sees current values. Sizing
 * comes from AppUI on each read or from public fields with defaults.
 */
using NorvoNia.Models;
using static NorvoNia.Xam.Messager;
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace NorvoNia
{
    public class NiftyTabbedPage : TabbedPage
    {
        public bool SelectionOff { get; set; }

        public void HideSelection()
        {
            // The flag is set before the handler runs so the redraw reads true; with no handler
            // attached only the flag changes.
            SelectionOff = true;
            RendererNeedUpdate?.Invoke(this, null);
        }

        public void ShowSelection()
        {
            SelectionOff = false;
            RendererNeedUpdate?.Invoke(this, null);
        }

        public List<TabbedMenuItem> TabbedMenuItems { get; private set; } = new List<TabbedMenuItem>();

        /// <summary>
        /// A delegate property, not an event: assigning replaces any earlier handler.
        /// </summary>
        public EventHandler RendererNeedUpdate { get; set; }

        public ContentView Overlay { get; set; }

        public bool DisableSwipe { get; set; }

        /// <summary>
        /// Read from AppUI on every access, not stored.
        /// </summary>
        public float AndroidReclaimVerticalSpace => AppUI.AndroidReclaimVerticalSpace;

        public float AppleBarHeight => AppUI.AppleBarHeight;

        public float AppleIconsFontSize => AppUI.AppleIconsFontSize;

        public float AppleIconsZoomFontSize => AppUI.AppleIconsZoomFontSize;

        public double InactiveIconsTransparency => AppUI.InactiveIconsTransparency;

        public void UpdateSkin()
        {
            RendererNeedUpdate?.Invoke(this, null);
        }

        public float ios_tabs_font_size = 9;
        public float AppleTitlesOffset = -0.5f;
        public float ios_tabs_yoffset = -0.5f;
        public float ios_tabs_yoffset_notxt = 5f;
        public float ios_tabs_icon_image_canvas_width = 34f;
        public float ios_tabs_icon_image_canvas_height = 30f;

        public NiftyTabbedPage(bool noSwipe = false)
        {
            // Swiping stays enabled unless true is passed.
            DisableSwipe = noSwipe;
        }

        public void OnRendered()
        {
            Notify.TabBarRendered();
        }
    }

    public class NiftyTabbedPageBak : TabbedPage
    {
        public EventHandler RendererNeedUpdate { get; set; }

        public ContentView Overlay { get; set; }

        public bool DisableSwipe { get; set; }

        public void UpdateSkin()
        {
            RendererNeedUpdate?.Invoke(this, null);
        }

        public NiftyTabbedPageBak(bool noSwipe = false)
        {
            DisableSwipe = noSwipe;
        }

    }
}
