/*
 * Json.NET model of a project record whose property names are the JSON keys themselves, since no
 * PropertyName is given. All nine are Required.Always, so a missing or null key throws
 * JsonSerializationException.
 */
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using zendaZa.easyGIS;

namespace zendaZa.easyGIS
{
    public class easyGISProjekt
    {
        public easyGISProjekt()
        {

        }

        [JsonProperty(Required = Required.Always)]
        public string egp_id { get; set; }

        [JsonProperty(Required = Required.Always)]
        public string egp_kdnr { get; set; }

        [JsonProperty(Required = Required.Always)]
        public string egp_name { get; set; }

        [JsonProperty(Required = Required.Always)]
        public string egp_kdpw { get; set; }

        [JsonProperty(Required = Required.Always)]
        public string egp_pfad { get; set; }

        [JsonProperty(Required = Required.Always)]
        public string egp_feldnamen { get; set; }

        [JsonProperty(Required = Required.Always)]
        public string egp_transziel { get; set; }

        [JsonProperty(Required = Required.Always)]
        public string egp_transquelle { get; set; }

        [JsonProperty(Required = Required.Always)]
        public string egp_vorlagenmodell { get; set; }

    }
}
