namespace WeldeLin.FbsManholeOrder
{
	using Newtonsoft.Json;
    using System;


	/// <summary>
	/// Immutable record of one pipe in the order. Json.NET fills it only through the marked
	/// constructor, so every serialized field must also appear as a constructor parameter or it is
	/// lost on reading.
	/// </summary>
	public class PipeItem
	{
        /// <summary>
        /// Json property string constants
        /// </summary>
        public const string JSON_PIPETYPE = "PipeType";
        /// <summary>
        /// These names are the JSON keys on both the constructor parameters and the properties;
        /// renaming one side only would break the round trip between writing and reading.
        /// </summary>
        public const string JSON_SEWERSYSTEMOFPIPE = "SewerSystemOfPipe";
        public const string JSON_PIPEID = "PipeId";
        public const string JSON_DELIVERYORDER = "DeliveryOrder";
        public const string JSON_DELIVERYDATE = "DeliveryDate";
        /// <summary>
        /// The key keeps the spelling "Buttom" and must stay that way for existing JSON to keep
        /// matching.
        /// </summary>
        public const string JSON_PIPEBUTTOMUPID = "PipeButtomUpId";
        public const string JSON_REACHNAME = "ReachName";
        public const string JSON_DOUBLESPIGOT = "HasDoubleSpigot";

        /// <summary>
        /// Json property string constants
        /// </summary>
        private const string JSON_MANHOLEBASENOTPARTOFORDER = "NotPartOfOrder";

        /// <summary>
        /// PipeItem main constructor
        /// </summary>
        [JsonConstructor]
		public PipeItem([JsonProperty(JSON_PIPETYPE)] PipeType PipeType,
                              [JsonProperty(JSON_SEWERSYSTEMOFPIPE)] SewerSystem SewerSystemOfPipe,
                              [JsonProperty(JSON_PIPEID)] int PipeId,
                              [JsonProperty(JSON_DELIVERYORDER)] int DeliveryOrder,
                              [JsonProperty(JSON_DELIVERYDATE)] DateTime DeliveryDate,
                              [JsonProperty(JSON_PIPEBUTTOMUPID)] int PipeButtomUpId,
                              [JsonProperty(JSON_REACHNAME)] string ReachName,
                              [JsonProperty(JSON_DOUBLESPIGOT)] bool HasDoubleSpigot,
                              [JsonProperty(JSON_MANHOLEBASENOTPARTOFORDER)] bool notPartOfOrder)
		{
			// The JSON key is "SewerSystemOfPipe" but the property is SewerSystem; the attribute,
			// not the property name, decides the key.
			this.PipeType = PipeType;
			this.SewerSystem = SewerSystemOfPipe;
			this.PipeId = PipeId;
			this.DeliveryOrder = DeliveryOrder;
			this.DeliveryDate = DeliveryDate;
			this.ReachName = ReachName;
            this.PipeButtomUpId = PipeButtomUpId;
            this.HasDoubleSpigot = HasDoubleSpigot;
            // A key missing from the JSON arrives here as the type default, so an absent
            // NotPartOfOrder reads as false.
            this.NotPartOfOrder = notPartOfOrder;
		}

		/// <summary>
		/// Get pipe type
		/// </summary>
		[JsonProperty(JSON_PIPETYPE)]
		public PipeType PipeType { get; }


		/// <summary>
		/// Get sewer system of pipe
		/// </summary>
		[JsonProperty(JSON_SEWERSYSTEMOFPIPE)]
		public SewerSystem SewerSystem { get; }

		/// <summary>
		/// Get pipe number of pipe
		/// </summary>
		[JsonProperty(JSON_PIPEID)]
		public int PipeId { get; }

		/// <summary>
		/// Get delivery order
		/// </summary>
		[JsonProperty(JSON_DELIVERYORDER)]
		public int DeliveryOrder { get; }

		/// <summary>
		/// Get delivery date
		/// </summary>
		[JsonProperty(JSON_DELIVERYDATE)]
		public DateTime DeliveryDate { get; }

		/// <summary>
		/// Get pipe butted up id
		/// </summary>
		[JsonProperty(JSON_PIPEBUTTOMUPID)]
		public int PipeButtomUpId { get; }

		/// <summary>
		/// Get reach name
		/// </summary>
		[JsonProperty(JSON_REACHNAME)]
		public string ReachName { get; }

        /// <summary>
        /// Boolean value if pipe has double spigot
        /// true: pipe has 2 spigots 
        /// false: pipe has 1 spigot
        /// </summary>
		[JsonProperty(JSON_DOUBLESPIGOT)]
		public bool HasDoubleSpigot { get; }

		/// <summary>
		/// Item that holds a boolean value according to whether this pipe is part of the generated order or not
		/// </summary>
		[JsonProperty(JSON_MANHOLEBASENOTPARTOFORDER)]
		public bool NotPartOfOrder { get; }
	}
}
