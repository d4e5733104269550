using Newtonsoft.Json;

namespace WeldeLin.FbsManholeOrder
{
    /// <summary>
    /// Pipe type of Manhole pipe connection.
    /// </summary>
    public sealed class PipeTypeOfManholePipeConnection
    {
        #region consts

        /// <summary>
        /// The JSON dictionary of pipe type
        /// </summary>
        private const string JSON_DICTIONARYOFPIPETYPE = "DictionaryOfPipeType";

        /// <summary>
        /// The JSON pipe connection type
        /// </summary>
        private const string JSON_PIPECONNECTIONTYPE = "PipeConnectionType";

        /// <summary>
        /// The JSON pipe profile type
        /// </summary>
        private const string JSON_PIPEPROFILETYPE = "PipeProfileType";

        /// <summary>
        /// The JSON pipe type identifier
        /// </summary>
        private const string JSON_PIPETYPEID = "PipeTypeId";

        /// <summary>
        /// The JSON pipe type name
        /// </summary>
        private const string JSON_PIPETYPENAME = "PipeTypeName";

        /// <summary>
        /// The JSON pipe type description
        /// </summary>
        private const string JSON_PIPETYPEDESCRIPTION = "PipeTypeDescription";

        /// <summary>
        /// The JSON material name
        /// </summary>
        private const string JSON_MATERIALNAME = "MaterialName";

        /// <summary>
        /// The JSON inner width
        /// </summary>
        private const string JSON_INNERWIDTH = "InnerWidth";

        /// <summary>
        /// The JSON inner height
        /// </summary>
        private const string JSON_INNERHEIGHT = "InnerHeight";

        #endregion consts

        #region ctor

        /// <summary>
        /// Create Pipe type
        /// </summary>
        /// <param name="DictionaryOfPipeType">The dictionary of pipe type.</param>
        /// <param name="PipeConnectionType">The pipe connection type.</param>
        /// <param name="PipeProfileType">Type of the pipe profile.</param>
        /// <param name="PipeTypeId">The pipe type identifier.</param>
        /// <param name="PipeTypeName">Name of the pipe type.</param>
        /// <param name="PipeTypeDescription">The pipe type description.</param>
        /// <param name="MaterialName">Name of the material.</param>
        /// <param name="InnerWidth">Width of the inner.</param>
        /// <param name="InnerHeight">Height of the inner.</param>
        [JsonConstructor]
        public PipeTypeOfManholePipeConnection(
            [JsonProperty(JSON_DICTIONARYOFPIPETYPE)] DictionaryOfPipeType DictionaryOfPipeType,
            [JsonProperty(JSON_PIPECONNECTIONTYPE)] PipeConnectionType PipeConnectionType,
            [JsonProperty(JSON_PIPEPROFILETYPE)] PipeProfileType PipeProfileType,
            [JsonProperty(JSON_PIPETYPEID)] int PipeTypeId,
            [JsonProperty(JSON_PIPETYPENAME)] string PipeTypeName,
            [JsonProperty(JSON_PIPETYPEDESCRIPTION)] string PipeTypeDescription,
            [JsonProperty(JSON_MATERIALNAME)] string MaterialName,
            [JsonProperty(JSON_INNERWIDTH)] double InnerWidth,
            [JsonProperty(JSON_INNERHEIGHT)] double InnerHeight)
        {
            // Every parameter shares its name with a property, so each this. prefix is required.
            // Without it the parameter assigns to itself and the property keeps its default (null
            // or 0).
            this.DictionaryOfPipeType = DictionaryOfPipeType;
            this.PipeConnectionType = PipeConnectionType;
            this.PipeProfileType = PipeProfileType;
            this.PipeTypeId = PipeTypeId;
            this.PipeTypeName = PipeTypeName;
            this.PipeTypeDescription = PipeTypeDescription;
            this.MaterialName = MaterialName;
            this.InnerWidth = InnerWidth;
            // Unlike PipeType, InnerHeight is a non-nullable double here and is always written. A
            // missing key is read as 0, not as an absent value.
            this.InnerHeight = InnerHeight;
        }

        #endregion ctor

        #region properties

        /// <summary> Gets the dictionary of pipe type. </summary>
        [JsonProperty(JSON_DICTIONARYOFPIPETYPE)]
        public DictionaryOfPipeType DictionaryOfPipeType { get; }

        /// <summary>
        /// Gets the pipe connection type.
        /// </summary>
        [JsonProperty(JSON_PIPECONNECTIONTYPE)]
        public PipeConnectionType PipeConnectionType { get; }

        /// <summary> Gets the type of the pipe profile. </summary>
        [JsonProperty(JSON_PIPEPROFILETYPE)]
        public PipeProfileType PipeProfileType { get; }

        /// <summary> Gets the pipe type identifier. </summary>
        [JsonProperty(JSON_PIPETYPEID)]
        public int PipeTypeId { get; }

        /// <summary>
        /// Gets the name of the pipe type.
        /// </summary>
        [JsonProperty(JSON_PIPETYPENAME)]
        public string PipeTypeName { get; }

        /// <summary> Gets the pipe type description. </summary>
        [JsonProperty(JSON_PIPETYPEDESCRIPTION)]
        public string PipeTypeDescription { get; }

        /// <summary> Gets the name of the material. </summary>
        [JsonProperty(JSON_MATERIALNAME)]
        public string MaterialName { get; }

        /// <summary>
        /// Gets the width of the inner.
        /// </summary>
        [JsonProperty(JSON_INNERWIDTH)]
        public double InnerWidth { get; }

        /// <summary> Gets the height of the inner. </summary>
        [JsonProperty(JSON_INNERHEIGHT)]
        public double InnerHeight { get; }

        #endregion properties
    }
}
