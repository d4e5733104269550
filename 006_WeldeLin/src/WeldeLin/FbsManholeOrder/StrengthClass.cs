using Newtonsoft.Json;

namespace WeldeLin.FbsManholeOrder
{
    /// <summary>
    /// StrengthClass dictionary knowledges.
    /// </summary>
    public sealed class StrengthClass
    {
        #region consts

        /// <summary>
        /// The JSON strength class identifier
        /// </summary>
        private const string JSON_STRENGTHCLASSID = "StrengthClassId";

        /// <summary>
        /// The JSON strength class name
        /// </summary>
        private const string JSON_STRENGTHCLASSNAME = "StrengthClassName";

        /// <summary>
        /// The JSON strength class description
        /// </summary>
        private const string JSON_STRENGTHCLASSDESCRIPTION = "StrengthClassDescription";

        #endregion consts

        #region ctor

        /// <summary>
        /// Create StrengthClass
        /// </summary>
        /// <param name="StrengthClassId">The StrengthClass identifier.</param>
        /// <param name="StrengthClassName">Name of the StrengthClass.</param>
        /// <param name="StrengthClassDescription">The StrengthClass description.</param>
        [JsonConstructor]
        public StrengthClass(
            [JsonProperty(JSON_STRENGTHCLASSID)] int StrengthClassId,
            [JsonProperty(JSON_STRENGTHCLASSNAME)] string StrengthClassName,
            [JsonProperty(JSON_STRENGTHCLASSDESCRIPTION)] string StrengthClassDescription)
        {
            // The values are passed straight through with no checks. A missing id key is read as
            // 0, and missing name or description keys are read as null.
            this.StrengthClassId = StrengthClassId;
            this.StrengthClassName = StrengthClassName;
            this.StrengthClassDescription = StrengthClassDescription;
        }

        #endregion ctor

        #region properties

        /// <summary> Gets the StrengthClass identifier. </summary>
        /// <value>The StrengthClass identifier.</value>
        [JsonProperty(JSON_STRENGTHCLASSID)]
        public int StrengthClassId { get; }

        /// <summary> Gets the name of the StrengthClass. </summary>
        /// <value>The StrengthClass name.</value>
        [JsonProperty(JSON_STRENGTHCLASSNAME)]
        public string StrengthClassName { get; }

        /// <summary> Gets the StrengthClass description. </summary>
        [JsonProperty(JSON_STRENGTHCLASSDESCRIPTION)]
        public string StrengthClassDescription { get; }

        #endregion properties
    }
}
