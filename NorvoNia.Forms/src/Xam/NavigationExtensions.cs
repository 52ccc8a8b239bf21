/*
 * Reports whether any page in a list has exactly the given runtime type; subclasses do not count.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace NorvoNia.Xam
{
    public static class NavigationExtensions
    {
        public static bool Contains(this IReadOnlyList<Page> This, Type type)
        {
            foreach (var page in This)
            {
                if (page.GetType() == type)
                {
                    return true;
                }
            }
            return false;
        }

    }
}
