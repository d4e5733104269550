namespace WeldeLin.FbsManholeOrder
{
    using Newtonsoft.Json;

    /// <summary>
    /// Manhole desing object for  FBS main object: KanalAbgabe
    /// See 4.1.3.7 in json manual
    /// </summary>
    public sealed class ManholeDesign
    {
        /// <summary>
        /// Json property string constants
        /// </summary>
        private const string JSON_MANHOLEDESIGNID = "ManholeDesignId";
        /// <summary>
        /// The id carries the design; name and description are plain text copied with it.
        /// </summary>
        private const string JSON_MANHOLEDESIGNNAME = "ManholeDesignName";
        private const string JSON_MANHOLEDESIGNDESCRIPTION = "ManholeDesignDescription";

        /// <summary>
        /// Main constructor
        /// </summary>
        [JsonConstructor]
        public ManholeDesign([JsonProperty(JSON_MANHOLEDESIGNID)] int ManholeDesignId,
                                   [JsonProperty(JSON_MANHOLEDESIGNNAME)] string ManholeDesignName,
                                   [JsonProperty(JSON_MANHOLEDESIGNDESCRIPTION)] string ManholeDesignDescription)
        {
            // Values are copied without checks; a missing id reads as 0.
            this.ManholeDesignId = ManholeDesignId;
            this.ManholeDesignName = ManholeDesignName;
            this.ManholeDesignDescription = ManholeDesignDescription;
        }

        /// <summary>
        /// Manhole design ID from manhole database.
        /// </summary>
        [JsonProperty(JSON_MANHOLEDESIGNID)]
        public int ManholeDesignId { get; }

        /// <summary>
        /// Manhole design name.
        /// </summary>
        [JsonProperty(JSON_MANHOLEDESIGNNAME)]
        public string ManholeDesignName { get; }

        /// <summary>
        /// Manhole design description
        /// </summary>
        [JsonProperty(JSON_MANHOLEDESIGNDESCRIPTION)]
        public string ManholeDesignDescription { get; }
    }
}
