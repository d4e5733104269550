using Newtonsoft.Json;

namespace WeldeLin.FbsManholeOrder
{
    /// <summary>
    /// Stellt die Kosten einer Ausschreibungsposition dar.
    /// </summary>
    public sealed class PricingListOfPricingGroup
    {
        //------------------------------------------------------------------
        #region Fields

        const string JSON_PRICINGTYPE = "PricingType";
        /// <summary>
        /// A missing PricingId or Price in the file becomes 0 and 0.0. That cannot be told apart
        /// from an explicit zero.
        /// </summary>
        const string JSON_PRICINGID = "PricingId";
        const string JSON_PRICE = "Price";

        #endregion

        //------------------------------------------------------------------
        #region [...structors...]

        [JsonConstructor]
        public PricingListOfPricingGroup
        (
            [JsonProperty(JSON_PRICINGTYPE)] PricingType PricingType,
            [JsonProperty(JSON_PRICINGID)] int PricingId,
            [JsonProperty(JSON_PRICE)] double Price
        )
        {
            // PricingType is a nested object. It is null when the file leaves it out, because
            // import ignores null and missing values.
            this.PricingType = PricingType;
            this.PricingId = PricingId;
            // Price is a double, so decimal amounts such as 0.1 are held only approximately. Sums
            // of many positions can drift by small rounding amounts.
            this.Price = Price;
        }

        #endregion

        //------------------------------------------------------------------
        #region Properties

        /// <summary>
        /// Repräsentiert die Art der Ausschreibungsposition.
        /// </summary>
        [JsonProperty(JSON_PRICINGTYPE)]
        public PricingType PricingType { get; }

        /// <summary>
        /// Gibt die landesweiten einheitliche ID an,
        /// die den Schlüssel zum Verweisen der KSS bzw.
        /// Leitungsart erstellt.
        /// </summary>
        /// <remarks>
        /// Unterstützt nur Positionsidentifizierung,
        /// keine Bauteile (in denen Kosten eingebettet sind).
        /// </remarks>
        [JsonProperty(JSON_PRICINGID)]
        public int PricingId { get; }

        /// <summary>
        /// Gibt den Kostenwert zu der angegebenen "PricingId" an.
        /// </summary>
        [JsonProperty(JSON_PRICE)]
        public double Price { get; }

        #endregion
    }
}
