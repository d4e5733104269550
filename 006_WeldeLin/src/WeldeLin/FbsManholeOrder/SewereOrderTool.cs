/*
 * Converts sewer manholes and their pipes to and from a manhole order structure. Export numbers
 * the selected manholes from 1. When pipes are exported, it adds any far-end manholes of their
 * pipes as reference manholes. It then builds each manhole's base, pipe connections and entry
 * shafts, and each new pipe's segment list, before writing the file. Two dictionaries are shared
 * along that path: manhole GUID to order id, and (manhole, pipe) GUID pair to connection number;
 * the second is filled while manhole bases are built and read later for sewer sections, so
 * manholes must be converted first. Import matches order manholes by name and replaces their
 * standard shaft parts with the ordered, priced base and parts.
 */
using CaldeDex;
using solvino;
using GeometrieManager;
using WeldeLin.EnunAttributes;
using WeldeLin.FbsManholeOrder;
using fennoNor;
using fennoNor.garvotor_Extensions.Generic;
using System;
using System.Collections.Generic;
using System.Linq;
using static WelvaNix.Projekt;

namespace WeldeLin.FbsManholeOrder
{

    public static class SewereOrderTool
    {
        /// <summary>
        /// File extensions are built from this stem plus a file type number; see GetFileExtension.
        /// </summary>
        public const string FILE_EXTENSION = ".SewerOrder";
        public const string DEFAULT_DIRECTORY = "SewerOrder";


        /// <summary>
        /// Die Resaeoption der der Funktionalitaet
        /// </summary>
        /// <returns>FBSSchaechteRelease</returns>
        public const string FBS_SEWERORDERRELEASE = "1.0";

        /// <summary>
        /// wird bei erfolgreichen Einlesen der Schaechte gesetzt, enthaelt die Schacht- und Haltungsdaten 
        /// </summary>
        public static CaldeDex.ManholeOrderTemplate template = null;

        /// <summary>
        /// Appends the numeric value of the file type to the stem, so a type whose value is 2 gives
        /// ".SewerOrder2".
        /// </summary>
        public static string GetFileExtension(FileTypes fileType)
        {
            return FILE_EXTENSION + ((int)fileType).ToString();
        }
        /// <summary>
        /// Joins the current master project's path directly with a relative part and adds no
        /// separator, so the project path must already end in a backslash to form a valid path.
        /// </summary>
        public static string GetPriceIndexPath()
        {
            return caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.ProjectPath + @"9_Extern\RefPreis.xml";
        }

        private static VerticalConnectingSystem GetConnectingSystem(OrderTemplateItem verticalConnecting)
        {
            // The item's current number becomes the id, and its value is used for both text
            // arguments.
            return new VerticalConnectingSystem(verticalConnecting.CurrentNumber, verticalConnecting.ItemValue, verticalConnecting.ItemValue);
        }

        private static ManholeDesign GetManholeDesign(OrderTemplateItem manholeDesign)
        {
            // Same pattern as GetConnectingSystem: number as id, value for both text arguments.
            return new ManholeDesign(manholeDesign.CurrentNumber, manholeDesign.ItemValue, manholeDesign.ItemValue);
        }

        /// <summary>
        /// Turns the concrete quality enum into a strength class made of its numeric value, its
        /// enum name and its description text.
        /// </summary>
        private static StrengthClass GetStrength(solvino.ConcreteQualities quality)
        {
            return new StrengthClass(
                (int)quality,
                quality.ToString(),
                ((Enum)quality).GetDescription()
                );
        }



        /// <summary>
        /// Maps the drainage type to a sewer system. Schmutzwasser gives Mixed; SWR, SWS and
        /// Regenwasser give Seperated; any other type stays Undefined. The result carries the
        /// enum's number, name and description.
        /// </summary>
        private static SewerSystem GetSewerSystem(weldelinObjekt sewerObj)
        {
            SewerSystems nummer = SewerSystems.Undefined;
            switch (sewerObj.EntwaesserungsTyp)
            {
                case global::WeldeLin.entwTypeList.Schmutzwasser:
                    nummer = SewerSystems.Mixed;
                    break;
                case global::WeldeLin.entwTypeList.SWR:
                    nummer = SewerSystems.Seperated;
                    break;
                case global::WeldeLin.entwTypeList.SWS:
                    nummer = SewerSystems.Seperated;
                    break;
                case global::WeldeLin.entwTypeList.Regenwasser:
                    nummer = SewerSystems.Seperated;
                    break;
                default:
                    break;
            }

            return new SewerSystem((int)nummer, nummer.ToString(), ((Enum)nummer).GetDescription());
        }

