namespace WeldeLin.FbsManholeOrder
{
    using Newtonsoft.Json;
    using global::WeldeLin.EnunAttributes;
    using fennoNor;

    /// <summary>
    /// Manhole part type object for FBS main object: KanalAbgabe
    /// </summary>
    public sealed class ManholePartType
    {
        /// <summary>
        /// Json property string constants
        /// </summary>
        private const string JSON_DICTIONARYOFMANHOLEPARTTYPE = "DictionaryOfManholePartType";
        /// <summary>
        /// The keys for height and lower diameter are "Height" and "DefaultLowerInnerDiameter", not
        /// prefixed like the others.
        /// </summary>
        private const string JSON_MANHOLEPARTTYPEID = "ManholePartTypeId";
        private const string JSON_MANHOLEPARTTYPENAME = "ManholePartTypeName";
        private const string JSON_MANHOLEPARTTYPEDESCRIPTION = "ManholePartTypeDescription";
		private const string JSON_MANHOLEPARTTYPE_HEIGHT = "Height";
        private const string JSON_MANHOLEPARTTYPE_LOWERDIAMETER = "DefaultLowerInnerDiameter";
        #region Constructors

        /// <summary>
        /// constructor used when PartType is set from outside JSON
        /// </summary>
        public ManholePartType(IslSchachtbauteilTyp part, double height, double lowerDiameter)
        {
            // This constructor does not come from JSON, so the nested dictionary gets fixed filler
            // values and only the part type fields carry real data.
            DictionaryOfManholePartType = new DictionaryOfManholePartType(0, "Placeholder", "Placeholder", 0, "Placeholder");
            // The id comes from the enum's export value, while the name is the enum member name
            // and the description comes from its description lookup, so the three can differ.
            ManholePartTypeId = ExportValueConverter.GetExportValue(part);
            ManholePartTypeName = part.ToString();
            ManholePartTypeDescription = fennoNor.Erweiterungsmethoden.GetDescription(part);
            Height = height;
            DefaultLowerInnerDiameter = lowerDiameter;
        }

        /// <summary>
        /// Main constructor
        /// </summary>
        [JsonConstructor]
        public ManholePartType([JsonProperty(JSON_DICTIONARYOFMANHOLEPARTTYPE)] DictionaryOfManholePartType DictionaryOfManholePartType,
                                                [JsonProperty(JSON_MANHOLEPARTTYPEID)] int ManholePartTypeId,
                                                [JsonProperty(JSON_MANHOLEPARTTYPENAME)] string ManholePartTypeName,
                                                [JsonProperty(JSON_MANHOLEPARTTYPEDESCRIPTION)] string ManholePartTypeDescription,
												[JsonProperty(JSON_MANHOLEPARTTYPE_HEIGHT)] double Height,
                                                [JsonProperty(JSON_MANHOLEPARTTYPE_LOWERDIAMETER)] double DefaultLowerInnerDiameter)

        {
            // The JSON path takes every field as given, including the nested dictionary.
            this.DictionaryOfManholePartType = DictionaryOfManholePartType;
            this.ManholePartTypeId = ManholePartTypeId;
            this.ManholePartTypeName = ManholePartTypeName;
            this.ManholePartTypeDescription = ManholePartTypeDescription;
            this.Height = Height;
            this.DefaultLowerInnerDiameter = DefaultLowerInnerDiameter;
        }

        #endregion Constructors
        #region Properies

        /// <summary>
        /// Get manhole part dictionary manhole part type
        /// </summary>
        [JsonProperty(JSON_DICTIONARYOFMANHOLEPARTTYPE)]
        public DictionaryOfManholePartType DictionaryOfManholePartType { get; }

        /// <summary>
        /// Manhole part type identifier
        /// </summary>
        [JsonProperty(JSON_MANHOLEPARTTYPEID)]
        public int ManholePartTypeId { get; }


        /// <summary>
        /// Manhole part type name.
        /// </summary>
        [JsonProperty(JSON_MANHOLEPARTTYPENAME)]
        public string ManholePartTypeName { get; }

        /// <summary>
        /// Manhole part type description.
        /// </summary>
        [JsonProperty(JSON_MANHOLEPARTTYPEDESCRIPTION)]
        public string ManholePartTypeDescription { get; }

		/// <summary>
		/// Height of manhole part type
		/// </summary>
		[JsonProperty(JSON_MANHOLEPARTTYPE_HEIGHT)]
		public double Height { get; }

		/// <summary>
		/// Default inner diameter of manhole part type
		/// </summary>
		[JsonProperty(JSON_MANHOLEPARTTYPE_LOWERDIAMETER)]
        public double DefaultLowerInnerDiameter { get; }

        #endregion Properies
    }
}
