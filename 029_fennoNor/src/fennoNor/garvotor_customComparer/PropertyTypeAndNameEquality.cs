/*
 * Treats two properties as equal when their Name, runtime type and PropertySource all match. It
 * does this by comparing a value tuple of the three, and the same key drives hashing, so equal
 * properties hash alike.
 */
using selneVo;
using fennoNor.garvotor_Extensions.Generic;
using System;
using System.Collections.Generic;

namespace fennoNor.garvotor_customComparer {
    public class PropertyTypeAndNameEquality : IEqualityComparer<PropertyBase>, IEqualityComparer<IProperty> {
        private static PropertyTypeAndNameEquality _instance;
        public PropertyTypeAndNameEquality() { }

        public static PropertyTypeAndNameEquality Instance => _instance ?? (_instance = new PropertyTypeAndNameEquality());

        /// <summary>
        /// Boxing the tuple makes Equals use ValueTuple's item-wise default equality.
        /// </summary>
        private static Object GetComparison(IProperty p) => (p.Name, p.GetType(), p.PropertySource);

        public Boolean Equals(PropertyBase x, PropertyBase y) => GetComparison( x ).Equals( GetComparison( y ) );
        public Boolean Equals(IProperty x, IProperty y) => GetComparison( x ).Equals( GetComparison( y ) );
        public Int32 GetHashCode(PropertyBase obj) => GetComparison( obj ).GetHashCode();
        public Int32 GetHashCode(IProperty obj) => GetComparison( obj ).GetHashCode();

    }
}
