namespace WeldeLin.FbsManholeOrder
{
    using Newtonsoft.Json;

    /// <summary>
    /// Immutable record of the order version type, read from JSON by id, name and description.
    /// </summary>
    public sealed class OrderVersionType
    {
        /// <summary>
        /// Json property string constants
        /// </summary>
        private const string JSON_ORDERVERSIONTYPEID = "OrderVersionTypeId";
        /// <summary>
        /// These keys must match the exchange format exactly.
        /// </summary>
        private const string JSON_ORDERVERSIONTYPENAME = "OrderVersionTypeName";
        private const string JSON_ORDERVERSIONTYPEDESCRIPTION = "OrderVersionTypeDescription";

        /// <summary>
        /// Main constructor
        /// </summary>
        [JsonConstructor]
        public OrderVersionType([JsonProperty(JSON_ORDERVERSIONTYPEID)] int OrderVersionTypeId,
                                      [JsonProperty(JSON_ORDERVERSIONTYPENAME)] string OrderVersionTypeName,
                                      [JsonProperty(JSON_ORDERVERSIONTYPEDESCRIPTION)] string OrderVersionTypeDescription)
        {
            // Values are stored unchecked; a missing id reads as 0 and missing texts as null.
            this.OrderVersionTypeId = OrderVersionTypeId;
            this.OrderVersionTypeName = OrderVersionTypeName;
            this.OrderVersionTypeDescription = OrderVersionTypeDescription;
        }

        /// <summary>
        /// Plumbing company order version id of this order.
        /// </summary>
        [JsonProperty(JSON_ORDERVERSIONTYPEID)]
        public int OrderVersionTypeId { get; }

        /// <summary>
        /// Plumbing company order version name of this order.
        /// </summary>
        [JsonProperty(JSON_ORDERVERSIONTYPENAME)]
        public string OrderVersionTypeName { get; }

        /// <summary>
        /// Plumbing company order version description of this order.
        /// </summary>
        [JsonProperty(JSON_ORDERVERSIONTYPEDESCRIPTION)]
        public string OrderVersionTypeDescription { get; }
    }
}
