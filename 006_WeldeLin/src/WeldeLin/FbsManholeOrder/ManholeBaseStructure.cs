namespace WeldeLin.FbsManholeOrder
{
    using Newtonsoft.Json;
    using System.Collections.Generic;

    /// <summary>
    /// Defines a structure of manhole points. Defines a diameter changing manhole base.
    /// </summary>
    public sealed class ManholeBaseStructure
    {
        /// <summary>
        /// Json property string constants
        /// </summary>
        private const string JSON_CEILINGWALLTHICKNESS = "CeilingWallThickness";
        /// <summary>
        /// The point list holds the diameter change points; its order comes straight from the JSON.
        /// </summary>
        private const string JSON_MANHOLEBASESTRUCTUREPOINTLIST = "ManholeBaseStructurePointList";

        /// <summary>
        /// Main constructor
        /// </summary>
        [JsonConstructor]
        public ManholeBaseStructure([JsonProperty(JSON_CEILINGWALLTHICKNESS)] double CeilingWallThickness, [JsonProperty(JSON_MANHOLEBASESTRUCTUREPOINTLIST)] List<ManholeBaseStructurePoint> ManholeBaseStructurePointList)
        {
            // A missing list stays null rather than empty.
            this.CeilingWallThickness = CeilingWallThickness;
            this.ManholeBaseStructurePointList = ManholeBaseStructurePointList;
        }

        /// <summary>
        /// Ceiling wall thickness of this structure.
        /// </summary>
        [JsonProperty(JSON_CEILINGWALLTHICKNESS)]
        public double CeilingWallThickness { get; }

        /// <summary>
        /// Each point of this list defines inner diameter changing point.
        /// </summary>
        [JsonProperty(JSON_MANHOLEBASESTRUCTUREPOINTLIST)]
        public List<ManholeBaseStructurePoint> ManholeBaseStructurePointList { get; }
    }
}
