/*
 * Describes a content-change signal: the changed item's Id, its group Key and Sub group, URL
 * parameters and extra application data as raw strings, and the change mode. It has Sub and Mode
 * in common with ServerNotificationDto, but the two types share no base class, so no field is
 * shared by inheritance.
 */
using NorvoNia.Common.Enums.System;

namespace NorvoNia.Common.Dto.System
{
    public class SignalContentChangedDto
    {
        /// <summary>
        /// Content Id, could be eg versionKey (friendlist), relationKey (contact), playerKey (player), newsKey (newsletting) 
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// reftags, refnews...
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// Sub group for categorized things eg profile for user
        /// </summary>
        public string Sub { get; set; }
            
        /// <summary>
        /// Parameters specified via URL string, eg object categoryId, for version it is number of content version, for related content it is container itemId
        /// </summary>
        public string Content { get; set; }

        /// <summary>
        /// Additional data sent from Application via CustomData property
        /// </summary>
        public string Data { get; set; }
        
        /// <summary>
        /// One of RemoteContentChangeMode
        /// </summary>
        public RemoteContentChangedMode Mode { get; set; }
    }
}
