/*
 * Reflection helpers that read the framework's attributes from properties and classes. They turn
 * missing attributes or unset values into plain defaults. Most property helpers fetch one
 * attribute through GetAttribute and apply null-conditional access, so a null result becomes null,
 * false or an empty string, depending on the helper. The two class-level export key helpers query
 * Export directly and include inherited attributes. IsReadOnly is the only helper that combines an
 * attribute with state from the caller: whether the item already exists, and the caller's roles.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using NorvoNia.Framework.Attributes;
using NorvoNia.Specials.Extensions;

namespace NorvoNia.Framework.Extensions
{
    public static class AttributesExtensions
    {
        /// <summary>
        /// Check if a property has an IsImage attribute
        /// </summary>
        public static bool IsImage(this PropertyInfo property)
        {
            // Only the presence of the attribute matters here, not any of its settings.
            return property.IsDefined(typeof(IsImage));
        }

        /// <summary>
        /// Check if a property has an IsImage attribute with the editor enabled
        /// </summary>
        public static bool HasImageEditor(this PropertyInfo property)
        {
            // Comparing the nullable result with true makes a missing attribute and a false Editor
            // both return false.
            return property.GetAttribute<IsImage>()?.Editor == true;
        }

        /// <summary>
        /// Check if a property is a color generator
        /// </summary>
        public static bool IsRandomColors(this PropertyInfo property)
        {
            return property.IsDefined(typeof(RandomColors));
        }

        /// <summary>
        /// Check if a property has an IsColor attribute
        /// </summary>
        public static bool IsColor(this PropertyInfo property)
        {
            return property.IsDefined(typeof(IsColor));
        }


        /// <summary>
        /// Returns null when the property has no Export attribute. NeedUploadId collapses that same
        /// case to false.
        /// </summary>
        public static bool? GetImageIfNeedUploadId(this PropertyInfo property)
        {
            return property.GetAttribute<Export>()?.NeedUploadId;
        }

        /// <summary>
        /// Goes through IsImage.Role, so an attribute without a role gives "Main". Only a missing
        /// attribute gives null.
        /// </summary>
        public static string GetImageRole(this PropertyInfo property)
        {
            var a = property.GetAttribute<IsImage>();

            return a?.Role;
        }

        public static string GetImageName(this PropertyInfo property)
        {
            var a = property.GetAttribute<IsImage>();

            return a?.Name;
        }

        public static string GetExportName(this PropertyInfo property)
        {
            var a = property.GetAttribute<Export>();

            return a?.Name;
        }

        public static bool NeedUploadId(this PropertyInfo property)
        {
            var a = property.GetAttribute<Export>();

            return a?.NeedUploadId == true;
        }

        /// <summary>
        /// Takes the first Export on T, searching inherited attributes as well. The type pattern
        /// yields null when no Export exists.
        /// </summary>
        public static string GetClassExportKey<T>()
        {
            return typeof(T)
                .GetCustomAttributes(typeof(Export), true)
                .FirstOrDefault() is Export exAttr
                ? exAttr.Key
                : null;
        }

        /// <summary>
        /// Same lookup as the generic overload, for a Type that is only known at run time.
        /// </summary>
        public static string GetClassExportKey(this Type classType)
        {
            return classType
                .GetCustomAttributes(typeof(Export), true)
                .FirstOrDefault() is Export exAttr
                ? exAttr.Key
                : null;
        }

        public static Type GetChildExportType(this PropertyInfo property)
        {
            return property.GetAttribute<Export>()?.ChildExportType;
        }

        public static Type GetChildContextType(this PropertyInfo property)
        {
            return property.GetAttribute<Export>()?.ChildContextType;
        }

        public static string GetChildController(this PropertyInfo property)
        {
            return property.GetAttribute<Export>()?.ChildController;
        }

        /// <summary>
        /// Returns an empty string, not null, when Dropdown is absent. The same happens when
        /// Dropdown was built with the Type constructor, which leaves DataType null.
        /// </summary>
        public static string GetDropdownType(this PropertyInfo property)
        {
            var dropdownType = "";
            var attr = property.GetAttribute<Dropdown>();
            if (attr != null && attr.DataType != null)
                dropdownType = attr.DataType;
            return dropdownType;
        }

        /// <summary>
        /// Unlike GetDropdownType and GetForModules, a missing attribute yields null here.
        /// </summary>
        public static string GetForeignKeyProperty(this PropertyInfo property)
        {
            string info = null;
            var attr = property.GetAttribute<ForeignKeyProperty>();
            if (attr != null && attr.PropertyName != null)
                info = attr.PropertyName;
            return info;
        }


        /// <summary>
        /// Returns an empty string when ForModules is absent or its Modules is null.
        /// </summary>
        public static string GetForModules(this PropertyInfo property)
        {
            var dropdownType = "";
            var attr = property.GetAttribute<ForModules>();
            if (attr != null && attr.Modules != null)
                dropdownType = attr.Modules;
            return dropdownType;
        }

        /// <summary>
        /// Returns only the raw ExcludeForRoles text, or null. The role rule itself is applied in
        /// IsReadOnly.
        /// </summary>
        [Obsolete()]
        public static string GetIsReadOnly(this PropertyInfo property)
        {
            {
                string customReadOnlyPolicy = null;
                var attr = property.GetAttribute<ReadOnly>();
                if (attr != null && attr.ExcludeForRoles != null)
                    customReadOnlyPolicy = attr.ExcludeForRoles;
                return customReadOnlyPolicy;
            }
        }

        /// <summary>
        /// Decides in a fixed order. With no ReadOnly attribute the property is editable.
        /// ExcludeForNew makes new items editable. A null role list means read-only. An empty
        /// ExcludeForRoles means read-only for everyone. Otherwise any caller role found in the
        /// list makes the property editable. Example: ExcludeForRoles "admin", an existing item and
        /// roles ["admin"] give false, while roles ["user"] give true.
        /// </summary>
        public static bool IsReadOnly(this PropertyInfo propertyInfo,
            bool existing,
            IEnumerable<string> userRoles)
        {
            var attr = propertyInfo.GetAttribute<ReadOnly>();
            if (attr != null)
            {
                // This is checked before the roles, so a new item stays editable even when the
                // role list is null.
                if (attr.ExcludeForNew && existing == false)
                    return false;

                // A null role list grants no exemption.
                if (userRoles == null)
                    return true;

                if (string.IsNullOrEmpty(attr.ExcludeForRoles))
                    return true;

                foreach (var r in attr.ExcludeForRoles.TagsToList(","))
                {
                    // One match is enough to exempt the caller.
                    if (userRoles.Contains(r))
                        return false;
                }

                return true;
            }

            return false;
        }


        /// <summary>
        /// Returns an empty string unless HasContent accepts Editor.Roles.
        /// </summary>
        public static string GetRoles(this PropertyInfo property)
        {
            var customReadOnlyPolicy = "";
            var roles = property.GetAttribute<Editor>()?.Roles;
            if (roles.HasContent()) customReadOnlyPolicy = roles;
            return customReadOnlyPolicy;
        }

        /// <summary>
        /// Returns false when Editor is absent, and otherwise Editor's SetId value.
        /// </summary>
        public static bool NeedsSetId(this PropertyInfo property)
        {
            var customReadOnlyPolicy = false;
            var setId = property.GetAttribute<Editor>()?.SetId;
            if (setId != null)
                customReadOnlyPolicy = setId.Value;
            return customReadOnlyPolicy;
        }

        /// <summary>
        /// Same default-false pattern as NeedsSetId, applied to the separator-line flags.
        /// </summary>
        public static bool HasEditorLineAfter(this PropertyInfo property)
        {
            var val = false;
            var lineAfter = property.GetAttribute<Editor>()?.LineAfter;
            if (lineAfter != null)
                val = lineAfter.Value;
            return val;
        }

        public static bool HasEditorLineBefore(this PropertyInfo property)
        {
            var val = false;
            var linevis = property.GetAttribute<Editor>()?.LineBefore;
            if (linevis != null)
                val = linevis.Value;
            return val;
        }


        /// <summary>
        /// Returns null when there is no Editor attribute or its Link is unset.
        /// </summary>
        public static string EditorLink(this PropertyInfo property)
        {
            return property.GetAttribute<Editor>()?.Link;
        }

        /// <summary>
        /// Returns null when MultiSelect is absent or has no Source.
        /// </summary>
        public static Type MultiSelectSource(this PropertyInfo property)
        {
            Type source = null;
            var att = property.GetAttribute<MultiSelect>();
            if (att != null)
            {
                if (att.Source != null)
                    source = att.Source;
            }

            return source;
        }

        /// <summary>
        /// Returns false when MultiSelect is absent.
        /// </summary>
        public static bool MultiSelectIsSystemDb(this PropertyInfo property)
        {
            var isSystem = false;
            var att = property.GetAttribute<MultiSelect>();
            if (att != null)
            {
                isSystem = att.IsSystemDb;
            }

            return isSystem;
        }
    }
}
