/*
 * Holds one property's reflection data together with a flag saying whether it changed;
 * garvotor_PropertyInfoChanged keeps one of these per property name.
 */
using System.Reflection;

namespace evlero
{
    public class PropertyMappingIsChangedBoolean
    {

        PropertyInfo property;
        bool isChangedProperty;
        int hashCode;

        public PropertyMappingIsChangedBoolean()
        {


        }
        public PropertyMappingIsChangedBoolean(PropertyInfo property, bool isChangedProperty)
        {
            this.property = property;
            this.isChangedProperty = isChangedProperty;
            // The hash code is cached here only, so reassigning _Property does not refresh it, and
            // a null property throws NullReferenceException.
            hashCode = property.GetHashCode();

        }
        public PropertyInfo _Property { get => property; set => property = value; }
        public bool _IsChangedProperty { get => isChangedProperty; set => isChangedProperty = value; }

        public int _HashCode { get => hashCode; set => hashCode = value; }
    }

}
