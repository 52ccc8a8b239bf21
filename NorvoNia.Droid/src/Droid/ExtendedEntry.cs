/*
 * Two Android entry renderers. MyEntryRenderer gives a plain entry select-all on focus, a
 * transparent background, API-dependent padding and centered text. MyEntryRendererCentered is
 * registered for EntryCentered. For each new element it detaches from the old one, then subscribes
 * to RendererNeedUpdate and installs a CustomFiler, an editor action listener and text and focus
 * handlers. Its UpdateSkin switches between multi-line and single-line input and applies size and
 * gravity depending on whether the field holds text. Native events are forwarded to the element as
 * OnEditing, OnFocused, OnUnfocused and SendCompleted.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using NorvoNia.Droid;
using NorvoNia.Forms.Controls.Input;
using NorvoNia.Forms.Common.ResX;
using Java.Lang;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Object = Java.Lang.Object;

[assembly: ExportRenderer(typeof(NorvoNia.Forms.Controls.Input.EntryCentered), typeof(MyEntryRendererCentered))]
namespace NorvoNia.Droid
{
    /// <summary>
    /// Styles only when a native control exists. It does no event wiring.
    /// </summary>
    internal class MyEntryRenderer : EntryRenderer
    {

        public MyEntryRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
        {
            base.OnElementChanged(e);

            if(Control != null)
            {
                EditText editText = null;
                // If several EditText children exist, the loop keeps the last one.
                for(int i = 0; i < ChildCount; i++)
                {
                    Android.Views.View view = GetChildAt(i);
                    if(view is EditText)
                    {
                        editText = (EditText) view;
                    }
                }

                if(editText != null)
                {
                    editText.SetSelectAllOnFocus(true);
                }

                Control.SetBackgroundColor(global::Android.Graphics.Color.Transparent);

                // Padding is in raw pixels. API 24 and above gets 11 on top, older versions get 5
                // on top and bottom; the left inset is always 22.
                if((int)Android.OS.Build.VERSION.SdkInt >= 24)
                {
                    Control.SetPadding(22, 11, 0, 0);
                }
                else
                {
                    Control.SetPadding(22, 5, 0, 5);
                }
                Control.Gravity = Android.Views.GravityFlags.CenterHorizontal;
            }
        }
    }

    /// <summary>
    /// Dynamic input
    /// </summary>
    public class MyEntryRendererCentered : EntryRenderer
    {
        /// <summary>
        /// Cached native EditText. It is reset whenever the element changes, so the next NativeView
        /// lookup searches again.
        /// </summary>
        EditText _nativeView;
        /// <summary>
        /// Input type saved before switching to multi-line, so single-line mode can restore it. Its
        /// default, 0, equals InputTypes.Null and means nothing has been saved yet.
        /// </summary>
        Android.Text.InputTypes _backupType;

        /// <summary>
        /// Chooses between two looks by whether the native text is empty. Non-empty text uses
        /// TextSize and Centered; empty text uses PlaceholderTextSize and PlaceHolderCentered.
        /// Because it also runs on every text change, the look flips when the first character is
        /// typed or the last one is deleted.
        /// </summary>
        void ApplyDynamicLook()
        {
            if(!string.IsNullOrEmpty(Control.Text)) // use centered text
            {
                Control.TextSize = (float)FormsControl.TextSize;
                if(FormsControl.Centered)
                {
                    Control.Gravity = Android.Views.GravityFlags.CenterHorizontal;
                }
                else
                {
                    Control.Gravity = Android.Views.GravityFlags.Start;
                }

            }
            else // use centered placeholder
            {
                Control.TextSize = (float)FormsControl.PlaceholderTextSize;
                if(FormsControl.PlaceHolderCentered)
                {
                    Control.Gravity = Android.Views.GravityFlags.CenterHorizontal;
                }
                else
                {
                    Control.Gravity = Android.Views.GravityFlags.Start;
                }
            }
        }

        /// <summary>
        /// Maps ReturnType to a keyboard action and label. Unlisted values become Done.
        /// </summary>
        void SetReturnType(EntryCentered entry)
        {
            switch(entry.ReturnType)
            {
                case ReturnType.Go:
                    Control.ImeOptions = ImeAction.Go;
                    Control.SetImeActionLabel("Go", ImeAction.Go);
                    break;
                case ReturnType.Next:
                    Control.ImeOptions = ImeAction.Next;
                    Control.SetImeActionLabel("Next", ImeAction.Next);
                    break;
                case ReturnType.Send:
                    Control.ImeOptions = ImeAction.Send;
                    Control.SetImeActionLabel("Send", ImeAction.Send);
                    break;
                case ReturnType.Search:
                    Control.ImeOptions = ImeAction.Search;
                    Control.SetImeActionLabel("Search", ImeAction.Search);
                    break;
                default:
                    Control.ImeOptions = ImeAction.Done;
                    Control.SetImeActionLabel("Done", ImeAction.Done);
                    break;
            }
        }

        /// <summary>
        /// The whole pass is wrapped in a try whose catch does nothing, so a failure silently
        /// leaves the remaining steps undone.
        /// </summary>
        void UpdateSkin()
        {
            try
            {
                // Keeps native focus in step with the element: if the element is not focused,
                // native focus is cleared.
                if(!FormsControl.IsFocused)
                {
                    Control?.ClearFocus();
                }

                if(FormsControl.MaxLines > 1)
                {
                    // Saves the type only when it is not already exactly TextFlagMultiLine. This
                    // keeps repeated passes from overwriting the saved type with the multi-line
                    // flag.
                    if(NativeView.InputType != Android.Text.InputTypes.TextFlagMultiLine)
                    {
                        _backupType = NativeView.InputType;
                    }
                    // Assigning the flag alone replaces the whole input type, including its class
                    // bits. MaxLines then caps the visible lines, for example 3.
                    NativeView.InputType = Android.Text.InputTypes.TextFlagMultiLine;
                    NativeView.SetSingleLine(false);
                    NativeView.SetMaxLines(FormsControl.MaxLines);
                }
                else
                {
                    NativeView.SetSingleLine(true);
                    // Restores the saved type only if one was recorded. Otherwise the current type
                    // stays.
                    if(_backupType != Android.Text.InputTypes.Null)
                    {
                        NativeView.InputType = _backupType;
                    }
                }

                Control.SetBackgroundColor(global::Android.Graphics.Color.Transparent);

                ApplyDynamicLook();

                Control.SetHintTextColor(FormsControl.PlaceholderColor.ToAndroid());

                // Select-all on focus follows the element's SelectOnFocus.
                NativeView?.SetSelectAllOnFocus(FormsControl.SelectOnFocus);

                try
                {
                    // Clears TextView's private cursor drawable field by JNI reflection. Failure
                    // is ignored.
                    nint class_ptr = JNIEnv.FindClass(typeof(TextView));
                    nint field_ptr = JNIEnv.GetFieldID(class_ptr, "mCursorDrawableRes", "I");
                    JNIEnv.SetField(Control.Handle, field_ptr, 0);
                }
                catch(System.Exception)
                {
                    // cursor field is not accessible on some Android versions
                }


                // Requests a new layout after the size, gravity and line changes.
                UpdateLayout();

            }
            catch(System.Exception e)
            {

            }
        }

        /// <summary>
        /// Hides the base FormsControl. It is set from each new element in OnElementChanged.
        /// </summary>
        protected new EntryCentered FormsControl { get; private set; }
        /// <summary>
        /// Clears the filter's delegate and drops the filter before unsubscribing from the element,
        /// then lets the base class dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            InputFilter?.SetInputFilter(null);
            InputFilter = null;
            try
            {
                FormsControl.RendererNeedUpdate -= OnRendererNeedUpdate;
            }
            catch(System.Exception e)
            {
                // can fail on first dispose or if never attached
            }
            base.Dispose(disposing);
        }

        protected CustomFiler InputFilter { get; set; }
        /// <summary>
        /// Finds the first EditText child and caches it. When none is found it returns null without
        /// caching, so the next access searches again.
        /// </summary>
        protected EditText NativeView
        {
            get
            {
                if(_nativeView != null)
                {
                    return _nativeView;
                }

                for(int i = 0; i < ChildCount; i++)
                {
                    Android.Views.View view = GetChildAt(i);
                    if(view is EditText)
                    {
                        _nativeView = (EditText) view;
                        return _nativeView;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Reapplies the text-or-placeholder look first, then tells the element that editing
        /// happened.
        /// </summary>
        private void TextChanged(object sender, global::Android.Text.TextChangedEventArgs e)
        {
            var inputType = NativeView.InputType;
            ApplyDynamicLook();
            FormsControl.OnEditing();
        }
        /// <summary>
        /// Gaining focus calls the element's OnFocused and losing it calls OnUnfocused. Each also
        /// queues a delayed block on the main thread: 200 ms only below API 21 on focus gain, and
        /// 500 ms on every focus loss.
        /// </summary>
        private void FocusChanged(object sender, global::Android.Views.View.FocusChangeEventArgs eh)
        {
            if(eh.HasFocus)
            {
                var inputType = NativeView.InputType;

                if((int)Android.OS.Build.VERSION.SdkInt < 21)
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        System.Threading.Thread.Sleep(200);
                        var g = (InputMethodManager)Control.Context.GetSystemService(Android.Content.Context.InputMethodService);
                    });
                }

                FormsControl.OnFocused();
            }
            else
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    System.Threading.Thread.Sleep(500);
                    var g = (InputMethodManager)Android.App.Application.Context.GetSystemService(Android.Content.Context.InputMethodService);
                });

                FormsControl.OnUnfocused();
            }
        }

        /// <summary>
        /// Does nothing when the renderer loses its element. Otherwise it detaches from any old
        /// element, then attaches to the new one.
        /// </summary>
        protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
        {
            base.OnElementChanged(e);

            if(Element == null)
            {
                return;
            }

            // unsubscribe
            if(e.OldElement != null)
            {
                // Handlers come off before new ones go on, so a reused renderer does not receive
                // each event twice.
                Control.TextChanged -= TextChanged;
                Control.FocusChange -= FocusChanged;
                Control.SetOnEditorActionListener(null);

                _nativeView = null;

                // The old element is assumed to be an EntryCentered; another type would throw on
                // this cast.
                EntryCentered old = (EntryCentered)e.OldElement;
                old.RendererNeedUpdate -= OnRendererNeedUpdate;

            }

            if(e.NewElement != null)
            {
                FormsControl = (EntryCentered)Element;
                // The element raises RendererNeedUpdate to make the renderer reread its filter and
                // styling.
                FormsControl.RendererNeedUpdate += OnRendererNeedUpdate;

                UpdateSkin();

                //custom Input Filter
                InputFilter = new CustomFiler();

                var filters = new IInputFilter[] { InputFilter };
                // SetFilters replaces the whole filter array, so this filter becomes the only one
                // on the EditText.
                NativeView.SetFilters(filters);

                Control.SetOnEditorActionListener(new ActionListener(this));

                //detect text changes
                Control.TextChanged += TextChanged;
                Control.FocusChange += FocusChanged;

                // Styling runs again once the filter, listener and handlers are attached.
                UpdateSkin();
            }
        }

        /// <summary>
        /// Copies the element's current InputFilter delegate (null turns filtering off), then
        /// restyles. Filter changes therefore take effect only when the element raises this event.
        /// </summary>
        void OnRendererNeedUpdate(object sender, EventArgs e)
        {
            InputFilter.SetInputFilter(FormsControl.InputFilter);
            UpdateSkin();
        }

        public MyEntryRendererCentered(Context context) : base(context)
        {
        }

        // https://issuetracker.google.com/issues/37055641
        private class ActionListener : Object, TextView.IOnEditorActionListener
        {
            /// <summary>
            /// The renderer is held weakly, so this Java-side listener does not keep it reachable.
            /// </summary>
            private WeakReference<MyEntryRendererCentered> _weakParent;

            public ActionListener(MyEntryRendererCentered renderer)
            {
                _weakParent = new WeakReference<MyEntryRendererCentered>(renderer);
            }

            /// <summary>
            /// Returns false, letting Android's default handling run, when the renderer is gone.
            /// Otherwise it raises SendCompleted, then returns true to consume the action when the
            /// element has UnfocusLocked set, and false otherwise.
            /// </summary>
            public bool OnEditorAction(TextView v, [GeneratedEnum] ImeAction actionId, KeyEvent e)
            {
                MyEntryRendererCentered moment = null;
                if(!this._weakParent.TryGetTarget(out moment))
                {
                    return false;
                }

                moment.FormsControl.SendCompleted();
                if(moment.FormsControl.UnfocusLocked)
                {
                    return true;
                }

                return false;
            }
        }
    }



}
