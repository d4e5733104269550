/*
 * Attribute that attaches a display name string to a property; one property may carry several, and
 * they are not inherited by overriding members.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using System.ComponentModel;
using zendaZa.easyGIS;

namespace zendaZa.easyGIS
{
    [AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = true)]
    internal sealed class CommonDataNameAttribute : Attribute
    {
        public CommonDataNameAttribute(string displayName) => DisplayName = displayName;

        public string DisplayName { get; }
    }
}
