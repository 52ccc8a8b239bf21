/*
 * Holds app-wide state and helpers for a Xamarin.Forms app in one lazily created Core instance,
 * reached through Current. The state covers tenant info loaded by Bootstrap or FastBootsrap,
 * theme, language and tab choices kept in Settings, splash progress with a text log, and the
 * navigation used to push pages. MyCompany, BuildContactsList and SetupLanguages read Info, so one
 * of the bootstrap methods must have filled it first. The constructor subscribes to
 * MessagingCenter messages for app resume, menu page selection and main navigation readiness.
 * Every PushInstance and PushInstanceModal variant shares the static lockPushInstance flag and
 * ends in PushPage. Alert and the theme, language and tab pickers open their dialog on the main
 * thread and wait by polling a flag every 50 ms.
 */
using System;
using System.Linq;
using System.Globalization;
using System.Threading.Tasks;
using System.Resources;
using System.IO;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Reflection;

using NorvoNia.Forms.Common.ResX;
using NorvoNia.Auth;
using NorvoNia.Common.Dto;
using NorvoNia.Specials.Extensions;
using NorvoNia.Models;
using NorvoNia.Xam;
using NorvoNia.Utils;
using NorvoNia.UI;
using NorvoNia.Pages;
using NorvoNia.Main;

using Xamarin.Essentials;
using NorvoNia.Tenant;
using FFImageLoading;
using Newtonsoft.Json;
using Xamarin.Forms;
using Device = Xamarin.Forms.Device;
using Rg.Plugins.Popup.Services;
using NorvoNia.Nifty;

namespace NorvoNia
{
    /// <summary>
    /// Code normally reaches the shared instance through Current, but the constructor is public,
    /// and each instance it creates registers its own MessagingCenter handlers.
    /// </summary>
    public class Core : CoreBase
    {
        /// <summary>
        /// Backing field for Current; it stays null until Current is first read.
        /// </summary>
        static Core dataservice;
        /// <summary>
        /// Backing field for Navigation, which the instance PushInstance and PushInstanceModal
        /// overloads push onto.
        /// </summary>
        INavigation _Navigation;
        double _myProgress;
        String _SplashLogoImage;
        Color _SplashColor, _SplashColor2;
        /// <summary>
        /// Rebuilds ContactList from the first company's contact fields, in a fixed order: tel,
        /// www, mail, facebook, vk, instagram, map, navi. Each non-empty field adds one item, and
        /// its Tag is the key ActivateContact switches on. Social items show a resource label in
        /// Desc, while Parameters keeps the raw value. Needs Info with at least one company,
        /// because MyCompany calls First().
        /// </summary>
        public void BuildContactsList()
        {
            // Clearing first means repeated calls replace the list instead of appending
            // duplicates.
            ContactList.Clear();

            // This line reads this instance's MyCompany and the later lines read
            // Current.MyCompany; the two are the same only when the method runs on Current.
            var c = MyCompany.ContactUsTel;
            if (!string.IsNullOrEmpty(c))
            {
                ContactList.Add(new CMyListItem { Tag = "tel", FontIcon =FontIcons.fa_phone_square, Desc = c,Parameters = c, Selected = false });
            }
            
            c = Current.MyCompany.ContactUsWebsite;
            if (!string.IsNullOrEmpty(c))
            {
                ContactList.Add(new CMyListItem { Tag = "www", FontIcon = FontIcons.fa_globe, Desc = c, Parameters = c, Selected = false });
            }
            
            c = Current.MyCompany.ContactUsEmail;
            if (!string.IsNullOrEmpty(c))
            {
                // The mail icon uses the "fasolid" font, the three social items use "fabrands",
                // and the other items keep the default font.
                ContactList.Add(new CMyListItem { Tag = "mail", FontIcon = FontIcons.fa_envelope, FontOverride= "fasolid" ,Desc = c, Parameters = c, Selected = false });
            }
            
            c = Current.MyCompany.ContactUsFacebook;
            if (!string.IsNullOrEmpty(c))
            {
                ContactList.Add(new CMyListItem { Tag = "facebook", FontIcon = FontIcons.fa_facebook, FontOverride = "fabrands", Desc = ResStrings.Facebook, Parameters = c, Selected = false });
            }
            
            c = Current.MyCompany.ContactUsVk;
            if (!string.IsNullOrEmpty(c))
            {
                ContactList.Add(new CMyListItem { Tag = "vk", FontIcon = FontIcons.fa_vk, FontOverride = "fabrands", Desc = ResStrings.VK, Parameters = c, Selected = false });
            }
            
            c = Current.MyCompany.ContactUsInstagram;
            if (!string.IsNullOrEmpty(c))
            {
                ContactList.Add(new CMyListItem { Tag = "instagram", FontIcon = FontIcons.fa_instagram, FontOverride = "fabrands", Desc = ResStrings.Instagram, Parameters = c, Selected = false });
            }
            
            c = Current.MyCompany.ContactUsAddress;
            if (!string.IsNullOrEmpty(c))
            {
                ContactList.Add(new CMyListItem { Tag = "map", FontIcon = FontIcons.fa_map_marked_alt, Parameters = c,Desc = c, Selected = false });
            }
            
            // The navigate item depends only on MapX being positive, not on the address. For
            // example, MapX 0 adds nothing, and MapX 12.5 with an empty address still adds the
            // item with that empty Parameters.
            if (Current.MyCompany.MapX > 0)
            {
                ContactList.Add(new CMyListItem { Tag = "navi", FontIcon = FontIcons.fa_route, Parameters = Current.MyCompany.ContactUsAddress, Desc = ResStrings.ButtonNavigate, Selected = false });
            }
        }
        
        /// <summary>
        /// Filled by BuildContactsList; the Tag and Parameters of each item are what a caller
        /// passes back into ActivateContact.
        /// </summary>
        public List<CMyListItem> ContactList { get; set; } = new List<CMyListItem>();

        /// <summary>
        /// Dispatches on the tags produced by BuildContactsList, and an unknown tag does nothing.
        /// It is async void, so callers cannot await it or observe its exceptions. Only tel, www
        /// and mail use Params. The facebook, vk and instagram branches build their targets from
        /// the company fields directly.
        /// </summary>
        public async void ActivateContact(string tag, string Params)
        {
            if (tag == "tel")
            {
                Dial(Params);
                
            }else if(tag == "www")
            {
                // Webpage is built by Activator.CreateInstance with the URL, the company name and
                // the company phone as constructor arguments.
                await PushInstance(typeof(Webpage), Params, MyCompany.Name, MyCompany.ContactUsTel);
                
            }else if (tag == "facebook")
            {
                // The app is tried first with the numeric page id. When OpenInAppFacebook returns
                // false, the browser gets the page handle appended to the Facebook base URL
                // instead.
                var OkFb = Native.OpenInAppFacebook(Current.MyCompany.ContactUsFacebookNumeric);
                if(!OkFb)
                    Native.OpenUrl("https://www.facebook.com/" + Current.MyCompany.ContactUsFacebook);
                
            }else if (tag == "vk")
            {
                Native.OpenUrl("https://www.vk.com/" + MyCompany.ContactUsVk);
                
            }else if (tag == "instagram")
            {
                // If the Instagram app cannot be opened, the profile loads in the in-app Webpage,
                // titled with the company name plus the Instagram label.
                var OkIns = Native.OpenInAppInstagram(MyCompany.ContactUsInstagram);
                if(!OkIns)
                    await PushInstance(typeof(Webpage), "https://www.instagram.com/"+MyCompany.ContactUsInstagram , Current.MyCompany.Name + " "+ ResStrings.Instagram,"");
                
            }else if (tag == "mail")
            {
                Mail(Params);
                
            }else if (tag == "map")
            {
                // The map and navi tags only show a short toast; nothing is opened for them.
                Toast.ShortMessage("В разработке");
                
            }else if (tag == "navi")
            {
                Toast.ShortMessage("В разработке");
            }
        }
        #region CUSTOM FIELDS
        /// <summary>
        /// Filled by Bootstrap and FastBootsrap. Bootstrap leaves it null when GetInfo returns
        /// null, and MyCompany or SetupLanguages would then throw.
        /// </summary>
        public TenantInfoDTO Info { get; set; }
        
