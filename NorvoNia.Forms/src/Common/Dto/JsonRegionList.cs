/*
 * Envelope for the server's region list, with status, count, code, version and export fields
 * beside the RegionDTO items; the property names stay lower-case.
 */
using NorvoNia.Common.Dto;
using System;
using System.Collections.Generic;
using static NorvoNia.Specials.Functions;

namespace NorvoNia.Common.Dto
{
    public class JsonRegionList
    {
        public List<RegionDTO> regions { get; set; }

        public string status { get; set; } // OK
        public Int32 count { get; set; } // 1
        public string code { get; set; } // 200
        public Double version { get; set; } // 1.4
        public Double export { get; set; } // 1.2
    }
}
