/*
 * Extension helpers for views: finding the enclosing page, testing whether a tap falls inside a
 * view or inside any of several child views, and playing short preset animations. The hit tests
 * scale sizes and tap offsets by Core.DisplayDensity and take top-left corners from the
 * INativeTasks dependency service, so that service must be registered before they run. Animate
 * queues its work on the main thread and returns at once.
 */
using System;
using Xamarin.Forms;

namespace NorvoNia.Xam.Extensions
{
    public static class ViewExtensions
    {
        /// <summary>
        /// Walk up the hierarchy tree until we get to a page (or we run out of parents)
        /// </summary>
        /// <returns>The parent page.</returns>
        /// <param name="element">Element.</param>
        public static Page GetParentPage(this VisualElement element)
        {
            if (element == null)
                return null;
            // The walk starts at the parent, so an element that is itself a page is not returned.
            // An element with no page ancestor yields null.
            var parent = element.Parent;
            while (parent != null)
            {
                if (parent is Page)
                    return parent as Page;
                parent = parent.Parent;
            }

            return null;
        }

        public static bool ClickedInsideWindow(this View parent, Point click)
        {
            var density = Core.DisplayDensity;

            var topLeft = Xamarin.Forms.DependencyService.Get<INativeTasks>().GetViewPositionOnScreen(parent);
            var Bounds = new Rectangle(topLeft, new Size(parent.Width*density, parent.Height*density));

            // Size and tap offset get the same density factor, so the result matches testing the
            // raw click against 0..Width and 0..Height. Example: density 2, top-left (10, 20),
            // width 100 and click (30, 5) give point (70, 30), which lies inside the box that
            // starts at x 10 and is 200 wide.
            var pointTapped = new Point(topLeft.X + click.X * density, topLeft.Y + click.Y * density);
            if (Bounds.Contains(pointTapped))
                return true;
            return false;
        }

        public static bool ClickedInsideWindows(this View parent, Point click,View[] children)
        {
            var density = Core.DisplayDensity;

            var topLeft = Xamarin.Forms.DependencyService.Get<INativeTasks>().GetViewPositionOnScreen(parent);

            // Returns on the first child whose screen rectangle holds the tap, and an empty array
            // gives false. The tap point is offset from the parent's top-left corner, not the
            // child's.
            foreach(var child in children)
            {
                var topLeftChild = Xamarin.Forms.DependencyService.Get<INativeTasks>().GetViewPositionOnScreen(child);
                var childBounds = new Rectangle(topLeftChild, new Size(child.Width * density, child.Height * density));

                var pointTapped = new Point(topLeft.X + click.X * density, topLeft.Y + click.Y * density);
                if (childBounds.Contains(pointTapped))
                    return true;
            }

            return false;
        }

        public static void Animate(this View view, AnimationType animationType = AnimationType.Shake, uint speed = 350, Action callback = null)
        {
            // The method returns before the animation runs. Only the EntranceX branch calls the
            // callback or uses speed.
            Device.BeginInvokeOnMainThread(async () =>
            {
                var initialT = view.Opacity;
                try
                {
                    if (animationType == AnimationType.FadeIn)
                    {
                        Double impacto = 0.3;
                        await view.FadeTo(impacto, 300);
                        await view.FadeTo(initialT, 300);
                    }
                    else if (animationType == AnimationType.EntranceX)
                    {
                        view.Opacity = 0;
                        var task = view.FadeTo(1, speed);
                        await task;
                        callback?.Invoke();
                    }
                    else if (animationType == AnimationType.Scale)
                    {
                        var origWScale = 1.2;
                        await view.ScaleTo(origWScale, 170, Easing.Linear);
                        await view.ScaleTo(1, 170, Easing.Linear);
                    }
                    else if (animationType == AnimationType.TapDown)
                    {
                        // Leaves the view at 0.99 scale until a TapUp animation restores it to 1.
                        var origWScale = 0.99;
                        await view.ScaleTo(origWScale, 50, Easing.Linear);
                    }
                    else if (animationType == AnimationType.TapUp)
                    {
                        await view.ScaleTo(1, 50, Easing.Linear);
                    }
                    else if (animationType == AnimationType.Rotate)
                    {
                        var origRotation = 360;
                        await view.RotateTo(origRotation, 200, Easing.Linear);
                        // Resetting to 0 after reaching 360 leaves the look unchanged and lets the
                        // next call turn a full circle again instead of starting from 360.
                        view.Rotation = 0;
                    }
                    else if (animationType == AnimationType.FlipHorizontal)
                    {
                        await view.RotateYTo(90, 200);
                        await view.RotateYTo(0, 200);
                    }
                    else if (animationType == AnimationType.FlipVertical)
                    {
                        await view.RotateXTo(90, 200);
                        await view.RotateXTo(0, 200);
                    }
                    else if (animationType == AnimationType.Shake)
                    {
                        // Swings left and right with shrinking offsets in six 50 ms steps, 300 ms
                        // in all.
                        await view.TranslateTo(-15, 0, 50);
                        await view.TranslateTo(15, 0, 50);
                        await view.TranslateTo(-10, 0, 50);
                        await view.TranslateTo(10, 0, 50);
                        await view.TranslateTo(-5, 0, 50);
                        await view.TranslateTo(5, 0, 50);
                        view.TranslationX = 0;
                    }
                }
                catch
                {
                    // Only opacity is restored on failure. Scale, rotation and translation stay
                    // where the animation left them.
                    view.Opacity = initialT;
                }
            });
        }
    }
}
