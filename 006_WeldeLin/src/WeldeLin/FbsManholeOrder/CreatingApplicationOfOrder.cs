/*
 * An immutable record of the application that created an order, which Json.NET reads and writes
 * under the same three property names.
 */
using Newtonsoft.Json;

namespace WeldeLin.FbsManholeOrder
{
	/// <summary>
	/// Holds the information about the application which created the order.
	/// </summary>
	public sealed class CreatingApplicationOfOrder
	{
		/// <summary>
		/// Each name is used on both a constructor parameter and its property, so serialized output
		/// deserializes back with the same keys.
		/// </summary>
		private const string JSON_APPLICATIONNAME = "ApplicationName";
		private const string JSON_APPLICATIONDESCRIPTION = "ApplicationDescription";
		private const string JSON_APPLICATIONURL = "ApplicationUrl";

		#region Constructor

		/// <summary>
		/// Json.NET must use this constructor because the properties have no setters, and a key
		/// missing from the JSON arrives here as null.
		/// </summary>
		[JsonConstructor]
		public CreatingApplicationOfOrder([JsonProperty(JSON_APPLICATIONNAME)] string ApplicationName,
										  [JsonProperty(JSON_APPLICATIONDESCRIPTION)] string ApplicationDescription,
										  [JsonProperty(JSON_APPLICATIONURL)] string ApplicationUrl)
		{
			this.ApplicationName = ApplicationName;
			this.ApplicationDescription = ApplicationDescription;
			this.ApplicationUrl = ApplicationUrl;
		}

		#endregion


		#region Properties

		[JsonProperty(JSON_APPLICATIONNAME)]
		public string ApplicationName { get; }

		[JsonProperty(JSON_APPLICATIONDESCRIPTION)]
		public string ApplicationDescription { get; }

		[JsonProperty(JSON_APPLICATIONURL)]
		public string ApplicationUrl { get; }

		#endregion
	}
}
