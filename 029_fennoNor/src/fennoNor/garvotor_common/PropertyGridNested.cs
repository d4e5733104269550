using System.ComponentModel;

namespace fennoNor.garvotor_common
{
    /// <summary>
    /// Makes a PropertyGrid show the properties of the value a property holds (its own type, also
    /// behind an interface) as expandable child rows.
    /// </summary>
    public class PropertyGridNested : ExpandableObjectConverter
    {
    }
}
