/*
 * Returns an enum value's Description attribute text, or its name when the field has none, by
 * reflecting on the field named after the value.
 */
using System;

using System.ComponentModel;
using System.Reflection;

namespace RalteLor.API.Models.Common.Infrastructure
{
    public static class EnumExtensions
    {
    
        public static string GetEnumDescription(Enum value)
        {
            // Expects value to be a single defined member, because the field lookup uses its
            // ToString name.
            FieldInfo fi = value.GetType().GetField(value.ToString());
    
            DescriptionAttribute[] attributes = (DescriptionAttribute[])fi.GetCustomAttributes(typeof(DescriptionAttribute), false);

            if (attributes != null && attributes.Length > 0)
                return attributes[0].Description;
            else
                return value.ToString();
        }
    }
}
