/*
 * A frame that changes its look while a finger is down and restores it when lifted, driven by the
 * base class Down and Up events. OnDown saves the current opacity, border and background colour,
 * then applies the Reaction: Tint recolours only, Minify also dims and shrinks to DownScale, and
 * Zoom dims and grows to a fixed 1.1. OnUp puts back the saved values and resets scale.
 * TimeLockDownMs, when positive, ignores further presses for that long after an accepted one.
 */
using System;
using Xamarin.Forms;
using NorvoNia.Touch;

namespace NorvoNia.Forms.Controls
{
	public class TouchFrame : NorvoNia.Touch.Frame
	{
		const string nameReaction = "Reaction";
		const string nameDownBorderColor = "DownBorderColor";
		const string nameDownOpacity = "DownOpacity";
		const string nameDownScale = "DownScale";
		const string nameTintColor = "TintColor";

		/// <summary>
		/// Defaults: Minify reaction, 0.75 pressed opacity, 0.985 pressed scale, and a Transparent
		/// border and tint.
		/// </summary>
		public static readonly BindableProperty ReactionProperty = BindableProperty.Create(nameReaction, typeof(HotspotReaction), typeof(TouchFrame), HotspotReaction.Minify);

		public static readonly BindableProperty DownBorderColorProperty = BindableProperty.Create(nameDownBorderColor, typeof(Color), typeof(TouchFrame), Color.Transparent);

		public static readonly BindableProperty DownOpacityProperty = BindableProperty.Create(nameDownOpacity, typeof(double), typeof(TouchFrame), 0.75);

		public static readonly BindableProperty DownScaleProperty = BindableProperty.Create(nameDownScale, typeof(double), typeof(TouchFrame), 0.985);

		public static readonly BindableProperty TintColorProperty = BindableProperty.Create(nameTintColor, typeof(Color), typeof(TouchFrame), Color.Transparent);

		bool _TouchDown;
		protected Color _savedBorderColor;
		protected Color _savedColor;
		private double _savedOpacity;
		private bool _lockDown;

		public TouchFrame()
		{
			Down += OnDown;
			Up += OnUp;
		}

		public double TimeLockDownMs { get; set; }

		public HotspotReaction Reaction
		{
			get
			{
				return (HotspotReaction)GetValue(ReactionProperty);
			}
			set
			{
				SetValue(ReactionProperty, value);
			}
		}

		/// <summary>
		/// A plain field, not a bindable property; OnPropertyChanged still lets bindings see the
		/// pressed state.
		/// </summary>
		public bool TouchDown
		{
			get { return _TouchDown; }
			set
			{
				if (_TouchDown != value)
				{
					_TouchDown = value;
					OnPropertyChanged();
				}
			}
		}

		public Color DownBorderColor
		{
			get
			{
				return (Color)GetValue(DownBorderColorProperty);
			}
			set
			{
				SetValue(DownBorderColorProperty, value);
			}
		}

		public double DownOpacity
		{
			get
			{
				return (double)GetValue(DownOpacityProperty);
			}
			set
			{
				SetValue(DownOpacityProperty, value);
			}
		}

		public double DownScale
		{
			get
			{
				return (double)GetValue(DownScaleProperty);
			}
			set
			{
				SetValue(DownScaleProperty, value);
			}
		}

		public Color TintColor
		{
			get
			{
				return (Color)GetValue(TintColorProperty);
			}
			set
			{
				SetValue(TintColorProperty, value);
			}
		}

		private void OnUp(object sender, DownUpEventArgs e)
		{
			// Tint never changes Scale, so only Minify and Zoom need it reset to 1.
			if (Reaction == HotspotReaction.Minify)
			{
				Scale = 1;
            }
			else if (Reaction == HotspotReaction.Zoom)
			{
				Scale = 1;
			}

			Opacity = _savedOpacity;
			BorderColor = _savedBorderColor;
			BackgroundColor = _savedColor;

			TouchDown = false;
		}

		private void OnDown(object sender, DownUpEventArgs e)
		{
			// Only Down is gated; Up still runs during the lock and restores the saved look.
			if (_lockDown)
				return;

			if (TimeLockDownMs > 0)
			{
				_lockDown = true;
				// With TimeLockDownMs 300, presses in the next 300 ms are ignored; the callback
				// returns false, so the timer fires once.
				Device.StartTimer(TimeSpan.FromMilliseconds(TimeLockDownMs), () =>
				{
					_lockDown = false;
					return false;
				});
			}
			// Each saved value is refreshed from the live one unless the frame is already
			// pressed.
			if (!TouchDown)
			{
				_savedOpacity = Opacity;
				_savedBorderColor = BorderColor;
				_savedColor = BackgroundColor;
			}

			if (Reaction == HotspotReaction.Tint)
			{
				BorderColor = DownBorderColor;

				// Transparent TintColor means leave the background as it is.
				if (TintColor != Color.Transparent)
					BackgroundColor = TintColor;
			}
			else if (Reaction == HotspotReaction.Minify)
			{
				BorderColor = DownBorderColor;
				Opacity = DownOpacity;

				if (TintColor != Color.Transparent)
					BackgroundColor = TintColor;

				Scale = DownScale;
			}
			else if (Reaction == HotspotReaction.Zoom)
			{
				BorderColor = DownBorderColor;
				Opacity = DownOpacity;

				if (TintColor != Color.Transparent)
					BackgroundColor = TintColor;

				// Zoom ignores DownScale and always grows by 10 percent.
				Scale = 1.1;
			}

			TouchDown = true;
		}
	}
}
