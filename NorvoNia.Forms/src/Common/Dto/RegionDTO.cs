/*
 * Region record with a name, X and Y coordinates, a distance, a description and a priority;
 * nothing here computes Distance.
 */
using NorvoNia.Framework;

namespace NorvoNia.Common.Dto
{
    public class RegionDTO
    {
        public string Id { get; set; }

        public string Name { get; set; }
        public double XCoords { get; set; }
        public double YCoords { get; set; }
        public double Distance { get; set; }

        public string Desc { get; set; }
        public int Priority { get; set; }
    }
}
