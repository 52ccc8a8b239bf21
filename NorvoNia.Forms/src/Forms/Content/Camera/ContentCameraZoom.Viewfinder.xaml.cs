/*
 * Partial camera page class that keeps three static option lists shared by every instance, runs
 * the viewfinder setup by applying the current preset before building the frame overlay, and
 * declares a first-in first-out queue type for queued pictures.
 */
using NorvoNia.Forms.Content.Camera.Controls;
using NorvoNia.Extensions;
using NorvoNia.Forms.Content.Camera.Models;
using NorvoNia.Pages;
using NorvoNia.Specials.Extensions;
using NorvoNia.Xam;
using NorvoNia.Forms.Controls;
using NorvoNia.Main;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using System.Collections.Generic;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace NorvoNia.Forms.Content.Camera
{
    public partial class ContentCameraZoom : IncludedContent
    {
        public static List<OptionsListItem> OptionList = new List<OptionsListItem>();
        public static List<OptionsListItem> OptionPresets = new List<OptionsListItem>();
        public static List<OptionsListItem> OptionEditPresets = new List<OptionsListItem>();

        void InitializeViewfinder()
        {
            ApplyCurrentPreset();
            InitializeFramesOverlay();
        }

        /// <summary>
        /// Static, so the count carries on across page instances for as long as the process lives.
        /// </summary>
        private static int filenamesCounter = 0;



    }
}

namespace NorvoNia.Forms.Content.Camera.Controls
{
    public class CameraPicturesQueue : Queue<CameraQueuedPictured>
    {
    }
}
