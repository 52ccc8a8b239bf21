/*
 * Provides an integer list that can be set from XAML text, plus event arguments for wheel spins.
 * The converter splits text on commas and spaces and parses each piece with the invariant culture,
 * so "1, 2 3" becomes [1, 2, 3].
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace NorvoNia.WheelsForms
{
    [TypeConverter(typeof(IntegerListTypeConverter))]
    public class IntegerList : List<int>
    {
        public IntegerList()
        {
        }

        /// <summary>
        /// A size of zero or below gives an empty list, and a size of 3 gives [0, 0, 0].
        /// </summary>
        public IntegerList(int size)
        {
            if (size > 0)
            {
                for (var i = 0; i < size; i++)
                {
                    this.Add(0);
                }
            }
        }

        public IntegerList(IEnumerable<int> list) : base(list) { }
    }

    public class IntegerListTypeConverter : TypeConverter
    {
        public override object ConvertFromInvariantString(string value)
        {
            if (value != null)
            {
                try
                {
                    // Select is lazy, so parse errors are raised inside the IntegerList
                    // constructor while still within the try block, and "1,x" ends up as
                    // InvalidOperationException.
                    var list = value.Split(new char[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(v => int.Parse(v, System.Globalization.CultureInfo.InvariantCulture));

                    return new IntegerList(list);
                }
                catch
                {
                    throw new InvalidOperationException(String.Format("Cannot convert \"{0}\" into IntegerList", value));
                }
            }

            // This is reached only when the input is null.
            throw new InvalidOperationException(String.Format("Cannot convert \"{0}\" into IntegerList", value));
        }
    }

    

    public sealed class SpinWheelEventArgs : EventArgs
    {
        public int Items { get; }

        /// <summary>
        /// Items is fixed at construction, while WheelIndex can still be reassigned afterwards.
        /// </summary>
        public int WheelIndex { get; set; }

        public SpinWheelEventArgs(int items, int wheelIndex)
        {
            this.Items = items;
            this.WheelIndex = wheelIndex;

        }
    }

}
