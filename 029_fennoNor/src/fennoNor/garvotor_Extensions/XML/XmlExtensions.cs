/*
 * Marks a member of T as ignored in XML attribute overrides, and cuts a string to the MaxLength
 * declared on a property of T.
 */
namespace fennoNor.garvotor_Extensions.XML
{
	using System.ComponentModel.DataAnnotations;
	using System.Reflection;
	using System.Xml.Serialization;

	public static class XmlExtensions
	{
		public static void Ignore<T>(this XmlAttributeOverrides overrides, string memberName)
		{
			// Reuses attributes already registered for the member so other overrides on it are
			// kept.
			var attributes = overrides[typeof(T), memberName];
			if (attributes is null)
			{
				attributes = new XmlAttributes();
				overrides.Add(typeof(T), memberName, attributes);
			}
			attributes.XmlIgnore = true;
		}
		public static string TrimLength<T>(this string value, string memberName)
		{
			int? maxLength = typeof(T).GetProperty(memberName)?.GetCustomAttribute<MaxLengthAttribute>()?.Length;

			if(!maxLength.HasValue)
			{
				return value;
			}
			if(value.Length <= maxLength)
			{
				return value;
			}
			// For example, MaxLength 5 turns "abcdefgh" into "abcde".
			return value.Substring(0, maxLength.Value);
		}
	}
}
