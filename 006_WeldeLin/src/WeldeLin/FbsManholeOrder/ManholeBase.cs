namespace WeldeLin.FbsManholeOrder
{
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Manhole base as item within the json structure.
    /// </summary>
    public sealed class ManholeBase
    {
        /// <summary>
        /// Json property string constants
        /// </summary>
        private const string JSON_BANQUETHEIGHTTYPE = "BanquetHeightType";
        /// <summary>
        /// Each constant is used twice, on the constructor parameter and on the property, so a key
        /// is changed in one place.
        /// </summary>
        private const string JSON_COATING = "Coating";
        private const string JSON_CONSISTENCYCLASS = "ConsistencyClass";
        private const string JSON_EXPOSURECLASS = "ExposureClass";
        private const string JSON_STRENGTHCLASS = "StrengthClass";
        private const string JSON_HEIGHT = "Height";
        private const string JSON_CENTEREAST = "CenterEast";
        private const string JSON_CENTERNORTH = "CenterNorth";
        private const string JSON_OUTFLOWHEIGHTOFCHANNEL = "OutflowHeightOfChannel";
        private const string JSON_HASTRANSPORTANCHORS = "HasTransportAnchors";
        private const string JSON_HASCHANNELCLIMBINGSYSTEM = "HasChannelClimbingSystem";
        private const string JSON_MANHOLEPIPECONNECTIONLIST = "ManholePipeConnectionList";
        /// <summary>
        /// A base may describe its interior either as a fixed round diameter or as a point
        /// structure, both carried side by side.
        /// </summary>
        private const string JSON_MANHOLEBASEROUND = "ManholeBaseRound";
        /// <summary>
        /// The value under this key is typed object because it may hold either a structure or a
        /// plain string.
        /// </summary>
        private const string JSON_MANHOLEBASESTRUCTURE = "ManholeBaseStructure";
        private const string JSON_MANHOLEBASECHANNELDESCRIPTION = "ChannelDescription";
        /// <summary>
        /// Same key as in PipeItem; the two classes declare it separately.
        /// </summary>
        private const string JSON_MANHOLEBASENOTPARTOFORDER = "NotPartOfOrder";
		/// <summary>
		/// Parameter is named wallThickness while the others use property case; binding goes
		/// through the attribute, so this does not affect reading.
		/// </summary>
		private const string JSON_WALLTHICKNESS = "WallThickness";
        private const string JSON_SLABTHICKNESS = "SlabThickness";
		/// <summary>
		/// Absent in JSON, this reads as 0.
		/// </summary>
		private const string JSON_OPTIONALPRICINGGROUPID = "OptionalPricingGroupId";


        /// <summary>
        /// Main constructor
        /// </summary>
        [JsonConstructor]
        public ManholeBase([JsonProperty(JSON_BANQUETHEIGHTTYPE)] BanquetHeightType BanquetHeightType,
                                 [JsonProperty(JSON_COATING)] Coating Coating,
                                 [JsonProperty(JSON_CONSISTENCYCLASS)] ConsistencyClass ConsistencyClass,
                                 [JsonProperty(JSON_EXPOSURECLASS)] ExposureClass ExposureClass,
                                 [JsonProperty(JSON_STRENGTHCLASS)] StrengthClass StrengthClass,
                                 [JsonProperty(JSON_HEIGHT)] double Height,
                                 [JsonProperty(JSON_CENTEREAST)] double CenterEast,
                                 [JsonProperty(JSON_CENTERNORTH)] double CenterNorth,
                                 [JsonProperty(JSON_OUTFLOWHEIGHTOFCHANNEL)] double OutflowHeightOfChannel,
                                 [JsonProperty(JSON_HASTRANSPORTANCHORS)] bool HasTransportAnchors,
                                 [JsonProperty(JSON_HASCHANNELCLIMBINGSYSTEM)] bool HasChannelClimbingSystem,
                                 [JsonProperty(JSON_MANHOLEPIPECONNECTIONLIST)] List<ManholePipeConnection> manholePipeConnectionList,
                                 [JsonProperty(JSON_MANHOLEBASEROUND)] ManholeBaseRound ManholeBaseRound,
                                 [JsonProperty(JSON_MANHOLEBASESTRUCTURE)] Object ManholeBaseStructure,
                                 [JsonProperty(JSON_MANHOLEBASECHANNELDESCRIPTION)] string ManholeBaseChannelDescription,
                                 [JsonProperty(JSON_MANHOLEBASENOTPARTOFORDER)] bool notPartOfOrder,
								 [JsonProperty(JSON_WALLTHICKNESS)] double wallThickness,
								 [JsonProperty(JSON_SLABTHICKNESS)] double SlabThickness,
								 [JsonProperty(JSON_OPTIONALPRICINGGROUPID)] int OptionalPricingGroupId)
        {
            // Every value is stored exactly as deserialized; nothing is validated, clamped or
            // defaulted here.
            this.BanquetHeightType = BanquetHeightType;
            this.Coating = Coating;
            this.ConsistencyClass = ConsistencyClass;
            this.ExposureClass = ExposureClass;
            this.StrengthClass = StrengthClass;
            this.Height = Height;
            this.CenterEast = CenterEast;
            this.CenterNorth = CenterNorth;
            this.OutflowHeightOfChannel = OutflowHeightOfChannel;
            this.HasTransportAnchors = HasTransportAnchors;
            this.HasChannelClimbingSystem = HasChannelClimbingSystem;
            // The list reference is kept as is, so it stays mutable through the property despite
            // the getter-only record; missing JSON gives null, not an empty list.
            this.ManholePipeConnectionList = manholePipeConnectionList;
            this.ManholeBaseRound = ManholeBaseRound;
            // Json.NET does not bind this object to the ManholeBaseStructure class; a JSON object
            // arrives as a JToken and a string as a string, so callers must test and convert it
            // themselves.
            this.ManholeBaseStructure = ManholeBaseStructure;
            this.ManholeBaseChannelDescription = ManholeBaseChannelDescription;
            this.NotPartOfOrder = notPartOfOrder;
			this.WallThickness = wallThickness;
            this.SlabThickness = SlabThickness;
			this.OptionalPricingGroupId = OptionalPricingGroupId;
        }

        /// <summary>
        /// Banquet height type of the manhole base
        /// </summary>
        [JsonProperty(JSON_BANQUETHEIGHTTYPE)]
        public BanquetHeightType BanquetHeightType { get; }

        /// <summary>
        /// Coating of the manhole base
        /// </summary>
        [JsonProperty(JSON_COATING)]
        public Coating Coating { get; }

        /// <summary>
        /// Consistency class of the manhole base
        /// </summary>
        [JsonProperty(JSON_CONSISTENCYCLASS)]
        public ConsistencyClass ConsistencyClass { get; }

        /// <summary>
        /// Exposure class of the manhole base
        /// </summary>
        [JsonProperty(JSON_EXPOSURECLASS)]
        public ExposureClass ExposureClass { get; }

        /// <summary>
        /// Strength class of the manhole base
        /// </summary>
        [JsonProperty(JSON_STRENGTHCLASS)]
        public StrengthClass StrengthClass { get; }

        /// <summary>
        /// Height of the manhole base
        /// </summary>
        [JsonProperty(JSON_HEIGHT)]
        public double Height { get; }

        /// <summary>
        /// Center east of the manhole base
        /// </summary>
        [JsonProperty(JSON_CENTEREAST)]
        public double CenterEast { get; }

        /// <summary>
        /// Center north of the manhole base
        /// </summary>
        [JsonProperty(JSON_CENTERNORTH)]
        public double CenterNorth { get; }

        /// <summary>
        /// Outflow height of channel
        /// </summary>
        [JsonProperty(JSON_OUTFLOWHEIGHTOFCHANNEL)]
        public double OutflowHeightOfChannel { get; }

        /// <summary>
        /// true --> The base has transport anchors.
        /// false --> The base has no transport anchors.
        /// </summary>
        [JsonProperty(JSON_HASTRANSPORTANCHORS)]
        public bool HasTransportAnchors { get; }

        /// <summary>
        /// Manhole base ChannelDescription
        /// </summary>
        [JsonProperty(JSON_MANHOLEBASECHANNELDESCRIPTION)]
        public string ManholeBaseChannelDescription { get; }

        /// <summary>
        /// true --> The base has a climb easer of the channel.
        /// false --> The base has no climb easer in the channel.
        /// </summary>
        [JsonProperty(JSON_HASCHANNELCLIMBINGSYSTEM)]
        public bool HasChannelClimbingSystem { get; }

        /// <summary>
        /// The pipes connecting to the manhole base.
        /// </summary>
        [JsonProperty(JSON_MANHOLEPIPECONNECTIONLIST)]
        public List<ManholePipeConnection> ManholePipeConnectionList { get; }

        /// <summary>
        /// For manholes bases that are a fixed round dimension, the inner diameter of the base can be selected.
        /// </summary>
        [JsonProperty(JSON_MANHOLEBASEROUND)]
        public ManholeBaseRound ManholeBaseRound { get; }

        /// <summary>
        /// If changeable diameter, define diameter changing points
        /// This item is of type 'object' since it can either be
        /// ManholeBaseStructure
        /// or
        /// string 'Order_not_undertaken_during_reconstruction'
        /// </summary>
        [JsonProperty(JSON_MANHOLEBASESTRUCTURE)]
        public Object ManholeBaseStructure { get; }

		/// <summary>
		/// Get wall thickness of manhole lower part
		/// </summary>
		[JsonProperty(JSON_WALLTHICKNESS)]
		public double WallThickness { get; }


        /// <summary>
        /// Get slab thickness of manhole lower part
        /// </summary>
        [JsonProperty(JSON_SLABTHICKNESS)]
        public double SlabThickness { get; }

        /// <summary>
        /// Get the Optional Pricing Group Id from backend for prices
        /// </summary>
        [JsonProperty(JSON_OPTIONALPRICINGGROUPID)]
        public int OptionalPricingGroupId { get; }

		/// <summary>
		/// Item that holds a boolean value according to whether this manhole base is part of the generated order or not
		/// </summary>
		[JsonProperty(JSON_MANHOLEBASENOTPARTOFORDER)]
		public bool NotPartOfOrder { get; }
	}
}
