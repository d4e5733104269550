using Newtonsoft.Json;

namespace WeldeLin.FbsManholeOrder
{
    /// <summary>
    /// Pipe type of dictionary of pipe type.
    /// </summary>
    public sealed class PipeType
    {
        #region consts

        /// <summary>
        /// The JSON dictionary of pipe type
        /// </summary>
        private const string JSON_DICTIONARYOFPIPETYPE = "DictionaryOfPipeType";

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
        /// The JSON pipe connection type
        /// </summary>
        private const string JSON_PIPECONNECTIONTYPE = "PipeConnectionType";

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

        /// <summary>
        /// The JSON default length
        /// </summary>
        private const string JSON_DEFAULTLENGTH = "DefaultLength";

        #endregion consts

        #region ctor

        /// <summary>
        /// Create Pipe type
        /// </summary>
        /// <param name="dictionaryOFPipeType">The dictionary of pipe type.</param>
        /// <param name="pipeProfileType">Type of the pipe profile.</param>
        /// <param name="pipeTypeId">The pipe type identifier.</param>
        /// <param name="pipeTypeName">Name of the pipe type.</param>
        /// <param name="pipeTypeDescription">The pipe type description.</param>
        /// <param name="pipeConnectionType">The pipe connection type.</param>
        /// <param name="innerWidth">Width of the inner.</param>
        /// <param name="innerHeight">Height of the inner.</param>
        /// <param name="materialName">Name of the material.</param>
        /// <param name="DefaultLength">The Default length.</param>
        [JsonConstructor]
        public PipeType(
            [JsonProperty(JSON_DICTIONARYOFPIPETYPE)] DictionaryOfPipeType dictionaryOFPipeType,
            [JsonProperty(JSON_PIPEPROFILETYPE)] PipeProfileType pipeProfileType,
            [JsonProperty(JSON_PIPETYPEID)] int pipeTypeId,
            [JsonProperty(JSON_PIPETYPENAME)] string pipeTypeName,
            [JsonProperty(JSON_PIPETYPEDESCRIPTION)] string pipeTypeDescription,
            [JsonProperty(JSON_PIPECONNECTIONTYPE)] PipeConnectionType pipeConnectionType,
            [JsonProperty(JSON_INNERWIDTH)] double innerWidth,
            [JsonProperty(JSON_INNERHEIGHT)] double? innerHeight,
            [JsonProperty(JSON_MATERIALNAME)] string materialName,
            [JsonProperty(JSON_DEFAULTLENGTH)] double DefaultLength)
        {
            // Parameters are matched to JSON keys through the JsonProperty names, not their C#
            // names, so renaming a parameter does not change what is read.
            DictionaryOfPipeType = dictionaryOFPipeType;
            PipeProfileType = pipeProfileType;
            PipeTypeId = pipeTypeId;
            PipeTypeName = pipeTypeName;
            PipeTypeDescription = pipeTypeDescription;
            PipeConnectionType = pipeConnectionType;
            InnerWidth = innerWidth;
            // A null InnerHeight is a valid value. When the key is missing from the JSON, this
            // receives null.
            InnerHeight = innerHeight;
            MaterialName = materialName;
            // The parameter has the same name as the property, so the this. prefix is required.
            // Without it the parameter assigns to itself and DefaultLength stays 0.
            this.DefaultLength = DefaultLength;
        }

        #endregion ctor

        #region properties

        /// <summary> Gets the dictionary of pipe type. </summary>
        [JsonProperty(JSON_DICTIONARYOFPIPETYPE)]
        public DictionaryOfPipeType DictionaryOfPipeType { get; }

        /// <summary> Gets the type of the pipe profile. </summary>
        [JsonProperty(JSON_PIPEPROFILETYPE)]
        public PipeProfileType PipeProfileType { get; }

        /// <summary>
        /// Gets the pipe type identifier.
        /// </summary>
        /// <value>The pipe type identifier.</value>
        [JsonProperty(JSON_PIPETYPEID)]
        public int PipeTypeId { get; }

        /// <summary>
        /// Gets the name of the pipe type.
        /// </summary>
        /// <value>The pipe type name.</value>
        [JsonProperty(JSON_PIPETYPENAME)]
        public string PipeTypeName { get; }

        /// <summary>
        /// Gets the pipe type description.
        /// </summary>
        [JsonProperty(JSON_PIPETYPEDESCRIPTION)]
        public string PipeTypeDescription { get; }

        /// <summary> Gets the pipe connection type. </summary>
        [JsonProperty(JSON_PIPECONNECTIONTYPE)]
        public PipeConnectionType PipeConnectionType { get; }

        /// <summary> Gets the name of the material. </summary>
        [JsonProperty(JSON_MATERIALNAME)]
        public string MaterialName { get; }

        /// <summary> Gets the width of the inner. </summary>
        [JsonProperty(JSON_INNERWIDTH)]
        public double InnerWidth { get; }

        /// <summary> Gets the height of the inner. </summary>
        [JsonProperty(JSON_INNERHEIGHT,
                DefaultValueHandling = DefaultValueHandling.Ignore)]
        public double? InnerHeight { get; }

        /// <summary> Gets the default length. </summary>
        [JsonProperty(JSON_DEFAULTLENGTH)]
        public double DefaultLength { get; }

        #endregion properties
    }
}
