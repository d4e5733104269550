using solsaBex;
using solvino.drareTra;
using fennoNor;
using Newtonsoft.Json;
using System;

namespace WeldeLin.FbsManholeOrder
{
    /// <summary>
    /// Manhole Pipe Connection type.
    /// </summary>
    public sealed class ManholePipeConnection
    {
        #region consts

        /// <summary>
        /// The JSON pipe type of pipe connection type
        /// </summary>
        private const string JSON_PIPETYPEOFMANHOLEPIPECONNECTION = "PipeTypeOfManholePipeConnection";

        /// <summary>
        /// The JSON pipe connection identifier
        /// </summary>
        private const string JSON_PIPECONNECTIONID = "PipeConnectionId";

        /// <summary>
        /// The JSON pipe comment
        /// </summary>
        private const string JSON_COMMENT = "Comment";

        /// <summary>
        /// The JSON pipe outlet
        /// </summary>
        private const string JSON_ISOUTLET = "IsOutlet";

        /// <summary>
        /// The JSON connecting point east
        /// </summary>
        private const string JSON_CONNECTINGPOINTEAST = "ConnectingPointEast";

        /// <summary>
        /// The JSON connecting point north
        /// </summary>
        private const string JSON_CONNECTINGPOINTNORTH = "ConnectingPointNorth";

        /// <summary>
        /// The JSON connecting point height of channel
        /// </summary>
        private const string JSON_CONNECTINGPOINTHEIGHTOFCHANNEL = "ConnectingPointHeightOfChannel";

        /// <summary>
        /// The JSON outer point east
        /// </summary>
        private const string JSON_OUTERPOINTEAST = "OuterPointEast";

        /// <summary>
        /// The JSON outer point north
        /// </summary>
        private const string JSON_OUTERPOINTNORTH = "OuterPointNorth";

        /// <summary>
        /// The json outer point height of channel
        /// </summary>
        private const string JSON_OUTERPOINTHEIGHTOFCHANNEL = "OuterPointHeightOfChannel";

        /// <summary>
        /// The JSON drawing for the connecting pipe
        /// </summary>
        private const string JSON_DRAWINGOFMANHOLEPIPECONNECTION = "DrawingOfManholePipeConnection";

        #endregion consts

        #region ctor

        /// <summary>
        /// Create pipe connection
        /// </summary>
        /// <param name="PipeTypeOfConnection">The pipe type.</param>
        /// <param name="PipeConnectionId">The pipe connection identifier.</param>
        /// <param name="Comment">The pipe comment.</param>
        /// <param name="IsOutlet">if set to <c>true</c> the pipe is an outlet from the manhole.</param>
        /// <param name="ConnectingPointEast">The east coordinate of the connecting point.</param>
        /// <param name="ConnectingPointNorth">The north coordinate of the connecting point.</param>
        /// <param name="ConnectingPointHeightOfChannel">The height of channel.</param>
        /// <param name="OuterPointEast">The east coordinate of the connecting pipe.</param>
        /// <param name="OuterPointNorth">The north coordinate of the connecting pipe</param>
        /// <param name="OuterPointHeightOfChannel">The height of channel of the connecting pipe.</param>
        /// <param name="DrawingOfManholePipeConnection">The drawing, telling the two dimensional plane in the manhole.</param>
        [JsonConstructor]
        public ManholePipeConnection(
            [JsonProperty(JSON_PIPETYPEOFMANHOLEPIPECONNECTION)] PipeTypeOfManholePipeConnection PipeTypeOfConnection,
            [JsonProperty(JSON_PIPECONNECTIONID)] int PipeConnectionId,
            [JsonProperty(JSON_COMMENT)] string Comment,
            [JsonProperty(JSON_ISOUTLET)] bool IsOutlet,
            [JsonProperty(JSON_CONNECTINGPOINTEAST)] double ConnectingPointEast,
            [JsonProperty(JSON_CONNECTINGPOINTNORTH)] double ConnectingPointNorth,
            [JsonProperty(JSON_CONNECTINGPOINTHEIGHTOFCHANNEL)] double ConnectingPointHeightOfChannel,
            [JsonProperty(JSON_OUTERPOINTEAST)] double OuterPointEast,
            [JsonProperty(JSON_OUTERPOINTNORTH)] double OuterPointNorth,
            [JsonProperty(JSON_OUTERPOINTHEIGHTOFCHANNEL)] double OuterPointHeightOfChannel,
            [JsonProperty(JSON_DRAWINGOFMANHOLEPIPECONNECTION)] DrawingOfManholePipeConnection DrawingOfManholePipeConnection)
        {
            // The JSON key is PipeTypeOfManholePipeConnection while the parameter is
            // PipeTypeOfConnection. The match works through the JsonProperty attribute, not the
            // parameter name.
            this.PipeTypeOfManholePipeConnection = PipeTypeOfConnection;
            this.PipeConnectionId = PipeConnectionId;
            this.Comment = Comment;
            this.IsOutlet = IsOutlet;
            this.ConnectingPointEast = ConnectingPointEast;
            this.ConnectingPointNorth = ConnectingPointNorth;
            this.ConnectingPointHeightOfChannel = ConnectingPointHeightOfChannel;
            this.OuterPointEast = OuterPointEast;
            this.OuterPointNorth = OuterPointNorth;
            this.OuterPointHeightOfChannel = OuterPointHeightOfChannel;
            this.DrawingOfManholePipeConnection = DrawingOfManholePipeConnection;
        }

