/*
 * Holds a property with the column caption and type text given at construction, caching its Name
 * then, and reports whether it may be deleted.
 */
using selneVo;
using fennoNor;
using zalroRia;

namespace lorsaTra.Basis.Filter.UI.PopUps
{
    public class PropertySelection
    {
        public PropertySelection(PropertyBase prop, string colname, string typeName)
        {
            Property = prop;
            PropertyName = prop.Name;
            PropertyColumnCaption = colname;
            PropertyTypeString = typeName;
        }

        public PropertyBase Property { get; }
        public string PropertyName { get; }
        public string PropertyColumnCaption { get; }

        public string PropertyTypeString { get; }

        /// <summary>
        /// True only for a Default-sourced property that is not a
        /// VolumeObject3DStorageItem.PropertyMetaInformation.
        /// </summary>
        public bool IsDeletable => !(Property is VolumeObject3DStorageItem.PropertyMetaInformation) && Property.PropertySource == PropertySources.Default;
        
    }
}
