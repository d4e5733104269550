/*
 * Describes one pipe connection on a manhole part as an immutable JSON record. It holds the pipe
 * type used, its own id and name, a pipe type dictionary id, a pipe type id, a bottom distance and
 * an outer point given as east and north coordinates. ManholePart holds a list of these, and
 * Newtonsoft.Json fills each one through the JsonConstructor using the shared key constants.
 */
using Newtonsoft.Json;

namespace WeldeLin.FbsManholeOrder
{
    public sealed class ManholePartPipeConnection
    {
        private const string JSON_PIPETYPEOFMANHOLEPARTPIPECONNECTION
            = "PipeTypeOfManholePartPipeConnection";
        private const string JSON_MANHOLEPARTPIPECONNECTIONID
            = "ManholePartPipeConnectionId";
        private const string JSON_MANHOLEPARTPIPECONNECTIONNAME
            = "ManholePartPipeConnectionName";
        private const string JSON_PIPETYPEDICTIONARYID
            = "PipeTypeDictionaryId";
        private const string JSON_PIPETYPEID
            = "PipeTypeId";
        private const string JSON_CONNECTINGPOINTBOTTOMDISTANCEOFAXIS
            = "ConnectingPointBottomDistanceOfAxis";
        private const string JSON_OUTERPOINTEAST
            = "OuterPointEast";
        private const string JSON_OUTERPOINTNORTH
            = "OuterPointNorth";

        /// <summary>
        /// The full PipeType object and the separate PipeTypeDictionaryId and PipeTypeId integers
        /// are stored side by side. Nothing in this class checks that they agree or keeps them in
        /// step.
        /// </summary>
        [JsonConstructor]
        public ManholePartPipeConnection(
            [JsonProperty(JSON_PIPETYPEOFMANHOLEPARTPIPECONNECTION)]
            PipeType PipeTypeOfManholePartPipeConnection,
            [JsonProperty(JSON_MANHOLEPARTPIPECONNECTIONID)]
            int ManholePartPipeConnectionId,
            [JsonProperty(JSON_MANHOLEPARTPIPECONNECTIONNAME)]
            string ManholePartPipeConnectionName,
            [JsonProperty(JSON_PIPETYPEDICTIONARYID)]
            int PipeTypeDictionaryId,
            [JsonProperty(JSON_PIPETYPEID)]
            int PipeTypeId,
            [JsonProperty(JSON_CONNECTINGPOINTBOTTOMDISTANCEOFAXIS)]
            double ConnectingPointBottomDistanceOfAxis,
            [JsonProperty(JSON_OUTERPOINTEAST)]
            int OuterPointEast,
            [JsonProperty(JSON_OUTERPOINTNORTH)]
            int OuterPointNorth)
        {
            // Parameters shadow the same-named properties, so the this. prefix is what actually
            // writes each property.
            this.PipeTypeOfManholePartPipeConnection =
                PipeTypeOfManholePartPipeConnection;
            this.ManholePartPipeConnectionId =
                ManholePartPipeConnectionId;
            this.ManholePartPipeConnectionName =
                ManholePartPipeConnectionName;
            // A missing key leaves either id at 0, the int default.
            this.PipeTypeDictionaryId = PipeTypeDictionaryId;
            this.PipeTypeId = PipeTypeId;
            this.ConnectingPointBottomDistanceOfAxis =
                ConnectingPointBottomDistanceOfAxis;
            // ConnectingPointBottomDistanceOfAxis is a double, while OuterPointEast and
            // OuterPointNorth are ints, so the outer point holds only whole-number coordinates.
            this.OuterPointEast = OuterPointEast;
            this.OuterPointNorth = OuterPointNorth;
        }

        [JsonProperty(JSON_PIPETYPEOFMANHOLEPARTPIPECONNECTION)]
        public PipeType PipeTypeOfManholePartPipeConnection { get; }

        [JsonProperty(JSON_MANHOLEPARTPIPECONNECTIONID)]
        public int ManholePartPipeConnectionId { get; }

        [JsonProperty(JSON_MANHOLEPARTPIPECONNECTIONNAME)]
        public string ManholePartPipeConnectionName { get; }

        [JsonProperty(JSON_PIPETYPEDICTIONARYID)]
        public int PipeTypeDictionaryId { get; }

        [JsonProperty(JSON_PIPETYPEID)]
        public int PipeTypeId { get; }

        [JsonProperty(JSON_CONNECTINGPOINTBOTTOMDISTANCEOFAXIS)]
        public double ConnectingPointBottomDistanceOfAxis { get; }

        [JsonProperty(JSON_OUTERPOINTEAST)]
        public int OuterPointEast { get; }

        [JsonProperty(JSON_OUTERPOINTNORTH)]
        public int OuterPointNorth { get; }
    }
}
