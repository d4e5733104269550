/*
 * Immutable holder for the horizontal datum of a project, reached through
 * ProjectOfOrder.HorizontalDatum. Newtonsoft fills it through the JsonConstructor, and the same
 * key constants serve for both reading and writing.
 */
using Newtonsoft.Json;

namespace WeldeLin.FbsManholeOrder
{
    /// <summary>
    /// Klasse, die synthetisch die Koordinationsart darstellt.
    /// </summary>
    public sealed class HorizontalDatum
    {
        //------------------------------------------------------------------
        #region Fields

        private const string JSON_HORIZONTALDATUMID = "HorizontalDatumId";
        /// <summary>
        /// A changed key string would alter the file format for reading and writing together.
        /// </summary>
        private const string JSON_HORIZONTALDATUMNAME = "HorizontalDatumName";
        private const string JSON_HORIZONTALDATUMDESCRIPTION = "HorizontalDatumDescription";

        #endregion

        //------------------------------------------------------------------
        #region [...structors...]

        [JsonConstructor]
        public HorizontalDatum
        (
            [JsonProperty(JSON_HORIZONTALDATUMID)] int HorizontalDatumId,
            [JsonProperty(JSON_HORIZONTALDATUMNAME)] string HorizontalDatumName,
            [JsonProperty(JSON_HORIZONTALDATUMDESCRIPTION)] string HorizontalDatumDescription
        )
        {
            // The constructor assigns values without checking them. An absent id reads as 0, and
            // absent texts read as null.
            this.HorizontalDatumId = HorizontalDatumId;
            this.HorizontalDatumName = HorizontalDatumName;
            this.HorizontalDatumDescription = HorizontalDatumDescription;
        }

        #endregion

        //------------------------------------------------------------------
        #region [...Properties...]

        [JsonProperty(JSON_HORIZONTALDATUMID)]
        public int HorizontalDatumId { get; }

        /// <summary>
        /// When this object is exported through ManholeOrderRoot, a null name is left out of the
        /// file because nulls are ignored there.
        /// </summary>
        [JsonProperty(JSON_HORIZONTALDATUMNAME)]
        public string HorizontalDatumName { get; }

        /// <summary>
        /// A null description is likewise omitted on export.
        /// </summary>
        [JsonProperty(JSON_HORIZONTALDATUMDESCRIPTION)]
        public string HorizontalDatumDescription { get; }

        #endregion
    }
}
