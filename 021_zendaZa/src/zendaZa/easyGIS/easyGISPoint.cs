/*
 * Json.NET model of a point record with UTM and other coordinates, its property names serving as
 * the JSON keys. Required levels differ: Always for the core fields, AllowNull where the key must
 * appear but may be null, and Default or no attribute where the key may be absent.
 */
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using zendaZa.easyGIS;

namespace zendaZa.easyGIS
{
    public class easyGISPoint
    {
        public easyGISPoint()
        {

        }

        [JsonProperty(PropertyName = "Punktnummer", Required = Required.Always)]
        public string Punktnummer { get; set; }

        [JsonProperty(Required = Required.Always)]
        public string Autonummer { get; set; }

        [JsonProperty(Required = Required.Always)]
        public string Bezeichnung { get; set; }

        /// <summary>
        /// With no JsonProperty attribute, Codierung behaves like Required.Default and may be
        /// missing from the reply; the same holds for Tag, Objektfarbe and Praezision.
        /// </summary>
        public string Codierung { get; set; }

        [JsonProperty(Required = Required.Always)]
        public string Hoehe { get; set; }

        [JsonProperty(Required = Required.Always)]
        public string UtmRechts { get; set; }

        [JsonProperty(Required = Required.Always)]
        public string UtmHoch { get; set; }

        /// <summary>
        /// AllowNull: deserialization fails if the Bild key is missing but accepts null; Rechts and
        /// Hoch follow the same rule.
        /// </summary>
        [JsonProperty(Required = Required.AllowNull)]
        public string Bild { get; set; }

        [JsonProperty(Required = Required.Always)]
        public string Zustand { get; set; }

        [JsonProperty(Required = Required.Always)]
        public string Punktgruppe { get; set; }

        public string Tag { get; set; }

        public string Objektfarbe { get; set; }

        public string Praezision { get; set; }

        /// <summary>
        /// The AsBuild and Quell coordinates are optional and stay null when absent from the reply.
        /// </summary>
        [JsonProperty(Required = Required.Default)]
        public string AsBuildrechts { get; set; }

        [JsonProperty(Required = Required.Default)]
        public string AsBuildhoch { get; set; }

        [JsonProperty(Required = Required.Default)]
        public string AsBuildhoehe { get; set; }

        [JsonProperty(Required = Required.AllowNull)]
        public string Rechts { get; set; }

        [JsonProperty(Required = Required.AllowNull)]
        public string Hoch { get; set; }

        [JsonProperty(Required = Required.Default)]
        public string QuellRechts { get; set; }

        [JsonProperty(Required = Required.Default)]
        public string QuellHoch { get; set; }

    }
}
