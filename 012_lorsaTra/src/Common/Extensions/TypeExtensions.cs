using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Reflection;

namespace lorsaTra.Common.Extensions
{
    public static class TypeExtensions
    {
        /// <summary>
        /// The name a type shows in the user interface: its Display name, else its DisplayName,
        /// else its Description, else the type name itself.
        /// </summary>
        public static string GetReflectedCommonDisplayName(this Type type)
        {
            return type.GetCustomAttribute<DisplayAttribute>()?.GetName()
                ?? type.GetCustomAttribute<DisplayNameAttribute>()?.DisplayName
                ?? type.GetCustomAttribute<DescriptionAttribute>()?.Description
                ?? type.Name;
        }
    }
}
