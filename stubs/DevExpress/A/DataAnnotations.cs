// Stand-in for DevExpress: the data-annotation attribute that gives a property's edit mask.
using System;

namespace System.ComponentModel.DataAnnotations
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class EditMaskAttribute : Attribute
    {
        public EditMaskAttribute(string mask) { Mask = mask; }
        public string Mask { get; }
        public bool UseMaskAsDisplayFormat { get; set; }
    }
}