        /// <summary>
        /// Returns the pipe's PipeID, which is stored as the pipe id of a manhole pipe connection.
        /// </summary>
        public static int GetPipeId(GarvotorHaltung sewer)
        {
            var mat = WeldeLin.Get().GetMatByIsybauKuerzel(sewer.Material);
            new PipeType(
                              DictionaryOfPipeType.Default,
                              GetProfileType(sewer),
                              sewer.PipeID,
                              sewer.PipeManufactor,
                              $"{sewer.Breite}/{mat}",
                              PipeConnectionType.Default,
                              sewer.Breite,
                              sewer.Hoehe,
                              mat,
                              clsPipeTools.getPipeConstrLength(sewer.PipeID, out _)
                              );
            return sewer.PipeID;
        }
        /// <summary>
        /// Returns the house connector's PipeID for its manhole connection.
        /// </summary>
        public static int GetPipeIdConnector(GarvotorHausanschluss sewer)
        {
            var mat = WeldeLin.Get().GetMatByIsybauKuerzel(sewer.Material);
            new PipeType(
                              DictionaryOfPipeType.Default,
                              GetProfileType(sewer),
                              sewer.PipeID,
                              sewer.PipeManufactor,
                              $"{sewer.Durchmesser}/{mat}",
                              PipeConnectionType.Default,
                              sewer.Durchmesser,
                              sewer.Durchmesser,
                              mat,
                              clsPipeTools.getPipeConstrLength(sewer.PipeID, out _)
                              );
            return sewer.PipeID;
        }

