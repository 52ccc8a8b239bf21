/*
 * Generic envelope pairing a from-profile and a to-profile string with an options payload whose
 * type the caller picks.
 */
using System;
using NorvoNia.Common.Dto.Required;
using NorvoNia.Common.Enums.UserData;
using NorvoNia.Framework;
using NorvoNia.Framework.Api;

namespace NorvoNia.Common.Dto.UserData
{
    public class ProfileRelatedDto<T>
    {
        public String ProfileFrom { get; set; }
        public String ProfileTo { get; set; }
        public T Options { get; set; }
    }
}
