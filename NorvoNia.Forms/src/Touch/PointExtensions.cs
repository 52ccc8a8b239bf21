/*
 * Point arithmetic used by the gesture event arguments: the center of the touch points and the
 * sum and difference of two points.
 */
using Xamarin.Forms;

namespace NorvoNia.Touch
{
    public static class PointExtensions
    {
        /// <summary>
        /// The average of the points, or (0,0) when there are none.
        /// </summary>
        public static Point Center(this Point[] points)
        {
            if (points == null || points.Length == 0)
                return Point.Zero;

            double x = 0, y = 0;
            foreach (var point in points)
            {
                x += point.X;
                y += point.Y;
            }
            return new Point(x / points.Length, y / points.Length);
        }

        public static Point Add(this Point point, Point other)
        {
            return new Point(point.X + other.X, point.Y + other.Y);
        }

        public static Point Subtract(this Point point, Point other)
        {
            return new Point(point.X - other.X, point.Y - other.Y);
        }
    }
}
