/*
 * Caches accessor delegates for properties and fields, and constructor delegates, per type, and
 * uses them to copy matching members from one type to another. Each Get…Reflector method finds the
 * type in an outer concurrent dictionary and then the member name in an inner one. It builds a
 * delegate through the fennoNor extension methods only when that type and name pair is first seen.
 * MemberIntersectionClone creates the target through the cached constructor and then copies values
 * with the cached readers and writers. Default returns one shared instance that is created lazily;
 * any other instance keeps its own caches.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using fennoNor.garvotor_customComparer;
using fennoNor.garvotor_Extensions.Generic;

namespace fennoNor.Reflection {

	public class ReflectionCache {
		/// <summary>
		/// The outer key is the type passed in and the inner key is the member name; the four
		/// member maps all have this two-level shape.
		/// </summary>
		private ConcurrentDictionary<Type, ConcurrentDictionary<string, Func<object, object>>> _propertyReflectionsGet = new ConcurrentDictionary<Type, ConcurrentDictionary<string, Func<object, object>>>();
		private ConcurrentDictionary<Type, ConcurrentDictionary<string, Action<object, object>>> _propertyReflectionsSet = new ConcurrentDictionary<Type, ConcurrentDictionary<string, Action<object, object>>>();
		private ConcurrentDictionary<Type, ConcurrentDictionary<string, Func<object, object>>> _fieldReflectionsGet = new ConcurrentDictionary<Type, ConcurrentDictionary<string, Func<object, object>>>();
		private ConcurrentDictionary<Type, ConcurrentDictionary<string, Action<object, object>>> _fieldReflectionsSet = new ConcurrentDictionary<Type, ConcurrentDictionary<string, Action<object, object>>>();
		private ConcurrentDictionary<Type, Func<object>> _ctors = new ConcurrentDictionary<Type, Func<object>>();

		private static Lazy<ReflectionCache> _instance = new Lazy<ReflectionCache>(() => new ReflectionCache(), isThreadSafe: true);

		public static ReflectionCache Default => _instance.Value;

		public Func<object, object> GetPropertyReflectorRead(Type type, string propertyName) {
			// Under contention GetOrAdd may run a factory more than once, but only one delegate is
			// stored, and every caller gets that stored one.
			return _propertyReflectionsGet.GetOrAdd(type, (Type t) => new ConcurrentDictionary<string, Func<object, object>>())
				.GetOrAdd(propertyName, (string n) => type.ReflectPropertyGet<object, object>(n));
		}

		public Action<object, object> GetPropertyReflectorWrite(Type type, string propertyName) {
			return _propertyReflectionsSet.GetOrAdd(type, (Type t) => new ConcurrentDictionary<string, Action<object, object>>())
				.GetOrAdd(propertyName, (string n) => type.ReflectPropertySet(n));
		}

		public Func<object, object> GetFieldReflectorRead(Type type, string fieldName) {
			return _fieldReflectionsGet.GetOrAdd(type, (Type t) => new ConcurrentDictionary<string, Func<object, object>>())
				.GetOrAdd(fieldName, (string n) => type.ReflectFieldGet<object, object>(n));
		}

		public Action<object, object> GetFieldReflectorWrite(Type type, string fieldName) {
			return _fieldReflectionsSet.GetOrAdd(type, (Type t) => new ConcurrentDictionary<string, Action<object, object>>())
				.GetOrAdd(fieldName, (string n) => type.ReflectFieldSet(n));
		}

		public Func<object> GetCtorReflector(Type type) {
			return _ctors.GetOrAdd(type, (Type t) => t.GetCtor());
		}

		/// <summary>
		/// The cache lookup is inside the returned lambda, so it runs on every call. The cast
		/// throws InvalidCastException on a type mismatch, and NullReferenceException when a null
		/// result is cast to a non-nullable value type.
		/// </summary>
		public Func<TObj, TProperty> GetGenericPropertyReflectorRead<TObj, TProperty>(Type type, string propertyName) {
			return (TObj instance) => (TProperty)GetPropertyReflectorRead(type, propertyName)(instance);
		}

		public Action<TObj, TProperty> GetGenericPropertyReflectorWrite<TObj, TProperty>(Type type, string propertyName) {
			return delegate (TObj instance, TProperty value) {
				GetPropertyReflectorWrite(type, propertyName)(instance, value);
			};
		}

		/// <summary>
		/// Members are matched on name and type together. Example: the source has a readable Name
		/// (string) and Age (int), and the target has a writable Name (string) and Age (long); only
		/// Name is copied, and target members absent from the source keep their constructed values.
		/// </summary>
		public TTarget MemberIntersectionClone<TSource, TTarget>(TSource o, BindingFlags fieldflags = BindingFlags.Instance | BindingFlags.Public, BindingFlags propertyflags = BindingFlags.Instance | BindingFlags.Public) {
			Type sourceType = typeof(TSource);
			Type targetType = typeof(TTarget);
			object created = GetCtorReflector(targetType)();
			TTarget target;
			// The type test fails for a null result as well as for an object of another type, and
			// both cases end in the exception.
			if (created is TTarget) {
				target = (TTarget)created;
			} else {
				throw new InvalidCastException("Wrong Result!");
			}
			// Intersect yields distinct source properties whose comparer key also appears among
			// the writable target properties. Each name is then looked up again on both types
			// through the cache.
			IEnumerable<PropertyInfo> properties = sourceType.GetProperties(propertyflags).Where((PropertyInfo p) => p.CanRead).Intersect(targetType.GetProperties(propertyflags).Where((PropertyInfo p) => p.CanWrite), ProxyEqualityComparer.Create<PropertyInfo, (string Name, Type PropertyType)>((PropertyInfo p) => (p.Name, p.PropertyType)));
			// Source fields are only read, so they are not filtered; target fields marked readonly
			// (IsInitOnly) are left out.
			IEnumerable<FieldInfo> fields = sourceType.GetFields(fieldflags).Intersect(targetType.GetFields(fieldflags).Where((FieldInfo f) => !f.IsInitOnly), ProxyEqualityComparer.Create<FieldInfo, (string Name, Type FieldType)>((FieldInfo f) => (f.Name, f.FieldType)));
			foreach (PropertyInfo property in properties) {
				object propertyValue = GetPropertyReflectorRead(sourceType, property.Name)(o);
				GetPropertyReflectorWrite(targetType, property.Name)(target, propertyValue);
			}
			foreach (FieldInfo field in fields) {
				object fieldValue = GetFieldReflectorRead(sourceType, field.Name)(o);
				GetFieldReflectorWrite(targetType, field.Name)(target, fieldValue);
			}
			return target;
		}
	}

}
