/*
 * Flattens a layout tree into one list by recursing through every nested Layout, so a caller can
 * scan all descendant elements at once.
 */
using System.Collections.Generic;
using Xamarin.Forms;

namespace NorvoNia.Forms.Control.Extensions
{
    static class ControlExtension
    {
        /// <summary>
        /// Walks Children depth-first in pre-order: each child is added before its own descendants.
        /// For a StackLayout holding a Label and a Grid that holds an Entry, the result is Label,
        /// Grid, Entry. An empty layout yields an empty list, never null.
        /// </summary>
        public static IList<Element> AllChildren(this Xamarin.Forms.Layout control)
        {
            List<Element> children = new List<Element>();
            foreach (var child in control.Children)
            {
                if (child is Xamarin.Forms.Layout inner)
                {
                    children.Add(child);
                    // The recursive call binds to the Layout overload because inner is statically
                    // typed as Layout, even when the child is a Grid.
                    var innerParams = inner.AllChildren();
                    if (innerParams != null && innerParams.Count > 0)
                        children.AddRange(innerParams);
                }
                else if (child is Grid innerGrid)
				{
                    children.Add(child);
                    var innerParams = innerGrid.AllChildren();
                    if (innerParams != null && innerParams.Count > 0)
                        children.AddRange(innerParams);
                }
                else
                {
                    children.Add(child);
                }
            }

            return children;
        }

        /// <summary>
        /// Uses the same pre-order flattening for a Grid's children. Non-layout children end the
        /// recursion, and nested layouts are expanded in place right after themselves.
        /// </summary>
        public static IList<Element> AllChildren(this Xamarin.Forms.Grid control)
        {
            List<Element> children = new List<Element>();
            foreach (var child in control.Children)
            {
                Element ele = (Element)child;
                if (ele != null)
                {
                    if (ele is Xamarin.Forms.Layout innerLayout)
                    {
                        children.Add(ele);
                        // As in the Layout overload, the nested list is appended directly after
                        // its parent so that document order is preserved.
                        var innerParams = innerLayout.AllChildren();
                        if (innerParams != null && innerParams.Count > 0)
                            children.AddRange(innerParams);
                    }
                    else if (ele is Grid innerGrid)
                    {
                        children.Add(ele);
                        var innerParams = innerGrid.AllChildren();
                        if (innerParams != null && innerParams.Count > 0)
                            children.AddRange(innerParams);
                    }
                    else
                    {
                        children.Add(ele);
                    }
                }
            }

            return children;
        }



    }
}
