/*
 * Builds a XAML colour from a base Color, white unless set. It applies darkening, lightening,
 * alpha scaling, then percentage shifts of hue, saturation and luminosity, in that order. Each
 * step runs only when its property differs from its neutral value.
 */
using System;
using System.Drawing;
using NorvoNia.Specials;
using NorvoNia.Specials.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Color = Xamarin.Forms.Color;

namespace NorvoNia.Forms.Framework.Xaml
{
	public class SetColorExtension : IMarkupExtension<Color>
	{
	    public double MultiplyAlpha { get; set; } = 1;
        public double Darker { get; set; }
		public double Lighter { get; set; }
		public double Hue { get; set; }
		public double Saturation { get; set; }
		public double Lightness { get; set; }
		public Color Color { get; set; } = Color.White;


		public Color ProvideValue(IServiceProvider serviceProvider)
		{
			var result = Color;
			if (this.Darker > 0)
			{
			    result = result.MakeDarker(Darker);
			}

			if (Lighter > 0)
			{
			    result = result.MakeLighter(Lighter);
			}

			if (this.MultiplyAlpha < 1)
			{
			    result = result.MultiplyAlpha(MultiplyAlpha);
			}

			if (Hue != 0)
			{
				// Hue, Saturation and Lightness are percentages of the current component, so a hue
				// of 0.5 with Hue 20 becomes 0.5 + 0.1 = 0.6.
				var value = result.Hue+(((result.Hue / 100.0d) * this.Hue));
				result = result.WithHue(value);
			}

			if (Saturation != 0)
			{
				var value = result.Saturation + (((result.Saturation / 100.0d) * this.Saturation));
				result = result.WithSaturation(value);
            }

			if (Lightness != 0)
			{
				var value = result.Luminosity + (((result.Luminosity / 100.0d) * this.Lightness));
				result = result.WithLuminosity(value);
            }

            return result;
		}

		object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider)
		{
			return ProvideValue(serviceProvider);
		}
	}
}
