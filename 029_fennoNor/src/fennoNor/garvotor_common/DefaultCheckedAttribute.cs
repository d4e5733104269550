/*
 * Marks a property or field, at most once, with a Boolean default that is kept in Checked.
 */
using System;

namespace fennoNor.garvotor_common
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public sealed class DefaultCheckedAttribute : Attribute
    {
        public DefaultCheckedAttribute(bool @checked)
        {
            this.Checked = @checked;
        }

        public bool Checked { get; set; }
    }
}
