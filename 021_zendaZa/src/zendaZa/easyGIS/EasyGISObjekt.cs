/*
 * Json.NET model of one project object record, mapping ego_-prefixed keys to property names. Each
 * of the thirteen properties is Required.Always, so a reply that lacks any key or holds null for
 * it fails deserialization with JsonSerializationException.
 */
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using zendaZa.easyGIS;

namespace zendaZa.easyGIS
{
    public class easyGISObjekt
    {
        public easyGISObjekt()
        {

        }

        [JsonProperty(PropertyName = "ego_id", Required = Required.Always)]
        public string ID { get; set; }

        [JsonProperty(PropertyName = "ego_projektID", Required = Required.Always)]
        public string ProjektID { get; set; }

        /// <summary>
        /// Gruppe is filled from the ego_folie key, so property name and key differ here.
        /// </summary>
        [JsonProperty(PropertyName = "ego_folie", Required = Required.Always)]
        public string Gruppe { get; set; }

        /// <summary>
        /// Numeric-looking values such as this one arrive and stay as strings; nothing in this
        /// model parses them.
        /// </summary>
        [JsonProperty(PropertyName = "ego_zahl", Required = Required.Always)]
        public string Zahl { get; set; }

        [JsonProperty(PropertyName = "ego_einheit", Required = Required.Always)]
        public string Einheit { get; set; }

        [JsonProperty(PropertyName = "ego_staerke", Required = Required.Always)]
        public string Staerke { get; set; }

        [JsonProperty(PropertyName = "ego_info", Required = Required.Always)]
        public string Info { get; set; }

        [JsonProperty(PropertyName = "ego_art", Required = Required.Always)]
        public string Art { get; set; }

        [JsonProperty(PropertyName = "ego_subart", Required = Required.Always)]
        public string Subart { get; set; }

        [JsonProperty(PropertyName = "ego_farbe", Required = Required.Always)]
        public string Farbe { get; set; }

        [JsonProperty(PropertyName = "ego_daten", Required = Required.Always)]
        public string Daten { get; set; }

        [JsonProperty(PropertyName = "ego_pdf", Required = Required.Always)]
        public string PDF { get; set; }

        [JsonProperty(PropertyName = "ego_bild", Required = Required.Always)]
        public string Bild { get; set; }

    }
}
