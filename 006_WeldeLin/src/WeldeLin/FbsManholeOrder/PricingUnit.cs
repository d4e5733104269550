/*
 * Immutable holder for the pricing unit of a project, reached through ProjectOfOrder.PricingUnit.
 * Newtonsoft builds it through the JsonConstructor, and the same key constants label both the
 * parameters and the properties.
 */
using Newtonsoft.Json;

namespace WeldeLin.FbsManholeOrder
{
    /// <summary>
    /// Repräsentiert synthetisch die Preiseinheit.
    /// </summary>
    public sealed class PricingUnit
    {
        //------------------------------------------------------------------
        #region Fields

        private const string JSON_PRICINGUNITID = "PricingUnitId";
        /// <summary>
        /// Each string here fixes a JSON key for both directions of conversion.
        /// </summary>
        private const string JSON_PRICINGUNITNAME = "PricingUnitName";
        private const string JSON_PRICINGUNITDESCRIPTION = "PricingUnitDescription";

        #endregion

        //------------------------------------------------------------------
        #region [...structors...]

        [JsonConstructor]
        public PricingUnit
        (
            [JsonProperty(JSON_PRICINGUNITID)] int PricingUnitId,
            [JsonProperty(JSON_PRICINGUNITNAME)] string PricingUnitName,
            [JsonProperty(JSON_PRICINGUNITDESCRIPTION)] string PricingUnitDescription
        )
        {
            // The constructor does no checks. Absent keys yield an id of 0 and null texts.
            this.PricingUnitId = PricingUnitId;
            this.PricingUnitName = PricingUnitName;
            this.PricingUnitDescription = PricingUnitDescription;
        }

        #endregion

        //------------------------------------------------------------------
        #region [...Properties...]

        [JsonProperty(JSON_PRICINGUNITID)]
        public int PricingUnitId { get; }

        /// <summary>
        /// On export through ManholeOrderRoot, a null name is omitted from the file.
        /// </summary>
        [JsonProperty(JSON_PRICINGUNITNAME)]
        public string PricingUnitName { get; }

        /// <summary>
        /// A null description is likewise skipped on export.
        /// </summary>
        [JsonProperty(JSON_PRICINGUNITDESCRIPTION)]
        public string PricingUnitDescription { get; }

        #endregion
    }
}
