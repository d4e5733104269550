namespace WeldeLin.FbsManholeOrder
{
    using Newtonsoft.Json;

    /// <summary>
    /// For pipes of type "TransitPipe". Holds the information about the transition pipe type and the location of the transition points.
    /// See 4.1.3.18 in the json manual.
    /// </summary>
    public sealed class TransitPipeOfPipe
    {
        /// <summary>
        /// Json property string constants
        /// </summary>
        private const string JSON_DEVIATINGSPIGOTPIPETYPEOFTRANSITPIPE = "DeviatingSpigotPipeTypeOfTransitPipe";
        /// <summary>
        /// Both transition points reuse ConnectionNode, so they carry a direction as well as a
        /// position.
        /// </summary>
        private const string JSON_TRANSITIONPOINTFROMSPIGOTNODE = "TransitionPointFromSpigotNode";
        private const string JSON_TRANSITIONPOINTTOSLEEVENODE = "TransitionPointToSleeveNode";

        /// <summary>
        /// Main constructor
        /// </summary>
        [JsonConstructor]
        public TransitPipeOfPipe(
            [JsonProperty(JSON_DEVIATINGSPIGOTPIPETYPEOFTRANSITPIPE)] PipeType deviatingSpigotPipeType,
            [JsonProperty(JSON_TRANSITIONPOINTFROMSPIGOTNODE)] ConnectionNode TransitionPointFromSpigotNode,
            [JsonProperty(JSON_TRANSITIONPOINTTOSLEEVENODE)] ConnectionNode TransitionPointToSleeveNode)
        {
            // The parameter name differs from the JSON key; Json.NET matches it through the
            // attribute, so only the key string matters.
            DeviatingSpigotPipeType = deviatingSpigotPipeType;
            this.TransitionPointFromSpigotNode = TransitionPointFromSpigotNode;
            this.TransitionPointToSleeveNode = TransitionPointToSleeveNode;
        }

        /// <summary>
        /// The pipe of the transition pipe that holds the spigot
        /// </summary>
        [JsonProperty(JSON_DEVIATINGSPIGOTPIPETYPEOFTRANSITPIPE)]
        public PipeType DeviatingSpigotPipeType { get; }

        /// <summary>
        /// The transition point from the spigot node.
        /// Type: ConnectionNode
        /// </summary>
        [JsonProperty(JSON_TRANSITIONPOINTFROMSPIGOTNODE)]
        public ConnectionNode TransitionPointFromSpigotNode { get; }

        /// <summary>
        /// The transition point to the sleeve node.
        /// Type: ConnectionNode
        /// </summary>
        [JsonProperty(JSON_TRANSITIONPOINTTOSLEEVENODE)]
        public ConnectionNode TransitionPointToSleeveNode { get; }
    }
}
