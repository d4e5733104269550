namespace WeldeLin.FbsManholeOrder
{
    using Newtonsoft.Json;

    /// <summary>
    /// A point inside a manhole for diameter change points.
    /// This point does not have a height itself.
    /// </summary>
    public sealed class ManholeBaseStructurePoint
    {
        /// <summary>
        /// Json property string constants
        /// </summary>
        private const string JSON_INNERPOINTID = "InnerPointId";
        /// <summary>
        /// Each point has a plane position only; its height is not stored on the point.
        /// </summary>
        private const string JSON_INNERPOINTEAST = "InnerPointEast";
        private const string JSON_INNERPOINTNORTH = "InnerPointNorth";

        /// <summary>
        /// Main constructor
        /// </summary>
        [JsonConstructor]
        public ManholeBaseStructurePoint([JsonProperty(JSON_INNERPOINTID)] int InnerPointId, [JsonProperty(JSON_INNERPOINTEAST)] double InnerPointEast, [JsonProperty(JSON_INNERPOINTNORTH)] double InnerPointNorth)
        {
            // InnerPointId is kept as given; nothing here enforces uniqueness across a list.
            this.InnerPointId = InnerPointId;
            this.InnerPointEast = InnerPointEast;
            this.InnerPointNorth = InnerPointNorth;
        }

        /// <summary>
        /// Id of this manhole structure point
        /// </summary>
        [JsonProperty(JSON_INNERPOINTID)]
        public int InnerPointId { get; }

        /// <summary>
        /// Coordinate of the east of this inner point.
        /// Whole point defines inner diameter change at one section of manhole base.
        /// </summary>
        [JsonProperty(JSON_INNERPOINTEAST)]
        public double InnerPointEast { get; }

        /// <summary>
        /// Coordinate of the north of this inner point.
        /// Whole point defines inner diameter change at one section of manhole base.
        /// </summary>
        [JsonProperty(JSON_INNERPOINTNORTH)]
        public double InnerPointNorth { get; }
    }
}
