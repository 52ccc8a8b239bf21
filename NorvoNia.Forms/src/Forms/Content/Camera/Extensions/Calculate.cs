/*
 * Frame geometry: the diagonal of a W x H format and its crop factor against the 36 x 24 frame.
 */
using System;

namespace NorvoNia.Forms.Content.Camera.Extensions
{
    public static class Calculate
    {
        private static readonly double FullFrameDiagonal = Diagonal(36, 24);

        public static double Diagonal(double width, double height)
        {
            return Math.Sqrt(width * width + height * height);
        }

        /// <summary>
        /// 36 x 24 diagonal over the given one; 0 when the diagonal is unknown.
        /// </summary>
        public static double CropFactor(double diagonal)
        {
            if (diagonal == 0)
                return 0;
            return FullFrameDiagonal / diagonal;
        }

        public static double CropFactor(double width, double height)
        {
            return CropFactor(Diagonal(width, height));
        }
    }
}
