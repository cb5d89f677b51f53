/*
 * Lets property grids expand the objects that carry it into their properties, while refusing
 * conversion to or from string so the value can't be typed as text; every other type falls through
 * to the base converter.
 */
using System;
using System.ComponentModel;

namespace Galtefen.JSMS.Business.Helpers.Filters.Products
{
    public class MyExpandableObjectConverter : ExpandableObjectConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) {
            if (sourceType == typeof(string)) return false;
            return base.CanConvertFrom(context, sourceType);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) {
            if (destinationType == typeof(string)) return false;
            return base.CanConvertTo(context, destinationType);
        }
    }
}
