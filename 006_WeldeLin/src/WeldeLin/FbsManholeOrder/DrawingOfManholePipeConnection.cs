using Newtonsoft.Json;

namespace WeldeLin.FbsManholeOrder
{
    /// <summary>
    /// DrawingOfManholePipeConnection type
    /// </summary>
    public sealed class DrawingOfManholePipeConnection
    {
        #region consts

        /// <summary>
        /// The JSON angle from outlet
        /// </summary>
        private const string JSON_ANGLEFROMOUTLET = "AngleFromOutlet";

        /// <summary>
        /// The JSON pipe normal deviation to center
        /// </summary>
        private const string JSON_PIPENORMALDEVIATIONTOCENTER = "PipeNormalDeviationToCenter";

        #endregion consts

        #region ctor

        /// <summary>
        /// Create drawing of manhole pipe connection
        /// </summary>
        /// <param name="AngleFromOutlet">The angle from outlet.</param>
        /// <param name="PipeNormalDeviationToCenter">The pipe normal deviation to center.</param>
        [JsonConstructor]
        public DrawingOfManholePipeConnection(
            [JsonProperty(JSON_ANGLEFROMOUTLET)] double AngleFromOutlet,
            [JsonProperty(JSON_PIPENORMALDEVIATIONTOCENTER)] double PipeNormalDeviationToCenter)
        {
            // Both values are stored exactly as given, with no range check or normalisation of the
            // angle.
            this.AngleFromOutlet = AngleFromOutlet;
            this.PipeNormalDeviationToCenter = PipeNormalDeviationToCenter;
        }

        #endregion ctor

        #region properties

        /// <summary> Gets the angle from outlet. </summary>
        [JsonProperty(JSON_ANGLEFROMOUTLET)]
        public double AngleFromOutlet { get; }

        /// <summary> Gets the pipe normal deviation to center. </summary>
        [JsonProperty(JSON_PIPENORMALDEVIATIONTOCENTER)]
        public double PipeNormalDeviationToCenter { get; }

        #endregion properties
    }
}
