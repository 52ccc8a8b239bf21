/*
 * Editor settings attribute. AttributesExtensions reads LineBefore, LineAfter, SetId, Link and
 * Roles from it, and an absent attribute gives defaults.
 */
using System;

namespace NorvoNia.Framework.Attributes
{
    public class Editor : Attribute
    {
        public bool LineBefore { get; set; }

        public bool LineAfter { get; set; }

        public bool SetId { get; set; }
        public string Link { get; set; }

        public string Roles { get; set; }
        public string Template { get; set; }
        public string TemplateParameters { get; set; }
    }
}
