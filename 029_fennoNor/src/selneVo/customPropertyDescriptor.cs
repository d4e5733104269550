using System;
using System.ComponentModel;

namespace selneVo
{
    /// <summary>
    /// Describes one customProperty entry of a customPropertyClass to a property grid: its name,
    /// category, hint, read-only and visible state, value and editor or converter.
    /// </summary>
    public class customPropertyDescriptor : PropertyDescriptor
    {
        customProperty m_Property;

        public customPropertyDescriptor(ref customProperty myProperty, Attribute[] attrs) : base(myProperty.Name, attrs)
        {
            m_Property = myProperty;
        }

        public override bool CanResetValue(object component)
        {
            return false;
        }

        public override Type ComponentType
        {
            get { return typeof(customPropertyClass); }
        }

        public override object GetValue(object component)
        {
            return m_Property.Value;
        }

        /// <summary>
        /// Stores the value and tells the entry through ValueChanged.
        /// </summary>
        public override void SetValue(object component, object value)
        {
            m_Property.Value = value;
            m_Property.ValueChanged();
        }

        public override string Description
        {
            get { return m_Property.Hint; }
        }

        public override string Category
        {
            get { return m_Property.Category; }
        }

        public override string DisplayName
        {
            get { return m_Property.Name; }
        }

        public override bool IsReadOnly
        {
            get { return m_Property.ReadOnly; }
        }

        public override bool IsBrowsable
        {
            get { return m_Property.Visible; }
        }

        public override void ResetValue(object component)
        {
        }

        public override bool ShouldSerializeValue(object component)
        {
            return false;
        }

        public override Type PropertyType
        {
            get { return m_Property.Value == null ? typeof(object) : m_Property.Value.GetType(); }
        }

        /// <summary>
        /// An EditorType that is a TypeConverter serves as the converter of the entry.
        /// </summary>
        public override TypeConverter Converter
        {
            get
            {
                if (m_Property.EditorType is TypeConverter converter)
                    return converter;
                if (m_Property.EditorType is Type type && typeof(TypeConverter).IsAssignableFrom(type))
                    return (TypeConverter)Activator.CreateInstance(type);
                return base.Converter;
            }
        }

        /// <summary>
        /// An EditorType that is an editor of the asked base type (or such a type) edits the entry.
        /// </summary>
        public override object GetEditor(Type editorBaseType)
        {
            if (m_Property.EditorType != null && editorBaseType.IsInstanceOfType(m_Property.EditorType))
                return m_Property.EditorType;
            if (m_Property.EditorType is Type type && editorBaseType.IsAssignableFrom(type))
                return Activator.CreateInstance(type);
            return base.GetEditor(editorBaseType);
        }
    }
}
