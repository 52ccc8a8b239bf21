/*
 * Attribute that holds saturation and lightness values. IsRandomColors detects its presence.
 */
using System;

namespace NorvoNia.Framework.Attributes
{
    public class RandomColors : Attribute
    {
        public double Saturation { get; set; }
        public double Lightness { get; set; }
    }
}
