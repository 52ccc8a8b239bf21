/*
 * Provides a base ContentPage that tracks its native renderer's lifecycle, orientation changes,
 * tab activation and its position in the navigation stacks. Every page gets a GUID in UID, and the
 * stack queries use it to find this page. The platform notifies "Renderer" once when a renderer is
 * attached and once when it is detached. OnPropertyChanged turns those notifications into the
 * OnRendered and OnDisposing hooks. Image load errors combine with a connectivity check to show
 * one alert per page. On a root page, the back button needs two presses within two seconds to pass
 * through.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using FFImageLoading.Forms;
using Xamarin.Essentials;
using Xamarin.Forms;
using static Xamarin.Essentials.Permissions;

namespace NorvoNia
{
    public class NiftyPage : ContentPage
    {
        #region StatusBar stuff
        private const string nameHideStatusBar = "HideStatusBar";
        public static readonly BindableProperty HideStatusBarProperty = BindableProperty.Create(nameHideStatusBar, typeof(bool), typeof(NiftyPage), false, BindingMode.OneWay);

        public bool HideStatusBar
        {
            get { return (bool)GetValue(HideStatusBarProperty); }
            set { SetValue(HideStatusBarProperty, value); }
        }
        #endregion

        /// <summary>
        /// The value returned by OnKeyboardResized is discarded here, so overriding it only matters
        /// for its side effects.
        /// </summary>
        public void KeyboardResized(double keyboardSize)
        {
            OnKeyboardResized(keyboardSize);
        }

        public virtual double OnKeyboardResized(double size)
        {
            return size;
        }

        /// <summary>
        /// Flipped on every "Renderer" notification, so it is true after an attach and false after
        /// the matching detach.
        /// </summary>
        private bool _isRendererSet;
        private bool _Rendered;

        public bool DIsposed { get; private set; }

        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            if (propertyName == "Renderer")
            {
                // The flag is toggled, not read from the renderer, so attach and detach
                // notifications must arrive in pairs for it to stay in step.
                this._isRendererSet = !this._isRendererSet;
                if (!this._isRendererSet)
                {
                    // OnDisposing runs at most once per page. A later attach/detach cycle raises
                    // OnRendered again but not OnDisposing.
                    if (!DIsposed)
                    {
                        OnDisposing();
                    }

                    DIsposed = true;
                    return;
                }

                // Rendered is only ever set to true, so it stays true after the page is disposed.
                this.Rendered = true;
                OnRendered();
            }
        }

        public virtual void OnRendered()
        {

        }

        public bool Rendered
        {
            get { return _Rendered; }
            private set
            {
                if (_Rendered != value)
                {
                    _Rendered = value;
                    this.OnPropertyChanged(nameof(Rendered));
                }
            }
        }

        public bool IsInTabs { get; set; } = false;

        public NiftyPage()
        {
            // give me an UID
            UID = Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Returns true when this page is in the stack but not at its root. For example, with a
        /// stack of [A, B, this], the loop stops at count 3, so the result is true. With [this, A],
        /// count is 1, so the result is false.
        /// </summary>
        public bool IsChildInNavigationStack(bool isModal = false)
        {
            if (Navigation == null) return false;
            var stack = Navigation.NavigationStack;
            if (isModal) stack = Navigation.ModalStack;

            // With one page or none, this page cannot have a page beneath it.
            if (stack.Count <= 1) return false;


            var res = false;
            var count = 0;
            foreach (var page in stack)
            {
                count++;
                // Pages that aren't a NiftyPage fail the cast and are skipped, but they still
                // advance count.
                try
                {
                    if (((NiftyPage)page).UID == UID)
                    {
                        if (count > 1)
                            res = true;
                        break;
                    }
                }
                catch (Exception)
                {
                }
            }

            return res;
        }

        private bool _IsProperty = false;
        public bool IsProperty
        {
            get => _IsProperty;
            set
            {
                if (_IsProperty != value)
                {
                    _IsProperty = value;
                    this.OnPropertyChanged(nameof(IsProperty));
                }
            }
        }

        /// <summary>
        /// Returns true when pages sit above this page in the chosen stack. For example, with [A,
        /// this, C], the match at count 2 is less than 3, so the result is true. If this page is
        /// last, the result is false.
        /// </summary>
        public bool HasChildsInNavigationStack(bool isModal = false)
        {
            if (Navigation == null) return false;
            var stack = Navigation.NavigationStack;
            if (isModal) stack = Navigation.ModalStack;

            if (stack.Count <= 1) return false;


            var res = false;
            var count = 0;
            foreach (var page in stack)
            {
                count++;
                try
                {
                    if (((NiftyPage)page).UID == UID)
                    {
                        if (count < stack.Count)
                            res = true;
                        break;
                    }
                }
                catch (Exception)
                {
                }
            }

            return res;
        }

        public enum Rotation
        {
            Portrait,
            Landscape
        }

        public string OrientationDesc { get; set; }
        public Rotation Orientation { get; set; }

        public string UID { get; set; }

        public bool OnlineErrors { get; set; }
        public bool ErrorsAware { get; set; }

        public bool IsThereInternet => Connectivity.NetworkAccess == NetworkAccess.Internet;

        /// <summary>
        /// Shows the connection alert at most once per page: only after an image error has been
        /// reported and only while there is no internet access. ErrorsAware is set before the alert
        /// is queued, so repeated errors don't stack alerts.
        /// </summary>
        private void ProcessErrors()
        {
            if (ErrorsAware) return;
            if (!OnlineErrors) return;
            if (!IsThereInternet)
            {
                ErrorsAware = true;
                // DisplayAlert must run on the UI thread, and image error events may not arrive
                // there.
                Device.BeginInvokeOnMainThread(async () =>
                {
                    await DisplayAlert(Core.Current.MyCompany.Name, NorvoNia.Forms.Common.ResX.ResStrings.ErrorConnection, NorvoNia.Forms.Common.ResX.ResStrings.ButtonOk);
                });
            }
        }

        public void OnImageErrors(object sender, CachedImageEvents.ErrorEventArgs e)
        {
            OnlineErrors = true;
            ProcessErrors();
        }


        public class RotationEventArgs : EventArgs
        {
            public Rotation Orientation { get; set; }
        }

        public EventHandler<RotationEventArgs> OnRotation;


        /// <summary>
        /// Last bounds seen. Fresh fields start at 0, so the first non-zero allocation always
        /// counts as a change.
        /// </summary>
        double width { get; set; }
        double height { get; set; }
        bool _resizing { get; set; }

        protected override void OnSizeAllocated(double _width, double _height)
        {
            base.OnSizeAllocated(_width, _height);

            // Guards against re-entry if the base call or an OnRotation handler triggers another
            // size allocation.
            if (_resizing) return;

            _resizing = true;

            double width = Bounds.Width;
            double height = Bounds.Height;

            if (this.width != width || this.height != height)
            {
                this.width = width;
                this.height = height;

                string desc = "";

                // Bounds with zero width are ignored. Equal width and height count as Portrait.
                // For example, 800x400 gives Landscape and 400x800 gives Portrait.
                if (width > 0)
                {
                    desc = width > height ? "Landscape" : "Portrait";

                    var eventArgs = new RotationEventArgs();
                    if (desc == "Portrait") eventArgs.Orientation = Rotation.Portrait;
                    else eventArgs.Orientation = Rotation.Landscape;

                    OrientationDesc = desc;
                    Orientation = eventArgs.Orientation;
                    // Raised on every real change of bounds, even when the orientation itself is
                    // the same as before.
                    OnRotation?.Invoke(this, eventArgs);
                }

            }

            _resizing = false;
        }


        bool _ActiveTab = false;

        public bool ActiveTab
        {
            get { return _ActiveTab; }
            set
            {
                if (_ActiveTab != value)
                {
                    _ActiveTab = value;
                    this.OnPropertyChanged(nameof(ActiveTab));
                }
            }
        }

        public void TabDesactivated()
        {
            OnTabDisactivated();
        }

        /// <summary>
        /// Only activation touches ActiveTab. TabDesactivated just calls its hook.
        /// </summary>
        public void TabActivated()
        {
            ActiveTab = true;
            OnTabActivated();
        }

        public void TabsRendered()
        {
            OnTabsRendered();
        }


        public virtual void OnTabsRendered()
        {
        }

        public virtual void OnTabActivated()
        {
        }

        public virtual void OnTabDisactivated()
        {
        }

        public virtual void OnDisposing()
        {

        }

        public bool bPageActive = false;

        /// <summary>
        /// Blocks the calling thread until the task completes, by waiting on Task.Run's Result.
        /// </summary>
        public static T Await<T>(Task<T> action)
        {
            return Task.Run(async () => await action).Result;
        }


        private bool maybe_exit { get; set; } = false;

        /// <summary>
        /// On the root page, the first back press is consumed and shows a toast. A second press
        /// within two seconds is let through. Pages above the root always let it through.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            if (Navigation.NavigationStack.Count > 1)
                return false;

            if (maybe_exit)
            {
                return false;
            }


            Utils.Toast.ShortMessage(NorvoNia.Forms.Common.ResX.ResStrings.PressBACKOnceAgain);
            maybe_exit = true;
            // Returning false from the timer callback runs it once, which clears the flag after
            // two seconds.
            Device.StartTimer(TimeSpan.FromSeconds(2), () =>
            {
                maybe_exit = false;
                return false;
            });

            return true;
        }
    }
}