        /// <summary>
        /// Create pipe connection
        /// </summary>
        /// <param name="sewer">The connecting pipe.</param>
        /// <param name="pipeId">The pipe identifier.</param>
        /// <param name="manholeConnectingPoint">The manhole connecting point.</param>
        /// <param name="otherPoint">The other point.</param>
        /// <param name="drawingConnection">The drawing, telling the two dimensional plane in the manhole.</param>
        /// <param name="isOutletPipe">if set to <c>true</c> [is outlet pipe].</param>
        /// <exception cref="System.Exception">Der Abstand der beiden übergebenen Punkte dürfen nicht kleiner sein als 0.1 m</exception>
        public ManholePipeConnection(
            weldelinObjekt sewer,
            int pipeId,
            InterfacePointBase manholeConnectingPoint,
            InterfacePointBase otherPoint,
            DrawingOfManholePipeConnection drawingConnection,
            bool isOutletPipe)
        {
            // The two points set the pipe's direction, so points closer than 0.1 apart are
            // rejected before anything is assigned. For example, points 0.05 apart throw, and
            // points 0.1 apart pass.
            if (manholeConnectingPoint.DistanceTo(otherPoint) < 0.1)
            {
                throw new Exception("Der Abstand der beiden übergebenen Punkte dürfen nicht kleiner sein als 0.1 m");
            }

            // Only these two sewer kinds are handled. For any other object, or for null, both
            // casts give null and PipeTypeOfManholePipeConnection stays null.
            GarvotorHaltung isH = sewer as GarvotorHaltung;
            GarvotorHausanschluss isD = sewer as GarvotorHausanschluss;

            if (isH != null)
            {
                // For a sewer pipe, the profile, width and height come from the pipe itself.
                // pipeId goes into PipeTypeId, and PipeManufactor fills both the name and the
                // description.
                PipeTypeOfManholePipeConnection = new PipeTypeOfManholePipeConnection(
                    DictionaryOfPipeType.Default,
                    PipeConnectionType.Default,
                    new PipeProfileType((int)isH.profilTyp),
                    pipeId,
                    isH.PipeManufactor,
                    isH.PipeManufactor,
                    isH.Material,
                    isH.BreiteM,
                    isH.HoeheM);
            }
            else if (isD != null)
            {
                // A house connection is given profile id 0, and its single diameter is used as
                // both width and height. For example, a diameter of 0.15 gives width 0.15 and
                // height 0.15.
                PipeTypeOfManholePipeConnection = new PipeTypeOfManholePipeConnection(
                    DictionaryOfPipeType.Default,
                    PipeConnectionType.Default,
                    new PipeProfileType(0),
                    pipeId,
                    isD.PipeManufactor,
                    isD.PipeManufactor,
                    isD.Material,
                    isD.DurchmesserM,
                    isD.DurchmesserM);
            }

            // X maps to east, Y to north and Z to channel height, for both the connecting point
            // and the outer point.
            ConnectingPointEast = manholeConnectingPoint.X;
            ConnectingPointNorth = manholeConnectingPoint.Y;
            ConnectingPointHeightOfChannel = manholeConnectingPoint.Z;
            OuterPointEast = otherPoint.X;
            OuterPointNorth = otherPoint.Y;
            OuterPointHeightOfChannel = otherPoint.Z;
            DrawingOfManholePipeConnection = drawingConnection;
            // This constructor never sets PipeConnectionId, so it stays 0. The comment starts as
            // an empty string rather than null.
            Comment = string.Empty;
            IsOutlet = isOutletPipe;
        }

        #endregion ctor

        #region properties

        /// <summary>
        /// Gets the pipe type of Manhole pipe connection.
        /// </summary>
        [JsonProperty(JSON_PIPETYPEOFMANHOLEPIPECONNECTION)]
        public PipeTypeOfManholePipeConnection PipeTypeOfManholePipeConnection { get; }

        /// <summary> Gets the pipe identifier. </summary>
        [JsonProperty(JSON_PIPECONNECTIONID)]
        public int PipeConnectionId { get; }

        /// <summary> Gets the pipe comment. </summary>
        [JsonProperty(JSON_COMMENT)]
        public string Comment { get; }

        /// <summary> Gets a value indicating whether [pipe outlet]. </summary>
        /// <value><c>true</c> if [pipe outlet]; otherwise, <c>false</c>.</value>
        [JsonProperty(JSON_ISOUTLET)]
        public bool IsOutlet { get; }

        /// <summary> Gets the east coordinate of the connecting point .</summary>
        [JsonProperty(JSON_CONNECTINGPOINTEAST)]
        public double ConnectingPointEast { get; }

        /// <summary> Gets the north coordinate of the connecting point. </summary>
        [JsonProperty(JSON_CONNECTINGPOINTNORTH)]
        public double ConnectingPointNorth { get; }

        /// <summary> Gets the height of channel. </summary>
        [JsonProperty(JSON_CONNECTINGPOINTHEIGHTOFCHANNEL)]
        public double ConnectingPointHeightOfChannel { get; }

        /// <summary> Gets the east coordinate of the connecting pipe. </summary>
        [JsonProperty(JSON_OUTERPOINTEAST)]
        public double OuterPointEast { get; }

        /// <summary> Gets the north coordinate of the connecting pipe. </summary>
        [JsonProperty(JSON_OUTERPOINTNORTH)]
        public double OuterPointNorth { get; }

        /// <summary> Gets the height of channel of the connecting pipe. </summary>
        [JsonProperty(JSON_OUTERPOINTHEIGHTOFCHANNEL)]
        public double OuterPointHeightOfChannel { get; }

        /// <summary>
        /// Gets the drawing telling the two dimensional plane in the manhole.
        /// </summary>
        [JsonProperty(JSON_DRAWINGOFMANHOLEPIPECONNECTION)]
        public DrawingOfManholePipeConnection DrawingOfManholePipeConnection { get; }

        #endregion properties
    }
}
