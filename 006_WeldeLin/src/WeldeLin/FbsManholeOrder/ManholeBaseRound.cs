namespace WeldeLin.FbsManholeOrder
{
    using Newtonsoft.Json;

    /// <summary>
    /// For manholes bases that are a fixed round dimension,
    /// the inner diameter of the base can be selected.
    /// </summary>
    public sealed class ManholeBaseRound
    {
        /// <summary>
        /// Json property string constants
        /// </summary>
        private const string JSON_INNERDIAMETER = "InnerDiameter";

        /// <summary>
        /// Main constructor
        /// </summary>
        [JsonConstructor]
        public ManholeBaseRound([JsonProperty(JSON_INNERDIAMETER)] double innerDiameter)
        {
            // A missing key yields 0.0 as the diameter.
            this.InnerDiameter = innerDiameter;
        }

        /// <summary>
        /// Only defined within the slot.
        /// Rest of lower part is defined by Manhole Part.
        /// </summary>
        [JsonProperty(JSON_INNERDIAMETER)]
        public double InnerDiameter { get; }
    }
}
