/*
 * Immutable holder for the type of a pricing entry, used by PricingListOfPricingGroup.PricingType.
 * Because the properties are get-only, it is built through the JsonConstructor, and each key
 * constant labels both a parameter and a property.
 */
using Newtonsoft.Json;

namespace WeldeLin.FbsManholeOrder
{
    /// <summary>
    /// Repräsentiert synthetisch den Pricingtyp.
    /// </summary>
    public sealed class PricingType
    {
        //------------------------------------------------------------------
        #region Fields

        private const string JSON_PRICINGTYPEID = "PricingTypeId";
        /// <summary>
        /// Changing one of these strings changes the key used both when reading and when writing.
        /// </summary>
        private const string JSON_PRICINGTYPENAME = "PricingTypeName";
        private const string JSON_PRICINGTYPEDESCRIPTION = "PricingTypeDescription";

        #endregion

        //------------------------------------------------------------------
        #region [...structors...]

        [JsonConstructor]
        public PricingType
        (
            [JsonProperty(JSON_PRICINGTYPEID)] int PricingTypeId,
            [JsonProperty(JSON_PRICINGTYPENAME)] string PricingTypeName,
            [JsonProperty(JSON_PRICINGTYPEDESCRIPTION)] string PricingTypeDescription
        )
        {
            // Values are taken as they come, without validation. Missing keys leave an id of 0 and
            // null strings.
            this.PricingTypeId = PricingTypeId;
            this.PricingTypeName = PricingTypeName;
            this.PricingTypeDescription = PricingTypeDescription;
        }

        #endregion

        //------------------------------------------------------------------
        #region [...Properties...]

        [JsonProperty(JSON_PRICINGTYPEID)]
        public int PricingTypeId { get; }

        /// <summary>
        /// The name may be null.
        /// </summary>
        [JsonProperty(JSON_PRICINGTYPENAME)]
        public string PricingTypeName { get; }

        /// <summary>
        /// The description may be null.
        /// </summary>
        [JsonProperty(JSON_PRICINGTYPEDESCRIPTION)]
        public string PricingTypeDescription { get; }

        #endregion
    }
}
