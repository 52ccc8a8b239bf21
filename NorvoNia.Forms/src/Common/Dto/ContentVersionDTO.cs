/*
 * Version record for one content set and language, with notes and the last update time.
 */
using System;
namespace NorvoNia.Common.Dto
{
    public class ContentVersionDTO
    {
        public string id { get; set; } // MOSQUE
        public string lang { get; set; } // RU
        public string notes { get; set; } 
        public double version { get; set; } // 1.0
        public DateTime timeUpdated { get; set; } 
    }
}
