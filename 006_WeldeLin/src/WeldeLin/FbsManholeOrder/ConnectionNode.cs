namespace WeldeLin.FbsManholeOrder
{
    using Newtonsoft.Json;

    /// <summary>
    /// A connection node of a pipe in 3D space
    /// See 4.1.3.17 in json manual
    /// </summary>
    public sealed class ConnectionNode
    {
        /// <summary>
        /// Json property string constants
        /// </summary>
        private const string JSON_NODEX = "NodeX";
        /// <summary>
        /// A node is a position plus a direction, each given as three separate doubles rather than
        /// a nested object.
        /// </summary>
        private const string JSON_NODEY = "NodeY";
        private const string JSON_NODEZ = "NodeZ";
        /// <summary>
        /// The direction is stored as given; nothing here normalizes it or rejects a zero vector.
        /// </summary>
        private const string JSON_DIRECTIONX = "DirectionX";
        private const string JSON_DIRECTIONY = "DirectionY";
        private const string JSON_DIRECTIONZ = "DirectionZ";

        /// <summary>
        /// Main constructor
        /// </summary>
        [JsonConstructor]
        public ConnectionNode([JsonProperty(JSON_NODEX)] double NodeX,
                                    [JsonProperty(JSON_NODEY)] double NodeY,
                                    [JsonProperty(JSON_NODEZ)] double NodeZ,
                                    [JsonProperty(JSON_DIRECTIONX)] double DirectionX,
                                    [JsonProperty(JSON_DIRECTIONY)] double DirectionY,
                                    [JsonProperty(JSON_DIRECTIONZ)] double DirectionZ)
        {
            // Missing coordinates deserialize as 0.0, which cannot be told apart from a real zero
            // value.
            this.NodeX = NodeX;
            this.NodeY = NodeY;
            this.NodeZ = NodeZ;
            this.DirectionX = DirectionX;
            this.DirectionY = DirectionY;
            this.DirectionZ = DirectionZ;
        }

        /// <summary>
        /// The x-coordinate of a node in 3D space
        /// </summary>
        [JsonProperty(JSON_NODEX)]
        public double NodeX { get; }

        /// <summary>
        /// The y-coordinate of a node in 3D space
        /// </summary>
        [JsonProperty(JSON_NODEY)]
        public double NodeY { get; }

        /// <summary>
        /// The z-coordinate of a node in 3D space
        /// </summary>
        [JsonProperty(JSON_NODEZ)]
        public double NodeZ { get; }

        /// <summary>
        /// The x-coordinate of the direction of the pipe
        /// </summary>
        [JsonProperty(JSON_DIRECTIONX)]
        public double DirectionX { get; }

        /// <summary>
        /// The y-coordinate of the direction of the pipe
        /// </summary>
        [JsonProperty(JSON_DIRECTIONY)]
        public double DirectionY { get; }

        /// <summary>
        /// The z-coordinate of the direction of the pipe
        /// </summary>
        [JsonProperty(JSON_DIRECTIONZ)]
        public double DirectionZ { get; }
    }
}
