using System;
using caldero;
using zendeRa;

namespace priteRia
{
    /// <summary>
    /// A gap in the border of a pavement side between two stations, filled by a profile macro of
    /// the given width and offset.
    /// </summary>
    public class BorderGap : SerializationInterface, IComparable<BorderGap>
    {
        public Guid gapID = Guid.NewGuid();
        public string description = string.Empty;
        public double startStat;
        public double endStat;
        public double MacroWidth;
        public double MacroOffset;
        public garvotorProfileMacro InternalMacro;

        /// <summary>
        /// The opening is cut only into the pavement layers, not into the frost protection layer.
        /// </summary>
        public bool OnlyPavement;

        public BorderGap()
        {
        }

        public BorderGap(string description, double startStat, double endStat, garvotorProfileMacro macro)
        {
            this.description = description;
            this.startStat = startStat;
            this.endStat = endStat;
            this.InternalMacro = macro;
        }

        /// <summary>
        /// True when the station range overlaps this gap.
        /// </summary>
        public bool HasOverlapping(double s1, double s2)
        {
            return Math.Min(s1, s2) < endStat && Math.Max(s1, s2) > startStat;
        }

        /// <summary>
        /// A gap with a macro carries the layers on the macro's base line; without one the layers
        /// end vertically at the border.
        /// </summary>
        public GapTypeModes GetGapType()
        {
            return InternalMacro == null ? GapTypeModes.onlyVertical : GapTypeModes.baseLine;
        }

        public bool IsVerticalByBorder()
        {
            return GetGapType() == GapTypeModes.onlyVertical;
        }

        public int CompareTo(BorderGap other)
        {
            return startStat.CompareTo(other.startStat);
        }

        public override string ToString()
        {
            return description;
        }

        public void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            gapID = cb.AddGUID(gapID);
            description = cb.AddString(description);
            startStat = cb.AddDouble(startStat);
            endStat = cb.AddDouble(endStat);
            MacroWidth = cb.AddDouble(MacroWidth);
            MacroOffset = cb.AddDouble(MacroOffset);
            OnlyPavement = cb.AddBool(OnlyPavement);
            InternalMacro = (garvotorProfileMacro)cb.AddObjectNullable(InternalMacro);
        }
    }
}
