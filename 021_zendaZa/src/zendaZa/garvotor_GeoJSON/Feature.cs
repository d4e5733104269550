/*
 * Carries one GeoJSON feature as Newtonsoft.Json deserializes it. The constructor receives the
 * type, the raw properties object and a Geometry that has already parsed its own coordinates, and
 * the getters expose them unchanged.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace zendaZa.garvotor_GeoJSON
{
    /// <summary>
    /// Класс, определяющий общий объекты в SDK Easy GIS - Полилинии и Точки
    /// </summary>
    public sealed class Feature
    {
        private const string JSON_TYPE = "type";
        private const string JSON_PROPERTIES = "properties";
        private const string JSON_GEOMETRY = "geometry";

        /// <summary>
        /// Properties stays a JObject so arbitrary keys survive; GeoJsonEvaluation later looks up
        /// name and code in it ignoring case, and a feature without a properties member gets null
        /// here.
        /// </summary>
        [JsonConstructor]
        public Feature(
            [JsonProperty(JSON_TYPE)] string type,
            [JsonProperty(JSON_PROPERTIES)] JObject properties,
            [JsonProperty(JSON_GEOMETRY)] Geometry geometry)
        {
            Type = type;
            Properties = properties;
            Geometry = geometry;
        }

        /// <summary>
        /// Тип фичи (Типизация функциональной схемы)
        /// </summary>
        [JsonProperty(JSON_TYPE)]
        public string Type { get; }

        /// <summary>
        /// Расширенные свойства объекта
        /// </summary>
        [JsonProperty(JSON_PROPERTIES)]
        public JObject Properties { get; }

        /// <summary>
        /// Геометрия (Координаты и типизация)
        /// </summary>
        [JsonProperty(JSON_GEOMETRY)]
        public Geometry Geometry { get; }
    }
}
