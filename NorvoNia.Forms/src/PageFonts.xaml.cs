/*
 * Lists every font from Native.ListAvailableFonts in sorted order, each label drawn in its own
 * font with the app title as sample text. The list is built on a background task that queues each
 * label onto the main thread. Ready is set by one last queued action, so it turns true only after
 * every queued label add.
 */
using System.Collections.Generic;
using System.Linq;
using static NorvoNia.Xam.CoreBase;
using ResX;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using NorvoNia.Pages;

namespace NorvoNia
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PageFonts : PageEnhancedNav
    {
        public PageFonts()
        {
            InitializeComponent();
            // Runs off the UI thread; the constructor does not wait for it.
            System.Threading.Tasks.Task.Run(BuildFontList);
        }

        bool Ready { get; set; }

        public override void ContentLoaderCheck(bool stop)
        {
            // Passes Ready instead of the stop argument, so the loader check follows whether the
            // list has finished.
            base.ContentLoaderCheck(Ready);
        }
        
        async System.Threading.Tasks.Task BuildFontList()
        {
            var appname = Core.Current.Info.Title;
            foreach (var f in Native.ListAvailableFonts().OrderBy(q => q))
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    var lbl = new Label()
                    {
                        StyleId = "generic",
                        Text = f + " " + appname,
                        FontFamily = f
                    };
                    Stack.Children.Add(lbl);
                });
            }
            // Queued after all the label adds, so Ready becomes true only after they have run.
            Device.BeginInvokeOnMainThread(() => Ready = true);
        }
    }
}
