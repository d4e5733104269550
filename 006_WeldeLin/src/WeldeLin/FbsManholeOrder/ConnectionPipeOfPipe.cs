namespace WeldeLin.FbsManholeOrder
{
    using Newtonsoft.Json;

    /// <summary>
    /// The two ConnectionNodes that belong to a certain pipe
    /// Every pipe holds one spigot node and one sleeve node
    /// See 4.1.3.16 in json manual
    /// </summary>
    public sealed class ConnectionPipeOfPipe
    {
        /// <summary>
        /// Json property string constants
        /// </summary>
        private const string JSON_SPIGOTNODE = "SpigotNode";
        /// <summary>
        /// Both nodes are set only through the constructor; a missing key leaves that node null, so
        /// readers must check before use.
        /// </summary>
        private const string JSON_SLEEVENODE = "SleeveNode";

        /// <summary>
        /// Main constructor
        /// </summary>
        [JsonConstructor]
        public ConnectionPipeOfPipe([JsonProperty(JSON_SPIGOTNODE)] ConnectionNode SpigotNode,
                                          [JsonProperty(JSON_SLEEVENODE)] ConnectionNode SleeveNode)
        {
            // No check is made that the spigot and sleeve nodes differ or that either is present.
            this.SpigotNode = SpigotNode;
            this.SleeveNode = SleeveNode;
        }

        /// <summary>
        /// The spigot node of a certain pipe
        /// </summary>
        [JsonProperty(JSON_SPIGOTNODE)]
        public ConnectionNode SpigotNode { get; }

        /// <summary>
        /// The sleeve node of a certain pipe
        /// </summary>
        [JsonProperty(JSON_SLEEVENODE)]
        public ConnectionNode SleeveNode { get; }
    }
}