        /// <summary>
        /// Lists the manhole's pipe connections and numbers them in pipeConnectionMapping. The
        /// deepest pipe is the main pipe, with number 1 and sketch angle 0. Every other connected
        /// pipe gets 2, 3 and so on, in ConnectedPipeList order. House connectors at the manhole
        /// are added to the list but get no number. Dictionary.Add throws on a repeated key, so
        /// each manhole may be processed only once per mapping.
        /// </summary>
        private static List<ManholePipeConnection> GetPipeConnections(Dictionary<(Guid ManholdeId, Guid PipeId), int> pipeConnectionMapping, GarvotorSchacht manhole, out string mssg)
        {
            mssg = "";
            List<ManholePipeConnection> result = new List<ManholePipeConnection>();

            GarvotorHaltung mainPipe;
            // Without a main pipe there is no angle reference. The user is told and an empty list
            // is returned. This manhole then has no mapping entries, so its sections later get
            // connection number -1.
            if (!manhole.TryGetDeepestPipe(out mainPipe, out _, out _))
            {
                garvotorMessageBox.ShowMessage("Am Schacht " + manhole.Nummer + " kann keine Hauptrohr \n mit Vollrechteck gefunden werden", "Error");
                return result;
            }

            bool HasNoLineAngle = false;
            // Angles of the other pipes are measured from the main pipe: relativAngle shifts the
            // main pipe's absolute angle onto the sketch start angle. GetAllPipeConnections
            // returns the sketch entries that GetSketchData searches.
            var mainAngle = manhole.GetPipeAngleAbsolut(mainPipe, ref HasNoLineAngle);
            var relativAngle = GarvotorSchacht.startAngleSketch - mainAngle;
            var SketchList = manhole.GetAllPipeConnections(mainAngle, relativAngle, ref HasNoLineAngle);

            var pipeId = GetPipeId(mainPipe);
            // The main pipe connects with its end point and the point from GetOtherPoint(true).
            // Its drawing uses angle 0 and the offset to the manhole centre, rounded to three
            // decimals.
            result.Add(new ManholePipeConnection(
                mainPipe,
                pipeId,
                mainPipe.Haltungsende,
                mainPipe.GetOtherPoint(true),
                new DrawingOfManholePipeConnection(
                    0,
                    Math.Round((double)mainPipe.GetOffetToManholeCenter(manhole), 3))
                , true));

            // The key is the (manhole GUID, pipe GUID) pair, so one pipe gets a separate number at
            // each of its two manholes.
            pipeConnectionMapping.Add((manhole.GetID().GetGUID(), mainPipe.GetID().GetGUID()), 1);
            var i = 1;
            // The main pipe is not numbered again here, but its linked connectors are still walked
            // below.
            foreach (GarvotorHaltung pipe in manhole.ConnectedPipeList)
            {
                if (!pipe.Equals(mainPipe))
                {
                    var drawing = GetSketchData(manhole, pipe, SketchList);
                    pipeId = GetPipeId(pipe);
                    result.Add(new ManholePipeConnection(
                        pipe,
                        pipeId,
                        pipe.Haltungsanfang,
                        pipe.GetOtherPoint(false),
                        drawing, false
                        ));
                    // i starts at 1 for the main pipe, so the first other pipe is numbered 2.
                    i++;
                    pipeConnectionMapping.Add((manhole.GetID().GetGUID(), pipe.GetID().GetGUID()), i);
                }

                // Only connectors flagged as at the manhole and found near it are added. They get
                // no entry in pipeConnectionMapping and do not advance i.
                foreach (GarvotorHausanschluss connector in pipe.linkedConnectors)
                {
                    if (connector._IsAtManhole)
                    {
                        if (manhole.IsConnectorNearManhole(connector.Haltung, connector))
                        {
                            pipeId = GetPipeIdConnector(connector);
                            var drawing2 = GetSketchData(manhole, connector, SketchList);
                            result.Add(new ManholePipeConnection(
                                connector,
                                pipeId,
                                connector.PipeAxis3D.ConnectingPoint,
                                connector.PipeAxis3D.SecondPoint,
                                drawing2, false));
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Finds the sketch entry whose SewerPipe equals the given object and builds its drawing.
        /// The angle is rounded to two decimals, so 47.3261 becomes 47.33, and the offset to the
        /// centre is rounded to three. If nothing matches, a message box is shown and null is
        /// returned; the caller passes that on unchanged.
        /// </summary>
        private static DrawingOfManholePipeConnection GetSketchData(GarvotorSchacht manhole, weldelinObjekt sewer, List<GarvotorSewerPipeConnection> connectionList)
        {
            DrawingOfManholePipeConnection drawing = null;
            foreach (var connection in connectionList)
            {
                drawing = null;
                if (connection.SewerPipe.Equals(sewer))
                {
                    drawing = new DrawingOfManholePipeConnection(
                                    Math.Round(connection.RelativAngle, 2),
                                    Math.Round((double)sewer.GetOffetToManholeCenter(manhole), 3));
                    break;
                }
            }

            if (drawing == null)
            {
                var result =
                    garvotorMessageBox.ShowMessage(
                        $"{sewer}                          " +
                        $"kein Sketch gefunden" +
                        $"",
                        "ein Fehler bitte reporten");
            }
            return drawing;
        }

        /// <summary>
        /// Returns the cover centre for an Ausgleichsring part type and the manhole centre for any
        /// other type.
        /// </summary>
        private static GeoPoint3D GetUpperPoint(GarvotorSchacht manhole, IslSchachtbauteilTyp partType)
        {
            GeoPoint3D pNull = manhole.Schachtmitte;
            if (partType == IslSchachtbauteilTyp.Ausgleichsring ||
                partType == IslSchachtbauteilTyp.Ausgleichsring ||
                partType == IslSchachtbauteilTyp.Ausgleichsring ||
                partType == IslSchachtbauteilTyp.Ausgleichsring)
            {
                pNull = manhole.Deckelmitte;
            }
            return pNull;
        }

        /// <summary>
        /// Entry shaft 1 is always the standard shaft, and a round manhole stops there. Other
        /// manholes add each further entry shaft, numbered from 2 and named like "2e Einstieg", so
        /// two extra shafts get ids 2 and 3.
        /// </summary>
        private static List<EntryShaft> GetEntryShafts(GarvotorSchacht manhole)
        {
            List<EntryShaft> entryShafts = new List<EntryShaft>();

            if (manhole.ManholeType == GarvotorSchacht.schachtTypeList.rund)
            {
                entryShafts.Add(
                    new EntryShaft(1,
                    "Standardschacht",
                    manhole.StandardShaft.GetManholeParts()));
                return entryShafts;
            }

            entryShafts.Add(
                new EntryShaft(1,
                "Standardschacht",
                manhole.StandardShaft.GetManholeParts()));

            for (int i = 0; i < manhole.EntryShafts.Count; i++)
            {
                entryShafts.Add(
                    new EntryShaft(i + 2,
                    $"{i + 2}e Einstieg",
                    manhole.EntryShafts[i].GetManholeParts()));
            }
            return entryShafts;
        }

        /// <summary>
        /// Copies the polygon shape points into base structure points numbered from 1, in list
        /// order.
        /// </summary>
        private static List<ManholeBaseStructurePoint> GetPolygonPointList(GarvotorSchacht manhole)
        {
            List <ManholeBaseStructurePoint> result = new List<ManholeBaseStructurePoint>();
            for (int i = 0; i < manhole.polyShape.PL.Count; i++)
            {
                var structurePoint = manhole.polyShape.PL[i];
                result.Add(new ManholeBaseStructurePoint(i + 1, structurePoint.X, structurePoint.Y));
            }
            return result;
        }

        /// <summary>
        /// Builds the manhole base. A round manhole keeps only its base diameter; any other type
        /// keeps its top and polygon points; the unused shape stays null. Pipe connections are
        /// computed before the branch, so pipeConnectionMapping is filled for reference manholes as
        /// well. isNotPartOforder marks a reference manhole.
        /// </summary>
        private static ManholeBase GetBasePart(Dictionary<(Guid ManholdeId, Guid PipeId), int> pipeConnectionMapping, GarvotorSchacht manhole, bool isNotPartOforder)
        {
            ManholeBaseRound manholeBaseRound = null;
            ManholeBaseStructure manholeBaseStructure = null;

            if (manhole.ManholeType == GarvotorSchacht.schachtTypeList.rund)
            {
                manholeBaseRound = new ManholeBaseRound(manhole.BasisDurchmesser);
            }
            else
            {
                manholeBaseStructure = new ManholeBaseStructure(manhole._BuildingTop, GetPolygonPointList(manhole));
            }

            var pipeConnections = GetPipeConnections(pipeConnectionMapping, manhole, out var mssg);
            // A reference manhole's base carries height 0, invert 0 and an empty channel type.
            // Only its position, shape, thicknesses and connections carry data.
            if (isNotPartOforder)
            {
                return new ManholeBase(
                     new BanquetHeightType(manhole.BanquetHeight),
                     new Coating(manhole.Coating),
                     new ConsistencyClass(0, "", ""),
                     new ExposureClass(0, "", ""),//wird beim Import der manhole als Info rausgeschnitten
                                                          // aber sie ist ein Pflichtfeld wird mit undefined gefuellt
                     GetStrength(manhole.ConcreteQualitiy),
                                                          // da mit der base erst auf die letzte Definition vertikale 
                                                          // Ausdehnung begonnen wird, wird die Hoehe auf 0 gestetzt
                     0,
                     manhole.Schachtmitte.X,
                     manhole.Schachtmitte.Y,
                     0,//wird beim Import der manhole rausgeschnitten
                     manhole.TransportAnchors,
                     true,
                     pipeConnections,
                     manholeBaseRound,
                     manholeBaseStructure,
                     "",
                     isNotPartOforder,
                     manhole.Wandstaerke,
                     manhole.Bodenstaerke,
                     0
                     );
            }
            // The channel type defaults to Kanal_20 and is replaced by the manhole's GerinneTyp
            // when that is not empty.
            string sType = "Kanal_20";

            if (manhole.GerinneTyp != string.Empty)
            {
                sType = manhole.GerinneTyp;
            }

            // An undefined depth type only raises a message; the base is still built with the
            // returned invert value.
            var sohle = manhole.GetDeepestInnerBaseElevation(out var depthType);
            if(depthType == DepthType.undefined)
            {
                garvotorMessageBox.ShowMessage($"Am Schacht { manhole} konnte an keiner Haltung eine Sohltiefe festgestellt werden, daher Abbruch", "kein Export");
            }

            // The ordered base takes its height from GetBasePartHeight; the depth of the last main
            // pipe returned as an out value is not passed on.
            return new ManholeBase(
                     new BanquetHeightType(manhole.BanquetHeight),
                     new Coating(manhole.Coating),
                     new ConsistencyClass(0, "", ""),
                     new ExposureClass(0, "", ""), //wird beim Import raus geschnitten aber sie ist ein
                                                                  // Pflichtfeld wird mit undefined gefuellt
                     GetStrength(manhole.ConcreteQualitiy),
                     manhole.GetBasePartHeight(out double depthOflastMainPipe),
                     manhole.Schachtmitte.X,
                     manhole.Schachtmitte.Y,
                     sohle,
                     manhole.TransportAnchors,
                     true,
                     pipeConnections,
                     manholeBaseRound,
                     manholeBaseStructure,
                     sType, // per default Kanal_20
                     isNotPartOforder,
                     manhole.Wandstaerke,
                     manhole.Bodenstaerke,
                     0
                     );
        }

        /// <summary>
        /// A Haltung supplies its own profile type; any other object, such as a house connector, is
        /// exported with a circular profile.
        /// </summary>
        private static PipeProfileType GetProfileType(weldelinObjekt serwerSection)
        {
            if (serwerSection is GarvotorHaltung)
            {
                return new PipeProfileType(ExportValueConverter.GetExportValue(((GarvotorHaltung)serwerSection).profilTyp));
            }
            else
            {
                return new PipeProfileType(ExportValueConverter.GetExportValue(ProfilePipeTypes.Kreis));
            }
        }

        /// <summary>
        /// Builds the pipe type from the segment's type enum: number, name and description. Width
        /// and height are divided by 1000, so a Breite of 300 gives 0.3.
        /// </summary>
        private static PipeType GetPipeType(GarvotorHaltung sewerSection, PipeObject pipeObject)
        {
            var result = new PipeType(
                          DictionaryOfPipeType.Default,
                          GetProfileType(sewerSection),
                          (int)pipeObject.getPipeType(),
                          pipeObject.getPipeType().ToString(),
                          ((Enum)pipeObject.getPipeType()).GetDescription(),
                          PipeConnectionType.Default,
                          sewerSection.Breite / 1000,
                          sewerSection.Hoehe / 1000,
                          sewerSection.Material,
                          clsPipeTools.getPipeConstrLength(sewerSection.PipeID, out _)
                          );

            return result;
        }

        private static List<PipeConnectionList> GetPipeConnections()
        {
            return new List<PipeConnectionList>(); 
        }

        /// <summary>
        /// Takes the point pair at the start or end station of the pipe object, chosen by isStart,
        /// and copies both points' coordinates into a connection node.
        /// </summary>
        private static ConnectionNode GetConnectionNode(GarvotorHaltung sewerSection, PipeObject pipeItem, bool isStart)
        {
            var (firstPoint, secondPoint) = sewerSection.PipeObjList.GetPointPairAtStation(sewerSection, pipeItem, isStart);
            return new ConnectionNode(
                firstPoint.X,
                firstPoint.Y,
                firstPoint.Z,
                secondPoint.X,
                secondPoint.Y,
                secondPoint.Z
           );
        }

        /// <summary>
        /// A transition carries its own pipe type plus start and end nodes; a bend, built by
        /// GetConnection, carries only the two nodes.
        /// </summary>
        private static TransitPipeOfPipe GetTransit(GarvotorHaltung sewerSection, PipeObject pipeItem)
        {
            return new TransitPipeOfPipe(
                GetPipeType(sewerSection, pipeItem),
                GetConnectionNode(sewerSection, pipeItem, true),
                GetConnectionNode(sewerSection, pipeItem, false)
                );
        }

        private static ConnectionPipeOfPipe GetConnection(GarvotorHaltung sewerSection, PipeObject pipeItem)
        {
            return new ConnectionPipeOfPipe(
                GetConnectionNode(sewerSection, pipeItem, true),
                GetConnectionNode(sewerSection, pipeItem, false)
                );
        }

        /// <summary>
        /// Makes one entry per pipe object, numbered from 1. GelenkSpitzende sets the break-point
        /// flag, Uebergang adds transit data and Bogen adds bend connection data; other types carry
        /// none of these.
        /// </summary>
        private static List<PipeList> GetPipeList(GarvotorHaltung sewerSectionGarvotor)
        {
            List<PipeList> pipeList = new List<PipeList>();
            for (int i = 0; i < sewerSectionGarvotor.PipeObjList.PipeList.Count; i++)
            {
                PipeObject pipeItem = sewerSectionGarvotor.PipeObjList.PipeList[i];
                TransitPipeOfPipe transit = null;
                ConnectionPipeOfPipe connection = null;
                bool isbruchstelle = false;
                switch (pipeItem.getPipeType())
                {
                    case PipeTypes.GelenkMuffMoeglich:
                        break;
                    case PipeTypes.GelenkSpitzende:
                        isbruchstelle = true;
                        break;
                    case PipeTypes.Uebergang:
                        transit = GetTransit(sewerSectionGarvotor, pipeItem);
                        break;
                    case PipeTypes.Bogen:
                        connection = GetConnection(sewerSectionGarvotor, pipeItem);
                        break;
                    default:
                        break;
                }

                // The length comes from the pipe object, and the connection list is always the
                // empty list from GetPipeConnections().
                var pipeListItem = new PipeList(GetPipeType(sewerSectionGarvotor, pipeItem),
                 i + 1,
                 pipeItem.Length,
                 isbruchstelle,
                 0,
                 GetPipeConnections(),
                 transit,
                 connection
                 );
                pipeList.Add(pipeListItem);
            }
            return pipeList;
        }

        /// <summary>
        /// Converts pipes into sewer sections. Existing pipes and pipes without pipe objects are
        /// skipped, but the section number i + 1 still counts them. Connection numbers come from
        /// pipeConnectionMapping, so the manholes must be converted first. Both end manholes must
        /// be in manholeMapping, or the indexer throws.
        /// </summary>
        private static List<SewerSection> GetSewerSections(
                Dictionary<Guid, int> manholeMapping,
                Dictionary<(Guid manholeId, Guid pipeId), int> pipeConnectionMapping,
                List<GarvotorHaltung> sewerSections)
        {
            var result = new List<SewerSection>();
            for (int i = 0; i < sewerSections.Count; i++)
            {
                var sewerSectionGarvotor = sewerSections[i];
                if (sewerSectionGarvotor.IsExisting) 
                {
                    continue;
                }
                if(sewerSectionGarvotor.PipeObjList.PipeList.Count == 0)
                {
                    continue;
                }

                // Each end is looked up with its own manhole key, so the two connection numbers
                // can differ. A missing pair, for example at a manhole without a main pipe, gives
                // -1.
                if (!pipeConnectionMapping.TryGetValue((sewerSectionGarvotor.Manhole1.GetID().GetGUID(), sewerSectionGarvotor.GetID().GetGUID()), out var connectionNumber_1))
                {
                    connectionNumber_1 = -1;
                }
                if (!pipeConnectionMapping.TryGetValue((sewerSectionGarvotor.Manhole2.GetID().GetGUID(), sewerSectionGarvotor.GetID().GetGUID()), out var connectionNumber_2))
                {
                    connectionNumber_2 = -1;
                }



                var sewerSection = new SewerSection(
                    GetSewerSystem(sewerSectionGarvotor),
                    sewerSectionGarvotor.Nummer,
                    manholeMapping[sewerSectionGarvotor.Manhole1.GetID().GetGUID()], connectionNumber_1,
                    manholeMapping[sewerSectionGarvotor.Manhole2.GetID().GetGUID()], connectionNumber_2,
                    i + 1,
                    sewerSectionGarvotor.Manhole1.DeliveryDate,
                    0,
                    GetPipeList(sewerSectionGarvotor)
                    );
                result.Add(sewerSection);
            }
            return result;
        }

        /// <summary>
        /// Builds order items for manholes that only terminate exported pipes. Their ids continue
        /// after idOffset: with three ordered manholes, the references get 4, 5 and so on. These
        /// match the ids the export stored in map for them. They get an empty entry shaft list, a
        /// default date and a base flagged as not part of the order.
        /// </summary>
        private static List<ManholeItem> GetReferenceManholes(
            Dictionary<Guid, int> map,
            Dictionary<(Guid manholdeId, Guid pipeId), int> pipeConnectionMapping,
            List<GarvotorSchacht> referenceManholes,
            int idOffset)
        {
            List<ManholeItem> result = new List<ManholeItem>();
            for (int i = 0; i < referenceManholes.Count; i++)
            {
                GarvotorSchacht manhole = referenceManholes[i];
                var info = new ManholeItem(
                    new ClimbingSystem(manhole.ClimbingSystem),
                    GetManholeDesign(manhole.BasePartDesign),
                    GetSewerSystem(manhole),
                    GetConnectingSystem(manhole.ConnectingSystem),
                    map[manhole.GetID().GetGUID()],
                    manhole.Nummer,
                    "",
                    i + 1 + idOffset,
                    new DateTime(),
                    2,
                    2,
                    GetBasePart(pipeConnectionMapping, manhole, true),// ist die SandardUnterteil
                    new List<EntryShaft>(),
                    new List<ManholeDocument>(),
                    0
                    );
                result.Add(info);
            }
            return result;
        }

        /// <summary>
        /// Builds order items for the selected manholes. lastId is set to i + 1 before the
        /// fictitious check, so a skipped fictitious manhole still uses up its id. lastId ends
        /// equal to the list count, which keeps the reference ids aligned with map.
        /// </summary>
        private static List<ManholeItem> GetManholesToOrder(
            Dictionary<Guid, int> map,
            Dictionary<(Guid manholdeId, Guid pipeId), int> pipeConnectionMapping,
            List<GarvotorSchacht> manholes,
            out int lastId)
        {
            lastId = 0;
            List<ManholeItem> result = new List<ManholeItem>();
            for (int i = 0; i < manholes.Count; i++)
            {
                GarvotorSchacht manhole = manholes[i];
                lastId = i + 1;
                if (manhole.ManholeType == GarvotorSchacht.schachtTypeList.fiktiv)
                {
                    continue;
                }

                double depthInMeters;
                // If the total depth cannot be found, only a message is shown, and depthInMeters
                // holds whatever the call returned.
                if(!manhole.TryGetTotalDepth_Cover2OutflowOfChannelMeter(manhole.StandardShaft, out depthInMeters, out _)) 
                {
                    System.Windows.Forms.DialogResult dr = garvotorMessageBox.ShowMessage($"Am Schacht {manhole} konnte an keiner Haltung eine Sohltiefe festgestellt werden, daher Abbruch", "Keine Reports");
                }

                var info = new ManholeItem(
                    new ClimbingSystem(manhole.ClimbingSystem),
                    GetManholeDesign(manhole.BasePartDesign),
                    GetSewerSystem(manhole),
                    GetConnectingSystem(manhole.ConnectingSystem),
                    map[manhole.GetID().GetGUID()],
                    manhole.Nummer,
                    "",
                    lastId,
                    manhole.DeliveryDate,
                    depthInMeters,
                    manhole.Schachttiefe,
                    GetBasePart(pipeConnectionMapping, manhole, false),
                    GetEntryShafts(manhole),
                    new List<ManholeDocument>(),
                    0
                    );
                result.Add(info);
            }
            return result;
        }

        /// <summary>
        /// Applies an imported order to the project. An order whose project GUID differs from the
        /// current project id is refused with false. Otherwise the method returns true, and
        /// problems with single manholes or prices go to the error list.
        /// </summary>
        public static bool ImportManholeOrder(ManholeOrderRoot root)
        {
            if (root.Order.ProjectOfOrder.ProjectGuid != WelvaNix.Projekt._Instance._Projektinformationen.ProjectID.ToString())
            {
                garvotorMessageBox.ShowMessage("Projektkennung von ISY-Module und eingelesener Schachtbestellung nicht identisch! daher kein Import", "Reports");
                return false;
            }

            foreach (var manhole in root.Order.OrderVersion.ManholeList)
            {
                // Manholes are matched by the customer's manhole name; unknown names are logged
                // and skipped.
                if (!WeldeLin.Get().dictManholes.TryGetValue(manhole.ManholeNameCostumer, out var garvotor_manhole))
                {
                    GARVOTOR_errorList._Instance.addError("This manhole \"" + manhole.ManholeNameCostumer + "\" does not exist in this project, import canceled");
                    continue;
                }

                // The standard shaft's parts are replaced, not merged: the list is cleared, then
                // the base and the ordered parts are added.
                garvotor_manhole.StandardShaft.Parts.Clear();

                // Each pricing group's total is the sum of its list prices. For a repeated group
                // id, TryAdd keeps the first total and an error is logged.
                Dictionary<int, double> pricesPerGroup = new Dictionary<int, double>();
                foreach (PricingGroupList priceGruop in root.Order.OrderVersion.PricingGroupList)
                {
                    if (!pricesPerGroup.TryAdd(priceGruop.PricingGroupId, priceGruop.PricingListOfPricingGroup.Sum(g => g.Price)))
                    {
                        GARVOTOR_errorList._Instance.addError($"More than one pricing group for {priceGruop.PricingGroupId.ToString()}");
                    }
                }
                // When the lookup fails, TryGetValue sets price to 0, so the base part is added
                // with price 0 after the error is logged.
                if (!pricesPerGroup.TryGetValue(manhole.ManholeBase.OptionalPricingGroupId, out var price))
                {
                    GARVOTOR_errorList._Instance.addError($"No pricing group for {manhole.ManholeBase.OptionalPricingGroupId.ToString()}");
                }
                // A round base gives its inner diameter for the diameter and the name; a polygonal
                // base has none, so its diameter is 0.
                garvotor_manhole.StandardShaft.Parts.Add(new GARVOTOR_SchachtUnterteil()
                {
                    Bauteil_Typ = IslSchachtbauteilTyp.Schachtunterteil,
                    Bauhoehe = manhole.ManholeBase.Height,
                    Durchmesser_unten = manhole.ManholeBase.ManholeBaseRound?.InnerDiameter ?? 0,
                    Bezeichnung = $"SchachtUnterteil-DN{manhole.ManholeBase.ManholeBaseRound?.InnerDiameter}",
                    Wandstaerke_Boden = manhole.ManholeBase.SlabThickness,
                    Price = price
                });


                // Only the first entry shaft of the order is imported, so EntryShaftList must hold
                // at least one entry.
                foreach (var shaftPart in manhole.EntryShaftList[0].ManholePartList)
                {
                    //  not included: TransportAnchors, Anti_Rutsch_Klasse, Brunnenring_Typ
                    var bauType = ExportValueConverter.GetImportValue(shaftPart.ManholePartType.ManholePartTypeId);
                    var di = (double)shaftPart.UpperInnerDiameter;
                    var du = (double)shaftPart.LowerInnerDiameter;
                    // A zero upper diameter falls back to the lower one: upper 0 and lower 1000
                    // give 1000 for both.
                    if (di == 0)
                    {
                        di = du;
                    }
                    // A failed lookup again sets price to 0 for this part.
                    if (!pricesPerGroup.TryGetValue(shaftPart.OptionalPricingGroupId, out price))
                    {
                        GARVOTOR_errorList._Instance.addError($"No pricing group for {shaftPart.OptionalPricingGroupId.ToString()}, {shaftPart.ManholePartName}");
                    }


                    garvotor_manhole.StandardShaft.Parts.Add(new GARVOTOR_Schachtbauteil()
                    {
                        Bauteil_Typ = ExportValueConverter.GetImportValue(shaftPart.ManholePartType.ManholePartTypeId),
                        Bauhoehe = shaftPart.Height,
                        Durchmesser_unten = du,
                        Durchmesser_oben = di,
                        Bezeichnung = shaftPart.ManholePartName,
                        Price = price
                    });
                }
            }
            return true;
        }

        /// <summary>
        /// Writes an order file for the given manholes. With isPipeExport, all pipes connected to
        /// them are collected once each. Any end manhole outside the selection becomes a reference
        /// manhole with the next id. mssg may hold the message from the coordinate lookup; the
        /// method returns true once the file is written.
        /// </summary>
        public static bool ExportManholeOrder(OrderTemplateSupplier plant, OrderDataAdditional orderData, List<GarvotorSchacht> manholes, bool isPipeExport, string filePath, out string mssg)
        {
            mssg = "";
            HashSet<GarvotorHaltung> pipes = new HashSet<GarvotorHaltung>();
            HashSet<GarvotorSchacht> allManholes = manholes.ToHashSet();
            List<GarvotorSchacht> referenceManholes = new List<GarvotorSchacht>();

            Dictionary<Guid, int> map = new Dictionary<Guid, int>();
            Dictionary<(Guid manholdeId, Guid pipeId), int> pipeConnectionMapping = new Dictionary<(Guid manholdeId, Guid pipeId), int>();
            int maxID = 0;

            // map gives each selected manhole its list position plus one, the same id
            // GetManholesToOrder assigns.
            for (int i = 0; i < manholes.Count; i++)
            {
                GarvotorSchacht manhole = manholes[i];
                maxID++;
                map.Add(manhole.GetID().GetGUID(), maxID);

                if (isPipeExport)
                {
                    foreach (GarvotorHaltung pipe in manhole.ConnectedPipeList)
                    {
                        bool IsHinzugefuegt = pipes.Add(pipe);
                    }
                }
            }

            // Both ends are checked. A manhole already in map, selected or added for an earlier
            // pipe, is not added again, so referenceManholes keeps the same order as its ids.
            foreach (GarvotorHaltung pipe in pipes)
            {
                if (!allManholes.Contains(pipe.Manhole1) && !map.ContainsKey(pipe.Manhole1.GetID().GetGUID()))
                {
                    maxID++;
                    map.Add(pipe.Manhole1.GetID().GetGUID(), maxID);
                    referenceManholes.Add(pipe.Manhole1);
                }
                if (!allManholes.Contains(pipe.Manhole2) && !map.ContainsKey(pipe.Manhole2.GetID().GetGUID()))
                {
                    maxID++;
                    map.Add(pipe.Manhole2.GetID().GetGUID(), maxID);
                    referenceManholes.Add(pipe.Manhole2);

                }
            }


            // The horizontal datum defaults to the Zone_32_ohneKZ value with number 0. A non-blank
            // project EPSG text is read as the enum's description; if it also parses as an integer
            // n, the datum gets number n and the name "EPSG:n".
            var coordSys = zendaZa.EPSG_Codes.Zone_32_ohneKZ;
            int epsgNum = 0;
            if (!string.IsNullOrWhiteSpace(_Instance._Projektinformationen._ProjektBaustelleInformationen.EPSG))
            {
                coordSys = EnumTools.GetENumValueFromDescription<zendaZa.EPSG_Codes>(
                    _Instance._Projektinformationen._ProjektBaustelleInformationen.EPSG);
                int.TryParse(_Instance._Projektinformationen._ProjektBaustelleInformationen.EPSG, out epsgNum);
            }

            // The datum's third text is the enum member name without its "EPSG_" prefix.
            var horizontalDatum = new HorizontalDatum(
                epsgNum,
                $"EPSG:{epsgNum}",
                coordSys.ToString().Replace(@"EPSG_", "")
                );

            var verticalDatum = new VerticalDatum(7837, "DHHN92", "NHN");

            // A postal code that does not parse as an integer becomes 0.
            _ = int.TryParse(orderData.OwnCompany.PostalZip, out var plz);
            // The own company fills the manufacturer address and the supplier the client address.
            // Both use a fixed country and leave two text fields empty.
            var Manufacturer = new Address(
                orderData.OwnCompany.Title,
                orderData.OwnCompany.FirstName,
                orderData.OwnCompany.FamilyName,
                orderData.OwnCompany.OrganizationName,
                "",
                orderData.OwnCompany.StreetName,
                plz,
                orderData.OwnCompany.City,
                "Deutschland",
                orderData.OwnCompany.CallNumber,
                orderData.OwnCompany.MobileNumber,
                orderData.OwnCompany.FaxNumber,
                orderData.OwnCompany.EMail,
                ""
                );

            _ = int.TryParse(orderData.Supplier.PostalZip, out plz);
            var Client = new Address(
                orderData.Supplier.Title,
                orderData.Supplier.FirstName,
                orderData.Supplier.FamilyName,
                orderData.Supplier.OrganizationName,
                "",
                orderData.Supplier.StreetName,
                plz,
                orderData.Supplier.City,
                "Deutschland",
                orderData.Supplier.CallNumber,
                orderData.Supplier.MobileNumber,
                orderData.Supplier.FaxNumber,
                orderData.Supplier.EMail,
                ""
                );

            // A null or empty construction site name is replaced by a fixed placeholder.
            var constructionSite = _Instance._Projektinformationen._Baustelle ?? "";
            if (String.IsNullOrEmpty(constructionSite))
            {
                constructionSite = "Baustelle n.a.";
            }

            double lat = 0;
            double lon = 0;
            // A failed site coordinate lookup only shows its message; the export continues with
            // the lat and lon values the call returned.
            if (!zendaZa.Garvotor_coordSysAssistent.TryGetSiteCoordinatesLatLon(false, out lat, out lon, out mssg))
            {
                garvotorMessageBox.ShowMessage(mssg, "Error");
            }

            var project = new ProjectOfOrder(
                Manufacturer,
                horizontalDatum,
                Client,
                new PricingUnit(1, "EUR", "Euro"),
                new Address( "", "", "", "", "", "", 0, "", "", "", "", "", "", "Keine Baustellenanschrift"),
                verticalDatum,
                WelvaNix.Projekt._Instance._Projektinformationen.ProjectID.ToString(),
                constructionSite,
                "",
                lat,
                lon,
                ""
                );

            // Reference manholes are numbered after maxKey, the last id used for the selected
            // manholes. Without pipe export, pipes stays empty, so no reference manholes and no
            // sections are produced.
            var manHoleList = GetManholesToOrder(map, pipeConnectionMapping, manholes, out var maxKey);
            if (isPipeExport)
            {
                manHoleList.AddRange(GetReferenceManholes(map, pipeConnectionMapping, referenceManholes, maxKey));
            }

            // The version and the order each get a new GUID on every export, and the pricing group
            // list is left empty.
            var ordersVersion = new OrderVersion(
                new OrderVersionType((int)orderData.FileType, orderData.FileType.ToString(), ((Enum)orderData.FileType).GetDescription()),
                orderData.OrderName,
                "",
                Guid.NewGuid().ToString(),
                manHoleList,
                GetSewerSections(map, pipeConnectionMapping, pipes.ToList()),
                new List<PricingGroupList>()
                );

            var templateOut = new ManholeOrderRoot(
                new Order(
                  new CreatingApplicationOfOrder("Manhole Pro", "", "GARVOTOR Ingenieurgesellschaft mbH Magdeburg"),
                  new ReleaseOfOrder("1.0.10", @"https://www.fbsonline.de/bibliothek/2018/fbsonline_handbuch"),
                  orderData.OrderName,
                  "",
                  orderData.Orderdate,
                  Guid.NewGuid().ToString(),
                  project,
                  ordersVersion
                  ));

            // ExportManholeOrder on the root writes the built order to filePath.
            templateOut.ExportManholeOrder(filePath);
            return true;
        }
    }
}
