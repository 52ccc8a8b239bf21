/*
 * Adds a list of whole-number focal lengths to a format and converts them to 35 mm equivalents by
 * multiplying with the format's crop factor.
 */
using NorvoNia.Forms.Content.Camera.Extensions;
using NorvoNia.Framework.Abstractions;
using System.Collections.Generic;

namespace NorvoNia.Forms.Content.Camera
{
    public class CameraFormatWithLens : Models.CameraFormat
    {
        public double FocalDistance { 
            get
            {
                // The first listed lens is the main one; with none, 0 is returned.
                if (FocalDistances == null || FocalDistances.Length == 0)
                    return 0;

                return FocalDistances[0];
            } 
        }

        public double FocalDistance35mm
        {
            get
            {
                return FocalDistance * CropFactor;
            }
        }

        public int[] FocalDistances { get; set; }


        public List<int> FocalDistances35mm
        {
            get
            {
                var result = new List<int>();

                if (FocalDistances != null)
                    foreach (var focal in FocalDistances)
                    {
                        // The cast truncates: a focal of 75 with a crop factor of 0.55 gives
                        // 41.25, stored as 41.
                        result.Add((int)(focal * CropFactor));
                    }

                return result;
            }
        }

        /// <summary>
        /// A copy to change on its own, e.g. one frame per lens; the lens array is shared until
        /// the copy gets its own.
        /// </summary>
        public CameraFormatWithLens Clone()
        {
            return (CameraFormatWithLens)MemberwiseClone();
        }

    }
}
