/*
 * Describes one pipe within a sewer section as an immutable JSON record. It holds the pipe's type,
 * id, length, double-spigot flag and pricing group, its connections, and nested transit-pipe and
 * connection-pipe records. SewerSection keeps a List of these under PipeList, and each pipe's
 * PipeConnectionList holds PipeConnectionList records. A single read down the JsonConstructor
 * chain therefore builds the whole pipe with its connections.
 */
using System.Collections.Generic;

using Newtonsoft.Json;

namespace WeldeLin.FbsManholeOrder
{
    public sealed class PipeList
    {
        private const string JSON_PIPETYPE
            = "PipeType";
        private const string JSON_PIPEBUTTOMUPID
            = "PipeButtomUpId";
        private const string JSON_PIPELENGTH
            = "PipeLength";
        private const string JSON_HASDOUBLESPIGOT
            = "HasDoubleSpigot";
        private const string JSON_OPTIONALPRICINGGROUPID
            = "OptionalPricingGroupId";
        private const string JSON_PIPECONNECTIONLIST
            = "PipeConnectionList";
        private const string JSON_TRANSITPIPEOFPIPE
            = "TransitPipeOfPipe";
        private const string JSON_CONNECTIONPIPEOFPIPE
            = "ConnectionPipeOfPipe";

        /// <summary>
        /// Every property is get-only, so this constructor is the only place the class sets its
        /// values. Absent keys leave PipeLength at 0.0, HasDoubleSpigot false,
        /// OptionalPricingGroupId 0, and the list and nested records null.
        /// </summary>
        [JsonConstructor]
        public PipeList(
            [JsonProperty(JSON_PIPETYPE)]
            PipeType PipeType,
            [JsonProperty(JSON_PIPEBUTTOMUPID)]
            int PipeButtomUpId,
            [JsonProperty(JSON_PIPELENGTH)]
            double PipeLength,
            [JsonProperty(JSON_HASDOUBLESPIGOT)]
            bool HasDoubleSpigot,
            [JsonProperty(JSON_OPTIONALPRICINGGROUPID)]
            int OptionalPricingGroupId,
            [JsonProperty(JSON_PIPECONNECTIONLIST)]
            List<PipeConnectionList> PipeConnectionList,
            [JsonProperty(JSON_TRANSITPIPEOFPIPE)]
            TransitPipeOfPipe TransitPipeOfPipe,
            [JsonProperty(JSON_CONNECTIONPIPEOFPIPE)]
            ConnectionPipeOfPipe ConnectionPipeOfPipe)
        {
            this.PipeType = PipeType;
            this.PipeButtomUpId = PipeButtomUpId;
            this.PipeLength = PipeLength;
            this.HasDoubleSpigot = HasDoubleSpigot;
            this.OptionalPricingGroupId = OptionalPricingGroupId;
            // The connection list is kept by reference, so edits made to the caller's list or
            // through the getter change this pipe.
            this.PipeConnectionList = PipeConnectionList;
            this.TransitPipeOfPipe = TransitPipeOfPipe;
            // TransitPipeOfPipe and ConnectionPipeOfPipe are set independently; nothing here
            // requires either one to be present.
            this.ConnectionPipeOfPipe =
                ConnectionPipeOfPipe;
        }

        [JsonProperty(JSON_PIPETYPE)]
        public PipeType PipeType { get; }

        [JsonProperty(JSON_PIPEBUTTOMUPID)]
        public int PipeButtomUpId { get; }

        [JsonProperty(JSON_PIPELENGTH)]
        public double PipeLength { get; }

        [JsonProperty(JSON_HASDOUBLESPIGOT)]
        public bool HasDoubleSpigot { get; }

        [JsonProperty(JSON_OPTIONALPRICINGGROUPID)]
        public int OptionalPricingGroupId { get; }

        [JsonProperty(JSON_PIPECONNECTIONLIST)]
        public List<PipeConnectionList> PipeConnectionList { get; }

        [JsonProperty(JSON_TRANSITPIPEOFPIPE)]
        public TransitPipeOfPipe TransitPipeOfPipe { get; }

        [JsonProperty(JSON_CONNECTIONPIPEOFPIPE)]
        public ConnectionPipeOfPipe
            ConnectionPipeOfPipe { get; }
    }
}
