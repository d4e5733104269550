// Stand-in for DevExpress (data annotations): the numeric edit mask attribute that property grids and
// editors read to format a numeric property.
using System;

namespace System.ComponentModel.DataAnnotations
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class NumericEditMaskAttribute : Attribute
    {
        public NumericEditMaskAttribute(string mask) { Mask = mask; }
        public string Mask { get; }
        public Type ValueType { get; set; }
        public bool UseMaskAsDisplayFormat { get; set; }
    }
}
