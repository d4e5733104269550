/*
 * Models a run between two manholes: the start manhole manhole1 with point haltungsanfang, the end
 * manhole manhole2 with point haltungsende, and optional intermediate vertices in pipeAxis. From
 * these it derives 2D end segments, a raised 3D axis, start and end directions, and the stations
 * where the trench or pit begins and ends. Cross-section sizes (breite, hoehe and the wall
 * thicknesses) are stored scaled by 1000 and divided by 1000 wherever they are mixed with
 * coordinates or stations. Several getters also read global options through WeldeLin.Get() on
 * every call, so their results follow the current settings rather than a cached value.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace WeldeLin
{
    public partial class GarvotorHaltung : weldelinObjekt, lorlaZa.garvotor_interface_drawable, lorlaZa.garvotor_interface_grip, System.IComparable<GarvotorHaltung>, lorlaZa.IRegenerateLocalGraphic, solvino.CalleVia.ICalleViaImportUpdatable, zendaZa.Interactive.IGuidingLines
    {
        private const double STATION_DISTANCE_TOLERANCE = 0.001;
        private const double VISUAL_STATION_DISTANCE_TOLERANCE = 0.2;

        public PipeSectionTool pst;
        private bool isStartElevFix;
        private bool isEndElevFix;
        public ProfilePipeTypes profilTyp;
        private List<pitDefinition> pitList;
        private pitWidthList listOfPitWidth;
        private shoringList listOfShoring;
        public OkNewType okType;
        public GeometrieManager.GeoPoint paKinkedText;
        public GeometrieManager.GeoPoint peKinkedText;
        public GeometrieManager.GeoPoint paKinkedTextBase;
        public GeometrieManager.GeoPoint peKinkedTextBase;
        public double dirAngleAtStation;
        private bool isHalfCover;
        public bool isAlreadyFound;
        private GeometrieManager.GeoObjectPolyline plCenter;
        private GeometrieManager.GeoObjectPolyline plLeft;
        private GeometrieManager.GeoObjectPolyline plRight;
        private List<QuantityBuffer> quantityBufferList;
        public GeometrieManager.GeoObjectPolyline3D middleAxis;
        private galnono.PlaneDefinition planeOld;
        private galnono.PlaneDefinition planeNew;
        private galnono.CoordinateSystemTool.CoordinateSystem3D coordsysold;
        private galnono.CoordinateSystemTool.CoordinateSystem3D coordsysnew;
        private bool isSplittetText;
        private bool isWaterDrainige;
        private int pipeID;
        private garvotorSecondPipe secondPipe;
        private double rohrAnfangStation;
        private double rohrEndeStation;
        private GarvotorSchacht manhole1;
        private GarvotorSchacht manhole2;
        private double breite;
        private double hoehe;
        private double wandstKaempf;
        private double wandstSohle;
        private double wandstScheitel;
        private double grabenbreite;
        private double haltungslaenge;
        private double rohrlaenge;
        private double rohrlaenge2D;
        private double neigung;
        private bool isPitSlope;
        private double textAngleKinked;
        private double textAngleFree;
        private GeometrieManager.GeoPoint midPoint;
        private double textOffset;
        private double textOffsetQuer;
        private GeometrieManager.GeoPoint offsetTextPoint;
        public bool isEditMode;
        public bool isBypass;
        public bool IgnoreDin4124;
        public int cutHorIndex;
        public int fillHorIndex;
        public int coverHorIndex;
        public int pitDepthIndex;
        public bool isInSortList;
        private QuantityContainer deWatering;
        private QuantityContainer bodenabfuhr;
        public GeometrieManager.GeoObjectPolyline pitTopSoilOld;
        public GeometrieManager.GeoObjectPolyline pitTopSoilNew;
        public GeometrieManager.GeoObjectPolyline pitPlanumFill;
        public GeometrieManager.GeoObjectPolyline pitPlanumCut;
        public GeometrieManager.GeoObjectPolyline pitTopSoilFill;
        public GeometrieManager.GeoObjectPolyline pitTopSoilCut;
        public GeometrieManager.GeoObjectPolyline basePolyLine;
        public GeometrieManager.GeoObjectPolyline basePolyLineCalc;
        public GeometrieManager.GeoObjectPolyline3D pitShape;
        /// <summary>
        /// Resolved once, when the instance is constructed.
        /// </summary>
        private GeometrieManager.GeoTool geo = GeometrieManager.GeoTool.Get();
        private PipeObjList pipeObjList = new PipeObjList();
        private List<SewerParts3D> pipeList3D = new List<SewerParts3D>();
        private List<SewerParts3D> calcCylinders3D = new List<SewerParts3D>();
        private entwTypeList entwaesserungsType = entwTypeList.vonSchacht;
        private bool isENWidth = true;
        public string sortString = "";
        private List<soilLayer> layerList = new List<soilLayer>();
        private List<soilLayer> limitLayerList = new List<soilLayer>();
        private pipeAxis pipeAxis = new pipeAxis();
        private string material = "";
        private string matKurzel = "";
        private string pipeManufactor = "";
        private string pipeOz = "";
        /// <summary>
        /// Copied from the global settings when the instance is constructed, so later changes to
        /// the setting do not reach an existing instance.
        /// </summary>
        private string d11Format = WeldeLin.Get().d11Format;
        private GeometrieManager.GeoPoint3D haltungsanfang = new GeometrieManager.GeoPoint3D();
        private GeometrieManager.GeoPoint3D haltungsende = new GeometrieManager.GeoPoint3D();
        private GeometrieManager.GeoPoint3D haltungsanfangSA = new GeometrieManager.GeoPoint3D();
        private GeometrieManager.GeoPoint3D haltungsendeSA = new GeometrieManager.GeoPoint3D();
        private GeometrieManager.GeoPoint beschriftung = new GeometrieManager.GeoPoint();
        private List<GARVOTOR_Finalization> finalList = new List<GARVOTOR_Finalization>();
        private List<GARVOTOR_FinalizationReal> finalListReal = new List<GARVOTOR_FinalizationReal>();
        private List<pipeCrossing> pipeCrossings = new List<pipeCrossing>();
        private List<TrenchStations.TrenchStation> trenchStationList = new List<TrenchStations.TrenchStation>();
        private List<GARVOTOR_soilExchange> bodenAustausch = new List<GARVOTOR_soilExchange>();
        private List<GARVOTOR_pipeSupport> pipeSupport = new List<GARVOTOR_pipeSupport>();
        private List<QuantityContainer> rohrMengen = new List<QuantityContainer>();
        private List<QuantityContainer> aushubMengen = new List<QuantityContainer>();
        private List<QuantityContainer> aushubMengenBKlassen = new List<QuantityContainer>();
        private List<QuantityContainer> verbauMengen = new List<QuantityContainer>();
        private List<QuantityContainer> planumMengen = new List<QuantityContainer>();
        private List<QuantityContainer> auflagerMengen = new List<QuantityContainer>();
        private List<QuantityContainer> ummantelungsMengen = new List<QuantityContainer>();
        private List<QuantityContainer> auflagerMengenB = new List<QuantityContainer>();
        private List<QuantityContainer> ummantelungsMengen2 = new List<QuantityContainer>();
        private List<QuantityContainer> bodenAustauschMenge = new List<QuantityContainer>();
        private List<QuantityContainer> bodenAustauschMengeEinbau = new List<QuantityContainer>();
        private List<QuantityContainer> querungsMengen = new List<QuantityContainer>();
        private List<QuantityContainer> verfuellungungsMengen = new List<QuantityContainer>();
        private List<QuantityContainer> verfuellungungErsatz = new List<QuantityContainer>();
        private List<GarvotorQuerung> listeQuerungen = new List<GarvotorQuerung>();
        private List<garvotorFillSection> verfuellSections = new List<garvotorFillSection>();
        private List<garvotorFillSection> verfuellSectionsBackUp = new List<garvotorFillSection>();
        private List<GarvotorProfilStation> listeProfilStation = new List<GarvotorProfilStation>();
        private List<GarvotorProfilStation> listeProfilStationNeu = new List<GarvotorProfilStation>();
        public List<GarvotorProfilStation> listeGelaendeProfil = new List<GarvotorProfilStation>();
        public List<GarvotorHausanschluss> linkedConnectors = new List<GarvotorHausanschluss>();
        private List<kanalTriangle> tempDGM = new List<kanalTriangle>();

        public GarvotorHaltung()
        {
        }

        /// <summary>
        /// Orders by sortString using string.CompareTo, which compares culture-sensitively and not
        /// ordinally. other must not be null, because its sortString is read directly.
        /// </summary>
        public int CompareTo(GarvotorHaltung other)
        {
            return sortString.CompareTo(other.sortString);
        }

        zendaZa.Interactive.GuidingLineSources zendaZa.Interactive.IGuidingLines.Source
        {
            get { return zendaZa.Interactive.GuidingLineSources.EasyKM; }
        }

        /// <summary>
        /// True only when the axis has intermediate vertices. A straight run between its two end
        /// points reports no guiding lines.
        /// </summary>
        bool zendaZa.Interactive.IGuidingLines.HasGuidingLines
        {
            get { return this.pipeAxis.VertexList.Count > 0; }
        }

        /// <summary>
        /// AsReadOnly wraps the live list rather than copying it, so later changes to finalList
        /// show through an instance handed out earlier.
        /// </summary>
        public ReadOnlyCollection<GARVOTOR_Finalization> FinalList
        {
            get { return finalList.AsReadOnly(); }
        }

        public ReadOnlyCollection<GARVOTOR_FinalizationReal> FinalListReal
        {
            get { return finalListReal.AsReadOnly(); }
        }

        /// <summary>
        /// For FinalType.real the caller gets a read-only view of a fresh list holding each real
        /// entry typed as the base entry, so later changes to finalListReal do not show through it.
        /// For every other type the caller gets a live read-only view of finalList.
        /// </summary>
        public ReadOnlyCollection<GARVOTOR_Finalization> GetRelevantFinalListReal(FinalType fType)
        {
            if (fType == FinalType.real)
            {
                return GetBAseList().AsReadOnly();
            }
            return finalList.AsReadOnly();
        }

        /// <summary>
        /// Builds a new list on each call. Adding each GARVOTOR_FinalizationReal directly relies on
        /// it being assignable to GARVOTOR_Finalization, and the entries themselves are shared, not
        /// cloned.
        /// </summary>
        private List<GARVOTOR_Finalization> GetBAseList()
        {
            List<GARVOTOR_Finalization> baseList = new List<GARVOTOR_Finalization>();
            foreach (GARVOTOR_FinalizationReal finalization in finalListReal)
            {
                baseList.Add(finalization);
            }
            return baseList;
        }

        [Browsable(false)]
        public ReadOnlyCollection<TrenchStations.TrenchStation> TrenchStationList
        {
            get { return trenchStationList.AsReadOnly(); }
        }

        [Browsable(false)]
        public string displayName
        {
            get
            {
                string name = string.Format("", new object[] { ToString(), breite, material, TypShortCut(GetDewateringTypeParent()) });
                if (cLink.Azid != string.Empty)
                {
                    name = name + "" + cLink.Azid;
                }
                return name;
            }
        }

        [Browsable(false)]
        public override double pitEndCalc
        {
            get { return EndStatPitCalc; }
        }

        /// <summary>
        /// 2D line from the start point toward the first intermediate vertex. When pipeAxis is null
        /// or has no vertices, the line runs straight to the end point instead. Z values are
        /// dropped.
        /// </summary>
        [Browsable(false)]
        public GeometrieManager.GeoLine startSegment
        {
            get
            {
                GeometrieManager.GeoLine segment = new GeometrieManager.GeoLine();
                segment.SP.X = haltungsanfang.X;
                segment.SP.Y = haltungsanfang.Y;
                if (this.pipeAxis != null && this.pipeAxis.VertexList.Count > 0)
                {
                    segment.EP.X = this.pipeAxis.VertexList[0].X;
                    segment.EP.Y = this.pipeAxis.VertexList[0].Y;
                }
                else
                {
                    segment.EP.X = haltungsende.X;
                    segment.EP.Y = haltungsende.Y;
                }
                return segment;
            }
        }

        /// <summary>
        /// Mirror of startSegment: ends at the end point and starts at the last intermediate
        /// vertex, or at the start point when there are none.
        /// </summary>
        [Browsable(false)]
        public GeometrieManager.GeoLine endSegment
        {
            get
            {
                GeometrieManager.GeoLine segment = new GeometrieManager.GeoLine();
                segment.EP.X = haltungsende.X;
                segment.EP.Y = haltungsende.Y;
                if (this.pipeAxis != null && this.pipeAxis.VertexList.Count > 0)
                {
                    segment.SP.X = this.pipeAxis.VertexList.Last().X;
                    segment.SP.Y = this.pipeAxis.VertexList.Last().Y;
                }
                else
                {
                    segment.SP.X = haltungsanfang.X;
                    segment.SP.Y = haltungsanfang.Y;
                }
                return segment;
            }
        }

        /// <summary>
        /// Any manhole not equal to manhole1, including one not attached to this run, falls through
        /// to the reversed end angle. Callers should pass only manhole1 or manhole2.
        /// </summary>
        [Browsable(false)]
        public double nearestAxisAngle(GarvotorSchacht manhole)
        {
            if (manhole.Equals(manhole1))
            {
                return getManholePitAngleStart();
            }
            return GetManholePitAngleEndReversed();
        }

        [Browsable(false)]
        public List<QuantityContainer> RohrMenge
        {
            get { return rohrMengen; }
            set { rohrMengen = value; }
        }

        [Browsable(false)]
        public PipeObjList PipeObjList
        {
            get { return pipeObjList; }
            set { pipeObjList = value; }
        }

        [Browsable(false)]
        public entwTypeList EntwaesserungsType
        {
            get { return entwaesserungsType; }
            set { entwaesserungsType = value; }
        }

        [Browsable(false)]
        public pitWidthList ListOfPitWidth
        {
            get { return listOfPitWidth; }
        }

        [Browsable(false)]
        public shoringList ListOfShoring
        {
            get { return listOfShoring; }
            set { listOfShoring = value; }
        }

        [Browsable(false)]
        public List<pipeCrossing> PipeCrossings
        {
            get { return pipeCrossings; }
        }

        [Browsable(false)]
        public List<SewerParts3D> SymbolicObjects3D
        {
            get { return calcCylinders3D; }
        }

        [Browsable(false)]
        public ReadOnlyCollection<SewerParts3D> PipeList3D
        {
            get { return pipeList3D.AsReadOnly(); }
        }

        [Browsable(false)]
        public double TextOffset
        {
            get { return textOffset; }
            set { textOffset = value; }
        }

        [Browsable(false)]
        public GeometrieManager.GeoPoint MidPoint
        {
            get { return midPoint; }
            set { midPoint = value; }
        }

        [Browsable(false)]
        public double _TextAngleKinked
        {
            get { return textAngleKinked; }
            set { textAngleKinked = value; }
        }

        [Browsable(false)]
        public double _TextAngleFree
        {
            get { return textAngleFree; }
            set { textAngleFree = value; }
        }

        [Browsable(false)]
        public bool IsStartElevFix
        {
            get { return isStartElevFix; }
            set { isStartElevFix = value; }
        }

        [Browsable(false)]
        public bool IsEndElevFix
        {
            get { return isEndElevFix; }
            set { isEndElevFix = value; }
        }

        [Browsable(false)]
        public bool IsENWidth
        {
            get { return isENWidth; }
            set { isENWidth = value; }
        }

        [Browsable(false)]
        public bool _IsHalfCover
        {
            get { return isHalfCover; }
            set { isHalfCover = value; }
        }

        [Browsable(false)]
        public GeometrieManager.GeoObjectPolyline PolylineLeft
        {
            get { return plLeft; }
        }

        [Browsable(false)]
        public GeometrieManager.GeoObjectPolyline PolylineCenter
        {
            get { return plCenter; }
        }

        [Browsable(false)]
        public GeometrieManager.GeoObjectPolyline PolylineRight
        {
            get { return plRight; }
        }

        [Browsable(false)]
        public List<soilLayer> LayerList
        {
            get { return layerList; }
        }

        [Browsable(false)]
        public List<soilLayer> LimitLayerList
        {
            get { return limitLayerList; }
        }

        [Browsable(false)]
        public pipeAxis _PipeAxis
        {
            get { return this.pipeAxis; }
            set { this.pipeAxis = value; }
        }

        /// <summary>
        /// Starts at the start point, follows every intermediate vertex in order and ends at the
        /// end point, each lifted by half the diameter. Example: DurchmesserMM 400 gives offsetZ
        /// 400 / 2000 = 0.2, so a start at Z 100.0 becomes 100.2. This assumes DurchmesserMM is
        /// stored with the same factor 1000.
        /// </summary>
        [Browsable(false)]
        public GeometrieManager.GeoObjectPolyline3D TotalPipeAxis3D
        {
            get
            {
                double offsetZ = DurchmesserMM / 2000d;
                GeometrieManager.GeoObjectPolyline3D axis = new GeometrieManager.GeoObjectPolyline3D();
                axis.AddPointWithOffsetZ(haltungsanfang, offsetZ);
                foreach (torvaRel.CommonDataLineVertex vertex in this.pipeAxis.VertexList)
                {
                    axis.AddPointWithOffsetZ(vertex, offsetZ);
                }
                axis.AddPointWithOffsetZ(haltungsende, offsetZ);
                return axis;
            }
        }

        [Browsable(false)]
        public galnono.CoordinateSystemTool.CoordinateSystem3D Coordsysnew
        {
            get { return coordsysnew; }
        }

        [Browsable(false)]
        public galnono.CoordinateSystemTool.CoordinateSystem3D Coordsysold
        {
            get { return coordsysold; }
        }

        [Browsable(false)]
        public bool IsWaterDrainige
        {
            get { return isWaterDrainige; }
            set { isWaterDrainige = value; }
        }

        [Browsable(false)]
        public bool IsSplittetText
        {
            get { return isSplittetText; }
            set { isSplittetText = value; }
        }

        [Browsable(false)]
        public string PipeManufactor
        {
            get { return pipeManufactor; }
            set { pipeManufactor = value; }
        }

        /// <summary>
        /// GetPipeAreas returns the total pipe area. Its inner and wall areas are computed but
        /// ignored here. The total is returned only when quantityTools.ConsiderRecessOfPipeByRules
        /// accepts it for this width, and otherwise 0 is returned, so callers can subtract the
        /// result unconditionally.
        /// </summary>
        [Browsable(false)]
        public double _RohrAbzug
        {
            get
            {
                double innerArea, wallArea;
                double pipeArea = GetPipeAreas(out innerArea, out wallArea);
                if (quantityTools.ConsiderRecessOfPipeByRules(pipeArea, breite))
                {
                    return pipeArea;
                }
                return 0d;
            }
        }

        [Browsable(false)]
        public override string Material
        {
            get { return material; }
            set { material = value; }
        }

        [DisplayName("Material")]
        [Browsable(false)]
        public string MatKuezel
        {
            get { return matKurzel; }
            set { matKurzel = value; }
        }

        [Browsable(false)]
        public string PipeOZ
        {
            get { return pipeOz; }
            set { pipeOz = value; }
        }

        [Browsable(false)]
        public GeometrieManager.GeoPoint Beschriftung
        {
            get { return beschriftung; }
            set { beschriftung = value; }
        }

        [Browsable(false)]
        public GeometrieManager.GeoPoint3D Haltungsanfang
        {
            get { return haltungsanfang; }
            set { haltungsanfang = value; }
        }

        /// <summary>
        /// Height of the top of the pipe zone at the start: start Z plus the outer crown height
        /// plus the global layer thickness above the crown. Example: hoehe 300 and wandstScheitel
        /// 40 give 0.34, so with Z 100.0 and optDickeUeberScheitel 0.3 the result is 100.64.
        /// </summary>
        [Browsable(false)]
        public double PipeZoneOkStart
        {
            get { return (hoehe + wandstScheitel) / 1000d + haltungsanfang.Z + WeldeLin.Get().optDickeUeberScheitel; }
        }

        [Browsable(false)]
        public double PipeZoneOkEnd
        {
            get { return (hoehe + wandstScheitel) / 1000d + haltungsende.Z + WeldeLin.Get().optDickeUeberScheitel; }
        }

        /// <summary>
        /// Point on the pipe centre line above the start point. offset is the half height r = hoehe
        /// / 2000 scaled by dz / rohrlaenge, and it is moved back along the plan direction. Z rises
        /// by sqrt(r² − offset²), so the combined shift always has length r. Example: hoehe 300
        /// gives r = 0.15, and dz 1 over rohrlaenge 50 gives offset 0.003 and a Z rise of about
        /// 0.14997. A rohrlaenge of 0, or |dz| greater than rohrlaenge, yields non-finite or NaN
        /// coordinates.
        /// </summary>
        [Browsable(false)]
        public GeometrieManager.GeoPoint3D HaltungsAchseAnfang
        {
            get
            {
                GeometrieManager.GeoPoint3D point = new GeometrieManager.GeoPoint3D();
                double offset = hoehe / 2000d * (haltungsende.Z - haltungsanfang.Z) / rohrlaenge;
                point.X = haltungsanfang.X - offset * System.Math.Cos(HaltungsWinkelS1_S2);
                point.Y = haltungsanfang.Y - offset * System.Math.Sin(HaltungsWinkelS1_S2);
                point.Z = haltungsanfang.Z + System.Math.Sqrt(System.Math.Pow(hoehe / 2000d, 2d) - System.Math.Pow(offset, 2d));
                return point;
            }
        }

        [Browsable(false)]
        public GeometrieManager.GeoPoint3D Haltungsende
        {
            get { return haltungsende; }
            set { haltungsende = value; }
        }

        /// <summary>
        /// Same construction as HaltungsAchseAnfang at the end point, but the plan shift is added
        /// instead of subtracted. Both ends therefore tilt the same way along the start-to-end
        /// direction.
        /// </summary>
        [Browsable(false)]
        public GeometrieManager.GeoPoint3D HaltungsAchseEnde
        {
            get
            {
                GeometrieManager.GeoPoint3D point = new GeometrieManager.GeoPoint3D();
                double offset = hoehe / 2000d * (haltungsende.Z - haltungsanfang.Z) / rohrlaenge;
                point.X = haltungsende.X + offset * System.Math.Cos(HaltungsWinkelS1_S2);
                point.Y = haltungsende.Y + offset * System.Math.Sin(HaltungsWinkelS1_S2);
                point.Z = haltungsende.Z + System.Math.Sqrt(System.Math.Pow(hoehe / 2000d, 2d) - System.Math.Pow(offset, 2d));
                return point;
            }
        }

        /// <summary>
        /// Plan direction from the start point to the end point through GeoTool.CoordDirection.
        /// HaltungsWinkelS2_S1 gives the opposite direction. Both are recomputed from the current
        /// points on every call.
        /// </summary>
        [Browsable(false)]
        public double HaltungsWinkelS1_S2
        {
            get { return GeometrieManager.GeoTool.Get().CoordDirection(haltungsanfang.X, haltungsanfang.Y, haltungsende.X, haltungsende.Y); }
        }

        [Browsable(false)]
        public double HaltungsWinkelS2_S1
        {
            get { return GeometrieManager.GeoTool.Get().CoordDirection(haltungsende.X, haltungsende.Y, haltungsanfang.X, haltungsanfang.Y); }
        }

        [Browsable(false)]
        public double RohrAnfangStation
        {
            get { return rohrAnfangStation; }
            set { rohrAnfangStation = value; }
        }

        [Browsable(false)]
        public double RohrEndeStation
        {
            get { return rohrEndeStation; }
            set { rohrEndeStation = value; }
        }

        /// <summary>
        /// Converts the stored width to coordinate units. Example: 400 gives 0.4.
        /// </summary>
        [Browsable(false)]
        public double BreiteM
        {
            get { return breite / 1000d; }
        }

        [Browsable(false)]
        public double HoeheM
        {
            get { return hoehe / 1000d; }
        }

        [DisplayName("DN")]
        [Browsable(false)]
        public double Breite
        {
            get { return breite; }
            set { breite = value; }
        }

        [Browsable(false)]
        public double Hoehe
        {
            get { return hoehe; }
            set { hoehe = value; }
        }

        [Browsable(false)]
        public double WandstaerkeKaempfer
        {
            get { return wandstKaempf; }
            set { wandstKaempf = value; }
        }

        [Browsable(false)]
        public double WandstaerkeSohle
        {
            get { return wandstSohle; }
            set { wandstSohle = value; }
        }

        [Browsable(false)]
        public double WandstaerkeScheitel
        {
            get { return wandstScheitel; }
            set { wandstScheitel = value; }
        }

        /// <summary>
        /// Outer width adds the side wall thickness twice. AussenDurchmesserInM below uses the same
        /// formula, so it also ignores hoehe.
        /// </summary>
        [Browsable(false)]
        public double AussenBreiteInM
        {
            get { return (breite + 2d * wandstKaempf) / 1000d; }
        }

        /// <summary>
        /// Outer height adds the invert and crown walls to the inner height. Example: 300 + 30 + 40
        /// gives 0.37.
        /// </summary>
        [Browsable(false)]
        public double AussenHoeheInM
        {
            get { return (hoehe + wandstSohle + wandstScheitel) / 1000d; }
        }

        [Browsable(false)]
        public double AussenDurchmesserInM
        {
            get { return (breite + 2d * wandstKaempf) / 1000d; }
        }

        /// <summary>
        /// Height from the inner invert to the outer crown: the invert wall is not included, unlike
        /// AussenHoeheInM.
        /// </summary>
        [Browsable(false)]
        public double OKAussenDurchmesserInM
        {
            get { return (hoehe + wandstScheitel) / 1000d; }
        }

        /// <summary>
        /// Returns manhole2 only when s equals manhole1. Every other argument, including manhole2
        /// itself and unrelated manholes, returns manhole1.
        /// </summary>
        public GarvotorSchacht GetOtherManhole(GarvotorSchacht s)
        {
            if (s.Equals(manhole1))
            {
                return manhole2;
            }
            return manhole1;
        }

        /// <summary>
        /// Returns the far end of the segment that touches s. With no intermediate vertices this is
        /// the centre of the other manhole. Otherwise it is the first vertex for manhole1 and the
        /// last vertex for any other manhole, returned as a new point built from that vertex's
        /// coordinates.
        /// </summary>
        public GeometrieManager.GeoPoint3D GetOppositePoint(GarvotorSchacht s)
        {
            if (this.pipeAxis.VertexList.Count == 0)
            {
                return GetOtherManhole(s).Schachtmitte;
            }
            torvaRel.CommonDataLineVertex vertex = null;
            if (s.Equals(manhole1))
            {
                vertex = this.pipeAxis.VertexList[0];
            }
            else
            {
                vertex = this.pipeAxis.VertexList.Last();
            }
            return new GeometrieManager.GeoPoint3D(vertex.X, vertex.Y, vertex.Z);
        }

        /// <summary>
        /// Station where the pit starts, measured from the start manhole. For a round manhole it is
        /// the radius plus the wall plus the working space, plus the global shoring thickness when
        /// ManholeShoringType is not 0. Example: BasisDurchmesser 1.0, Wandstaerke 0.12 and
        /// Arbeitsraum 0.5 give 1.12, or 1.22 with optVerbaustaerke 0.1. A polygonal manhole uses
        /// RohrlaengeInBaugrube, and any other type gives 0.
        /// </summary>
        [Browsable(false)]
        public double StartStatPit
        {
            get
            {
                if (manhole1.ManholeType == GarvotorSchacht.schachtTypeList.rund)
                {
                    if (WeldeLin.Get().ManholeShoringType == 0)
                    {
                        return manhole1.BasisDurchmesser / 2d + manhole1.Wandstaerke + manhole1.Arbeitsraum;
                    }
                    return manhole1.BasisDurchmesser / 2d + manhole1.Wandstaerke + manhole1.Arbeitsraum + WeldeLin.Get().optVerbaustaerke;
                }
                if (manhole1.ManholeType == GarvotorSchacht.schachtTypeList.polygonal)
                {
                    return manhole1.RohrlaengeInBaugrube;
                }
                return 0d;
            }
        }

        /// <summary>
        /// Mirror of StartStatPit, measured back from haltungslaenge at the end manhole. Example:
        /// haltungslaenge 40 with the round manhole values above gives 40 − 1.12 = 38.88. Types
        /// other than round and polygonal give haltungslaenge itself.
        /// </summary>
        [Browsable(false)]
        public double EndStatPit
        {
            get
            {
                if (manhole2.ManholeType == GarvotorSchacht.schachtTypeList.rund)
                {
                    if (WeldeLin.Get().ManholeShoringType == 0)
                    {
                        return haltungslaenge - (manhole2.BasisDurchmesser / 2d + manhole2.Wandstaerke + manhole2.Arbeitsraum);
                    }
                    return haltungslaenge - (manhole2.BasisDurchmesser / 2d + manhole2.Wandstaerke + manhole2.Arbeitsraum + WeldeLin.Get().optVerbaustaerke);
                }
                if (manhole2.ManholeType == GarvotorSchacht.schachtTypeList.polygonal)
                {
                    return haltungslaenge - manhole2.RohrlaengeInBaugrube;
                }
                return haltungslaenge;
            }
        }

        /// <summary>
        /// When the global settings report a pit for this manhole diameter, the result is
        /// StartStatPit. Otherwise an end manhole can push the start before station 0: an existing
        /// one gives 0, a polygonal one gives minus the building length plus wall plus working
        /// space, a round one gives minus PitProlongation, and any other type gives 0. A manhole
        /// that is not an end manhole gives RohrlaengeInBaugrube when polygonal, and 0 otherwise.
        /// </summary>
        [Browsable(false)]
        public double StartStatPitCalc
        {
            get
            {
                if (!WeldeLin.Get().HasManholePit(manhole1.BasisDurchmesser))
                {
                    if (manhole1.IsEndManhole)
                    {
                        if (manhole1.IsExisting)
                        {
                            return 0d;
                        }
                        if (manhole1.ManholeType == GarvotorSchacht.schachtTypeList.polygonal)
                        {
                            return (getBuildingLentgh(true) + manhole1.Wandstaerke + manhole1.Arbeitsraum) * -1d;
                        }
                        if (manhole1.ManholeType == GarvotorSchacht.schachtTypeList.rund)
                        {
                            return PitProlongation * -1d;
                        }
                        return 0d;
                    }
                    if (manhole1.ManholeType == GarvotorSchacht.schachtTypeList.polygonal)
                    {
                        return manhole1.RohrlaengeInBaugrube;
                    }
                    return 0d;
                }
                return StartStatPit;
            }
        }

        [Browsable(false)]
        public double EndStatPitCalc
        {
            get { return GetEndStatCalc(); }
        }

        /// <summary>
        /// Mirror of StartStatPitCalc for manhole2, using the same HasManholePit test. Extensions
        /// are added beyond haltungslaenge instead of going below 0. Example: a new round end
        /// manhole with PitProlongation 2 on a run of length 40 gives 42. A non-end polygonal
        /// manhole gives haltungslaenge − RohrlaengeInBaugrube, and every other case without a pit
        /// gives haltungslaenge.
        /// </summary>
        private double GetEndStatCalc()
        {
            if (!WeldeLin.Get().HasManholePit(manhole2.BasisDurchmesser))
            {
                if (manhole2.IsEndManhole)
                {
                    if (manhole2.IsExisting)
                    {
                        return haltungslaenge;
                    }
                    if (manhole2.ManholeType == GarvotorSchacht.schachtTypeList.polygonal)
                    {
                        return haltungslaenge + getBuildingLentgh(false) + manhole2.Wandstaerke + manhole2.Arbeitsraum;
                    }
                    if (manhole2.ManholeType == GarvotorSchacht.schachtTypeList.rund)
                    {
                        return haltungslaenge + PitProlongation;
                    }
                    return haltungslaenge;
                }
                if (manhole2.ManholeType == GarvotorSchacht.schachtTypeList.polygonal)
                {
                    return haltungslaenge - manhole2.RohrlaengeInBaugrube;
                }
                return haltungslaenge;
            }
            return EndStatPit;
        }

        /// <summary>
        /// Total pipe zone thickness at a station: the bedding from AuflagerStaerke, the full outer
        /// pipe height and the global layer above the crown. Example: bedding 0.1, outer height
        /// 0.37 and layer 0.3 give 0.77.
        /// </summary>
        public double DickeLeitungszone(double station)
        {
            return AuflagerStaerke(station) + AussenHoeheInM + WeldeLin.Get().optDickeUeberScheitel;
        }

        /// <summary>
        /// The pipe zone begins one manhole wall thickness after the pipe start station, and
        /// EndeLeitungszone ends one wall thickness before the pipe end station. Both read manhole1
        /// and manhole2, so each must be set.
        /// </summary>
        [Browsable(false)]
        public double StartLeitungszone
        {
            get { return rohrAnfangStation + manhole1.Wandstaerke; }
        }

        [Browsable(false)]
        public double EndeLeitungszone
        {
            get { return rohrEndeStation - manhole2.Wandstaerke; }
        }

        /// <summary>
        /// Depth below the inner invert: the bedding at the station plus the invert wall. Example:
        /// bedding 0.1 and wandstSohle 30 give 0.13. The default station 0.0 gives the bedding at
        /// the start.
        /// </summary>
        public double DickeUnterSohle(double station = 0.0)
        {
            return AuflagerStaerke(station) + wandstSohle / 1000d;
        }
    }
}
