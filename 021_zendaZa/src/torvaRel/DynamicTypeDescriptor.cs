using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace torvaRel
{
    /// <summary>
    /// Type descriptor for a property grid: shows the properties of a type less those removed by
    /// name or display name; FromComponent binds it to the object whose values are shown.
    /// </summary>
    public class DynamicTypeDescriptor : CustomTypeDescriptor
    {
        private readonly List<PropertyDescriptor> _properties;

        public DynamicTypeDescriptor(Type type) : base(TypeDescriptor.GetProvider(type).GetTypeDescriptor(type))
        {
            Type = type;
            _properties = TypeDescriptor.GetProperties(type).Cast<PropertyDescriptor>().ToList();
        }

        /// <summary>
        /// The type whose properties are described.
        /// </summary>
        public Type Type { get; }

        /// <summary>
        /// The object whose values are shown.
        /// </summary>
        public object Component { get; private set; }

        /// <summary>
        /// All properties of the type, and those left after RemoveProperty.
        /// </summary>
        public PropertyDescriptorCollection OriginalProperties => TypeDescriptor.GetProperties(Type);

        public PropertyDescriptorCollection Properties => GetProperties();

        public void RemoveProperty(string name)
        {
            _properties.RemoveAll(p => p.Name == name || p.DisplayName == name);
        }

        public DynamicTypeDescriptor FromComponent(object component)
        {
            Component = component;
            return this;
        }

        public override PropertyDescriptorCollection GetProperties()
        {
            return new PropertyDescriptorCollection(_properties.ToArray());
        }

        public override PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            return new PropertyDescriptorCollection(_properties.Where(p => attributes == null || p.Attributes.Contains(attributes)).ToArray());
        }

        public override object GetPropertyOwner(PropertyDescriptor pd)
        {
            return Component;
        }
    }
}