        /// <summary>
        /// First() throws InvalidOperationException when Companies is empty, so any code reading
        /// the company needs at least one entry.
        /// </summary>
        public CompanyInfoDTO MyCompany
        {
            get { return Info.Companies.First();}
        }
        
        #endregion
        #region UTILS
        /// <summary>
        /// Offers an app rating once there are no recorded crashes. AskedForRating is set to true
        /// before any check, so even a run that stops on crashes counts as asked. On Android the
        /// prompt appears only if not asked before: a No answer shows a thanks alert and stops, and
        /// a Yes shows a second alert and then opens the native rating. On other platforms the
        /// native rating opens directly on each call.
        /// </summary>
        public async void AskForRating()
        {
            var crashcount = Settings.Current.TotalCrashes;
            
            var asked = Settings.Current.AskedForRating;
            // Setting the flag here, before the checks, is what limits the Android prompt to a
            // single showing.
            Settings.Current.AskedForRating = true; //no more than it.

            if (crashcount > 0)
            {
                return;
            }

            // Only Android uses the asked flag and the in-app question. Other platforms skip both
            // and fall through to Native.AskForRating.
            if (IsAndroid)
            {
                if (asked)
                {
                    return;
                }
                
                var text = String.Format(ResStrings.AskForRating_Question, ResStrings.OwnerTitle);
                    
                var isturkyShlak = await ShowPrompt(text);
                if (!isturkyShlak)
                {
                    await Alert(ResStrings.AskForRating_ThanksForNegative);
                    return;
                }
                
                await Alert(ResStrings.AskForRating_GooglePlay);
            }
            
            Native.AskForRating();
        }
        /// <summary>
        /// Returns true only when tag matches the Tag of an entry in Themes. It then sets
        /// Themes.Selected and saves the tag in Settings. An empty or unknown tag returns false and
        /// leaves Settings unchanged, and exceptions are logged and also give false.
        /// </summary>
        public bool SetTheme(string tag)
        {
            if (string.IsNullOrEmpty(tag))
            {
                return false;
            }

            try
            {
                // FirstOrDefault picks the first theme with that tag, so a duplicate tag later in
                // the collection is never selected.
                var theme = Themes.FirstOrDefault(x => x.Tag == tag);
                if (theme == null)
                {
                    return false;
                }
                Themes.Selected = theme;
                Settings.Current.VisualTheme = tag;
                return true;

            }catch(Exception e)
            {
                App.Logger.Error("SetTheme",e);
                return false;
            }
        }
        
        #endregion
        
        #region PLATFORM INITS 
        
        #region Native Access
        
