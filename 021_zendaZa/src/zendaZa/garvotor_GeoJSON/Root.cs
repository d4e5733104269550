/*
 * Top level of a GeoJSON document as bound by Newtonsoft.Json: type, crs and the features list,
 * each passed once to the constructor and read-only afterwards.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace zendaZa.garvotor_GeoJSON
{
    /// <summary>
    /// Корневой класс переноса объектов
    /// </summary>
    public sealed class Root
    {
        private const string JSON_TYPE = "type";
        private const string JSON_CRS = "crs";
        private const string JSON_FEATURES = "features";

        /// <summary>
        /// A document without a "features" key leaves Features null, so the loops in
        /// GeoJsonEvaluation that enumerate it require that key to be present.
        /// </summary>
        [JsonConstructor]
        public Root(
            [JsonProperty(JSON_TYPE)] string type,
            [JsonProperty(JSON_CRS)] Crs crs,
            [JsonProperty(JSON_FEATURES)] List<Feature> features)
        {
            Type = type;
            Crs = crs;
            Features = features;
        }

        [JsonProperty(JSON_TYPE)]
        public string Type { get; }

        [JsonProperty(JSON_CRS)]
        public Crs Crs { get; }

        [JsonProperty(JSON_FEATURES)]
        public List<Feature> Features { get; }
    }
}
