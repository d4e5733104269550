/*
 * Holds one pipe type description as an immutable record that Newtonsoft.Json reads and writes.
 * Values enter only through the constructor marked JsonConstructor. Each property shares its key
 * constant with the matching constructor parameter, so reading and writing use the same JSON
 * names. PipeConnectionList embeds one of these under its ConnectionPipeType key.
 */
using Newtonsoft.Json;
// ReSharper disable InconsistentNaming

namespace WeldeLin.FbsManholeOrder
{
    public sealed class ConnectionPipeType
    {
        /// <summary>
        /// The key constants fix the JSON wire names, so changing a value renames that key for both
        /// reading and writing at once.
        /// </summary>
        private const string JSON_DICTIONARYOFPIPETYPE
            = "DictionaryOfPipeType";
        private const string JSON_PIPEPROFILETYPE
            = "PipeProfileType";
        private const string JSON_PIPETYPEID
            = "PipeTypeId";
        private const string JSON_PIPETYPENAME
            = "PipeTypeName";
        private const string JSON_PIPETYPEDESCRIPTION
            = "PipeTypeDescription";
        private const string JSON_MATERIALNAME
            = "MaterialName";
        private const string JSON_INNERWIDTH
            = "InnerWidth";

        /// <summary>
        /// The properties are get-only, so Newtonsoft.Json has to build the object through this
        /// constructor. A key absent from the input leaves its parameter at the type default, such
        /// as 0 for PipeTypeId, 0.0 for InnerWidth and null for the strings and nested records.
        /// </summary>
        [JsonConstructor]
        public ConnectionPipeType(
            [JsonProperty(JSON_DICTIONARYOFPIPETYPE)]
            DictionaryOfPipeType DictionaryOfPipeType,
            [JsonProperty(JSON_PIPEPROFILETYPE)]
            PipeProfileType PipeProfileType,
            [JsonProperty(JSON_PIPETYPEID)]
            int PipeTypeId,
            [JsonProperty(JSON_PIPETYPENAME)]
            string PipeTypeName,
            [JsonProperty(JSON_PIPETYPEDESCRIPTION)]
            string PipeTypeDescription,
            [JsonProperty(JSON_MATERIALNAME)]
            string MaterialName,
            [JsonProperty(JSON_INNERWIDTH)]
            double InnerWidth)
        {
            // Each parameter has the same name as its property, so the this. prefix is what writes
            // the property instead of assigning the parameter to itself.
            this.DictionaryOfPipeType = DictionaryOfPipeType;
            this.PipeProfileType = PipeProfileType;
            this.PipeTypeId = PipeTypeId;
            this.PipeTypeName = PipeTypeName;
            this.PipeTypeDescription = PipeTypeDescription;
            this.MaterialName = MaterialName;
            this.InnerWidth = InnerWidth;
        }

        [JsonProperty(JSON_DICTIONARYOFPIPETYPE)]
        public DictionaryOfPipeType DictionaryOfPipeType { get; }

        [JsonProperty(JSON_PIPEPROFILETYPE)]
        public PipeProfileType PipeProfileType { get; }

        [JsonProperty(JSON_PIPETYPEID)]
        public int PipeTypeId { get; }

        [JsonProperty(JSON_PIPETYPENAME)]
        public string PipeTypeName { get; }

        [JsonProperty(JSON_PIPETYPEDESCRIPTION)]
        public string PipeTypeDescription { get; }

        [JsonProperty(JSON_MATERIALNAME)]
        public string MaterialName { get; }

        [JsonProperty(JSON_INNERWIDTH)]
        public double InnerWidth { get; }
    }
}
