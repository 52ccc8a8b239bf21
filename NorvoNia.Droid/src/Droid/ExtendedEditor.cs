/*
 * Android renderer for the multi-line editor. On first attachment it stores the Forms element and
 * styles the native EditText: font, size, hint color, spacing and padding, and it clears the
 * cursor drawable through JNI. It then recomputes the text size on every text change and hides the
 * soft keyboard when focus is lost. The text size comes from TextFont, which picks the interface
 * or main font from the element's FontFamily, plus that font's size adjustment. CustomFiler is an
 * Android input filter: when a Filter delegate is set, the delegate's result replaces each
 * inserted piece of text.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using NorvoNia.Droid;
using NorvoNia.Forms.Common.ResX;
using Java.Lang;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Object = Java.Lang.Object;
using Android.Runtime;
using Rect = Android.Graphics.Rect;
#pragma warning disable 168

[assembly: ExportRenderer(typeof(NorvoNia.Forms.Controls.Input.MultiLineEditor), typeof(MyEditorRenderer))]
namespace NorvoNia.Droid
{
    using NorvoNia.Droid.Native;
    using NorvoNia.Forms.Controls.Input;
    using NorvoNia.Xam;
    using NorvoNia.Xam.Android;

    internal class MyEditorRenderer : EditorRenderer
    {

        /// <summary>
        /// Returns the interface font only when the element exists, its FontFamily is exactly "ui"
        /// and an interface font is loaded. In every other case, including before OnElementChanged
        /// has set FormsControl, it returns the main font.
        /// </summary>
        protected NorvoNia.Droid.Native.FontAndroid TextFont
        {
            get
            {
                if(FormsControl != null)
                {
                    if(FormsControl.FontFamily == "ui" && DroidCoreBase.InterfaceFont != null)
                    {
                        return DroidCoreBase.InterfaceFont;
                    }

                }
                return DroidCoreBase.MainFont;
            }
        }

        public MyEditorRenderer(Context context) : base(context)
        {
        }

        /// <summary>
        /// Adds the font's AdjustSize to the element's FontSize, for example 14 + 2 = 16. Without
        /// font info it uses FontSize alone. UpdateSkin calls this, and so does every native text
        /// change.
        /// </summary>
        void SetTextSizes()
        {
            var font = TextFont.Info;
            if(font != null)
            {
                Control.TextSize = (float)(FormsControl.FontSize + font.AdjustSize);
            }
            else
            {
                Control.TextSize = (float)FormsControl.FontSize;
            }
        }
        /// <summary>
        /// Maps the element's ReturnType to the keyboard action and its label. Any value other than
        /// Go, Next, Send or Search falls back to Done.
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
        /// The whole styling pass runs inside one try. An exception stops the remaining steps and
        /// is only written to debug output.
        /// </summary>
        void UpdateSkin()
        {
            try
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

                // Replaces the native background drawable with a plain transparent color.
                Control.SetBackgroundColor(global::Android.Graphics.Color.Transparent);

                var font = TextFont.Normal;

                //set custom font
                Control.Typeface = font;

                //set custom size
                SetTextSizes();

                Control.SetHintTextColor(FormsControl.PlaceholderColor.ToAndroid());

                //set custom letter spacing
                if((int)Android.OS.Build.VERSION.SdkInt >= 21)
                {
                    Control.LetterSpacing = TextFont.Info.LetterSpacing;
                    Control.SetLineSpacing(1f, TextFont.Info.LineSpacing);
                }

                if(editText != null)
                {
                    editText.SetSelectAllOnFocus(true);
                }

                // Padding is in raw pixels: 11 on top, 0 on the other sides.
                Control.SetPadding(0, 11, 0, 0);


                
                Rect rect = new Rect();
                if(TextFont.Info != null)
                {
                    rect = TextFont.Padding();
                }

                // disable custom cursor drawable  and use text cutor color
                try
                {
                    // Sets TextView's private int field mCursorDrawableRes to 0 by JNI reflection.
                    // It has its own try, so a missing field is only logged and UpdateLayout below
                    // still runs.
                    nint class_ptr = JNIEnv.FindClass(typeof(TextView));
                    nint field_ptr = JNIEnv.GetFieldID(class_ptr, "mCursorDrawableRes", "I");

                    JNIEnv.SetField(Control.Handle, field_ptr, 0);
                }
                catch(System.Exception ex)
                {
                    System.Diagnostics.Debug.WriteLine(ex);
                }

                // Requests a new layout so the changed font, size and padding take effect.
                UpdateLayout();
            }
            catch(System.Exception e)
            {
                System.Diagnostics.Debug.WriteLine(e);

            }
        }

        /// <summary>
        /// Hides the base FormsControl. OnElementChanged sets it once, at the first attachment.
        /// </summary>
        protected new Editor FormsControl { get; private set; }
        protected override void Dispose(bool disposing)
        {

            base.Dispose(disposing);
        }

        protected CustomFiler InputFilter { get; set; }

        /// <summary>
        /// Setup runs only when there is no old element, that is, the first time an element is
        /// attached. A later element swap keeps the stored FormsControl and the handlers already
        /// added. UpdateSkin runs both before and after the native handlers are attached.
        /// </summary>
        protected override void OnElementChanged(ElementChangedEventArgs<Editor> e)
        {
            base.OnElementChanged(e);

            if(Element == null)
            {
                return;
            }

            if(e.OldElement == null)
            {
                FormsControl = Element;

                UpdateSkin();

                //custom Input Filter
                EditText editText = null;

                //get the native control
                for(int i = 0; i < ChildCount; i++)
                {
                    Android.Views.View view = GetChildAt(i);
                    if(view is EditText)
                    {
                        editText = (EditText) view;
                    }

                    InputFilter = new CustomFiler();
                    var filters = new IInputFilter[] { InputFilter };
                }

                //detect text changes
                Control.TextChanged += (sender, eh) =>
                {
                    // Text size is recomputed on every edit, so it follows any change to the font
                    // info or FontSize.
                    SetTextSizes();

                };

                // On focus loss, a block is queued to the main thread. It waits 200 ms there, then
                // asks the input method manager to hide the keyboard.
                Control.FocusChange += (sender, eh) =>
                {
                    if(!eh.HasFocus)
                    {
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            System.Threading.Thread.Sleep(200);
                            var g = (InputMethodManager)DroidCore.Current.AppContext.GetSystemService(Android.Content.Context.InputMethodService);
                            // Resign first responder
                                Android.Views.View vc = DroidCore.MainWindow.CurrentFocus;
                            // If the main window has no focused view at that point, the keyboard
                            // is left as it is.
                            if(vc != null)
                            {
                                g.HideSoftInputFromWindow(vc.WindowToken, 0);
                            }
                        });
                    }
                };

                // A second styling pass runs after the text and focus handlers are in place.
                UpdateSkin();
                
            }
        }
        


        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {

            base.OnLayout(changed, l, t, r, b);
        }

        /// <summary>
        /// Reapplies all styling when raised.
        /// </summary>
        void OnRendererNeedUpdate(object sender, EventArgs e)
        {
            UpdateSkin();

        }

        /// <summary>
        /// Same size recomputation as the inline TextChanged handler.
        /// </summary>
        void OnNativeTextChanged(object sender, global::Android.Text.TextChangedEventArgs eh)
        {
            SetTextSizes();
        }

    }

    /// <summary>
    /// Android IInputFilter whose behavior comes entirely from the Filter delegate. With no
    /// delegate, it passes text through unchanged.
    /// </summary>
    public class CustomFiler : Object, IInputFilter
    {
        public CustomFiler()
        {
            
        }

        /// <summary>
        /// Identity filter: returns its input as is.
        /// </summary>
        protected string FilterDefault(string input)
        {
            return input;
        }

        /// <summary>
        /// Replaces the delegate. Passing null turns filtering off, so FilterFormatted returns the
        /// source unchanged.
        /// </summary>
        public void SetInputFilter(Func<string, int, int, string> filter)
        {
            Filter = filter;
        }

        // programmable string filter
        // return text to allow
        public Func<string,int,int,string> Filter { get; set; }

        /// <summary>
        /// Android calls this for each edit, with the inserted characters source[start, end)
        /// replacing dest[dstart, dend). The delegate receives the whole source string, the insert
        /// position and the length of the replaced range. For example, typing "a" at position 5
        /// gives ("a", 5, 0), and overwriting 3 selected characters at 2 with "xy" gives ("xy", 2,
        /// 3). The returned string then replaces the inserted text.
        /// </summary>
        public ICharSequence FilterFormatted(ICharSequence source, int start, int end, ISpanned dest, int dstart, int dend)
        {
            if(Filter != null)
            {

                var dlen = dest.Length();
                var sourceLen = source.Length();
                
                var srcLen = end - start;
                var dlen2 = dend - dstart;

                SpannableString spanText = new SpannableString(
                    this.Filter.Invoke(source.ToString(),dstart,dlen2)
                );

                return spanText;
            }

            return source;
        }
    }
}
