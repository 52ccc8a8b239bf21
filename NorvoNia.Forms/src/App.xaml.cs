/*
 * Boots the app, coordinates its pages through MessagingCenter, and sends a one-time camera
 * report. The constructor applies build and language settings, assigns the static current
 * instance, and computes layout globals. It then subscribes to LoaderOver, CloseAllPopups and
 * NeedRestart, and builds the main page. LoaderOver rebuilds the main page and starts push setup,
 * CloseAllPopups clears the popup stack, and NeedRestart swaps in ReloadingPage. The lifecycle
 * overrides keep Core.Current.IsActive in step with the app state and reapply layout and screen-on
 * settings on resume. SaveCameraDevice posts device and camera JSON until one post succeeds.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using Newtonsoft.Json;
using NorvoNia.Api;
using NorvoNia.Xam;
using Xamarin.Essentials;
using Xamarin.Forms;
using NorvoNia;
using NorvoNia.Client;
using NorvoNia.Common.Dto;
using NorvoNia.Forms.Common.ResX;
using NorvoNia.Forms.Content.Camera.Models;
using NorvoNia.Forms.Controls.Input;
using NorvoNia.Main;
using NorvoNia.Tenant;
using NorvoNia.Views;
using Rg.Plugins.Popup.Services;
using NorvoNia.Forms.Xaml;
using System.Net;
using static NorvoNia.Forms.Common.ResX.ResStrings;
using NorvoNia.Forms.Content.Camera.Controls;
using NorvoNia.Forms.Controls;
using NorvoNia.Services;

namespace NorvoNia
{
    public partial class App : Application
    {
        /// <summary>
        /// Each property reads Xamarin.Essentials DeviceInfo at the moment it is accessed, so
        /// serializing an instance captures the device's current values.
        /// </summary>
        public class CollectedDeviceInfo
        {
            public string Model => DeviceInfo.Model;
            public string Manufacturer => DeviceInfo.Manufacturer;
            public string Name => DeviceInfo.Name;
            public string VersionString => DeviceInfo.VersionString;
            public Version Version => DeviceInfo.Version;
            public DevicePlatform Platform => DeviceInfo.Platform;
            public DeviceIdiom Idiom => DeviceInfo.Idiom;
            public DeviceType DeviceType => DeviceInfo.DeviceType;
        }

        /// <summary>
        /// Both fields hold JSON text that is already serialized, so the report's Json field ends
        /// up with JSON strings nested inside JSON.
        /// </summary>
        private class CameraInfo
        {
            public string JsonDevice { get; set; }
            public string JsonCamera { get; set; }
        }

        public const string NewsUrl = "https://news.example/category/novosti/";

        /// <summary>
        /// The handler decompresses gzip responses in every case, while withCompression only
        /// controls whether gzip and deflate are advertised in Accept-Encoding. The timeout is in
        /// seconds, and the caller owns and disposes the returned client.
        /// </summary>
        protected static HttpClient CreateClient(double timeout =60, bool withCompression = true)
        {
            var h = new HttpClientHandler {AutomaticDecompression = DecompressionMethods.GZip};
            
            var client = new HttpClient(h)
            {
                Timeout = TimeSpan.FromSeconds(timeout),
                DefaultRequestHeaders = {{"User-Agent", "NorvoNia"}} 
            };
            if (withCompression)
            {
                client.DefaultRequestHeaders.AcceptEncoding.Add(new System.Net.Http.Headers.StringWithQualityHeaderValue("gzip"));
                client.DefaultRequestHeaders.AcceptEncoding.Add(new System.Net.Http.Headers.StringWithQualityHeaderValue("deflate"));
            }

            return client;
        }
        public static string PrettyJson(object obj)
        {
            return JsonConvert.SerializeObject(obj, Formatting.Indented);
        }

        public async Task SaveCameraDevice(CameraUnit cameraDevice)
        {
            // The CameraDataSent setting stays false until a post succeeds, so every later call
            // retries after a failure.
            if (!Settings.Current.GetValueOrDefault("CameraDataSent", false))
            {
                try
                {
                    var device = new CollectedDeviceInfo();
                    var info = new CameraInfo()
                    {
                        JsonDevice = JsonConvert.SerializeObject(device),
                        JsonCamera = JsonConvert.SerializeObject(cameraDevice)
                    };

                    // Context tags the report with the device model and camera Id, e.g. a model
                    // "ModelX" and Id "1" give "[ModelX] 1".
                    var report = new ReportJsonDto() {Context = $"[{device.Model}] {cameraDevice.Id}",  Json =  JsonConvert.SerializeObject(info)};
                    
                    
                    var url = Settings.Current.GetValueOrDefault("StatsUrl", "https://stats.example/app/api/stats/camera");
                    using var client = CreateClient();
                    StringContent jsonContent = null;
                    if (report!=null) jsonContent = new StringContent(JsonConvert.SerializeObject(report), Encoding.UTF8, "application/json");
                    using var resp = await client.PostAsync(url, jsonContent);
                    // Only an exact 200 counts as success. Any other status, including other 2xx
                    // codes such as 204, throws here, so the flag below is not set.
                    if (resp.StatusCode != HttpStatusCode.OK) throw new ApiException("Status code doesn't indicate success", HttpMethod.Post, url, resp.StatusCode);
                    
                    // Setting the flag last means it is written only after the server has accepted
                    // the report.
                    Settings.Current.AddOrUpdateValue("CameraDataSent", true);
                }
                catch (Exception e)
                {
                    // Network errors, timeouts and the status exception are all written to the
                    // console and swallowed, so the returned task still completes normally.
                    Console.WriteLine(e);
                }
            }
        }

        /// <summary>
        /// Native Support
        /// </summary>
        public static INativeTasks Native
        {
            get
            {
                // The service is looked up through DependencyService on every access and is not
                // cached here.
                return DependencyService.Get<INativeTasks>();
            }
        }

        public static string BuildDesc
        {
            get
            {
                return "Build " + VersionTracking.CurrentBuild;
            }
        }

        /// <summary>
        /// When called from a background thread, the action is only queued, so it may not have run
        /// yet when this method returns. On the main thread it runs synchronously.
        /// </summary>
        public static void ExecuteOnMainThread(Action action)
        {
            if (MainThread.IsMainThread)
            {
                action.Invoke();
                return;
            }
            MainThread.BeginInvokeOnMainThread(action);
        }

        private static LoggerMock _Logger;
        public static LoggerMock Logger
        {
            get
            {
                // The logger is created on the first read and the same instance is returned
                // afterwards.
                if (_Logger == null) _Logger = new LoggerMock();

                return _Logger;
            }
        }
        
        public static int ScreenWidth = 0;
        public static int ScreenHeight = 0;
        /// <summary>
        /// This is assigned in the constructor before InitializeComponent, so static code can reach
        /// the app instance during the rest of startup.
        /// </summary>
        public static App current;
        
        
        public static ViewFinderData ViewFinderData { get; set; }

        public App()
        {
	        Doctor.Init();
            DependencyService.Register<DataServiceNews>();
            
            var aofBuild = Xam.CoreBase.Native.GetAppBuild();
            // The reset runs once per change of the native build, because the new build is stored
            // right after ShowInputHours is cleared.
            if (Settings.Current.SelectedBuild != aofBuild)
            {
                Settings.Current.ShowInputHours = false;
                Settings.Current.SelectedBuild = aofBuild;
                
            }
            if (Device.OS == TargetPlatform.Android || Device.OS == TargetPlatform.iOS)
            {
                // The language is the first two letters of the culture name, lowercased, e.g.
                // "en-US" becomes "en".
                var systemLang = DependencyService.Get<ILocalize>().GetCurrentCultureInfo().ToString().Substring(0, 2).ToLower();
                Settings.Current.DeviceLang = systemLang;
                // Only on first start does the system language become the selection, so a language
                // the user chose earlier is kept on later launches.
                if (Settings.Current.FirstStart)
                {
                    
                    Settings.Current.SelectedLang = systemLang;
                }
               
                // Resources and the native locale both follow SelectedLang rather than the device
                // language.
                ResStrings.Culture = System.Globalization.CultureInfo.CreateSpecificCulture(Settings.Current.SelectedLang);
                DependencyService.Get<ILocalize>().SetLocale(Culture);
                
            }
            TenantOptions.Init();
            ViewFinderData = new ViewFinderData();

            current = this;

            InitializeComponent();


			ServicePointManager.DnsRefreshTimeout = 0;

			InitGlobals();

			Core.Current.Init(this);

            SetupScreenOn();

            // The handler rebuilds the main page on the main thread, then starts push setup two
            // seconds later and closes any open popups.
            MessagingCenter.Subscribe<Messager, string>(this, "LoaderOver", async (sender, arg) =>
            {
                
                Device.BeginInvokeOnMainThread(() =>
                {
                    SetMainPage();
                });
                // The flag is read before the timer starts, so the native push init runs only
                // while it was still false when the message arrived. Core's push init runs every
                // time.
                var initialized = Settings.Current.PushInitialized;
                Device.StartTimer(TimeSpan.FromSeconds(2), () =>
                {
                    
                    if (!initialized)
                    {
                        CoreBase.Native.InitPush();
                        Settings.Current.PushInitialized = true;
                    }

                    Core.Current.InitPush();
                    
                    // Returning false stops the timer after a single tick.
                    return false;
                });
                MessagingCenter.Send(Messager.Notify, "CloseAllPopups", "");
            });
            MessagingCenter.Subscribe<Messager, string>(this, "CloseAllPopups", async (sender, arg) =>
            {
                Device.BeginInvokeOnMainThread( async () =>
                {
                    try
                    {
                        // Popups are removed without animation, and any exception is logged and
                        // swallowed.
                        await PopupNavigation.Instance.PopAllAsync(false);
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine(e);
                    }
                });
            });
             // The handler calls End on the current root or splash page before it replaces
             // MainPage with ReloadingPage.
             MessagingCenter.Subscribe<Messager, string>(this, "NeedRestart", async (sender, arg) =>
            {
                if (MainPage is RootPageX)
                {
                    ((RootPageX)MainPage).End();
                }

                if (MainPage is Splash)
                {
                    ((Splash)MainPage).End();
                }
                MainPage = new ReloadingPage();
            });
             Core.RunOnMainThreadAsync(Core.PreloadSystemImages("resource://NorvoNia.Forms.Images.Brand.back.jpg"));
            SetMainPage();
            // Two seconds after startup on a first run, the language picker opens. A true result
            // sends NeedRestart, which swaps in ReloadingPage.
            Device.StartTimer(TimeSpan.FromSeconds(2), () =>
            {
	            //detect first start
	           if (Settings.Current.FirstStart)
	           {
		          Device.BeginInvokeOnMainThread(async () =>
		           {
			           var result = await Core.Current.PresentLanguagesSelectionList();
			           if (!result) return;
			           MessagingCenter.Send(Messager.Notify, "NeedRestart", "Now");
		           });
		            
	           }

	           // FirstStart is cleared on this tick whatever the picker returns, because the
	           // picker only runs later on the queued main-thread call.
	           Settings.Current.FirstStart = false;
	                            
	            return false;
            });
            
        }

        /// <summary>
        /// Offline info is loaded, languages and tenant options are set up, and the info is loaded
        /// again after them. RootPageX then becomes MainPage, its Detail navigation is published on
        /// Core, and 1.5 seconds later MainNavigationReady is broadcast.
        /// </summary>
        protected void SetMainPage()
        {
            Core.Current.Info = InstancedBaseModel<DorledorDataStore>.Instance.GetInfoOffline();
            Core.Current.SetupLanguages();
            TenantOptions.Init();
            Core.Current.Info = InstancedBaseModel<DorledorDataStore>.Instance.GetInfoOffline();
            
            TabsAndMenu.Init();
            var page = new RootPageX();
            MainPage = page;
            var navigation = page.Detail.Navigation;
            Core.Current.Navigation = navigation;
            Device.StartTimer(TimeSpan.FromSeconds(1.5), () =>
            {
	            MessagingCenter.Send(Messager.Notify, "MainNavigationReady", "");
	                            
	            return false;
            });
        }
        
        /// <summary>
        /// Removes the three constructor subscriptions. Without this, their handlers stay bound to
        /// this instance.
        /// </summary>
        public void End()
        {
            MessagingCenter.Unsubscribe<Messager, string>(this, "LoaderOver");
            MessagingCenter.Unsubscribe<Messager, string>(this, "CloseAllPopups");
            MessagingCenter.Unsubscribe<Messager, string>(this, "NeedRestart");
        }
        

        protected override void OnStart()
        {

            Core.Current.IsActive = true;
        }
        protected override void OnSleep()
        {

            Core.Current.IsActive = false;
			// The Sleep message and the canSleep task are sent only once the main tabs exist.
			if (Globals.Values.TabsMain != null)
			{
				MessagingCenter.Send(this, "On", "Sleep");
                CoreBase.Native.ExecuteTask("canSleep");
			}
            
        }
        protected override void OnResume()
        {

            Core.Current.IsActive = true;

			// Resume recomputes the layout globals and reapplies the screen-on option in case
			// settings changed while the app was asleep.
			InitGlobals();

			MessagingCenter.Send(this, "On", "Resume");
            SetupScreenOn();
        }

        /// <summary>
        /// max is the larger of the stored ResX and ResY. The salon heights default to 250 and 300
        /// and are replaced by percentages of max only when max is positive.
        /// </summary>
        private void InitGlobals()
        {
	        double w = Settings.Current.ResX;
            double h = Settings.Current.ResY;
            double max;
	        
            if (h > w)
                max = h;
            else
                max = w;

	        // MaxNewsWidth is 600 on non-iOS phones, 500 on iOS phones and 410 on tablets.
	        if (Device.Idiom != TargetIdiom.Tablet)
	        {
		        
		        if (Device.RuntimePlatform != "iOS")
			        Globals.Values.MaxNewsWidth = 600;
		        else
			        Globals.Values.MaxNewsWidth = 500;
	        }
	        else
	        {
		        Globals.Values.MaxNewsWidth = 410;
	        }

	        Globals.Values.SalonImageHeight = 250;
	        Globals.Values.SalonFavImageHeight = 300;
	        
	        switch (Device.OS)
			{
				case TargetPlatform.iOS:
                
					// On iOS, AnimationOff is forced to "yes" in settings, and that value flows
					// into Globals.Values.AnimationOff at the end.
					Settings.Current.AnimationOff = "yes";

					if (Device.Idiom != TargetIdiom.Tablet)
					{
						Globals.Values.ProdductsNewsHeight = 160;// Конречно неправильный способ, но чтобы что то было, а не развалилсь
						Globals.Values.CategoryBannerHeight = AppColorsBase.interface_prodcat_h_Tab;
						Globals.Values.CategoryBannerHeightSmall = AppColorsBase.interface_prodcat_h_small_Tab;
												
						if (max > 0)
						{
							// On phones the heights are 38% and 41% of max, e.g. max 2000 gives
							// 760 and 820.
							Globals.Values.SalonImageHeight = (max / 100) * 38;
                            Globals.Values.SalonFavImageHeight = (max / 100) * 41;
                            
						}
					}
					else
					{
                        Globals.Values.ProdductsNewsHeight = 80;
                        Globals.Values.CategoryBannerHeight = AppColorsBase.interface_prodcat_h;
                        Globals.Values.CategoryBannerHeightSmall = AppColorsBase.interface_prodcat_h_small;
                        if (max > 0)
						{
							// On tablets the heights are 37% and 40% of max, e.g. max 2000 gives
							// 740 and 800.
							Globals.Values.SalonImageHeight = (max / 100) * 37;
                            Globals.Values.SalonFavImageHeight = (max / 100) * 40;
                            
						}
					}
					break;
				// Android and every other platform use the same numbers as iOS, but AnimationOff
				// is not forced.
				case TargetPlatform.Android:
				default:
					if (Device.Idiom != TargetIdiom.Tablet)
					{
						Globals.Values.ProdductsNewsHeight = 160;// Конречно неправильный способ, но чтобы что то было, а не развалилсь
						Globals.Values.CategoryBannerHeight = AppColorsBase.interface_prodcat_h_Tab;
						Globals.Values.CategoryBannerHeightSmall = AppColorsBase.interface_prodcat_h_small_Tab;
						if (max > 0)
						{
							Globals.Values.SalonImageHeight = (max / 100) * 38;
                            Globals.Values.SalonFavImageHeight = (max / 100) * 41;
                            
						}
					}
					else
					{
						Globals.Values.ProdductsNewsHeight = 80;
                        Globals.Values.CategoryBannerHeight = AppColorsBase.interface_prodcat_h;
                        Globals.Values.CategoryBannerHeightSmall = AppColorsBase.interface_prodcat_h_small;
                        if (max > 0)
						{
							Globals.Values.SalonImageHeight = (max / 100) * 37;
                            Globals.Values.SalonFavImageHeight = (max / 100) * 40;
                            
						}
					}
					break;
			}
			

			// Only the exact string "yes" gives true, and any other value, including null, gives
			// false.
			Globals.Values.iShowTabsText = Settings.Current.iShowTabsText == "yes";
			Globals.Values.AnimationOff = Settings.Current.AnimationOff == "yes";

        }

        /// <summary>
        /// The option "yes" keeps the screen awake through the native cannotSleep task, and any
        /// other value sends canSleep. This runs at construction and on each resume.
        /// </summary>
        public void SetupScreenOn()
        {
            if (Settings.Current.OptionScreenOn == "yes")
            {
                CoreBase.Native.ExecuteTask("cannotSleep");
                
            }
            else
            {
                CoreBase.Native.ExecuteTask("canSleep");
            }
                
        }
    }
}
