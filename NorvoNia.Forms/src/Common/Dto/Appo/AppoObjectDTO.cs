/*
 * Describes a bookable object with its kind, category and keyword strings, names and titles,
 * colour, price, priorities, and an image id with its thumbnail sizes. ServicesIds lists the
 * services the object offers, and BookableIntervals holds its open time windows. BookableIntervals
 * is marked JsonIgnore, so it never travels in JSON and stays null after deserialization until
 * code on the receiving side fills it. Neither list is initialised here.
 */
using System.Collections.Generic;
using NorvoNia.Common.Enums.Appo;
using Newtonsoft.Json;

namespace NorvoNia.Common.Dto.Appo
{
    /// <summary>
    /// Represents appo object Carwash1 which can accomodate one or many vehicles, could also be a room, seats, tables
    /// </summary>
    public class AppoObjectDTO
    {
        public string Id { get; set; }

        public string Kind { get; set; }

        /// <summary>
        /// Named parameters that can be populated (filtered) in search
        /// </summary>
        public string Categories { get; set; }

        /// <summary>
        /// Named parameters that can be populated (filtered) in text search
        /// </summary>
        public string Keywords { get; set; }

        /// <summary>
        /// Object name without Title property
        /// </summary>
        public string Name { get; set; }

        public string Title { get; set; }

        public string Subtitle { get; set; }

        /// <summary>
        /// One or many services, generic is start 00000000-0000-0000-0000-000000000000 
        /// </summary>
        public List<string> ServicesIds { get; set; }

        public string Color { get; set; }

        public string Desc { get; set; }

        /// <summary>
        /// Decimal, like BuyPackDto and ChargedServiceDto, so amounts keep exact fractional values.
        /// </summary>
        public decimal Price { get; set; }

        public bool New { get; set; }

        /// <summary>
        /// Kept separate from the display Priority, and this class does not combine the two.
        /// </summary>
        public int PriorityToBeBooked { get; set; }

        public int Priority { get; set; }

        public string ImageId { get; set; }

        /// <summary>
        /// Each thumbnail size is its own string, so nothing here derives one from ImageId.
        /// </summary>
        public string ImageThumbnailMicro { get; set; }

        public string ImageThumbnailMini { get; set; }

        public string ImageThumbnailMedium { get; set; }

        public string ImageThumbnailNormal { get; set; }

        public string ImageThumbnailLarge { get; set; }

        /// <summary>
        /// Available times actual when object is available as well
        /// </summary>
        [JsonIgnore]
        public List<AppoTimeInterval> BookableIntervals { get; set; }

    }
}
