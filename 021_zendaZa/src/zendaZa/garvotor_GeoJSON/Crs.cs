/*
 * Holds the GeoJSON "crs" member as Newtonsoft.Json binds it: a type string and its properties
 * kept as an untyped JObject, both set once through the constructor and read-only afterwards.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace zendaZa.garvotor_GeoJSON
{
    public sealed class Crs
    {
        private const string JSON_TYPE = "type";
        private const string JSON_PROPERTIES = "properties";

        [JsonConstructor]
        public Crs(
            [JsonProperty(JSON_TYPE)] string type,
            [JsonProperty(JSON_PROPERTIES)] JObject properties)
        {
            Type = type;
            Properties = properties;
        }

        [JsonProperty(JSON_TYPE)]
        public string Type { get; }

        [JsonProperty(JSON_PROPERTIES)]
        public JObject Properties { get; }
    }
}
