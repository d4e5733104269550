/*
 * Holds a pipe connection type as an id, a name and a description that Json.NET writes and reads
 * under the same keys. Default supplies a placeholder with no id.
 */
using Newtonsoft.Json;

namespace WeldeLin.FbsManholeOrder
{
    /// <summary>
    /// Connection type of a pipe.
    /// </summary>
    public sealed class PipeConnectionType
    {
        /// <summary>
        /// Each key is used both on its constructor parameter and on its property, so renaming one
        /// changes the written JSON and what the constructor reads back alike.
        /// </summary>
        private const string JSON_PIPECONNECTIONTYPEID = "PipeConnectionTypeId";
        private const string JSON_PIPECONNECTIONTYPENAME = "PipeConnectionTypeName";
        private const string JSON_PIPECONNECTIONTYPEDESCRIPTION = "PipeConnectionTypeDescription";

        [JsonConstructor]
        public PipeConnectionType(
            [JsonProperty(JSON_PIPECONNECTIONTYPEID)] int? PipeConnectionTypeId,
            [JsonProperty(JSON_PIPECONNECTIONTYPENAME)] string PipeConnectionTypeName,
            [JsonProperty(JSON_PIPECONNECTIONTYPEDESCRIPTION)] string PipeConnectionTypeDescription)
        {
            this.PipeConnectionTypeId = PipeConnectionTypeId;
            this.PipeConnectionTypeName = PipeConnectionTypeName;
            this.PipeConnectionTypeDescription = PipeConnectionTypeDescription;
        }

        /// <summary>
        /// Each access builds a new instance with a null id and the same resource string used as
        /// both name and description.
        /// </summary>
        public static PipeConnectionType Default => new PipeConnectionType(null, FbsManholeOrderResources.PipeConnectionType, FbsManholeOrderResources.PipeConnectionType);

        [JsonProperty(JSON_PIPECONNECTIONTYPEID)]
        public int? PipeConnectionTypeId { get; }

        [JsonProperty(JSON_PIPECONNECTIONTYPENAME)]
        public string PipeConnectionTypeName { get; }

        [JsonProperty(JSON_PIPECONNECTIONTYPEDESCRIPTION)]
        public string PipeConnectionTypeDescription { get; }
    }
}
