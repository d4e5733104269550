/*
 * Property model contracts: IProperty covers named, commentable values that can be switched active
 * and may be fixed, IProperty<T> adds typed access, and PropertySources tells where a property
 * came from.
 */
using System.ComponentModel;
using System.Drawing;
using System.Xml.Serialization;
using caldero;
using fennoNor.garvotor_system.Attributes;

namespace selneVo
{   
    public interface IProperty
    {
        string Name { get; set; }

        string Comment { get; set; }

        bool IsActive { get; set; }

        /// <summary>
        /// IsFix has only a getter, unlike Name, Comment and IsActive.
        /// </summary>
        bool IsFix { get; }

        PropertySources PropertySource { get; }

        string TypeDisplayName { get; }

        object GetValue();

        void SetValue(object obj);

        string GetDisplayString();

        string GetValueString();

        string XMLGetTypeString();

        PropertyBase CloneBase();
    }

    public interface IPropertyWithUnit
    {
        string Unit { get; }
    }

    public interface IProperty<T> : IProperty
    {
        T Value { get; set; }
    }

    /// <summary>
    /// Byte-sized, with explicit numbers 0 to 4 so that each member keeps its number when members
    /// are added. Default has only a Description; the next three add a KnownColor; Imported3D has
    /// neither.
    /// </summary>
    public enum PropertySources : byte
    {
        [Description("Standard")]
        Default = 0x0,

        [KnownColor(KnownColor.PaleGreen)]
        [Description("Attributvorlage")]
        AttributePreset = 0x1,

        [KnownColor(KnownColor.LightBlue)]
        [Description("Baustoff")]
        ConstructionMaterial = 0x2,

        [KnownColor(KnownColor.PaleGoldenrod)]
        [Description("Bauteiltyp")]
        ComponentType = 0x3,

        Imported3D = 0x4,
    }
}
