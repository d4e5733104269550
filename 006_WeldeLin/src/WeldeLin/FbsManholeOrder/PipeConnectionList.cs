/*
 * Describes a single connection on a pipe as an immutable JSON record. It pairs a
 * ConnectionPipeType with an id, a name, a spigot distance and a whole-number normal angle. Each
 * instance holds one entry, and PipeList keeps a List of them under the PipeConnectionList key.
 */
using Newtonsoft.Json;

namespace WeldeLin.FbsManholeOrder
{
    public sealed class PipeConnectionList
    {
        private const string JSON_CONNECTIONPIPETYPE
            = "ConnectionPipeType";
        private const string JSON_PIPECONNECTIONBUTTOMUPID
            = "PipeConnectionButtomUpId";
        private const string JSON_PIPECONNECTIONNAME
            = "PipeConnectionName";
        private const string JSON_SPIGOTDISTANCE
            = "SpigotDistance";
        private const string JSON_NORMALANGLE
            = "NormalAngle";

        /// <summary>
        /// NormalAngle is an int and SpigotDistance a double. A missing ConnectionPipeType key
        /// leaves the nested record null rather than an empty instance.
        /// </summary>
        [JsonConstructor]
        public PipeConnectionList(
            [JsonProperty(JSON_CONNECTIONPIPETYPE)]
            ConnectionPipeType ConnectionPipeType,
            [JsonProperty(JSON_PIPECONNECTIONBUTTOMUPID)]
            int PipeConnectionButtomUpId,
            [JsonProperty(JSON_PIPECONNECTIONNAME)]
            string PipeConnectionName,
            [JsonProperty(JSON_SPIGOTDISTANCE)]
            double SpigotDistance,
            [JsonProperty(JSON_NORMALANGLE)]
            int NormalAngle)
        {
            // The this. prefix is needed because each parameter shares its property's name.
            this.ConnectionPipeType = ConnectionPipeType;
            this.PipeConnectionButtomUpId =
                PipeConnectionButtomUpId;
            this.PipeConnectionName =
                PipeConnectionName;
            this.SpigotDistance =
                SpigotDistance;
            this.NormalAngle =
                NormalAngle;
        }

        [JsonProperty(JSON_CONNECTIONPIPETYPE)]
        public ConnectionPipeType ConnectionPipeType { get; }

        [JsonProperty(JSON_PIPECONNECTIONBUTTOMUPID)]
        public int PipeConnectionButtomUpId { get; }

        [JsonProperty(JSON_PIPECONNECTIONNAME)]
        public string PipeConnectionName { get; }

        [JsonProperty(JSON_SPIGOTDISTANCE)]
        public double SpigotDistance { get; }

        [JsonProperty(JSON_NORMALANGLE)]
        public int NormalAngle { get; }
    }
}
