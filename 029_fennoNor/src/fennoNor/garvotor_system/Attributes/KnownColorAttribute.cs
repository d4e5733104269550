/*
 * Attaches one System.Drawing KnownColor to any kind of target, at most once per target, read back
 * through KnownColor.
 */
using System;
using System.Drawing;

namespace fennoNor.garvotor_system.Attributes
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public sealed class KnownColorAttribute : Attribute
    {
        public KnownColorAttribute(KnownColor knownColor)
        {
            KnownColor = knownColor;
        }

        public KnownColor KnownColor { get; }
    }
}
