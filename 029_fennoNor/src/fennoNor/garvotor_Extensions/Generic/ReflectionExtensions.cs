using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace fennoNor.garvotor_Extensions.Generic {
    public static class ReflectionExtensions {

        public static Boolean TryGetAttribute<TAttrib>(this Enum en, out TAttrib result)
            where TAttrib : Attribute {
            result = null;
            // Looks up the enum member by name. A value with no named member, such as a combined
            // flag value, makes GetField return null and throw.
            var temp = en.GetType().GetField( en.ToString() ).GetCustomAttributes( typeof( TAttrib ), false ).OfType<TAttrib>().ToList();
            if (temp.Count == 0) return false;
            result = temp[0];
            return true;
        }

        public static TAttrib GetAttribute<TAttrib>(this Enum en)
            where TAttrib : Attribute {
            // Throws if the attribute is absent. Use TryGetAttribute when absence is expected.
            if (!en.TryGetAttribute<TAttrib>( out TAttrib result )) throw new InvalidFilterCriteriaException();
            return result;
        }

        public static IEnumerable<TAttrib> GetFlagAttributes<TAttrib>(this Enum en)
            where TAttrib : Attribute {
            Type type = en.GetType();
            if (type.GetCustomAttributes( typeof( FlagsAttribute ), false ).Length == 0)
                throw new ArgumentException( $"The enumerated type {type} is no flag!" );

            // Every defined value contained in the flags is included. This includes a zero member,
            // because HasFlag(0) is always true. Only the first matching attribute of each member
            // is kept.
            return type.GetEnumValues().Cast<Enum>()
                 .Where( en.HasFlag )
                 .Select( e => type.GetField( e.ToString() ).GetCustomAttributes( typeof( TAttrib ), false ).OfType<TAttrib>() )
                 .Where( a => a.Any() )
                 .Select( a => a.First() )
                 .ToList();
        }

        #region Constructors
        /// <summary>
        /// Creates a new instance of the object of the type. The optimal value of the object will be returned.
        /// </summary>
        /// <param name="type">The type of the object that is to be created.</param>
        /// <returns>The optimal contruction function.</returns>
        public static Func<Object> GetCtor(this Type type) {
            // The type needs a parameterless constructor, otherwise Expression.New throws.
            // Compiling is costly, so cache the delegate instead of calling this per object.
            return Expression.Lambda<Func<Object>>( Expression.New( type ) ).Compile();
        }

        /// <summary>
        /// Creates a new instance of the object of the type. The optimal value of the object will be returned.
        /// </summary>
        /// <typeparam name="T">The type of the object that is to be created.</typeparam>
        /// <returns>The optimal contruction function.</returns>
        public static Func<T> GetCtor<T>() where T : class, new() {
            return Expression.Lambda<Func<T>>( Expression.New( typeof( T ) ) ).Compile();
        }
        #endregion

        #region Get-Property and Get-Field
        /// <summary>
        /// Retrieves the getter function for the specified field. 
        /// </summary>
        /// <typeparam name="TObj">The return type of the getter.</typeparam>
        /// <typeparam name="TProperty">The return type of the property.</typeparam>
        /// <param name="type">The enclosing type of the field.</param>
        /// <param name="name">The name of the field.</param>
        /// <returns>A function which can return the value of the specified field.</returns>
        public static Func<TObj, TProperty> ReflectPropertyOrFieldGet<TObj, TProperty>(this Type type, String name) {
            var objParam = Expression.Parameter( typeof( TObj ) );
            // TypeAs produces null instead of throwing on a type mismatch, so TProperty must be a
            // reference or nullable type or building fails. Fields and properties are both
            // resolved by name.
            return Expression.Lambda<Func<TObj, TProperty>>( Expression.TypeAs( Expression.PropertyOrField( Expression.Convert( objParam, type ), name ), typeof( TProperty ) ), objParam ).Compile();
        }

        /// <summary>
        /// Retrieves the getter function for the specified property. 
        /// </summary>
        /// <typeparam name="TObj">The return type of the getter.</typeparam>
        /// <typeparam name="TProperty">The return type of the property.</typeparam>
        /// <param name="type">The enclosing type of the property.</param>
        /// <param name="name">The name of the property.</param>
        /// <returns>A function which can return the value of the specified property.</returns>
        public static Func<TObj, TProperty> ReflectPropertyGet<TObj, TProperty>(this Type type, String name) {
            var objParam = Expression.Parameter( typeof( TObj ) );
            return Expression.Lambda<Func<TObj, TProperty>>( Expression.TypeAs( Expression.Property( Expression.Convert( objParam, type ), name ), typeof( TProperty ) ), objParam ).Compile();
        }

        /// <summary>
        /// Retrieves the getter function for the specified field. 
        /// </summary>
        /// <typeparam name="TObj">The return type of the getter.</typeparam>
        /// <typeparam name="TProperty">The return type of the field.</typeparam>
        /// <param name="type">The enclosing type of the field.</param>
        /// <param name="name">The name of the field.</param>
        /// <returns>A function which can return the value of the specified field.</returns>
        public static Func<TObj, TProperty> ReflectFieldGet<TObj, TProperty>(this Type type, String name) {
            var objParam = Expression.Parameter( typeof( TObj ), "obj" );
            return Expression.Lambda<Func<TObj, TProperty>>( Expression.TypeAs( Expression.Field( Expression.Convert( objParam, type ), name ), typeof( TProperty ) ), objParam ).Compile();
        }
        #endregion Get-Property and Get-Field

        #region Set-Property and Set-Field
        /// <summary>
        /// Sets the value of the specified property of the specified type.
        /// </summary>
        /// <param name="type">The type which contains the property.</param>
        /// <param name="name">The name of the property.</param>
        public static Action<Object, Object> ReflectPropertySet(this Type type, String name) {
            // Non-public properties are included. An unknown name leads to a null PropertyInfo.
            return ReflectPropertySet( type.GetProperty( name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic ) );
        }

        /// <summary>
        /// Sets the value of the specified property represented by the <see cref="PropertyInfo"/>.
        /// </summary>
        /// <param name="propInfo">The <see cref="PropertyInfo"/> to reflect.</param>
        public static Action<Object, Object> ReflectPropertySet(this PropertyInfo propInfo) {
            var objParam = Expression.Parameter( typeof( object ), "obj" );
            var valParam = Expression.Parameter( typeof( object ), "val" );

            // Read-only properties produce null instead of a delegate, so callers must check the
            // result.
            if (!propInfo.CanWrite) {
                return null;
            }

            return Expression.Lambda<Action<Object, Object>>(
                Expression.Call(
                    Expression.Convert( objParam, propInfo.ReflectedType ),
                    propInfo.SetMethod,
                    new Expression[] { Expression.Convert( valParam, propInfo.PropertyType ), } ),
                objParam,
                valParam ).Compile();
        }

        /// <summary>
        /// Sets the value of the specified field of the specified type.
        /// </summary>
        /// <param name="type">The type which contains the field.</param>
        /// <param name="name">The name of the property.</param>
        public static Action<Object, Object> ReflectFieldSet(this Type type, String name) {
            // Non-public fields are included. Values are unboxed or cast to the field type, and a
            // wrong type throws InvalidCastException.
            return type.GetField( name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic ).ReflectFieldSet();
        }

        /// <summary>
        /// Sets the value of the specified field as represented by the <see cref="FieldInfo"/>.
        /// </summary>
        /// <param name="fieldInfo">The <see cref="FieldInfo"/> to set the value of.</param>
        public static Action<Object, Object> ReflectFieldSet(this FieldInfo fieldInfo) {
            var objParam = Expression.Parameter( typeof( object ), "obj" );
            var valParam = Expression.Parameter( typeof( object ), "val" );

            return Expression.Lambda<Action<Object, Object>>(
                Expression.Assign(
                    Expression.Field(
                        Expression.Convert( objParam, fieldInfo.ReflectedType ),
                        fieldInfo.Name ),
                    Expression.Convert( valParam, fieldInfo.FieldType ) ),
                objParam,
                valParam ).Compile();
        }
        #endregion
    }
}