        /// <summary>
        /// Opens the platform dialer through Xamarin.Essentials PhoneDialer. Each exception type is
        /// caught and ignored, so the caller never learns whether the dialer opened.
        /// </summary>
        public static void Dial(string number)
        {
            try
            {
                PhoneDialer.Open(number);
            }
            catch (ArgumentNullException)
            {
                // Number was null or white space
            }
            catch (FeatureNotSupportedException)
            {
                // Phone Dialer is not supported on this device.
            }
            catch (Exception)
            {
                // Other error has occurred.
            }
        }
        /// <summary>
        /// Queues the popup on the main thread and returns at once; the caller does not wait for
        /// the popup to close.
        /// </summary>
        public static void ShowHelp(String text)
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                var t1 = new PopupResult(text, ResStrings.ButtonOk, null);
                await  t1.ShowAsync();
                
            });
        }
        #endregion
        #endregion

        #region Localization
        /// <summary>
        /// Makes ResStrings.Culture and the platform locale match a language the tenant offers. On
        /// first start, if the device language is not offered, SetLanguage switches to the first
        /// tenant language and stores it. Then, if SelectedLang is still not offered, it becomes
        /// the first one. For example, Languages [en, de] with SelectedLang fr ends as en. Both
        /// branches apply the culture, so the early return skips nothing. Needs Info with a
        /// non-empty Languages list.
        /// </summary>
        public void SetupLanguages()
        {
            // If SetLanguage fails it only logs, and the SelectedLang check below still corrects
            // the language.
            if (Settings.Current.FirstStart && !Info.Languages.Contains(Settings.Current.DeviceLang))
            {
               SetLanguage(Info.Languages.First());
            }

            if (!Info.Languages.Contains(Settings.Current.SelectedLang))
            {
                Settings.Current.SelectedLang = Info.Languages.First();
                
                ResStrings.Culture = CultureInfo.CreateSpecificCulture(Settings.Current.SelectedLang);
                DependencyService.Get<Forms.Common.ResX.ILocalize>().SetLocale(ResStrings.Culture);
                return;
            }

            ResStrings.Culture = CultureInfo.CreateSpecificCulture(Settings.Current.SelectedLang);
            DependencyService.Get<Forms.Common.ResX.ILocalize>().SetLocale(ResStrings.Culture);
        }
        #endregion
        
        /// <summary>
        /// Waits for a task the caller has already created, doing the await from the main thread.
        /// The outcome is copied to the returned task: it completes on success, or faults with the
        /// same exception after logging. The work inside action started when the caller created it,
        /// not here.
        /// </summary>
        public static Task RunOnMainThreadAsync(Task action)
        {
            var tcs = new TaskCompletionSource<object>();

            Device.BeginInvokeOnMainThread(async () =>
            {
                try
                {
                    // The continuation after this await, including the SetResult call, runs in the
                    // main-thread callback queued above.
                    await action;
                    tcs.SetResult(null);
                }
                catch (Exception e)
                {
                    tcs.SetException(e);
                    App.Logger.Error(nameof(RunOnMainThreadAsync), e);
                }
            });

            return tcs.Task;
        }

        
        /// <summary>
        /// Finds the glyph for a Font Awesome class in the embedded fontawesome.min.css and returns
        /// it as a one-character string. The whole resource is read on each call. Returns null when
        /// the resource, the tag or a closing brace is missing. Needs AssemblyName, which Init
        /// sets.
        /// </summary>
        public static string GetFontAwesomeContent(String tag)
        {
            var thisasm = typeof(Core).GetTypeInfo().Assembly;
            var stream = thisasm.GetManifestResourceStream(AssemblyName+".Resources.fontawesome.min.css");
            if (stream == null)
            {
                return null;
            }

            String file = "";
            using (StreamReader reader = new StreamReader(stream))
            {
                file = reader.ReadToEnd();
            }
            
            // The first textual match wins. If tag is a prefix of a longer selector that appears
            // earlier in the file, the leftover text is not hex and int.Parse throws
            // FormatException.
            var start = file.IndexOf(tag);
            if (start<0)
            {
                return null;
            }
            // Moves start to just after the tag, so the slice begins at its ":before{content:"
            // rule.
            start += tag.Length;

            var end = file.IndexOf("}", start);
            if (end < 0)
            {
                return null;
            }

            // Worked case: with tag "fa-x" and rule text fa-x:before{content:"\f123"}, the slice
            // is :before{content:"\f123". Removing spaces, the prefix and quotes leaves "f123",
            // which parses as hex 0xF123.
            var content = file.Substring(start, end - start).Trim();
            content = content.Replace(" ", "");
            content = content.Replace(":before{content:\"\\", "");
            content = content.Replace("\"", "");

            // ConvertFromUtf32 gives a one-character string for a code point in the BMP, and a
            // surrogate pair for a code point above it.
            var r = int.Parse(content, NumberStyles.HexNumber);
            return char.ConvertFromUtf32(r);
        }
        
        #region POPUPS
        /// <summary>
        /// Only the most recent popup from ShowWaitingPopup is tracked. A second Show replaces the
        /// reference, so CloseWaitingPopup dismisses only the latest one.
        /// </summary>
        Auth.WaitingPopup WaitingPopup { get; set; }

        /// <summary>
        /// A null message becomes the PleaseWait resource, while an empty string is shown as given.
        /// Failures are logged, not thrown, so awaiting it never faults.
        /// </summary>
        public async Task ShowWaitingPopup(string message = null)
        {
            try
            {
                var waiting = ResStrings.PleaseWait;

                if (message == null)
                {
                    message = waiting;
                }

                WaitingPopup = new WaitingPopup(message);
                await PopupNavigation.Instance.PushAsync(WaitingPopup);
            }
            catch (Exception e)
            {
                App.Logger.Error(GetType().Name,e);
            }
        }

        /// <summary>
        /// Queues the dismissal on the main thread and returns without waiting for it. If
        /// ShowWaitingPopup never ran, WaitingPopup is null, and the resulting exception is caught
        /// and logged inside the callback.
        /// </summary>
        public async Task CloseWaitingPopup()
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                try
                {
                    await WaitingPopup.Dismiss();
                }
                catch (Exception e)
                {
                    App.Logger.Error(nameof(CloseWaitingPopup),e);
                }       
            });
        }

        public bool HasTabs { get; set; }
        #endregion
        #region APP INIT
        
        #region PRIVATE
        /// <summary>
        /// Builds the embedded resource id AssemblyName + ".Images." + subfolder + "." + filename.
        /// For example, subfolder "icons" and file "star.png" give
        /// "&lt;AssemblyName&gt;.Images.icons.star.png". Needs Init to have set AssemblyName.
        /// </summary>
        public static ImageSource ImageFromResources(String subfolder, String filename)
        {
            var img = ImageSource.FromResource(AssemblyName+ ".Images." + subfolder + "."+ filename, (System.Reflection.Assembly)null);
            return img;
        }
        #endregion
        
        public double TweakSplashLogoHeight { get; set; }
        
        /// <summary>
        /// Creates the instance on first read, and this runs the constructor's MessagingCenter
        /// subscriptions. Later reads return the same object.
        /// </summary>
        public static Core Current
        {
            get { return dataservice ?? (dataservice = new Core()); }
        }
        
        public double ProductsExportBuild { get; set; }
        public double ProdCatsExportBuild { get; set; }
        public double SalonsExportBuild { get; set; }
        public double RegionsExportBuild { get; set; }
        public double NewsExportBuild { get; set; }

        public string LatestBuild { get; set; }
        public string MyBuild { get; set; }
        public static bool ArrowAsImage { get; set; }
        /// <summary>
        /// Set by Init from the App type's assembly. GetFontAwesomeContent and ImageFromResources
        /// prefix embedded resource names with it.
        /// </summary>
        public static String AssemblyName { get; set; }
        //toggles whether bold fonts are transformed to iOS equivalent (required for production)
        public static bool iBoldFonts { get; set; }
        public static Size ScreenSize { get; set; }
        public static Size ScreenSizePixels { get; set; }
        
        public static bool HideStatusBar { get; set; }
        /// <summary>
        /// PushPage reads it and turns off push animation on Android when it is below 21.
        /// </summary>
        public static int AndroidAPI { get; set; }
        
        public static double StatusBarHeight { get; set; }
        public static double StatusBarHeightRequest { get; set; }
        public static double NavBarHeight { get; set; }
        public static float DisplayDensity { get; set; }
        public static bool IsPopupOn { get; set; }
        
        #region INIT
        protected App _app { get; set; }
        /// <summary>
        /// Stores the app and sets one platform flag from Device.RuntimePlatform. On a platform
        /// that is neither iOS nor Android, both flags keep their previous values. Call it before
        /// anything that uses AssemblyName.
        /// </summary>
        public void Init(App app)
        {
            _app = app;

            // IsIOS and IsAndroid are assigned as Core statics; PushPage and AskForRating read
            // IsAndroid.
            if (Device.RuntimePlatform == Device.iOS)
            {
                Core.IsIOS = true;
            }
            else if (Device.RuntimePlatform == Device.Android)
            {
                Core.IsAndroid = true;
            }
            
            // The App type's assembly is used, not Core's, so resource ids are resolved against
            // the app assembly's name.
            AssemblyName = typeof(App).GetTypeInfo().Assembly.GetName().Name;
        }


        #endregion

        

        #region NAVIGATION
        NavigationPage navPage { get; set; }
        /// <summary>
        /// The setter only assigns when the reference changes and raises no notification. The
        /// instance push overloads read this value.
        /// </summary>
        public INavigation Navigation
        {
            get { return _Navigation; }
            set
            {
                if (_Navigation != value)
                {
                    _Navigation = value;
                }
            }
        }
        
        #endregion
        #endregion

        #region Themes + Languages

        /// <summary>
        /// Picked by Tag in SetTheme and by Title in PresentThemesSelectionList. Titles must be
        /// unique, because the picker puts them as keys in a Dictionary, and a duplicate makes Add
        /// throw.
        /// </summary>
        public NiftyObservableCollection<TaggedTitle> Themes = new NiftyObservableCollection<TaggedTitle>();
        /// <summary>
        /// PresentLanguagesSelectionList fills this from Info.Languages only while it is empty. It
        /// is never rebuilt after that, so later Info changes do not reach it.
        /// </summary>
        public NiftyObservableCollection<TaggedTitle> Languages = new NiftyObservableCollection<TaggedTitle>();
        #endregion

        #region Tutorial/ Slides

        public NiftyObservableCollection<TSlide> TutorialSlides = new NiftyObservableCollection<TSlide>();
        
        #endregion
        
        
        #region NAVIGATION

        private List<NavPage> Pages { get; } = new List<NavPage>();

        private class NavPage
        {
            public string Id { get; set; }
            public NavigationPage Page { get; set; }
        }
        #endregion
        #region Messager MODULE BOOTSTRAP
        /// <summary>
        /// Bootstrap and FastBootsrap replace this list with TabsAndMenu.ModulesList, which makes
        /// the two refer to the same list instance.
        /// </summary>
        public List<String> Modules { get; set; } = new List<string>();
        #endregion
        #region READY CORE INSTANCE DEFINITION

        /// <summary>
        /// Registers three MessagingCenter handlers with this instance as subscriber. "On" from App
        /// reloads favorites on "Resume" and ignores "Sleep" and other values. "SelectPage" maps a
        /// key to an app menu index. "MainNavigationReady" replays a stored push command.
        /// </summary>
        public Core()
        {
            #region Subscriptions
            // The handler is async but awaits nothing, so each branch runs synchronously.
            MessagingCenter.Subscribe<App, String>(this, "On", async (sender, arg) =>
            {
                if (arg == "Resume")
                {
                    OnAppResume();
                    return;
                }
                
                if (arg == "Sleep")
                {
                    return;
                }
            });
            
            // Menu indices used: news 0, prods 1, salons 2, fav 3, cart 4, aboutus 5. Any other
            // key is ignored.
            MessagingCenter.Subscribe<Messager, String>(this, "SelectPage", async (sender, arg) =>
            {
                if (arg == "prods")
                {
                    Globals.Values.AppMenu.ClickMenuItem(1);
                    return;
                }
                
                if (arg == "fav")
                {
                    Globals.Values.AppMenu.ClickMenuItem(3);
                    return;
                }
                
                if (arg == "news")
                {
                    Globals.Values.AppMenu.ClickMenuItem(0);
                    return;
                }
                
                if (arg == "cart")
                {
                    Globals.Values.AppMenu.ClickMenuItem(4);
                    return;
                }
                
                if (arg == "salons")
                {
                    Globals.Values.AppMenu.ClickMenuItem(2);
                    return;
                }
                
                if (arg == "aboutus")
                {
                    Globals.Values.AppMenu.ClickMenuItem(5);
                    return;
                }
            });

            // Stored push commands are replayed only after main navigation reports ready, so the
            // target pages can be reached.
            MessagingCenter.Subscribe<Messager, String>(this, "MainNavigationReady", async (sender, arg) =>
            {
                await ProcessDelayedPushMessages();
            });
            

            #endregion
        }
        
        #region SPLASH PAGE

        /// <summary>
        /// Raises PropertyChanged only on a real change. Bootstrap moves it from 0.25 through one
        /// step to 1.
        /// </summary>
        public double MyProgress
        {
            get
            {
                return _myProgress;
            }
            set
            {
                if (_myProgress != value)
                {
                    _myProgress = value;
                    OnPropertyChanged("MyProgress");
                }
            }
        }

        public String SplashLogoImage
        {
            get
            {
                return _SplashLogoImage;
            }
            set
            {
                if (_SplashLogoImage != value)
                {
                    _SplashLogoImage = value;
                    OnPropertyChanged("SplashLogoImage");
                }
            }
        }

        public Color SplashColor
        {
            get
            {
                return _SplashColor;
            }
            set
            {
                if (_SplashColor != value)
                {
                    _SplashColor = value;
                    OnPropertyChanged("SplashColor");
                }
            }
        }

        public Color SplashColor2
        {
            get
            {
                return _SplashColor2;
            }
            set
            {
                if (_SplashColor2 != value)
                {
                    _SplashColor2 = value;
                    OnPropertyChanged("SplashColor2");
                }
            }
        }

        /// <summary>
        /// Starts as null. WriteLogLine appends to it, and C# string concatenation treats the null
        /// as empty.
        /// </summary>
        public string Log { get; set; }

        public void ClearLog()
        {
            Log = "";
        }

        /// <summary>
        /// Formats with string.Format and appends CRLF. For example, ("Errors: {0}.", 2) appends
        /// "Errors: 2.\r\n". A placeholder index with no matching argument throws FormatException.
        /// </summary>
        public void WriteLogLine(string line, params object[] args)
        {
            Log = Log + string.Format(line,args) + "\r\n";
        }
        
        #endregion

        #region INIT STUF

        public void InitPush()
        {
            
        }
        
        #endregion
        #region DIALOGS

        /// <summary>
        /// Shows the dialog on the main thread and polls every 50 ms until ShowAsync completes. The
        /// awaiting caller resumes at most about 50 ms after the dialog closes. Task.Delay yields
        /// between checks, so a caller on the main thread does not block the dialog.
        /// </summary>
        public async Task Alert(String message)
        {
            bool closed = false;

            Device.BeginInvokeOnMainThread(async () =>
            {
                var t1 = new NiftyPopupDialog(message, ResStrings.ButtonOk, null);
                await  t1.ShowAsync();
                closed = true;
            });

            while (!closed)
            {
                await Task.Delay(50);
            }
        }

        /// <summary>
        /// Unlike Alert, this opens the dialog on the calling thread without marshalling. Null yes
        /// or no labels are passed to NiftyPopupDialog unchanged, and the result is the dialog's
        /// own bool.
        /// </summary>
        public async Task<bool> ShowPrompt(String text, String yes = null, String no = null)
        {
            NiftyPopupDialog E = new NiftyPopupDialog(text, yes,  no);
            // With background clicks disabled, the dialog can only be closed with one of its
            // buttons, so the result always comes from an explicit choice.
            E.DisableBackgroundClick();

            if (!await E.ShowAsync())
            {
                return false;
            }

            return true;
        }

        #endregion
        #region PUSH NOTIFICATIONS


        /// <summary>
        /// Shows the raw name and param in an alert first, then forwards "name param" as a
        /// SERVER_MESSAGE notification.
        /// </summary>
        private async void OnSystemMessageRecieved(String name, String param)
        {
            //don't call process, we're on UIthread;
            await Alert("System Message Recieved " + name + " " + param);
            MessagingCenter.Send<Messager, String>(Messager.Notify, "SERVER_MESSAGE", name + " " + param);
        }

        /// <summary>
        /// Forwards param as a SERVER_REFRESH notification with no dialog.
        /// </summary>
        private async void OnRefreshMessageRecieved(String param)
        {
            //don't call process, we're on UIthread;
            MessagingCenter.Send<Messager, String>(Messager.Notify, "SERVER_REFRESH", param);
        }
        #endregion

        #region LANGUAGE
        /// <summary>
        /// Preloads each non-empty URL into the FFImageLoading cache, one after another. Null and
        /// empty entries are skipped.
        /// </summary>
        public static async Task PreloadSystemImages(params String[] urls)
        {
            // TimeSpan(365, 0, 0) is hours, minutes and seconds, so the cache duration is 365
            // hours, about 15.2 days.
            var thedate = new TimeSpan(365, 0, 0);

            foreach (var url in urls)
            {
                if (!string.IsNullOrEmpty(url))
                {
                    await ImageService.Instance.LoadUrl(url, thedate).Preload().RunAsync();
                }
            }
        }

        /// <summary>
        /// Applies a language code and stores it in SelectedLang, returning true. An invalid code
        /// throws from CreateSpecificCulture; that is logged and returns false, with the culture
        /// and settings left unchanged.
        /// </summary>
        public static bool SetLanguage(string twoLettersCode)
        {
            try
            {
                var className = MethodBase.GetCurrentMethod().DeclaringType;

                // A neutral code becomes a specific culture, for example "de" gives de-DE.
                var ci = CultureInfo.CreateSpecificCulture(twoLettersCode);
                ResStrings.Culture = ci;
                ResStrings.Culture = ci;

                DependencyService.Get<Forms.Common.ResX.ILocalize>().SetLocale(ResStrings.Culture);

                Settings.Current.SelectedLang = twoLettersCode;

                return true;
            }
            catch (Exception e)
            {
                App.Logger.Error(MethodBase.GetCurrentMethod().DeclaringType.Name, e);
            }

            return false;
        }

        /// <summary>
        /// Returns the native display name of the specific culture, which includes its region. An
        /// unknown code throws, because nothing here catches the exception.
        /// </summary>
        public static string GetLanguageName(string twoDigitsCode)
        {
            CultureInfo c = CultureInfo.CreateSpecificCulture(twoDigitsCode);
            return c.NativeName;
        }
        #endregion

        /// <summary>
        /// Shows an action sheet of the strings and returns the chosen one. Each key equals its
        /// value, so the lookup returns the tapped text itself. Returns null on cancel, on error,
        /// or when the result matches no entry.
        /// </summary>
        public async Task<String> PresentSelectionList(Page navigationPage,  string title, List<string> list)
        {

            try
            {
                var buidList = new List<KeyValuePair<String, String>>();
                foreach(var s in list)
                {
                    buidList.Add(new KeyValuePair<string, string>(s,s));
                }

                var names = buidList.Select(x => x.Key).ToArray()
                    ;
                var action = await navigationPage.DisplayActionSheet(title, ResStrings.ButtonCancel, null, names);
                // An item whose text equals the Cancel label cannot be told apart from pressing
                // Cancel, and it also returns null.
                if (action == ResStrings.ButtonCancel)
                {
                    return null;
                }

                // If nothing matches, FirstOrDefault returns a default pair whose Value is null.
                var kp = buidList.FirstOrDefault(x => x.Key == action);
                return kp.Value;
                
            }catch (Exception e)
            {
                App.Logger.Error(GetType().Name,e);
            }

            return null;
        }

        /// <summary>
        /// Returns the saved tab visibility, a JSON list of bools matched by index to
        /// TabsAndMenu.TabsList. A saved list of a different length is returned as is. Malformed
        /// JSON makes JsonConvert throw.
        /// </summary>
        public List<bool> GetTabsVisibility()
        {
            var visibility = new List<bool>();

            var saved = Settings.Current.FavsTabs;
            if (saved != null)
            {
                var vis = JsonConvert.DeserializeObject<List<bool>>(saved);
                if (vis != null)
                {
                    visibility = vis;
                }
            }

            // With nothing saved, defaults come from HiddenDefault and are saved. For example,
            // HiddenDefault [false, true, false] gives [true, false, true], stored as
            // "[true,false,true]".
            if (visibility.Count == 0 && TabsAndMenu.TabsList.Count > 0)
            {
                //massage tabs visibility - populate saved

                foreach (var itab in TabsAndMenu.TabsList)
                {
                    //create settings byDefaultVisibility
                    visibility.Add(!itab.HiddenDefault);
                }

                var json = JsonConvert.SerializeObject(visibility);
                Settings.Current.FavsTabs = json;
            }

            return visibility;
        }

        /// <summary>
        /// Shows a single-choice list of theme titles with the current theme pre-ticked, then waits
        /// with the same polling as Alert. The first ticked title is mapped back to a theme.
        /// SetTheme runs only when that theme's tag differs from the saved one, and the method
        /// returns true only in that case.
        /// </summary>
        public async Task<bool> PresentThemesSelectionList()
        {
            KeyValuePair<String, Boolean> newSelected;

            
            var buidList = new Dictionary<String, Boolean>();
            foreach (var item in this.Themes)
            {
                // Each title is paired with whether its tag equals the saved VisualTheme, which
                // pre-ticks the current theme.
                var vis = item.Tag == Settings.Current.VisualTheme;
                buidList.Add(item.Title, vis);
            }

            bool closed = false;
            Dictionary<String, Boolean> retList = null;

            Device.BeginInvokeOnMainThread(async () =>
            {
                retList = await new Xam.MultiSelectionList(ResStrings.Settings_SelectTheme, buidList, ResStrings.ButtonCancel, false).ShowAsync();
                closed = true;
            });
            
            while (!closed)
            {
                await Task.Delay(50);
            }

            // A default pair has a null Key. If nothing is ticked, no theme title matches it and
            // the method returns false.
            newSelected = new KeyValuePair<String, Boolean>();
            foreach (var item in retList)
            {
                if (item.Value)
                {
                    newSelected = item;
                    break;
                }
            }

            // Titles are the link back to themes, which is why they must be unique in Themes.
            var t = this.Themes .FirstOrDefault(x => x.Title == newSelected.Key);
            if (t == null)
            {
                return false;
            }

            // Choosing the theme already in use returns false without calling SetTheme.
            if (t.Tag != Settings.Current.VisualTheme)
            {
                SetTheme(t.Tag);
                return true;
            }

            return false;
        }
        
        /// <summary>
        /// Lets the user pick one tenant language and applies it through SetLanguage when it
        /// changes. Returns true only when the language changed. Bootstrap calls it on first start
        /// when the device language is not offered.
        /// </summary>
        public async Task<bool> PresentLanguagesSelectionList()
        {
            KeyValuePair<String, Boolean> newSelected;

            // No picker is shown with fewer than two languages, because there would be nothing to
            // choose.
            if (Info == null || Info.Languages == null ||Info.Languages.Count()<2)
            {
                return false;
            }
            
            // Languages is built only once, while empty, from Info.Languages in order.
            if (Languages.Count < 1)
            {
                foreach (var language in Info.Languages)
                {
                    // Each title is the culture's native name passed twice through the ToTitleCase
                    // extension, with " " and then "(". The picker and the lookup below both match
                    // on this title.
                    var dis = CultureInfo.CreateSpecificCulture(language).NativeName.ToTitleCase(" ").ToTitleCase("(");
                    Languages.Add(new TaggedTitle { Tag = language, Title = dis });    
                }
            }
            
            var buidList = new Dictionary<String, Boolean>();
            foreach (var item in this.Languages)
            {
                var vis = item.Tag == Settings.Current.SelectedLang;
                buidList.Add(item.Title, vis);
            }

            bool closed = false;
            Dictionary<String, Boolean> retList = null;

            Device.BeginInvokeOnMainThread(async () =>
            {
                retList = await new Xam.MultiSelectionList(ResStrings.Settings_SelectLanguage, buidList, ResStrings.ButtonCancel, false).ShowAsync();
                closed = true;
            });
            
            while (!closed)
            {
                await Task.Delay(50);
            }

            newSelected = new KeyValuePair<String, Boolean>();
            foreach (var item in retList)
            {
                if (item.Value)
                {
                    newSelected = item;
                    break;
                }
            }

            var l = this.Languages.FirstOrDefault(x => x.Title == newSelected.Key);
            if (l == null)
            {
                return false;
            }

            if (l.Tag != Settings.Current.SelectedLang)
            {
                SetLanguage(l.Tag);
                return true;
            }

            return false;
        }
        /// <summary>
        /// One row per TabsList entry, pairing the tab id, its header name and its current
        /// visibility.
        /// </summary>
        public class TabsFavoritesItem
        {
            public string Tag { get; set; }
            public string Display { get; set; }
            public bool Value { get; set; }
        }
        
        /// <summary>
        /// Lets the user pick visible tabs and saves the result to FavsTabs. Rows come from
        /// TabsList in order, keyed by NameInHeader, so two tabs with the same header name make
        /// Dictionary.Add throw. The picker gets true, 2 and 5 along with the ChooseYourTabsMinMax
        /// title. Returns true only when something changed and a previous visibility list existed.
        /// </summary>
        public async Task<bool> PresentFavTabsSelectionList()
        {
            var visibility = GetTabsVisibility();

            var c = 0;
            var buidList = new List<TabsFavoritesItem>();
            foreach (var item in TabsAndMenu.TabsList)
            {
                var i = new TabsFavoritesItem();
                i.Tag = item.Id;
                i.Display = item.NameInHeader;
                i.Value = true;
                
                // Tabs beyond the saved list default to visible.
                if (c < visibility.Count)
                {
                    i.Value = visibility[c];
                }
                
                buidList.Add(i);
                c++;
            }

            var buidDictionary = new Dictionary<String, Boolean>();
            foreach (var item in buidList)
            {
                buidDictionary.Add(item.Display, item.Value);
            }
            
            bool closed = false;
            Dictionary<String, Boolean> retList = null;

            Device.BeginInvokeOnMainThread(async () =>
            {
                // The returned values are read by position, so the comparison below relies on
                // retList keeping the order of buidDictionary.
                retList = await new Xam.MultiSelectionList(ResStrings.Settings_ChooseYourTabsMinMax, buidDictionary,ResStrings.ButtonCancel, true, 2, 5).ShowAsync();
                closed = true;
            });
            
            while (!closed)
            {
                await Task.Delay(50);
            }

            //find differences
            var newLst = new List<bool>(); //new favtabvisibility
            
            // With no earlier list every answer counts as a change, so the first result is always
            // saved.
            var tabsJustChanged = visibility.Count == 0;
            
            c = 0;
            foreach (var pair in retList)
            {
                newLst.Add(pair.Value);
                if (c < visibility.Count)
                {
                    var was = visibility[c];
                    var now = pair.Value;
                    if (was != now)
                    {
                        tabsJustChanged = true;
                    }
                }
                c++;
            }

            // A length change counts as a change too. For example, saved [true, true] against
            // three tabs gives three answers and is saved again.
            if (visibility.Count != newLst.Count)
            {
                tabsJustChanged = true;
            }

            if (tabsJustChanged)
            {
                    var json = JsonConvert.SerializeObject(newLst);
                    Settings.Current.FavsTabs = json;

                    // Worked case: saved [true, true, false] and answers [true, false, false] save
                    // "[true,false,false]" and return true. When there was no earlier list the
                    // answers are still saved, but the method returns false.
                    return visibility.Count == 0 ? false : true;
            }

            return false;
        }
        
        /// <summary>
        /// Loads tenant info and prepares options, language, splash images and tabs. MyProgress
        /// ends at 1 on the normal path. Returns false when GetInfo fails, and FirstStart stays
        /// true then, so first-start language handling runs again next launch. A null Info on any
        /// of the reloads returns false at once, skipping the log line and the final progress
        /// value.
        /// </summary>
        public async Task<bool> Bootstrap()
        {
            MyProgress = 0.25; //resuming 

            try
            {
                await Task.Delay(50);
            }
            catch (Exception e)
            {
                App.Logger.Error(GetType().Name,e);
            }

            Modules = TabsAndMenu.ModulesList;

            var errors = 0;
            // The step divides the remaining 0.75 among the modules plus one. For example, 2
            // modules give a step of 0.25, so progress goes 0.25, 0.5, then 1.
            var stepcount = ( TabsAndMenu.ModulesList.Count + 1);
            var step = (0.75 / stepcount);

            //START

            MyProgress += step;
            
            // A null result here only counts an error; the language and splash steps are skipped
            // and the method returns false after logging.
            Info = await InstancedBaseModel<DorledorDataStore>.Instance.GetInfo();
            if (Info == null)
            {
                errors++;
            }
            else
            {
                // On first start with an unsupported device language, a single tenant language is
                // applied directly, and with several the user chooses. Info is fetched again after
                // the language changes.
                if (Settings.Current.FirstStart && !Info.Languages.Contains(Settings.Current.DeviceLang))
                {
                    // Count() is the LINQ extension, so the language sequence is enumerated to
                    // count it.
                    if (Info.Languages.Count() == 1)
                    {
                        //donly one, set it.
                        SetLanguage(Info.Languages.First());
                        Info = await InstancedBaseModel<DorledorDataStore>.Instance.GetInfo();
                        if (Info == null)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        // If the user keeps the current language, Info is not fetched again.
                        if (await PresentLanguagesSelectionList())
                        {
                            Info = await InstancedBaseModel<DorledorDataStore>.Instance.GetInfo();
                            if (Info == null)
                            {
                                return false;
                            }
                        }
                    }
                }

                // A language saved earlier may not be offered by this tenant. It is replaced by
                // the first offered one, the culture is applied directly, and Info is reloaded.
                if (!Info.Languages.Contains(Settings.Current.SelectedLang))
                {
                    //current language is not supported by current tenant profile
                    Settings.Current.SelectedLang = Info.Languages.First();

                    ResStrings.Culture = CultureInfo.CreateSpecificCulture(Settings.Current.SelectedLang);
                    DependencyService.Get<Forms.Common.ResX.ILocalize>().SetLocale(ResStrings.Culture);

                    Info = await InstancedBaseModel<DorledorDataStore>.Instance.GetInfo();
                    if (Info == null)
                    {
                        return false;
                    }
                }
                
                //set options
                TenantOptions.Init();

                // The large main thumbnail becomes the splash logo, and the SplashLogoImage setter
                // notifies bound views.
                SplashLogoImage = Info.Logo.GetThumbnailForDTO("large","main");
                    
                var patternThumb = Info.Pattern.GetThumbnailForDTO("normal","main");
                var patternLarge = Info.Pattern.GetThumbnailForDTO("large","main");
                // Both pattern sizes are cached before TabsAndMenu.Init, so pages built later can
                // show them.
                await PreloadSystemImages(patternThumb,patternLarge);
                
                TabsAndMenu.Init();
            }


            //FINISH
            MyProgress = 1;

            WriteLogLine("Errors: {0}.", errors);

            if (errors > 0)
            {
                return false;
            }

            // Cleared only here, on success; a failed bootstrap keeps first-start behaviour for
            // the next run.
            Settings.Current.FirstStart = false;
            return true;
        }
        /// <summary>
        /// Bootstrap without the online steps, for a reload: the offline tenant info, its options
        /// and the tabs and menu lists.
        /// </summary>
        public void FastBootsrap()
        {
            // It leaves MyProgress, the language settings and FirstStart untouched, and uses
            // whatever GetInfoOffline returns, null included.
            Modules = TabsAndMenu.ModulesList;
            Info = InstancedBaseModel<DorledorDataStore>.Instance.GetInfoOffline();
            TenantOptions.Init();
            TabsAndMenu.Init();
        }

        /// <summary>
        /// Writes a failed api call to the log; the caller decides whether to retry.
        /// </summary>
        public Task ProcessApiException(Exception e)
        {
            App.Logger.Error(GetType().Name, e);
            // With a null exception, the null-conditional gives a null argument, which
            // string.Format renders as empty, so the line reads "Api error: ".
            WriteLogLine("Api error: {0}", e?.Message);
            return Task.CompletedTask;
        }

        #region OUTDATED OR INFINITE LOOP
        public bool Initialized { get; set; }
        
        /// <summary>
        /// Clears Initialized and schedules three one-shot reload notifications at 0.5 s, 1.5 s and
        /// 2 s: news, salons, then products. Each timer callback returns false, so it fires only
        /// once.
        /// </summary>
        public void Reconnect()
        {
            Initialized = false;

            Device.StartTimer(TimeSpan.FromSeconds(0.5), () =>
            {
                MessagingCenter.Send<Messager, String>(Messager.Notify, "Reload_News", "");
                return false;
            });

            Device.StartTimer(TimeSpan.FromSeconds(1.5), () =>
            {
                MessagingCenter.Send<Messager, String>(Messager.Notify, "LoadSalons", "");
                return false;
            });

            Device.StartTimer(TimeSpan.FromSeconds(2), () =>
            {
                MessagingCenter.Send<Messager, String>(Messager.Notify, "Reload_Products", "");
                return false;
            });
        }
        /// <summary>
        /// If a push command is stored in Settings, it and its parameter are sent to
        /// Messager.Notify after a one-shot 1-second timer. The stored command is left in Settings.
        /// Nothing is awaited, so the returned task is already complete.
        /// </summary>
        public async Task ProcessDelayedPushMessages()
        {
            var pushedContent = Settings.Current.PushCommand;
            if (!string.IsNullOrEmpty(pushedContent))
            {
                var pushedParam = Settings.Current.PushCommandParam;
                Device.StartTimer(TimeSpan.FromMilliseconds(1000), () =>
                {
                    Messager.Notify.PushContentSent(pushedContent,pushedParam);
                    return false;
                });
            }
        }
        /// <summary>
        /// Runs on the "Resume" message and reloads the current user's favorites.
        /// </summary>
        async void OnAppResume()
        {
            AppUser.Current.LoadFavs();
        }
        #endregion

        #region PAGES
        
        #region MODULES MENU

        #endregion
        
        #endregion

        #region PUSH PAGES AND PRESENT

        /// <summary>
        /// A static flag shared by every push method and every Core instance. A push sets it, and a
        /// one-shot timer clears it about a second after the push. A call that finds it set pushes
        /// nothing and only schedules another clearing timer. For example, a second tap 200 ms
        /// after the first is dropped.
        /// </summary>
        protected static bool lockPushInstance { get; set; }

        /// <summary>
        /// Pushes an already built page. Errors are logged and shown as a toast. PagePushed is sent
        /// with the page's type name even when the push failed.
        /// </summary>
        public static async Task PushInstance(INavigation navigation, Page page)
        {
            if (lockPushInstance)
            {
                Device.StartTimer(TimeSpan.FromSeconds(1), () =>
                {
                    lockPushInstance = false;
                    return false;
                });
                return;
            }
            lockPushInstance = true;
            try
            {
                await PushPage(page, navigation);
            }
            catch (Exception e)
            {
                App.Logger.Error(MethodBase.GetCurrentMethod().DeclaringType.Name,e);
                Toast.ShortMessage(e.ToString());
            }

            MessagingCenter.Send<Messager, string>(Messager.Notify, "PagePushed",page.GetType().Name);

            Device.StartTimer(TimeSpan.FromSeconds(1), () =>
            {
                lockPushInstance = false;
                return false;
            });
        }


        /// <summary>
        /// Pushes the page with animation, except on Android below API level 21. The page must be
        /// an EnhancedPage: another type fails the cast, which is caught and logged, and nothing is
        /// pushed. Exceptions are logged here and not rethrown to the caller.
        /// </summary>
        public static async Task PushPage(Page page,INavigation navigation, bool modal = false)
        {
            try
            {
                var epage = (EnhancedPage) page;

                var animation = true;
                if (IsAndroid)
                {
                    if (AndroidAPI < 21)
                    {
                        animation = false;
                    }
                }

                // Modal pages get IsModal set to true before PushModalAsync; normal pushes return
                // before that line.
                if (modal == false)
                {
                    await NavigationService.PushAsync(navigation, page,animation);
                    return;
                }
            
                ((EnhancedPage)page).IsModal = true;
                await NavigationService.PushModalAsync(navigation, page,animation);
            }
            catch (Exception e)
            {
                App.Logger.Error(nameof(PushPage),e);
            }
        }
        
        
        /// <summary>
        /// Builds the page with Activator.CreateInstance, which picks the constructor that matches
        /// the runtime types of args. The popping handler is attached only when the page is a
        /// PageEnhancedNav and a handler was given. The locked path clears the flag after 0.5 s,
        /// not 1 s. Page construction here is not wrapped in try/catch.
        /// </summary>
        public static async Task PushInstance(INavigation navigation, Type type, EventHandler<NavigationEventArgs> popping, params object[] args)
        {
            if (lockPushInstance)
            {
                Device.StartTimer(TimeSpan.FromSeconds(0.5), () =>
                {
                    lockPushInstance = false;
                    return false;
                });
                return;
            }
            lockPushInstance = true;
            
            var page = (Page)Activator.CreateInstance(type,args);
            
            if ((page is PageEnhancedNav) && popping != null)
            {
                var navpage = (PageEnhancedNav) page;
                navpage.Popping += popping;
            }

            await PushPage(page, navigation);
            
            MessagingCenter.Send<Messager, string>(Messager.Notify, "PagePushed",type.Name);

            Device.StartTimer(TimeSpan.FromSeconds(1), () =>
            {
                lockPushInstance = false;
                return false;
            });
        }
        
        #region Modal Push
        /// <summary>
        /// Instance version of the modal push with a popping handler. It pushes onto this
        /// instance's Navigation, with no null check on it.
        /// </summary>
        public async Task PushInstanceModal(Type type, EventHandler<NavigationEventArgs> popping, params object[] args)
        {
            if (lockPushInstance)
            {
                Device.StartTimer(TimeSpan.FromSeconds(1), () =>
                {
                    lockPushInstance = false;
                    return false;
                });
                return;
            }
            lockPushInstance = true;
            try
            {
                var page = (Page)Activator.CreateInstance(type,args);

                if ((page is PageEnhancedNav) && popping != null)
                {
                    var navpage = (PageEnhancedNav) page;
                    navpage.Popping += popping;
                }
                
                await PushPage(page, Navigation, true);
            }
            catch (Exception e)
            {
                App.Logger.Error(GetType().Name,e);
                Toast.ShortMessage(e.ToString());
            }

            MessagingCenter.Send<Messager, string>(Messager.Notify, "PagePushed",type.Name);

            Device.StartTimer(TimeSpan.FromSeconds(1), () =>
            {
                lockPushInstance = false;
                return false;
            });
        }

        /// <summary>
        /// Modal counterpart of PushInstance(INavigation, Type, object[]), with the same lock
        /// timing, error toast and PagePushed notification.
        /// </summary>
        public static async Task PushInstanceModal(INavigation navigation, Type type, params object [] args)
        {
            if (lockPushInstance)
            {
                Device.StartTimer(TimeSpan.FromSeconds(1), () =>
                {
                    lockPushInstance = false;
                    return false;
                });
                return;
            }
            lockPushInstance = true;
            try
            {
                var page = (Page) Activator.CreateInstance(type, args);
                await PushPage(page,navigation, true);
            }
            catch (Exception e)
            {
                App.Logger.Error(MethodBase.GetCurrentMethod().DeclaringType.Name, e);
                Toast.ShortMessage(e.ToString());
            }

            MessagingCenter.Send<Messager, string>(Messager.Notify, "PagePushed", type.Name);

            Device.StartTimer(TimeSpan.FromSeconds(1), () =>
            {
                lockPushInstance = false;
                return false;
            });
        }
        /// <summary>
        /// Modal push of a ready-made page; PagePushed carries the page's runtime type name.
        /// </summary>
        public static async Task PushInstanceModal(INavigation navigation, Page page)
        {
            if (lockPushInstance)
            {
                Device.StartTimer(TimeSpan.FromSeconds(1), () =>
                {
                    lockPushInstance = false;
                    return false;
                });
                return;
            }
            lockPushInstance = true;
            try
            {
                await PushPage(page, navigation, true);
            }
            catch (Exception e)
            {
                App.Logger.Error(MethodBase.GetCurrentMethod().DeclaringType.Name, e);
                Toast.ShortMessage(e.ToString());
            }

            MessagingCenter.Send<Messager, string>(Messager.Notify, "PagePushed", page.GetType().Name);

            Device.StartTimer(TimeSpan.FromSeconds(1), () =>
            {
                lockPushInstance = false;
                return false;
            });
        }

        /// <summary>
        /// Shows a toast and returns when Navigation is unset; otherwise it defers to the static
        /// modal overload.
        /// </summary>
        public async Task PushInstanceModal(Type type, params object[] args)
        {
            if (Navigation == null)
            {
                Toast.ShortMessage("Error:  Navigation not set.");
                return;
            }
        
            await PushInstanceModal(Navigation, type, args);
        }
        
        #endregion
        
        /// <summary>
        /// Uses this instance's Navigation and shows a toast instead of pushing when it is null.
        /// ActivateContact reaches Webpage through this overload.
        /// </summary>
        public async Task PushInstance(Type type, params object[] args)
        {
            if (Navigation == null)
            {
                Toast.ShortMessage("Error:  Navigation not set.");
                return;
            }

            await PushInstance(Navigation, type, args);
        }

        
        /// <summary>
        /// The static overload that the instance PushInstance defers to. It builds the page from
        /// the type and args and pushes it non-modally under the shared lock.
        /// </summary>
        public static async Task PushInstance(INavigation navigation, Type type, params object[] args)
        {
            if (lockPushInstance)
            {
                Device.StartTimer(TimeSpan.FromSeconds(1), () =>
                {
                    lockPushInstance = false;
                    return false;
                });
                return;
            }
            lockPushInstance = true;
            try
            {
                var page = (Page) Activator.CreateInstance(type, args);
                await PushPage(page, navigation);
            }
            catch (Exception e)
            {
                App.Logger.Error(MethodBase.GetCurrentMethod().DeclaringType.Name, e);
                Toast.ShortMessage(e.ToString());
            }

            MessagingCenter.Send<Messager, string>(Messager.Notify, "PagePushed", type.Name);

            Device.StartTimer(TimeSpan.FromSeconds(1), () =>
            {
                lockPushInstance = false;
                return false;
            });
        }

        /// <summary>
        /// Same as the static PushInstance, but a PageEnhancedNav is flagged as PseudoTab before it
        /// is pushed. Pages of other types are pushed without the flag.
        /// </summary>
        public static async Task PushInstancePseudoTab(INavigation navigation, Type type, params object[] args)
        {
            if (lockPushInstance)
            {
                Device.StartTimer(TimeSpan.FromSeconds(1), () =>
                {
                    lockPushInstance = false;
                    return false;
                });
                return;
            }
            lockPushInstance = true;
            try
            {
                var page = (Page) Activator.CreateInstance(type, args);
                if (page is PageEnhancedNav)
                {
                    ((PageEnhancedNav)page).PseudoTab = true;
                }
                await PushPage(page, navigation);
            }
            catch (Exception e)
            {
                App.Logger.Error(MethodBase.GetCurrentMethod().DeclaringType.Name, e);
                Toast.ShortMessage(e.ToString());
            }

            MessagingCenter.Send<Messager, string>(Messager.Notify, "PagePushed", type.Name);

            Device.StartTimer(TimeSpan.FromSeconds(1), () =>
            {
                lockPushInstance = false;
                return false;
            });
        }


        public void ShowMenu()
        {
        }
        
        
        #endregion
        #region CRASH HANDLING


        /// <summary>
        /// Plain holder for crash text: a log marker, the exception text and the stack trace.
        /// </summary>
        public class CrashLog
        {
            public string Log { get; set; }

            public string Exceptions { get; set; }

            public string Stacktrace { get; set; }
        }

        /// <summary>
        /// Fills a CrashLog from the exception text and stack trace and sets its Log to "RELEASE".
        /// </summary>
        public static void Crashed(String ex, String stack)
        {
            var c = new CrashLog();
            c.Exceptions = ex;
            c.Stacktrace = stack;
            

            try
            {
                
                    c.Log = "RELEASE";
            }
            catch (Exception e)
            {
                App.Logger.Error(MethodBase.GetCurrentMethod().DeclaringType.Name,e);
                c.Log = "Crashed FAILED.";
            }
        }

        #endregion
        #region Android API Codes

        /// <summary>
        /// Maps Android SDK integer levels to codenames. The AndroidAPI &lt; 21 check in PushPage
        /// is the Lollipop level here.
        /// </summary>
        public enum AndroidAPICodes
        {
            /// <sdk version="1" platform="1.0 " />
            Base = 1,

            /// <sdk version="2" platform="1.1 " />
            Base11 = 2,

            /// <sdk version="3" platform="1.5 " />
            Cupcake = 3,

            /// <sdk version="4" platform="1.6 " />
            Donut = 4,

            /// <sdk version="5" platform="2.0" />
            Eclair = 5,

            /// <sdk version="6" platform="2.0.1" />
            Eclair01 = 6,

            /// <sdk version="7" platform="2.1 " />
            EclairMr1 = 7,

            /// <sdk version="8" platform="2.2 " />
            Froyo = 8,

            /// <sdk version="9" platform="2.3 " />
            Gingerbread = 9,

            /// <sdk version="10" platform="2.3.3 " />
            GingerbreadMr1 = 10,

            /// <sdk version="11" platform="3.0 " />
            Honeycomb = 11,

            /// <sdk version="12" platform="3.1 " />
            HoneycombMr1 = 12,

            /// <sdk version="13" platform="3.2 " />
            HoneycombMr2 = 13,

            /// <sdk version="14" platform="4.0 " />
            IceCreamSandwich = 14,

            /// APILevels.txt
            /// <p> See also the <a
            /// href="http://developer.android.com/reference/android/os/Build.VERSION_CODES.html"
            /// >Build.VERSION_CODES</a> for an up-to-date mapping of SDK integers to corresponding
            /// platform versions. This file is kept for backwards compatibility with previously
            /// compiled code. Please use Build.VERSION_CODES instead.
            /// 
            /// sdk version="15" platform="4.0.3 
            IceCreamSandwichMr1 = 15,

            /// sdk version="16" platform="4.1 
            JellyBean = 16,

            /// sdk version="17" platform="4.2 
            JellyBeanMr1 = 17,

            /// sdk version="18" platform="4.3 
            JellyBeanMr2 = 18,

            /// sdk version="19" platform="4.4 
            Kitkat = 19,

            /// sdk version="20" platform="4.4 " Hmm, keeping this wrong one for backward comp.
            KitkatWatch = 20,

            /// sdk version="21" platform="5.0 
            Lollipop = 21,

            /// sdk version="22" platform="5.1 
            LollipopMr1 = 22,

            /// sdk version="23" platform="6.0 
            M = 23,

            /// sdk version="24" platform="7.0 
            N = 24,

            /// sdk version="25"
            NMr1 = 25,

            /// sdk version="26"
            O = 26,

            /// CUR_DEVELOPMENT("10000") is used in cases where an SDK int is specified in an
            /// attribute or Java annotation, but the SDK is in development. It's convenient for the
            /// SDK and API generation tools to treat this value consistently with other codenames,
            /// so we create a constant for it here but discourage its use in application code.
            /// Application code should always use the constant name instead of its value.
            CurDevelopment = 10000,
        }

        #endregion
        #endregion
    }
}
