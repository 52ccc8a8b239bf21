/*
 * Export settings. AttributesExtensions reads the Key at class level, and per property it reads
 * Name, NeedUploadId, ChildExportType, ChildContextType and ChildController.
 */
using System;

namespace NorvoNia.Framework.Attributes
{
    public class Export : Attribute
    {
        public Type ChildContextType { get; set; }
        public Type ChildExportType { get; set; }
        public string ChildController { get; set; }
        public string Key { get; set; }

        public string Name { get; set; }

        public bool NeedUploadId { get; set; }

        // export localization to international word if found.
        public string CopyInternationalLocalization { get; set; }
    }
}
