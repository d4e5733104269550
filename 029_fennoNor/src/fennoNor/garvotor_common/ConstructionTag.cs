/*
 * Tags a construction element with a typed value, whose kind comes from ConstructionTagType, plus
 * an optional description, prefix and suffix, and persists them through SerializationCallback.
 * Identity is the pair of Type and Value only, so Equals, GetHashCode and hash-based collections
 * treat tags that differ just in description or affixes as the same tag. A tag can be built
 * directly, copied with Clone, created from an enum member's Display attribute, or turned into a
 * PropertyString for property lists.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using caldero;
using fennoNor.garvotor_Extensions.Generic;
using selneVo;

namespace fennoNor.garvotor_common
{
    /// <summary>
    /// Each member carries both a Description and a Display attribute; FromDisplayEnum reads the
    /// Display Name and Description of such members.
    /// </summary>
    public enum ConstructionTagType
    {
        [Description("Leistungsverzeichnis")]
        [Display(Name = "Leistungsverzeichnis", Description = "Leistungsverzeichnis")]
        LV,
        [Description("Bauteil-Kategorie")]
        [Display(Name = "Bauteil-Kategorie", Description = "Bauteil-Kategori")]
        ComponentTypeCategory,
        [Description("Modulbezogen")]
        [Display(Name = "Modulbezogen", Description = "Modulbezogen")]
        Module,
        [Description("Frei")]
        [Display(Name = "Frei", Description = "Frei")]
        Free
    }

    public sealed class ConstructionTag : SerializationInterface, IEquatable<ConstructionTag>
    {
        /// <summary>
        /// Leaves the strings null and Type at LV, the first member, until they are set or filled
        /// in by DefineSerializationData.
        /// </summary>
        public ConstructionTag()
        {

        }

        public ConstructionTag(ConstructionTagType type, string value, string description)
        {
            Type = type;
            Value = value;
            Description = description;
        }

        public ConstructionTagType Type { get; set; }
        public string Value { get; set; }

        [DisplayName("Beschreibung")]
        public string Description { get; set; }

        public string Prefix { get; set; }
        public string Suffix { get; set; }

        /// <summary>
        /// Concatenation treats null parts as empty, so Prefix "W-", Value "12" and Suffix null
        /// give "W-12".
        /// </summary>
        public string DisplayName
        {
            get
            {
                return this.Prefix + this.Value + this.Suffix;
            }
        }

        /// <summary>
        /// Copies all five properties; strings are immutable, so the copy shares no mutable state
        /// with the source.
        /// </summary>
        public ConstructionTag Clone()
        {
            return new ConstructionTag(Type, Value, Description) { Prefix = Prefix, Suffix = Suffix };
        }

        /// <summary>
        /// Throws ArgumentException when the member has no DisplayAttribute. Otherwise the Display
        /// Name becomes Value and the Display Description becomes Description, while Type comes
        /// from the separate argument.
        /// </summary>
        public static ConstructionTag FromDisplayEnum(ConstructionTagType type, Enum enumValue)
        {
            if (!enumValue.TryGetAttribute(out DisplayAttribute displayAttribute))
                throw new System.ArgumentException($"{nameof(enumValue)} has no {typeof(DisplayAttribute).Name}-attribute.");
            return new ConstructionTag(type, displayAttribute.Name, displayAttribute.Description);
        }

        public void DefineSerializationData(SerializationCallback cb)
        {
            // The current format is version 2; the code below branches on cb.SerializationVersion
            // and handles both 1 and 2.
            cb.HandleVersion(2);
            var ver = cb.SerializationVersion;
            if (ver == 1 || ver == 2)
            {
                // Version 2 places Prefix, Suffix and Description ahead of Type and Value, and
                // version 1 data holds only Type and Value. This order is part of the format, so
                // reordering the calls breaks existing data.
                if (ver == 2)
                {
                    this.Prefix = cb.AddString(this.Prefix);
                    this.Suffix = cb.AddString(this.Suffix);
                    this.Description = cb.AddString(this.Description);
                }
                // The enum is stored as its int value, so renumbering ConstructionTagType members
                // changes the meaning of stored tags.
                this.Type = (ConstructionTagType)cb.AddEnum((int)this.Type);
                this.Value = cb.AddString(this.Value);
            }
        }

        /// <summary>
        /// Compares only Type and Value; Prefix, Suffix and Description play no part.
        /// </summary>
        public bool Equals(ConstructionTag other) => (this.Type, this.Value) == (other.Type, other.Value);

        public override bool Equals(object obj) => (obj is ConstructionTag other) && Equals(other);

        /// <summary>
        /// Type LV, Value "A1" and Description "Wand" give "LV: A1 (Wand)"; a blank Description
        /// drops the part in parentheses.
        /// </summary>
        public override string ToString() => $"{this.Type}: {this.Value}{(!string.IsNullOrWhiteSpace(this.Description) ? $" ({this.Description})" : "")}";

        /// <summary>
        /// Hashes the same (Type, Value) pair that Equals compares, so equal tags always get equal
        /// hash codes.
        /// </summary>
        public override int GetHashCode() => (this.Type, this.Value).GetHashCode();

        /// <summary>
        /// nameFormat goes to string.Format with the type's GetDescription text as argument 0; for
        /// example, "Tag {0}" yields "Tag " followed by that text. Value and Description are passed
        /// on with PropertySources.Default.
        /// </summary>
        public PropertyString ToProperty(string nameFormat)
        {
            return new PropertyString(string.Format(nameFormat, this.Type.GetDescription())
                , this.Value
                , this.Description
                , true
                , true
                , PropertySources.Default);
        }
    }
}
