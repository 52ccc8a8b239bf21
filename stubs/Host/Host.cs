// Stand-in for the Android app's start (MainActivity.OnCreate with Forms.Init, Reuse.AfterOnCreate and
// LoadApplication): sets up the Forms platform on this machine, registers the platform services, sets what the
// activity sets in Core, creates the App and shows it. Tests start the app the same way and drive it through the
// main loop: Start(), then RunUntilIdle / RunUntil / Run, and read what it shows through Platform or Describe().
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using NorvoNia.Forms.Common.ResX;
using NorvoNia.Forms.Controls.Svg;
using NorvoNia.Xam;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace NorvoNia.Headless
{
    public static class Host
    {
        public static MainLoop Loop { get; private set; }
        public static HostPlatform Platform { get; private set; }
        public static HostNativeTasks Native { get; private set; }
        public static App App { get; private set; }

        /// <summary>The statistics server on this machine that the app's reports go to.</summary>
        public static StatsServer Stats { get; private set; }

        /// <summary>Android 10, the level the host plays.</summary>
        public const int AndroidApi = 29;

        // The activity's window has no translucent status bar flag.
        const bool TranslucentStatus = false;

        /// <summary>
        /// Starts the app on this thread, which becomes the main thread, and runs the loop until the start is over
        /// (timers due within the first few seconds included).
        /// </summary>
        public static App Start()
        {
            // The previous app ends as the app ends its root page on a restart
            if (App != null)
                Do(() =>
                {
                    (App.MainPage as RootPageX)?.End();
                    App.End();
                });
            Stats?.Dispose();
            Stats = new StatsServer();
            Loop = new MainLoop();
            Loop.Post(OnCreate);
            Loop.Post(() => App.SendStart());
            RunUntilIdle();
            return App;
        }

        static void OnCreate()
        {
            // Forms.Init
            Device.PlatformServices = new HostPlatformServices(Loop);
            // Forms keeps its animation ticker once made: a new start gets one on its own loop
            typeof(Ticker).GetProperty(nameof(Ticker.Default)).SetValue(null, null);
            Device.Info = new HostDeviceInfo();
            Device.SetIdiom(TargetIdiom.Phone);
            DependencyService.Register<ISystemResourcesProvider, HostSystemResources>();

            // Reuse.AfterOnCreate
            AppDomain.CurrentDomain.UnhandledException += (sender, e) =>
            {
                var exception = e.ExceptionObject as Exception;
                Core.Crashed(exception?.Message, exception?.StackTrace);
            };
            Core.AndroidAPI = AndroidApi;
            CoreBase.IsAndroid = true;

            var display = Xamarin.Essentials.DeviceDisplay.MainDisplayInfo;
            Core.ScreenSizePixels = new Size(display.Width, display.Height);
            Core.ScreenSize = new Size((int)(display.Width / display.Density), (int)(display.Height / display.Density));
            Core.DisplayDensity = (float)display.Density;
            Core.StatusBarHeight = 24;
            Core.StatusBarHeightRequest = Core.StatusBarHeight;
            if (!TranslucentStatus)
            {
                Core.HideStatusBar = true;
                Core.StatusBarHeight = 0;
            }

            // The platform's services that the app asks DependencyService for
            Native = new HostNativeTasks();
            DependencyService.RegisterSingleton<INativeTasks>(Native);
            DependencyService.Register<ILocalize, HostLocalize>();
            DependencyService.Register<ISkiaNativeLocal, HostSkiaNativeLocal>();
            HostCamera.PermissionGranted = true;
            Xamarin.Essentials.Permissions.Answer = HostCamera.AnswerPermission;

            // The app's reports go to this machine
            Settings.Current.AddOrUpdateValue("StatsUrl", Stats.Url);

            // LoadApplication(new App())
            App = new App();
            Platform = new HostPlatform(App);
        }

        /// <summary>Runs the loop until it has nothing to do; timers due within the horizon (5 s by default) are run
        /// at once rather than waited for.</summary>
        public static void RunUntilIdle(TimeSpan? horizon = null) => Loop.RunUntilIdle(horizon ?? TimeSpan.FromSeconds(5));

        /// <summary>Runs the loop for the given real time.</summary>
        public static void Run(TimeSpan duration) => Loop.Run(duration);

        /// <summary>Runs the loop until the condition holds (checked on the main thread); false on time-out.</summary>
        public static bool RunUntil(Func<bool> condition, TimeSpan? timeout = null)
        {
            var end = DateTime.UtcNow + (timeout ?? TimeSpan.FromSeconds(10));
            while (true)
            {
                Loop.RunUntilIdle(TimeSpan.FromSeconds(1));
                if (condition())
                    return true;
                if (DateTime.UtcNow > end)
                    return false;
                Loop.Run(TimeSpan.FromMilliseconds(20));
            }
        }

        /// <summary>Runs an action on the main thread, then the loop until idle.</summary>
        public static void Do(Action action)
        {
            Loop.Post(action);
            RunUntilIdle();
        }

        /// <summary>The phone's back button, as Forms' Android platform hands it on: to the top modal page, else the
        /// main page. False when the app let it through (the activity would close).</summary>
        public static bool Back()
        {
            var handled = false;
            Do(() => handled = (Platform.ModalStack.LastOrDefault() ?? App.MainPage).SendBackButtonPressed());
            return handled;
        }

        public static void Quit()
        {
            Console.WriteLine("[quit]");
        }

        /// <summary>What the app shows: the root page, the menu entries, the tabs and the current page.</summary>
        public static string Describe()
        {
            var text = new StringBuilder();
            var root = App?.MainPage;
            text.AppendLine("Root page: " + Name(root));
            if (root is MasterDetailPage masterDetail)
            {
                text.AppendLine("Menu: " + Name(masterDetail.Master));
                foreach (var item in MenuItems(masterDetail.Master))
                    text.AppendLine("  " + item);
            }
            var tabs = root == null ? null : Descendants(root).OfType<MultiPage<Page>>().FirstOrDefault();
            if (tabs != null)
            {
                text.AppendLine("Tabs: " + Name(tabs));
                foreach (var tab in tabs.Children)
                    text.AppendLine((tab == tabs.CurrentPage ? "  * " : "    ") + (tab.Title ?? "") + "  (" + Name(Inner(tab)) + ")");
            }
            if (Platform != null && Platform.ModalStack.Count > 0)
                text.AppendLine("Modal: " + string.Join(" / ", Platform.ModalStack.Select(Name)));
            text.AppendLine("Current page: " + Name(Platform?.CurrentPage));
            return text.ToString();
        }

        static Page Inner(Page page) => page is NavigationPage navigation ? navigation.CurrentPage : page;

        static string Name(Page page)
        {
            if (page == null)
                return "(none)";
            var name = page.GetType().Name;
            if (!string.IsNullOrEmpty(page.Title))
                name += " \"" + page.Title + "\"";
            var content = page.GetType().GetMethod("GetContent", Type.EmptyTypes)?.Invoke(page, null);
            if (content != null)
                name += " with " + content.GetType().Name;
            return name;
        }

        // The entries of the list the menu page shows (the first element with items), by their titles.
        static IEnumerable<string> MenuItems(Element menu)
        {
            var list = Descendants(menu).Select(e => e.GetType().GetProperty("ItemsSource")?.GetValue(e) as IEnumerable).FirstOrDefault(items => items != null);
            if (list == null)
                yield break;
            foreach (var item in list)
            {
                var type = item.GetType();
                if (type.GetProperty("Separator")?.GetValue(item) is bool separator && separator)
                    yield return "-";
                else
                    yield return type.GetProperty("Title")?.GetValue(item)?.ToString() ?? item.ToString();
            }
        }

        /// <summary>Every element under the given one, depth first.</summary>
        public static IEnumerable<Element> Descendants(Element element)
        {
            foreach (var child in ((IElementController)element).LogicalChildren)
            {
                yield return child;
                foreach (var descendant in Descendants(child))
                    yield return descendant;
            }
        }
    }
}
