/*
 * Json.NET model of one attached file record, mapping the server's egd_-prefixed keys to readable
 * property names such as original and stored file name, type and description.
 */
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using zendaZa.easyGIS;

namespace zendaZa.easyGIS
{
    public class easyGISAnhang
    {
        public easyGISAnhang()
        {

        }

        /// <summary>
        /// Every property is Required.Always, so deserialization throws JsonSerializationException
        /// when any of the eight keys is missing or null; all values, IDs included, stay strings.
        /// </summary>
        [JsonProperty("egd_id", Required = Required.Always)]
        public string ID { get; set; }

        [JsonProperty("egd_kdnr", Required = Required.Always)]
        public string Kdnr { get; set; }

        [JsonProperty("egd_projektID", Required = Required.Always)]
        public string ProjektID { get; set; }

        [JsonProperty("egd_punktnummer", Required = Required.Always)]
        public string Punktnummer { get; set; }

        [JsonProperty("egd_filename_org", Required = Required.Always)]
        public string DateinameOriginal { get; set; }

        [JsonProperty("egd_filename", Required = Required.Always)]
        public string Dateiname { get; set; }
               

        [JsonProperty("egd_typ", Required = Required.Always)]
        public string DateiTyp { get; set; }

        [JsonProperty("egd_Beschreibung", Required = Required.Always)]
        public string Beschreibung { get; set; }

    }
}
