/*
 * Shows enum values as localized text: the resource key is "{EnumType}_{Value}", and a value
 * without a resource keeps its own name.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Resources;

namespace NorvoNia.Common.Helpers
{
    public class ResourceEnumConverter : EnumConverter
    {
        private readonly ResourceManager _resourceManager;

        public ResourceEnumConverter(Type type, ResourceManager resourceManager) : base(type)
        {
            _resourceManager = resourceManager;
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value != null && value.GetType() == EnumType)
            {
                var text = _resourceManager.GetString($"{EnumType.Name}_{value}", culture);
                if (text != null)
                    return text;
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
