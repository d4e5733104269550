/*
 * Builds triangulated 3D volume bodies for a stack of layers lying under a closed outline, with
 * optional hole outlines cut through every layer. Callers first fill the shared
 * VolumeLayerToolData: outline and hole vertices through StartNewLine/AddLinePoint and
 * StartNewHoleLine/AddHoleLinePoint, layers through AddLayer, and optionally a horizon through
 * SetCutEdgeData. CreateVolume turns the single outline into a LayerLine3D. CreateLayer3D then
 * walks the layers in order: each LayerEntry3D takes the previous layer's lower line as its upper
 * line, derives a new lower line with LayerLine3D.CreateParallel, and meshes top, bottom, outer
 * and hole sides into a VolumeObject3D. The static CalculationMode and HoleHeightCorrectionOn are
 * shared by every instance and steer both line offsetting and meshing.
 */
using solsaBex;
using lorlaZa;
using GeometrieManager;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using static solsaBex.garvotor_interface_oberbauten3D_Definition;
using static solsaBex.VertexDefinition;
using static zalroRia.VolumeLayerTool.VolumeLayerToolData.LayerSource;
using static zalroRia.VolumeLayerTool.VolumeLayerToolData.LayerSource.Layer;
using static zalroRia.VolumeLayerTool.VolumeLayerToolData.LineSource;
using static zalroRia.VolumeLayerTool.VolumeLayerToolData.LineSource.Line;
using static zalroRia.VolumeLayerTool.VolumeLayerToolData.StationOnAxis;
using static zalroRia.VolumeLayerTool.LayerLine3D;

namespace zalroRia
{
    /// <summary>
    /// Holds the input data, the per-layer working lines and the resulting volumes. The Add methods
    /// write into CurrentLine or CurrentHoleLine, so StartNewLine or StartNewHoleLine must run
    /// before any points are added.
    /// </summary>
    public class VolumeLayerTool
    {
        /// <summary>
        /// Extrusion meshes top and bottom from their own border lines and joins them with side
        /// quads. Triangulation meshes the top inside the lower outline, with the upper line and
        /// connectors as constraints, then moves the flank triangles into the outer side group.
        /// </summary>
        public enum CalculationModeDef { Triangulation, Extrusion }
        /// <summary>
        /// Static, so one value is shared by all tool instances. LayerEntry3D rewrites it for each
        /// layer, and LayerLine3D.CreateParallel reads it while offsetting vertices that use no
        /// slope angle.
        /// </summary>
        public static CalculationModeDef CalculationMode = CalculationModeDef.Extrusion;
        /// <summary>
        /// Static copy of the flag passed to CreateVolume. When true, hole outlines are flattened
        /// to the first Z of the layer's upper or lower line. When false, their Z is sampled from a
        /// triangulation of the upper line's points.
        /// </summary>
        public static bool HoleHeightCorrectionOn = true;
        /// <summary>
        /// Input store filled by the Add methods and read by each LayerEntry3D through its ToolData
        /// reference.
        /// </summary>
        public VolumeLayerToolData LayerData = new VolumeLayerToolData();

        /// <summary>
        /// Cross-section preview rebuilt by CalculateSampleStation and drawn by DrawSampleStation;
        /// the 3D volume path does not read it.
        /// </summary>
        public VolumeLayerToolData.StationOnAxis SampleStation = new VolumeLayerToolData.StationOnAxis();

        /// <summary>
        /// Container for the outer lines, hole lines, layer definitions and the optional horizon
        /// edge data that drive volume creation.
        /// </summary>
        public class VolumeLayerToolData
        {
            /// <summary>
            /// Null unless SetCutEdgeData was called. While set, the Extrusion path takes hole
            /// heights from the hole vertices lowered by the layer's depth and adds the horizon's
            /// inner edges as constraint lines.
            /// </summary>
            public TriangulationNeighbourTool CutEdgeData = null;
            public LineSource LineDataSource = new LineSource();
            public LayerSource LayerDataSource = new LayerSource();
            public VolumeLayerToolData( ) { }

            public void Clear( ) { }

            public class LineSource
            {
                /// <summary>
                /// Outer outlines; CreateVolume builds the creation line only when this list holds
                /// exactly one entry.
                /// </summary>
                public List<Line> LineList = new List<Line>();
                /// <summary>
                /// Hole outlines; each one is cut out of the top and bottom faces of every layer
                /// and gets its own inner side walls.
                /// </summary>
                public List<Line> LineHoleList = new List<Line>();
                public LineSource( ) { }
                /// <summary>
                /// One polyline given as a vertex list that keeps per-vertex slope settings next to
                /// the coordinates.
                /// </summary>
                public class Line
                {
                    public List<LineVertex> VertexList = new List<LineVertex>();
                    public Line( ) { }

                    /// <summary>
                    /// Input vertex; LayerLine3D.AddFromLayerLine copies its slope fields into a
                    /// LayerLineVertex.
                    /// </summary>
                    public class LineVertex
                    {
                        public object ModuleConnection = null;
                        public GeoPoint3D Point = new GeoPoint3D();
                        public double Thickness = 0.0;
                        /// <summary>
                        /// False means the edge at this vertex ignores the layer angle.
                        /// GetUseSlopeAngle then decides per layer from SlopeAngleType.
                        /// </summary>
                        public bool UseSlopeAngle = true;
                        /// <summary>
                        /// Own slope angle, set by AddLinePoint with a non-zero value.
                        /// CreateSecondLine keeps it instead of the layer's right angle when
                        /// UseOwnSettingAngle is true.
                        /// </summary>
                        public double Angle = 0.0;
                        public bool UseOwnSettingAngle = false;
                        public SlopeAngleTypeDef SlopeAngleType;
                        /// <summary>
                        /// Per-layer slope overrides. CreateParallel and IsOffsetPresent pick the
                        /// container whose layer link matches the current layer and read its offset
                        /// or angle.
                        /// </summary>
                        public List<solsaBex.garvotor_interface_gmLayerSlopeContainer> SlopeContainerList = new List<solsaBex.garvotor_interface_gmLayerSlopeContainer>();
                        public LineVertex() { }
                    }

                    /// <summary>
                    /// Copies the vertices into a closed 3D polyline, lowering each Z by offset
                    /// when addOffset is true. For example, with offset 0.12 a vertex at Z 100.00
                    /// ends at 99.88.
                    /// </summary>
                    public GeoObjectPolyline3D CreatePolyline3DHorizonCut( bool addOffset, double offset )
                    {
                        GeoObjectPolyline3D polyline = new GeoObjectPolyline3D();
                        foreach (LineVertex vertex in VertexList)
                        {
                            if (!addOffset) polyline.AddPoint( vertex.Point.X, vertex.Point.Y, vertex.Point.Z );
                            else polyline.AddPoint( vertex.Point.X, vertex.Point.Y, vertex.Point.Z - offset );
                        }
                        polyline.Close();
                        return polyline;
                    }

                    /// <summary>
                    /// Projects all vertices to one constant height, giving a flat closed outline
                    /// at zcoord.
                    /// </summary>
                    public GeoObjectPolyline3D CreatePolyline3D( double zcoord )
                    {
                        GeoObjectPolyline3D polyline = new GeoObjectPolyline3D();
                        foreach (LineVertex vertex in VertexList)
                        {
                            polyline.AddPoint( vertex.Point.X, vertex.Point.Y, zcoord );
                        }
                        polyline.Close();
                        return polyline;
                    }

                    /// <summary>
                    /// Samples each vertex's height from the triangulation and lowers it by
                    /// offsetz.
                    /// </summary>
                    public GeoObjectPolyline3D CreatePolyline3D_WithTriangulationCutAndOffset( TriangulationContainer container, double offsetz )
                    {
                        GeoObjectPolyline3D polyline = new GeoObjectPolyline3D();
                        foreach (LineVertex vertex in VertexList)
                        {
                            double zval;
                            // Vertices for which the container yields no height are dropped, so
                            // the result can have fewer points than VertexList.
                            if (container.GetZCoordOnPoint( vertex.Point, out zval ))
                            {
                                polyline.AddPoint( vertex.Point.X, vertex.Point.Y, zval - offsetz );
                            }
                        }
                        polyline.Close();
                        return polyline;
                    }
                }
            }
            /// <summary>
            /// Ordered layer list. List order is the stacking order from the top downward, used by
            /// both AddLayer and CreateLayer3D.
            /// </summary>
            public class LayerSource
            {
                public List<Layer> LayerList = new List<Layer>();
                public LayerSource( ) { }
                /// <summary>
                /// One layer of the build-up: thickness, edge angles in radians, edge offsets, and
                /// optional section parts that reshape its upper line.
                /// </summary>
                public class Layer
                {
                    /// <summary>
                    /// Layer thickness; CreateSecondLine copies it into each upper-line vertex's
                    /// Thickness.
                    /// </summary>
                    public double Height = 0.0;
                    /// <summary>
                    /// Sum of the heights of all layers added before this one. It is used as the
                    /// depth below the horizon for this layer's top face.
                    /// </summary>
                    public double TopHeight = 0.0;
                    /// <summary>
                    /// TopHeight plus Height, giving the depth of this layer's bottom face.
                    /// </summary>
                    public double BottomHeight = 0.0;
                    /// <summary>
                    /// Stored in radians by AddLayer. AngleLeft feeds only the sample cross
                    /// section, while AngleRight becomes the default vertex angle in
                    /// CreateSecondLine.
                    /// </summary>
                    public double AngleLeft = 0.0;
                    public double AngleRight = 0.0;
                    /// <summary>
                    /// OffsetRight shifts the upper line sideways in CreateSecondLine when
                    /// IsOffsetPresent reports a shift. OffsetLeft is read only by the sample cross
                    /// section.
                    /// </summary>
                    public double OffsetLeft = 0.0;
                    public double OffsetRight = 0.0;
                    /// <summary>
                    /// Source layer. CreateVolume3D reads component type and material from it, and
                    /// slope containers are matched against it, so it must be non-null once volumes
                    /// are built.
                    /// </summary>
                    public solsaBex.garvotor_interface_oberbauten3D_schicht OriginalLayer = null;
                    public string Name = string.Empty;
                    public string Kennziffer = string.Empty;
                    public solsaBex.garvotor_interface_oberbauten3D_Definition.SchichtTyp SchichtTyp = solsaBex.garvotor_interface_oberbauten3D_Definition.SchichtTyp.Asphaltschicht;
                    public Color BorderColor = Color.Red;

                    public Layer( ) { }

                    /// <summary>
                    /// Stretch of the layer between two stations. Its ExtrusionLine replaces the
                    /// upper line there in CreateSecondLine, and sorting compares start stations.
                    /// </summary>
                    public class LayerSectionPart : IComparable<LayerSectionPart>
                    {
                        public double StartStation;
                        public double EndStation;

                        public LayerLine3D.LayerLineVertex StartStationPA = new LayerLine3D.LayerLineVertex();
                        public LayerLine3D.LayerLineVertex StartStationPE = new LayerLine3D.LayerLineVertex();
                        public int IndexStartStation = -1;

                        public LayerLine3D.LayerLineVertex EndStationPA = new LayerLine3D.LayerLineVertex();
                        public LayerLine3D.LayerLineVertex EndStationPE = new LayerLine3D.LayerLineVertex();
                        public int IndexEndStation = -1;

                        /// <summary>
                        /// Extra sideways offset. Only the first part's value after sorting is
                        /// added to OffsetRight, forming the shift applied to every part.
                        /// </summary>
                        public double Offset = 0.0;

                        /// <summary>
                        /// Polyline that SortAndCheckLayerParts extends in place when neighbouring
                        /// parts are merged.
                        /// </summary>
                        public GeoObjectPolyline3D ExtrusionLine = null;

                        public LayerSectionPart( ) { }

                        /// <summary>
                        /// Compares StartStation only, so List.Sort gives parts with equal start no
                        /// defined relative order.
                        /// </summary>
                        public int CompareTo( LayerSectionPart other )
                        {
                            return StartStation.CompareTo( other.StartStation );
                        }
                    }
                    public List<LayerSectionPart> LayerPartList = new List<LayerSectionPart>();

                    /// <summary>
                    /// Appends a part unsorted; SortAndCheckLayerParts orders and merges the list
                    /// before CreateSecondLine uses it.
                    /// </summary>
                    public void AddLayerPart( double start, double end, double offset, GeoObjectPolyline3D extrusion )
                    {
                        LayerSectionPart ls = new LayerSectionPart();
                        ls.StartStation = start;
                        ls.EndStation = end;
                        ls.Offset = offset;
                        ls.ExtrusionLine = extrusion;
                        LayerPartList.Add( ls );

                    }

                    /// <summary>
                    /// Sorts parts by start station and merges each part into its predecessor when
                    /// the gap between them is under the threshold, so close pieces form one
                    /// continuous extrusion line.
                    /// </summary>
                    public void SortAndCheckLayerParts( )
                    {
                        LayerPartList.Sort();
                        // Gap threshold in station units. Parts 0–10 and 10.5–20 have a gap of 0.5
                        // and are merged; parts 0–10 and 11–20 have a gap of 1 and stay separate.
                        double stationDistance = 0.75;
                        // Walks backward so RemoveAt(i) never shifts an index still to be visited,
                        // and a merged predecessor can in turn absorb its own earlier neighbour.
                        for (int i = LayerPartList.Count - 1; i > 0; i--)
                        {
                            LayerSectionPart lspthis = LayerPartList[i];
                            LayerSectionPart lsppre = LayerPartList[i - 1];
                            if ((lspthis.StartStation - lsppre.EndStation) < stationDistance)
                            {
                                GeoLine lineexisting = new GeoLine();
                                GeoLine toadd = new GeoLine();

                                lsppre.ExtrusionLine.GetLastSegment2D( lineexisting );
                                lspthis.ExtrusionLine.GetFirstSegment2D( toadd );

                                // Angle in degrees between the last segment of the earlier part
                                // and the first segment of the later part.
                                double innerwinkel = Math.Abs( (180.0 / Math.PI) * GeoTool.Get().CalculateInnerAngle( lineexisting.SP, lineexisting.EP, toadd.SP, toadd.EP ) );

                                // Near-straight joins under 0.1 degree and joins up to 90 degrees
                                // are handled alike: the earlier part takes the later end station
                                // and appends the later points.
                                if (innerwinkel < 0.1)
                                {
                                    lsppre.EndStation = lspthis.EndStation;
                                    lsppre.ExtrusionLine.PL.AddRange( lspthis.ExtrusionLine.PL );
                                }
                                else if (innerwinkel <= 90)
                                {
                                    lsppre.EndStation = lspthis.EndStation;
                                    lsppre.ExtrusionLine.PL.AddRange( lspthis.ExtrusionLine.PL );
                                }
                                else
                                {
                                    // For joins sharper than 90 degrees, the meet point of the two
                                    // segments' lines is inserted as a corner before the later
                                    // points. When no meet point is found, nothing is appended.
                                    GeoPoint meetpoint = new GeoPoint();
                                    GeoTool.MeetPointDef rs = lineexisting.GetMeetPoint( toadd, ref meetpoint );
                                    if (rs == GeoTool.MeetPointDef.MeetAbsolute | rs == GeoTool.MeetPointDef.MeetRelative)
                                    {
                                        lsppre.ExtrusionLine.PL.Add( new GeoPoint3D( meetpoint ) );
                                        lsppre.ExtrusionLine.PL.AddRange( lspthis.ExtrusionLine.PL );
                                    }
                                }
                                // The later part is dropped once it lies within the gap threshold,
                                // whichever branch ran.
                                LayerPartList.RemoveAt( i );
                            }
                        }

                    }

                }
            }

            /// <summary>
            /// Cross section at one station, with one entry per layer in layer order.
            /// </summary>
            public class StationOnAxis
            {
                public List<LayerAtStation> LayerAtStationList = new List<LayerAtStation>();
                public StationOnAxis( ) { }
                public void Clear( )
                {
                    LayerAtStationList.Clear();
                }

                public class LayerAtStation
                {
                    public Layer LayerDefinition = null;
                    /// <summary>
                    /// Closed 2D quadrilateral of the layer's section: the lower edge, followed by
                    /// the upper edge in reverse.
                    /// </summary>
                    public GeoObjectPolyline LayerSheetLine = new GeoObjectPolyline();
                    public LayerAtStation( ) { }
                }


            }
        }

        /// <summary>
        /// One result per layer in LayerList order, cleared and refilled by each CreateVolume call.
        /// </summary>
        public List<ResultVolumeData> ResultVolumeList = new List<ResultVolumeData>();
        /// <summary>
        /// Upper line of the first layer, built from the single outline in CreateVolume and
        /// oriented by CheckDirection.
        /// </summary>
        public LayerLine3D CreationSourceLine = null;

        /// <summary>
        /// Per-layer working entries, kept after CreateLayer3D so DrawCreationData can show their
        /// lines.
        /// </summary>
        public List<LayerEntry3D> LayerEntryList3D = new List<LayerEntry3D>();

        public class ResultVolumeData
        {
            /// <summary>
            /// 2D outlines for display: the upper line, the lower line, then one short segment per
            /// lower vertex that links to its base vertex.
            /// </summary>
            public List<GeoObjectPolyline> HullList = new List<GeoObjectPolyline>();
            /// <summary>
            /// Closed copies of the upper and lower lines, taken before those lines are closed and
            /// reoriented in place.
            /// </summary>
            public GeoObjectPolyline3D TopLine { get; internal set; }
            public GeoObjectPolyline3D BottomLine { get; internal set; }

            /// <summary>
            /// Closed mesh whose Top, Bottom, SideOuter and SideInner triangle groups are filled by
            /// CreateVolume3D.
            /// </summary>
            public VolumeObject3D Volume;
            public garvotor_interface_oberbauten3D_schicht UsedCalculationData = null;
            public ResultVolumeData( ) { }
        }


        public VolumeLayerTool( ) { }

        /// <summary>
        /// Factory hook: a derived tool can override it to return a subclass, which every layer's
        /// result then uses.
        /// </summary>
        public virtual VolumeObject3D CreateNewVolumeInstance( )
        {
            return new VolumeObject3D();
        }

        /// <summary>
        /// Builds edge-neighbour data for the horizon triangulation. While it is set, the Extrusion
        /// path uses horizon-relative hole heights and the horizon's inner edges.
        /// </summary>
        public void SetCutEdgeData( TriangulationContainer horizon )
        {
            LayerData.CutEdgeData = new TriangulationNeighbourTool();
            LayerData.CutEdgeData.SetData( horizon );
        }

        /// <summary>
        /// Target of AddLinePoint and AddLineVertex. It is null until StartNewLine runs, so adding
        /// points earlier throws a NullReferenceException.
        /// </summary>
        private VolumeLayerToolData.LineSource.Line CurrentLine = null;
        /// <summary>
        /// Starts a new outer line and adds it to LineList at once; its vertices are filled
        /// afterwards through the Add methods.
        /// </summary>
        public void StartNewLine( )
        {
            CurrentLine = new VolumeLayerToolData.LineSource.Line();
            LayerData.LineDataSource.LineList.Add( CurrentLine );
        }

        /// <summary>
        /// Adds a vertex with default slope settings: UseSlopeAngle true and Angle 0.
        /// </summary>
        public void AddLinePoint( double xc, double yc, double zc )
        {
            LineVertex vertex = new LineVertex();
            vertex.Point.setCoord( xc, yc, zc );
            CurrentLine.VertexList.Add( vertex );
        }

        public void AddLinePoint( double xc, double yc, double zc, double slopeangle )
        {
            LineVertex vertex = new LineVertex();
            vertex.Point.setCoord( xc, yc, zc );
            // A non-zero slope angle makes the vertex keep that angle in CreateSecondLine instead
            // of taking the layer's right angle.
            if (Math.Abs( slopeangle ) > 0)
            {
                vertex.Angle = slopeangle;
                vertex.UseSlopeAngle = true;
                vertex.UseOwnSettingAngle = true;
            }
            else
            {
                // A zero slope angle marks the edge as Complete, which GetUseSlopeAngle treats as
                // no slope for every layer.
                vertex.SlopeAngleType = SlopeAngleTypeDef.Complete;
                vertex.UseSlopeAngle = false;
            }
            CurrentLine.VertexList.Add( vertex );
        }

        public void AddLinePoint( InterfacePointBase point )
        {
            LineVertex vertex = new LineVertex();
            vertex.Point.set3D( point );
            CurrentLine.VertexList.Add( vertex );
        }

        /// <summary>
        /// Copies coordinates and slope settings from an interface vertex; each slope container is
        /// added as the result of IF_CreateCopy.
        /// </summary>
        public void AddLineVertex( solsaBex.isl_interface_commonDataNamedLineVertex vertex )
        {
            LineVertex vertexN = new LineVertex();
            vertexN.Point.set3D( vertex );

            vertexN.UseSlopeAngle = vertex.IF_GetUseSlopeAngle();
            vertexN.SlopeAngleType = vertex.IF_GetSlopeAngleType();
            foreach (garvotor_interface_gmLayerSlopeContainer sc in vertex.IF_GetSlopeContainerList())
            {
                vertexN.SlopeContainerList.Add( sc.IF_CreateCopy() );
            }

            CurrentLine.VertexList.Add( vertexN );
        }

        /// <summary>
        /// Target of the hole Add methods; null until StartNewHoleLine runs.
        /// </summary>
        private VolumeLayerToolData.LineSource.Line CurrentHoleLine = null;
        /// <summary>
        /// Starts a new hole outline and registers it in LineHoleList immediately.
        /// </summary>
        public void StartNewHoleLine( )
        {
            CurrentHoleLine = new VolumeLayerToolData.LineSource.Line();
            LayerData.LineDataSource.LineHoleList.Add( CurrentHoleLine );
        }

        public void AddHoleLinePoint( double xc, double yc, double zc )
        {
            LineVertex vertex = new LineVertex();
            vertex.Point.setCoord( xc, yc, zc );
            CurrentHoleLine.VertexList.Add( vertex );
        }

        public void AddHoleLinePoint( InterfacePointBase point )
        {
            LineVertex vertex = new LineVertex();
            vertex.Point.set3D( point );
            CurrentHoleLine.VertexList.Add( vertex );
        }

        /// <summary>
        /// Marks the start vertex of every outer-line segment that overlaps the station range
        /// partstartstation–partendstation. Such a vertex then slopes only for frost protection
        /// layers.
        /// </summary>
        public void SetSlopeData( double partstartstation, double partendstation )
        {
            double delta = 0.0001;
            // Builds a station axis through the current line's vertices. The loop below reads axis
            // stations and vertices by the same index.
            dalnoRix.EQPAxisTool.EQPTAxisDef axis = new dalnoRix.EQPAxisTool.EQPTAxisDef();
            foreach (LineVertex vertex in CurrentLine.VertexList)
            {
                dalnoRix.EQPAxisTool.EQPTAxisStationDef newstation = axis.AddStation( vertex.Point.X, vertex.Point.Y );
            }
            bool rs = axis.CreateGeomByDef();

            for (int i = 1; i < axis.AxisStations.Count; i++)
            {
                dalnoRix.EQPAxisTool.EQPTAxisStationDef stationpre = axis.AxisStations[i - 1];
                dalnoRix.EQPAxisTool.EQPTAxisStationDef stationpost = axis.AxisStations[i];

                LineVertex vertexpre = CurrentLine.VertexList[i - 1];
                LineVertex vertexpost = CurrentLine.VertexList[i];
                // Overlap test with tolerance. With a part from 5 to 12, segment 0–10 gives p1diff
                // 12 and p2diff 5 and is marked, while segment 12–20 gives p1diff 0 and is left
                // alone.
                double p1diff = partendstation - stationpre.StationValue;
                double p2diff = stationpost.StationValue - partstartstation;
                if (p1diff > delta & p2diff > delta)
                {
                    vertexpre.UseSlopeAngle = false;
                    // GetUseSlopeAngle turns this type into "no slope" for every layer except
                    // Frostschutz.
                    vertexpre.SlopeAngleType = SlopeAngleTypeDef.WithoutFrostProtection;
                }
            }
        }

        public void Clear( )
        {
            LayerData.Clear();
            SampleStation.Clear();
        }

        /// <summary>
        /// Adds every layer of the build-up in the order IF_GetSchichten returns them, and that
        /// order becomes the stacking order.
        /// </summary>
        public void AddLayer( garvotor_interface_oberbauten3D_oberbau layerdef )
        {
            foreach (garvotor_interface_oberbauten3D_schicht layer in layerdef.IF_GetSchichten())
            {
                Layer l = AddLayer( layer );
            }
        }

        public Layer AddLayer( garvotor_interface_oberbauten3D_schicht layer )
        {
            return AddLayer( layer.IF_GetName(), layer.IF_GetKennziffer(), layer.IF_GetDicke(), layer.IF_GetWinkelLinks(), layer.IF_GetWinkelRechts(),
                layer.IF_GetUeberstandLinks(), layer.IF_GetUeberstandRechts(), layer.IF_GetInternalTyp(), layer.IF_GetFarbe(), layer );
        }

        /// <summary>
        /// Creates a layer whose top depth is the sum of all existing layer heights. For example,
        /// after layers of 0.04 and 0.08, a new 0.30 layer gets TopHeight 0.12 and BottomHeight
        /// 0.42.
        /// </summary>
        public Layer AddLayer( string name, string kz, double thickness, double angleleft, double angleright, double offsetleft, double offsetright,
            SchichtTyp schichttyp, Color color, garvotor_interface_oberbauten3D_schicht schichtenlayer )
        {
            Layer lnew = new Layer();
            lnew.Name = name;
            lnew.Kennziffer = kz;
            lnew.Height = thickness;
            // Angles arrive in degrees and are stored in radians, so 45 becomes about 0.785.
            lnew.AngleLeft = (angleleft / 180.0) * Math.PI;
            lnew.AngleRight = (angleright / 180.0) * Math.PI;
            lnew.OffsetLeft = offsetleft;
            lnew.OffsetRight = offsetright;
            lnew.SchichtTyp = schichttyp;
            lnew.BorderColor = color;
            lnew.OriginalLayer = schichtenlayer;
            double heighttop = 0.0;
            foreach (Layer l in LayerData.LayerDataSource.LayerList)
            {
                heighttop += l.Height;
            }

            lnew.TopHeight = heighttop;
            lnew.BottomHeight = heighttop + thickness;


            LayerData.LayerDataSource.LayerList.Add( lnew );
            return lnew;
        }

        /// <summary>
        /// Draws every sample-station layer outline in its border color, filling only the layer at
        /// currentlayerindex.
        /// </summary>
        public void DrawSampleStation( localDisplayList GL, double linewidth, int currentlayerindex )
        {
            for (int layerindex = 0; layerindex < SampleStation.LayerAtStationList.Count; layerindex++)
            {
                LayerAtStation station = SampleStation.LayerAtStationList[layerindex];
                if (layerindex == currentlayerindex)
                {
                    GL.AddBorderFillModes( true, true );
                }
                else
                {
                    GL.AddBorderFillModes( true, false );
                }
                GL.AddColorDef( station.LayerDefinition.BorderColor );
                GL.AddPolyline2D( station.LayerSheetLine, linewidth );
            }
        }

        /// <summary>
        /// Builds a cross section that starts from a horizontal top edge of the given width at the
        /// origin.
        /// </summary>
        public void CalculateSampleStation( double width )
        {
            SampleStation.Clear();
            GeoPoint3D stationpa = new GeoPoint3D( 0.0, 0.0, 0.0 );
            GeoPoint3D stationpe = new GeoPoint3D( width, 0.0, 0.0 );
            CalculateStation( SampleStation, stationpa, stationpe );
        }

        /// <summary>
        /// Passes the same two edge points through all layers, so each layer starts where the
        /// previous one ended.
        /// </summary>
        private void CalculateStation( VolumeLayerToolData.StationOnAxis station, GeoPoint3D stationpa, GeoPoint3D stationpe )
        {
            foreach (Layer layer in LayerData.LayerDataSource.LayerList)
            {
                // stationpa and stationpe come back as this layer's lower edge and become the next
                // layer's upper edge.
                CalculateLayer( layer, ref stationpa, ref stationpe );
            }
        }

        /// <summary>
        /// Computes one layer's section: it adjusts the upper edge by the left and right offsets,
        /// drops each end by Height along the edge angle, and records the resulting quadrilateral.
        /// </summary>
        private void CalculateLayer( Layer layer, ref GeoPoint3D stationpa, ref GeoPoint3D stationpe )
        {
            double angle_ppi_3 = Math.PI * 1.5;
            GeoPoint3D pointa = new GeoPoint3D( stationpa );
            GeoPoint3D pointe = new GeoPoint3D( stationpe );

            bool ds = GeoTool.Get().LineChangeLength3D( ref pointa, ref pointe, layer.OffsetLeft, layer.OffsetRight );

            // The length sqrt((h·tanA)² + h²) equals h/cos(A), and the direction 1.5π−A tilts
            // outward from straight down. With h 0.2 and A 45 degrees, and 1.5π pointing to −Y,
            // the end moves 0.2 down and 0.2 outward.
            bool ds1 = GeoTool.Get().CalculatePointVector( pointa, Math.Sqrt( Math.Pow( layer.Height * Math.Tan( layer.AngleLeft ), 2 ) + Math.Pow( layer.Height, 2 ) ),
                angle_ppi_3 - layer.AngleLeft, ref stationpa );
            bool ds2 = GeoTool.Get().CalculatePointVector( pointe, Math.Sqrt( Math.Pow( layer.Height * Math.Tan( layer.AngleRight ), 2 ) + Math.Pow( layer.Height, 2 ) ),
                angle_ppi_3 + layer.AngleRight, ref stationpe );

            LayerAtStation lvnew = new LayerAtStation();
            lvnew.LayerDefinition = layer;
            // Point order is lower-left, lower-right, upper-right, upper-left, giving a closed
            // ring.
            lvnew.LayerSheetLine.AddPointCopy( stationpa );
            lvnew.LayerSheetLine.AddPointCopy( stationpe );
            lvnew.LayerSheetLine.AddPointCopy( pointe );
            lvnew.LayerSheetLine.AddPointCopy( pointa );
            lvnew.LayerSheetLine.Close();
            SampleStation.LayerAtStationList.Add( lvnew );
        }

        /// <summary>
        /// Rebuilds all result volumes from the current input. It needs a current outer line with
        /// at least one vertex, because First() and Last() throw on an empty list.
        /// </summary>
        public bool CreateVolume( bool holeheightcorrection = true )
        {

            // Synchronizes the outline's first and last vertices. If the last one has no slope
            // angle, the first takes over its flag and slope containers; otherwise a first vertex
            // without slope passes them to the last.
            if (CurrentLine.VertexList.Last().UseSlopeAngle == false)
            {
                CurrentLine.VertexList.First().UseSlopeAngle = false;
                CurrentLine.VertexList.First().SlopeContainerList.Clear();
                CurrentLine.VertexList.Last().SlopeContainerList.ForEach( delegate ( garvotor_interface_gmLayerSlopeContainer x )
                {
                    CurrentLine.VertexList.First().SlopeContainerList.Add( x.IF_CreateCopy() );
                } );
            }
            else if (CurrentLine.VertexList.First().UseSlopeAngle == false)
            {
                CurrentLine.VertexList.Last().UseSlopeAngle = false;
                CurrentLine.VertexList.Last().SlopeContainerList.Clear();
                CurrentLine.VertexList.First().SlopeContainerList.ForEach( delegate ( garvotor_interface_gmLayerSlopeContainer x )
                {
                    CurrentLine.VertexList.Last().SlopeContainerList.Add( x.IF_CreateCopy() );
                } );
            }

            // Stored statically so every LayerEntry3D reads the same setting.
            HoleHeightCorrectionOn = holeheightcorrection;
            ResultVolumeList.Clear();
            // With zero or several outer lines, CreationSourceLine is not rebuilt and keeps its
            // previous value, which is null on the first run.
            if (LayerData.LineDataSource.LineList.Count == 1)
            {
                CreationSourceLine = new LayerLine3D();
                CreationSourceLine.AddFromLayerLine( LayerData.LineDataSource.LineList[0] );
                // Orients the outline by signed area, so the signed offsets in CreateParallel land
                // on the same side regardless of how the outline was digitized.
                CreationSourceLine.CheckDirection();
            }
            CreateLayer3D();

            // Runs only after all layers are meshed: it refreshes vertex references and flags a 2D
            // view recalculation on every new volume.
            foreach (ResultVolumeData rv in ResultVolumeList)
            {
                rv.Volume._Container.RefreshVertexReferences();
                rv.Volume.FlagCalculateView2D = true;
            }
            return true;
        }

        /// <summary>
        /// Chains the layers. The first layer's upper line is CreationSourceLine and every later
        /// one's is the lower line of the layer before, so each volume sits directly under the
        /// previous one.
        /// </summary>
        public void CreateLayer3D( )
        {

            LayerEntryList3D.Clear();
            bool firstlayer = true;
            LayerEntry3D layerbefore = null;
            foreach (Layer layer in LayerData.LayerDataSource.LayerList)
            {
                LayerEntry3D layerentry = new LayerEntry3D( this );
                layerentry.ToolData = LayerData;
                LayerEntryList3D.Add( layerentry );

                layerentry.LayerDefinition = layer;

                if (layerbefore == null)
                {
                    layerentry.BaseLine = CreationSourceLine;
                }
                else
                {
                    layerentry.BaseLine = layerbefore.SecondLine;
                }
                // Only the first layer gets specialmode true in CreateParallel, which enables
                // corner splitting at sharp joins.
                layerentry.CreateSecondLine( firstlayer );
                firstlayer = false;
                // CreateSecondLine runs before this call, so its CreateParallel reads the
                // CalculationMode left by the previous layer's CreateVolume3D, or by an earlier
                // run for the first layer. CreateVolume3D then sets the mode again itself.
                layerentry.SetCalculationModeByData();
                ResultVolumeList.Add( layerentry.CreateVolume3D( firstlayer ) );

                layerbefore = layerentry;

            }
        }

        /// <summary>
        /// Debug drawing of each layer's upper line in green, lower line in red, and cyan links
        /// from lower vertices to their base vertices. It needs CreateLayer3D to have run.
        /// </summary>
        public void DrawCreationData( localDisplayList GL )
        {
            GL.AddBorderFillModes( true, false );
            foreach (LayerEntry3D layerentry in LayerEntryList3D)
            {
                GL.AddColorDef( Color.Green );
                GL.AddPolyline2D( layerentry.BaseLine.Create2DPolyline(), 0.4 );
                GL.AddColorDef( Color.Red );
                GL.AddPolyline2D( layerentry.SecondLine.Create2DPolyline(), 0.2 );
                foreach (LayerLineVertex vertex in layerentry.SecondLine.PL)
                {
                    if (vertex.BaseVertex != null)
                    {
                        GL.AddColorDef( Color.Cyan );
                        GL.AddLine2D( vertex, vertex.BaseVertex, 0.1 );
                    }
                }
            }
        }

        /// <summary>
        /// Working state for one layer: its upper line, the derived lower line and the layer
        /// definition, plus a back link to the owning tool for the volume factory.
        /// </summary>
        public class LayerEntry3D
        {
            public VolumeLayerTool.VolumeLayerToolData ToolData;
            /// <summary>
            /// Upper line. CreateSecondLine may replace it with a shifted or rebuilt line, and that
            /// replacement is what CreateVolume3D meshes.
            /// </summary>
            public LayerLine3D BaseLine = new LayerLine3D();
            /// <summary>
            /// Lower line built by CreateSecondLine. Its vertices carry BaseVertex links to the
            /// upper line, which the side faces and hull segments rely on.
            /// </summary>
            public LayerLine3D SecondLine;
            public Layer LayerDefinition;

            public VolumeLayerTool MainVolumeLayerTool = null;

            public LayerEntry3D( VolumeLayerTool maintool )
            {
                MainVolumeLayerTool = maintool;
            }

            /// <summary>
            /// Leaves the mode unchanged for Frostschutz layers. For other layers, any vertex angle
            /// above 0.001 found by CreateSecondLine selects Triangulation.
            /// </summary>
            public void SetCalculationModeByData( )
            {
                if (LayerDefinition.SchichtTyp != SchichtTyp.Frostschutz)
                {
                    if (!BaseLine.FlagIsAnglePresent)
                    {
                        VolumeLayerTool.CalculationMode = CalculationModeDef.Extrusion;

                    }
                    else
                    {
                        VolumeLayerTool.CalculationMode = CalculationModeDef.Triangulation;

                    }
                }
            }

            /// <summary>
            /// Derives the lower line in steps: an optional sideways shift of the upper line,
            /// assignment of angle and thickness to each vertex, an optional rebuild from section
            /// parts, and finally the sloped parallel offset.
            /// </summary>
            public void CreateSecondLine( bool correctSlopeAngle )
            {
                // The shift is a horizontal parallel by −OffsetRight. Where a vertex has no slope
                // for this layer, a matching container's offset is used instead.
                if (BaseLine.IsOffsetPresent( LayerDefinition ))
                {
                    BaseLine = (LayerLine3D) BaseLine.CreateParallel( LayerDefinition, false, true, LayerDefinition.OffsetRight * -1 );
                    BaseLine.FlagIsOffsetPresent = true;
                }
                else
                {
                    BaseLine.FlagIsOffsetPresent = false;
                }

                // Reset before the loop so the flag reflects only this layer's vertex angles.
                BaseLine.FlagIsAnglePresent = false;
                foreach (LayerLineVertex po in BaseLine.PL)
                {
                    // Vertices with their own angle keep it; all others take the layer's right
                    // angle in radians.
                    if (!po.UseOwnSettingAngle)
                    {
                        po.Angle = LayerDefinition.AngleRight;
                    }
                    else
                    {
                        po.CalculationOffsetSide = 0;
                    }
                    po.Thickness = LayerDefinition.Height;
                    // Angles up to 0.001 rad count as flat, so a layer whose vertices are all
                    // within that range stays in Extrusion mode.
                    if (Math.Abs( po.Angle ) > 0.001)
                    {
                        BaseLine.FlagIsAnglePresent = true;

                    }
                }


                // Section parts replace the upper line between their stations with their own
                // extrusion lines.
                if (LayerDefinition.LayerPartList.Count > 0)
                {
                    LayerDefinition.SortAndCheckLayerParts();

                    BaseLine.CreateAxisDef();

                    double generaloffset = LayerDefinition.OffsetRight;
                    // Shift applied to every part. With OffsetRight 0.5 and a first-part Offset of
                    // 0.25, all parts are moved by −0.75.
                    double useroffset = (LayerDefinition.LayerPartList[0].Offset + generaloffset) * -1.0;
                    double firstheight = BaseLine.PL[0].Z;
                    LayerLineVertex firstvertex = (LayerLineVertex) BaseLine.PL[0];
                    GeoObjectPolyline offsetline = ((LayerLine3D) BaseLine.CreateParallel( LayerDefinition, false, true, useroffset )).Create2DPolyline();


                    foreach (LayerSectionPart parti in LayerDefinition.LayerPartList)
                    {
                        // Cleans the part line before offsetting: points closer than 0.001 are
                        // merged and segments are reduced by angle.
                        parti.ExtrusionLine.RemoveDoublePoints( 0.001 );
                        parti.ExtrusionLine.ClearSegmentsByAngle();
                        GeoObjectPolyline3D pa = parti.ExtrusionLine.CreateParallel( useroffset );
                        // Both ends are extended by the absolute general offset, so the shifted
                        // part still reaches the upper line.
                        pa.ChangeLength3D( Math.Abs( generaloffset ), Math.Abs( generaloffset ) );
                        LayerLine3D nline = new LayerLine3D( pa );
                        nline.CreateAxisDef();
                        GeoPoint meetpt = new GeoPoint();
                        GeoLine fl = new GeoLine();
                        // Cross lines of length 5.0 at the part axis's first and last station
                        // locate where the part meets the upper line.
                        bool e4 = nline.AxisDef.CreateLineAtStation( 0.0, 5.0, 0, ref fl, ref meetpt );
                        GeoLine fl2 = new GeoLine();
                        bool e5 = nline.AxisDef.CreateLineAtStation( nline.AxisDef.AxisStations[nline.AxisDef.AxisStations.Count - 1].StationValue, 5.0, 0, ref fl2, ref meetpt );

                        GeoObjectPolyline sichtoffset = BaseLine.Create2DPolyline();
                        GeoPoint startpt = new GeoPoint();
                        GeoPoint endpt = new GeoPoint();
                        GeoToolIntersection gti1 = new GeoToolIntersection();
                        gti1.SetData( fl, sichtoffset );
                        // Intersections are sorted from the cross line's end point and the first
                        // one is taken. Without an intersection, the cross line's end point is
                        // used.
                        gti1.SetSortPoint( fl.EP );
                        if (gti1.Perform())
                        {
                            startpt.set( gti1.GetFirst() );

                        }
                        else
                        {
                            startpt.set( fl.EP );
                        }
                        gti1 = new GeoToolIntersection();
                        gti1.SetData( fl2, sichtoffset );
                        gti1.SetSortPoint( fl2.EP );
                        if (gti1.Perform())
                        {
                            endpt.set( gti1.GetFirst() );
                        }
                        else
                        {
                            endpt.set( fl2.EP );
                        }

                        // Shortens the part by 0.003 at both ends, so its end points stay clear of
                        // the new start and end stations.
                        double offs = -0.003;
                        nline.ChangeLength3D( offs, offs );

                        // Upper-line stations between the part's start and end are deactivated so
                        // that the part's points replace them.
                        if (BaseLine.AxisDef.GetStationByPoint( startpt, out double stst, false )
                            & BaseLine.AxisDef.GetStationByPoint( endpt, out double stend, false ))
                        {
                            BaseLine.AxisDef.SetAllStationsInRangeInactive( stst, stend );
                        }


                        // add station
                        double stationvalue;
                        // Adds the start point, every part point and the end point as new stations
                        // flagged IsNewAdded, each placed at its projected station value.
                        if (BaseLine.AxisDef.GetStationByPoint( startpt, out stationvalue, false ))
                        {
                            BaseLine.AxisDef.AddStation( stationvalue, 0.0, startpt.X, startpt.Y ).IsNewAdded = true;
                        }
                        foreach (GeoPoint3D poi in nline.PL)
                        {
                            if (BaseLine.AxisDef.GetStationByPoint( poi, out stationvalue, false ))
                            {
                                BaseLine.AxisDef.AddStation( stationvalue, 0.0, poi.X, poi.Y ).IsNewAdded = true;
                            }
                        }
                        if (BaseLine.AxisDef.GetStationByPoint( endpt, out stationvalue, false ))
                        {
                            BaseLine.AxisDef.AddStation( stationvalue, 0.0, endpt.X, endpt.Y ).IsNewAdded = true;
                        }
                        // Re-sorts the stations and rebuilds the axis before the next part is
                        // projected onto it.
                        BaseLine.AxisDef.AxisStations.Sort();
                        BaseLine.AxisDef.CreateGeomByDef();
                    }
                    // The new upper line is assembled from stations that are active or newly
                    // added, using RightValue and HeightValue as X and Y.
                    GeoObjectPolyline3D newone = new GeoObjectPolyline3D();
                    foreach (dalnoRix.EQPAxisTool.EQPTAxisStationDef stationi in BaseLine.AxisDef.AxisStations)
                    {
                        if (stationi.IsActive | stationi.IsNewAdded) newone.AddPoint( stationi.RightValue, stationi.HeightValue, 0 );
                    }
                    BaseLine = new LayerLine3D( newone );
                    // All rebuilt vertices take the Z, angle and thickness of the first original
                    // vertex, so the rebuilt line is flat at that height; slope containers are not
                    // carried over.
                    foreach (LayerLineVertex po in BaseLine.PL)
                    {
                        po.Z = firstvertex.Z;
                        po.Angle = firstvertex.Angle;
                        po.Thickness = firstvertex.Thickness;
                    }
                }


                // Sloped offset of the final upper line; it links each new vertex to its base
                // vertex.
                SecondLine = (LayerLine3D) BaseLine.CreateParallel( LayerDefinition, correctSlopeAngle );
            }

            /// <summary>
            /// Meshes one layer into a closed volume: top face, bottom face, outer sides and hole
            /// walls. It then copies component type and material from the original layer.
            /// </summary>
            public ResultVolumeData CreateVolume3D( bool correctSlopeAngle )
            {


                TriangulationContainer baseContainer = null;
                // Without hole height correction, the upper line's points are triangulated so that
                // hole vertices can take their Z from that surface.
                if (!VolumeLayerTool.HoleHeightCorrectionOn)
                {
                    TriangulationTool classifytool = new TriangulationTool();
                    baseContainer = new TriangulationContainer();
                    classifytool.SetTriangulationContainer( baseContainer );
                    foreach (GeoPoint3D point in BaseLine.PL)
                    {
                        TriangulationTool.LocalPoint tp = classifytool.AddPointWithCheck( point );
                    }
                    bool rsclassify = classifytool.TriangulateStandard( true );
                }

                // Chooses the mode from this layer's data: Frostschutz layers always extrude, and
                // other layers triangulate only when a vertex angle was found.
                if (LayerDefinition.SchichtTyp != SchichtTyp.Frostschutz)
                {
                    if (!BaseLine.FlagIsAnglePresent)
                    {
                        VolumeLayerTool.CalculationMode = CalculationModeDef.Extrusion;

                    }
                    else
                    {
                        VolumeLayerTool.CalculationMode = CalculationModeDef.Triangulation;

                    }
                }
                else
                {
                    VolumeLayerTool.CalculationMode = CalculationModeDef.Extrusion;
                }

                ResultVolumeData newresult = new ResultVolumeData();
                newresult.Volume = MainVolumeLayerTool.CreateNewVolumeInstance();
                newresult.UsedCalculationData = LayerDefinition.OriginalLayer;

                // HullList order: upper outline, lower outline, then the connectors.
                newresult.HullList.Add( BaseLine.Create2DPolyline() );
                newresult.HullList.Add( SecondLine.Create2DPolyline() );
                // Copies are taken before Close and CheckDirection change the lines in place.
                newresult.TopLine = BaseLine.CreateCopy();
                newresult.BottomLine = SecondLine.CreateCopy();
                newresult.TopLine.Close();
                newresult.BottomLine.Close();

                foreach (LayerLineVertex vertex in SecondLine.PL)
                {
                    if (vertex.BaseVertex != null)
                    {
                        newresult.HullList.Add( new GeoObjectPolyline( vertex, vertex.BaseVertex ) );
                    }
                }



                // Both lines are closed and oriented by signed area before triangulation.
                BaseLine.Close();
                BaseLine.CheckDirection();

                SecondLine.Close();
                SecondLine.CheckDirection();


                if (VolumeLayerTool.CalculationMode == CalculationModeDef.Extrusion)
                {
                    List<GeoObjectPolyline3D> holelines = new List<GeoObjectPolyline3D>();
                    foreach (VolumeLayerToolData.LineSource.Line holei in ToolData.LineDataSource.LineHoleList)
                    {
                        // Hole heights at the top come from one of three sources: the horizon Z
                        // minus TopHeight when cut edge data exists, the upper line's first Z when
                        // correction is on, or otherwise a sample from the triangulated upper
                        // line.
                        if (ToolData.CutEdgeData != null)
                        {
                            holelines.Add( holei.CreatePolyline3DHorizonCut( true, LayerDefinition.TopHeight ) );
                        }
                        else if (HoleHeightCorrectionOn)
                        {
                            holelines.Add( holei.CreatePolyline3D( BaseLine.PL[0].Z ) );
                        }
                        else
                        {
                            holelines.Add( holei.CreatePolyline3D_WithTriangulationCutAndOffset( baseContainer, 0 ) );
                        }
                    }

                    List<GeoObjectPolyline3D> addlines = new List<GeoObjectPolyline3D>();
                    // Inner horizon edges lowered by TopHeight become constraint lines, so the top
                    // face follows the horizon's breaklines; border edges are skipped.
                    if (ToolData.CutEdgeData != null)
                    {
                        foreach (zalroRia.TriangulationNeighbourTool.NeighbourEdge nei in ToolData.CutEdgeData.ListOfNeighbourEdges)
                        {
                            if (nei.IsBorderEdge())
                            {

                            }
                            else
                            {
                                GeoPoint3D ppfrom = new GeoPoint3D( nei.StartPoint );
                                GeoPoint3D ppto = new GeoPoint3D( nei.EndPoint );
                                ppfrom.Z = ppfrom.Z - LayerDefinition.TopHeight;
                                ppto.Z = ppto.Z - LayerDefinition.TopHeight;
                                GeoObjectPolyline3D polync = new GeoObjectPolyline3D( ppfrom, ppto );
                                addlines.Add( polync );
                            }
                        }
                    }

                    // Starts from an empty group set, so only the groups created below belong to
                    // the volume.
                    newresult.Volume._Container.Groups.Clear();
                    
                    // TOP contruction
                    constrainedTriangulationContainer newcontainerTop = new constrainedTriangulationContainer();
                    // The top face is triangulated in its own container bounded by the upper line,
                    // then copied into the volume as the Top group.
                    TriangleGroup topgroup = newcontainerTop.Groups.CreateNewGroup();
                    TC_TriangulationBorder.CreateTriangulationByPolylinesOnly( newcontainerTop, topgroup, this.BaseLine, holelines, addlines, false );
                    
                    // Normals point up for the top face; the bottom face below uses the downward
                    // orientation.
                    topgroup.SetNormalVectorUpside();

                    TriangleGroup topgroup2 = newresult.Volume._Container.Groups.CreateNewGroup();
                    topgroup2.QuantityType = TriangleGroupQuantityTypes.Top;
                    newresult.Volume._Container.ApplyData( topgroup.Triangles, topgroup2, null, null, true ); ;

                    // BOTTOM construction
                    holelines.Clear();
                    // Bottom hole outlines use BottomHeight, the lower line's first Z, or the
                    // sampled height lowered by the layer thickness, following the same three
                    // cases as the top.
                    foreach (VolumeLayerToolData.LineSource.Line holei in ToolData.LineDataSource.LineHoleList)
                    {
                        if (ToolData.CutEdgeData != null)
                        {
                            holelines.Add( holei.CreatePolyline3DHorizonCut( true, LayerDefinition.BottomHeight ) );
                        }
                        else if (HoleHeightCorrectionOn)
                        {
                            holelines.Add( holei.CreatePolyline3D( SecondLine.PL[0].Z ) );
                        }
                        else
                        {
                            holelines.Add( holei.CreatePolyline3D_WithTriangulationCutAndOffset( baseContainer, LayerDefinition.Height ) );
                        }
                    }
                    addlines.Clear();
                    // Inner horizon edges are lowered by BottomHeight for the bottom face.
                    if (ToolData.CutEdgeData != null)
                    {
                        foreach (zalroRia.TriangulationNeighbourTool.NeighbourEdge nei in ToolData.CutEdgeData.ListOfNeighbourEdges)
                        {
                            if (nei.IsBorderEdge())
                            {

                            }
                            else
                            {
                                GeoPoint3D ppfrom = new GeoPoint3D( nei.StartPoint );
                                GeoPoint3D ppto = new GeoPoint3D( nei.EndPoint );
                                ppfrom.Z = ppfrom.Z - LayerDefinition.BottomHeight;
                                ppto.Z = ppto.Z - LayerDefinition.BottomHeight;
                                GeoObjectPolyline3D polync = new GeoObjectPolyline3D( ppfrom, ppto );
                                addlines.Add( polync );
                            }
                        }
                    }

                    constrainedTriangulationContainer newcontainerBottom = new constrainedTriangulationContainer();
                    TriangleGroup bottomgroup = newcontainerBottom.Groups.CreateNewGroup();
                    // The bottom face is bounded by the lower line instead of the upper one.
                    TC_TriangulationBorder.CreateTriangulationByPolylinesOnly( newcontainerBottom, bottomgroup, this.SecondLine, holelines, addlines, false );
                    bottomgroup.SetNormalVectorDownside();

                    TriangleGroup bottomgroup2 = newresult.Volume._Container.Groups.CreateNewGroup();
                    bottomgroup2.QuantityType = TriangleGroupQuantityTypes.Bottom;
                    newresult.Volume._Container.ApplyData( bottomgroup.Triangles, bottomgroup2, null, null, true ); ;

                    TriangleGroup sidegroup = newresult.Volume._Container.Groups.CreateNewGroup();
                    sidegroup.QuantityType = TriangleGroupQuantityTypes.SideOuter;
                    // Each lower segment whose two vertices both have base vertices becomes a quad
                    // of two triangles reaching up to the upper line. Segments where either vertex
                    // lacks one are skipped.
                    for (int i = 1; i < SecondLine.PL.Count; i++)
                    {
                        LayerLineVertex vertex1 = (LayerLineVertex)SecondLine.PL[i - 1];
                        LayerLineVertex vertex2 = (LayerLineVertex)SecondLine.PL[i];
                        if (vertex1.BaseVertex != null & vertex2.BaseVertex != null)
                        {
                            bool strange = newresult.Volume._Container.AddTriangle( sidegroup, vertex1, vertex2, vertex2.BaseVertex, 0.000000001 );
                            newresult.Volume._Container.AddTriangle( sidegroup, vertex2.BaseVertex, vertex1.BaseVertex, vertex1, 0.000000001 );
                        }
                    }
                }
                else
                {

                    // Triangulation mode: the upper line and one connector per lower vertex to its
                    // base vertex serve as constraint lines inside the lower outline.
                    List<GeoObjectPolyline3D> outerlines = new List<GeoObjectPolyline3D>();

                    outerlines.Add( BaseLine );
                    foreach (LayerLineVertex vertex1 in SecondLine.PL)
                    {
                        if (vertex1.BaseVertex != null)
                        {
                            GeoObjectPolyline3D onepair = new GeoObjectPolyline3D();
                            GeoPoint3D p1 = onepair.AddPoint3D( vertex1 );
                            GeoPoint3D p2 = onepair.AddPoint3D( vertex1.BaseVertex );
                            outerlines.Add( onepair );
                        }
                    }
                    // This path ignores CutEdgeData; hole heights depend only on the correction
                    // flag.
                    List<GeoObjectPolyline3D> holelines0 = new List<GeoObjectPolyline3D>();
                    foreach (VolumeLayerToolData.LineSource.Line holei in ToolData.LineDataSource.LineHoleList)
                    {
                        if (HoleHeightCorrectionOn)
                        {
                            holelines0.Add( holei.CreatePolyline3D( BaseLine.PL[0].Z ) );
                        }
                        else
                        {
                            holelines0.Add( holei.CreatePolyline3D_WithTriangulationCutAndOffset( baseContainer, 0 ) );
                        }
                    }

                    newresult.Volume._Container.Groups.Clear();
                    // TOP contruction
                    constrainedTriangulationContainer newcontainerTop = new constrainedTriangulationContainer();
                    TriangleGroup topgroup = newcontainerTop.Groups.CreateNewGroup();

                    // The top surface spans the whole lower outline, so the sloped flanks are part
                    // of it until they are split off below.
                    bool fds = TC_TriangulationBorder.CreateTriangulationByPolylinesOnly( newcontainerTop, topgroup, this.SecondLine, holelines0, outerlines, false );

                    topgroup.SetNormalVectorUpside();
                    TriangleGroup topgroup2 = newresult.Volume._Container.Groups.CreateNewGroup();
                    topgroup2.QuantityType = TriangleGroupQuantityTypes.Top;
                    newresult.Volume._Container.ApplyData( topgroup.Triangles, topgroup2, null, null, true ); ;

                    // The bottom face gets no constraint lines, only the lower outline and the
                    // holes.
                    outerlines.Clear();

                    holelines0 = new List<GeoObjectPolyline3D>();
                    foreach (VolumeLayerToolData.LineSource.Line holei in ToolData.LineDataSource.LineHoleList)
                    {
                        if (HoleHeightCorrectionOn)
                        {
                            holelines0.Add( holei.CreatePolyline3D( SecondLine.PL[0].Z ) );
                        }
                        else
                        {
                            holelines0.Add( holei.CreatePolyline3D_WithTriangulationCutAndOffset( baseContainer, LayerDefinition.Height ) );
                        }
                    }

                    constrainedTriangulationContainer newcontainerBottom = new constrainedTriangulationContainer();
                    TriangleGroup bottomgroup = newcontainerBottom.Groups.CreateNewGroup();
                    TC_TriangulationBorder.CreateTriangulationByPolylinesOnly( newcontainerBottom, bottomgroup, this.SecondLine, holelines0, outerlines, false );
                    bottomgroup.SetNormalVectorDownside();

                    TriangleGroup bottomgroup2 = newresult.Volume._Container.Groups.CreateNewGroup();
                    bottomgroup2.QuantityType = TriangleGroupQuantityTypes.Bottom;
                    newresult.Volume._Container.ApplyData( bottomgroup.Triangles, bottomgroup2, null, null, true ); ;


                    TriangleGroup sidegroup = newresult.Volume._Container.Groups.CreateNewGroup();
                    sidegroup.QuantityType = TriangleGroupQuantityTypes.SideOuter;

                    // Top triangles whose center lies outside the upper line in 2D are the flank
                    // triangles, and they are moved from Top to SideOuter.
                    GeoToolInside gti = new GeoToolInside();
                    bool test = gti.SetLine( BaseLine.Create2DPolyline() );
                    GeoPoint punkt = new GeoPoint();
                    List<valtenia.VectorGeometry.Triangle> removelist = new List<valtenia.VectorGeometry.Triangle>();
                    // Triangles are collected first and removed afterwards, so the group's
                    // triangle list is not changed during the loop.
                    foreach (valtenia.VectorGeometry.Triangle trti in topgroup2.Triangles)
                    {
                        punkt.setCoord( trti.Center.X, trti.Center.Y );
                        if (!gti.CheckPointInside( punkt ))
                        {
                            removelist.Add( trti );
                        }
                    }
                    foreach (valtenia.VectorGeometry.Triangle tri in removelist)
                    {
                        topgroup2.RemoveTriangle( tri );
                        sidegroup.AddTriangle( tri );
                    }
                }


                // INNER Contruction
                foreach (VolumeLayerToolData.LineSource.Line holei in ToolData.LineDataSource.LineHoleList)
                {
                    // For each hole, the top and bottom outlines at this layer's two heights are
                    // joined by quads in the SideInner group.
                    GeoObjectPolyline3D polylinetop = null;
                    GeoObjectPolyline3D polylinebottom = null;
                    if (ToolData.CutEdgeData != null)
                    {
                        polylinetop = holei.CreatePolyline3DHorizonCut( true, LayerDefinition.TopHeight );
                        polylinebottom = holei.CreatePolyline3DHorizonCut( true, LayerDefinition.BottomHeight );

                    }
                    else if (HoleHeightCorrectionOn)
                    {
                        polylinetop = holei.CreatePolyline3D( BaseLine.PL[0].Z );
                        polylinebottom = holei.CreatePolyline3D( SecondLine.PL[0].Z );
                    }
                    else
                    {
                        polylinetop = holei.CreatePolyline3D_WithTriangulationCutAndOffset( baseContainer, 0 );
                        polylinebottom = holei.CreatePolyline3D_WithTriangulationCutAndOffset( baseContainer, LayerDefinition.Height );
                    }

                    // A throwaway group is used when the top outline is empty; the loop below then
                    // adds nothing.
                    TriangleGroup innergroup = new TriangleGroup();
                    if (polylinetop.PL.Count != 0)
                    {
                        innergroup = newresult.Volume._Container.Groups.CreateNewGroup();
                        innergroup.QuantityType = TriangleGroupQuantityTypes.SideInner;
                    }

                    // Points are paired by index, so the bottom outline needs at least as many
                    // points as the top one.
                    for (int i = 1; i < polylinetop.PL.Count; i++)
                    {
                        GeoPoint3D p1p = polylinetop.PL[i - 1];
                        GeoPoint3D p2p = polylinetop.PL[i];
                        GeoPoint3D p1m = polylinebottom.PL[i - 1];
                        GeoPoint3D p2m = polylinebottom.PL[i];

                        newresult.Volume._Container.AddTriangle( innergroup, p1p, p2p, p2m, 0.000000001 );
                        newresult.Volume._Container.AddTriangle( innergroup, p2m, p1m, p1p, 0.000000001 );
                    }
                }
                // OriginalLayer must be set here; a layer added through the string overload with a
                // null source fails at this point.
                newresult.Volume.OriginalLayerDefinition = LayerDefinition.OriginalLayer;
                newresult.Volume.ComponentType = LayerDefinition.OriginalLayer.IF_GetComponentType();
                newresult.Volume._Material = LayerDefinition.OriginalLayer.IF_GetMaterial();
                return newresult;
            }


        }


        /// <summary>
        /// Polyline whose vertices are LayerLineVertex objects carrying slope data, plus flags that
        /// are set while the lower line is built.
        /// </summary>
        public class LayerLine3D : GeoObjectPolyline3D
        {
            /// <summary>
            /// Set by CreateSecondLine when any vertex angle exceeds 0.001 rad; it drives the
            /// choice of Triangulation.
            /// </summary>
            public bool FlagIsAnglePresent = false;
            /// <summary>
            /// Set by CreateSecondLine to record whether a sideways shift was applied.
            /// </summary>
            public bool FlagIsOffsetPresent = true;
            public LayerLine3D( ) { }
            /// <summary>
            /// Rebuilds each point through CreateNewVertex3D, so every vertex becomes a
            /// LayerLineVertex with copied coordinates only.
            /// </summary>
            public LayerLine3D( GeoObjectPolyline3D original )
            {
                foreach (GeoPoint3D vertex in original.PL)
                {
                    PL.Add( CreateNewVertex3D( vertex ) );
                }
            }

            /// <summary>
            /// Converts input vertices one to one, copying angle, thickness, slope flags and slope
            /// containers.
            /// </summary>
            public void AddFromLayerLine( Line sourceline )
            {
                foreach (LineVertex vertex in sourceline.VertexList)
                {
                    LayerLineVertex nvertex = new LayerLineVertex( vertex.Point.X, vertex.Point.Y, vertex.Point.Z );
                    nvertex.Angle = vertex.Angle;
                    nvertex.Thickness = vertex.Thickness;
                    nvertex.UseSlopeAngle = vertex.UseSlopeAngle;
                    nvertex.UseOwnSettingAngle = vertex.UseOwnSettingAngle;
                    nvertex.SlopeAngleType = vertex.SlopeAngleType;
                    foreach (solsaBex.garvotor_interface_gmLayerSlopeContainer slcontinew in vertex.SlopeContainerList)
                    {
                        nvertex.SlopeContainerList.Add( slcontinew.IF_CreateCopy() );
                    }
                    PL.Add( nvertex );
                }
            }

            /// <summary>
            /// Reverses the point order when the signed 2D area is negative.
            /// </summary>
            public void CheckDirection( )
            {
                double rs = CalculateArea2D();
                if (rs < 0) Reverse();
            }
            /// <summary>
            /// These overrides make base-class polyline operations create LayerLineVertex points,
            /// which the casts in CreateParallel rely on.
            /// </summary>
            public override GeoPoint3D CreateNewVertex3D( InterfacePointBase basepoint )
            {
                return new LayerLineVertex( basepoint.X, basepoint.Y, basepoint.Z );
            }

            public override GeoPoint3D CreateNewVertex3D( double xc, double yc, double zc )
            {
                return new LayerLineVertex( xc, yc, zc );
            }

            public dalnoRix.EQPAxisTool.EQPTAxisDef AxisDef;
            /// <summary>
            /// Builds a station axis through the vertices; CreateSecondLine uses it to project part
            /// points to station values.
            /// </summary>
            public void CreateAxisDef( )
            {
                AxisDef = new dalnoRix.EQPAxisTool.EQPTAxisDef();
                foreach (LayerLineVertex vertex in PL)
                {
                    dalnoRix.EQPAxisTool.EQPTAxisStationDef newstation = AxisDef.AddStation( vertex.X, vertex.Y );
                }
                bool rs = AxisDef.CreateGeomByDef();

            }
            /// <summary>
            /// Variant of CreateParallel without per-layer slope rules. Each segment is offset by a
            /// fixed or vertex-derived side offset, and consecutive offset segments are
            /// intersected.
            /// </summary>
            public GeoObjectPolyline3D CreateParallelWithPlane( bool useoffset = false, double useroffset = 0.0 )
            {
                LayerLine3D newone = new LayerLine3D();
                GeoPoint3D point1 = new GeoPoint3D();
                GeoPoint3D point2 = new GeoPoint3D();
                GeoTool tool = GeoTool.Get();

                double epsilon = 0.00001;

                List<LayerLineVertex> vertexOrigCalc = new List<LayerLineVertex>();

                LayerLineVertex oldvertex = null;
                foreach (LayerLineVertex thisvertex in pointList)
                {
                    if (oldvertex != null)
                    {
                        double dir = tool.PointDirection( oldvertex, thisvertex );
                        double newdir = dir + GeoTool.M_PI_2;
                        // With useoffset, the segment is shifted sideways by useroffset and keeps
                        // its height.
                        if (useoffset)
                        {
                            tool.CalculatePointVector( oldvertex, useroffset, newdir, ref point1 );
                            tool.CalculatePointVector( thisvertex, useroffset, newdir, ref point2 );
                            point1.Z = oldvertex.Z;
                            point2.Z = thisvertex.Z;
                            vertexOrigCalc.Add( new LayerLineVertex( point1, useroffset ) );
                            vertexOrigCalc.Add( new LayerLineVertex( point2, useroffset ) );

                        }
                        else
                        {
                            // Otherwise, the start vertex's angle and thickness give both the side
                            // offset and the drop in Z for the whole segment.
                            oldvertex.CalculateValues();
                            tool.CalculatePointVector( oldvertex, oldvertex.CalculationOffsetSide, newdir, ref point1 );
                            bool ds3 = tool.CalculatePointVector( thisvertex, oldvertex.CalculationOffsetSide, newdir, ref point2 );
                            point1.Z = oldvertex.Z - oldvertex.CalculationOffsetZ;
                            point2.Z = thisvertex.Z - oldvertex.CalculationOffsetZ;
                            vertexOrigCalc.Add( new LayerLineVertex( point1, oldvertex, oldvertex.CalculationOffsetSide ) );
                            vertexOrigCalc.Add( new LayerLineVertex( point2, thisvertex, oldvertex.CalculationOffsetSide ) );

                        }
                    }
                    oldvertex = thisvertex;

                }


                GeoPoint meetPoint = new GeoPoint();
                // Each segment contributed two points, so i steps by 2. The first pass only copies
                // the first offset point, and the line is not wrapped around its closing corner.
                for (int i = -2; i < vertexOrigCalc.Count - 3; i += 2)
                {
                    if (i < 0)
                    {
                        newone.AddPoint( (GeoPoint3D)vertexOrigCalc[0].CreateCopy() );
                        continue;
                    }
                    LayerLineVertex oldpoint = vertexOrigCalc[i];
                    LayerLineVertex thispoint = vertexOrigCalc[i + 1];
                    LayerLineVertex nextpoint = vertexOrigCalc[i + 2];
                    LayerLineVertex afternextpoint = vertexOrigCalc[i + 3];
                    // Coincident ends of adjacent segments need no intersection.
                    if (tool.PointDistance( thispoint, nextpoint ) < epsilon)
                    {
                        newone.AddPoint( (GeoPoint3D)thispoint.CreateCopy() );
                        continue;
                    }
                    // Otherwise the lines of the two offset segments are intersected, and the meet
                    // point takes the next segment's Z.
                    GeoTool.MeetPointDef aa = tool.GetMeetPoint( oldpoint, thispoint, nextpoint, afternextpoint, ref meetPoint );
                    if (aa == GeoTool.MeetPointDef.MeetAbsolute || aa == GeoTool.MeetPointDef.MeetRelative)
                    {
                        LayerLineVertex mpoint3 = (LayerLineVertex)CreateNewVertex3D( meetPoint.X, meetPoint.Y, nextpoint.Z );
                        mpoint3.BaseVertex = thispoint.BaseVertex;
                        newone.AddPoint( mpoint3 );
                    }
                    else
                    {
                        newone.AddPoint( (GeoPoint3D)thispoint.CreateCopy() );
                    }
                }
                // The last offset point ends the sequence; self-intersections are then removed and
                // the line is closed by length.
                newone.AddPoint( (GeoPoint3D)vertexOrigCalc[vertexOrigCalc.Count - 1].CreateCopy() );
                bool test = newone.RemoveSelfIntersections();
                bool test2 = newone.CloseByLength();
                return newone;
            }


            /// <summary>
            /// Reports whether the layer needs a sideways shift. That holds for an OffsetRight
            /// above 1e-5 in magnitude, or for a vertex without slope whose matching container
            /// offset differs from OffsetRight.
            /// </summary>
            public bool IsOffsetPresent( Layer layerdef )
            {
                foreach (LayerLineVertex vertex in pointList)
                {
                    if (!GetUseSlopeAngle( layerdef, vertex ))
                    {
                        foreach (solsaBex.garvotor_interface_gmLayerSlopeContainer sc in vertex.SlopeContainerList)
                        {
                            if (layerdef.OriginalLayer.IF_CheckForEqualLayer( sc.IF_GetLayerLink().IF_GetOriginal() ))
                            {
                                if (sc.IF_GetSlopeOffset() != layerdef.OffsetRight)
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
                if (Math.Abs( layerdef.OffsetRight ) > 0.00001)
                {
                    return true;
                }
                return false;
            }

            /// <summary>
            /// Resolves whether the edge at a vertex slopes for a given layer. With no layer, or
            /// with UseSlopeAngle true, the vertex flag decides; Complete means never;
            /// WithoutFrostProtection slopes only for Frostschutz layers; any other type slopes.
            /// </summary>
            public bool GetUseSlopeAngle( Layer layerdef, LayerLineVertex linevertex )
            {
                bool flagdo = true;
                if (layerdef == null) return linevertex.UseSlopeAngle;
                if (!linevertex.UseSlopeAngle)
                {
                    if (linevertex.SlopeAngleType == SlopeAngleTypeDef.Complete)
                    {
                        flagdo = false;
                    }
                    else if (linevertex.SlopeAngleType == SlopeAngleTypeDef.WithoutFrostProtection)
                    {
                        if (layerdef.SchichtTyp == SchichtTyp.Frostschutz)
                        {
                            flagdo = true;
                        }
                        else
                        {
                            flagdo = false;
                        }
                    }
                }
                return flagdo;
            }

            /// <summary>
            /// Builds one layer's offset line. Each segment is shifted sideways and down according
            /// to its start vertex, then adjacent shifted segments are joined at their
            /// intersections, with the closing corner handled first.
            /// </summary>
            public GeoObjectPolyline3D CreateParallel( Layer layerdef, bool specialmode, bool useoffset = false, double useroffset = 0.0 )
            {
                LayerLine3D newone = new LayerLine3D();
                GeoPoint3D point1 = new GeoPoint3D();
                GeoPoint3D point2 = new GeoPoint3D();
                GeoTool tool = GeoTool.Get();

                // Segments shorter than this are skipped, so duplicate vertices produce no offset
                // pair.
                double epsilon = 0.00001;

                List<LayerLineVertex> vertexOrigCalc = new List<LayerLineVertex>();

                LayerLineVertex oldvertex = null;
                // Every kept segment adds two points to vertexOrigCalc, its start and end, both
                // linked back to their source vertices through BaseVertex.
                foreach (LayerLineVertex thisvertex in pointList)
                {
                    if (oldvertex != null)
                    {
                        if (GeoTool.Get().PointDistance( oldvertex, thisvertex ) > epsilon)
                        {
                            double dir = tool.PointDirection( oldvertex, thisvertex );
                            double newdir = dir + GeoTool.M_PI_2;
                            if (useoffset)
                            {
                                double val = useroffset;
                                // For a vertex without slope for this layer, the first matching
                                // slope container's offset, negated, replaces useroffset.
                                if (!GetUseSlopeAngle( layerdef, oldvertex ))
                                {
                                    foreach (solsaBex.garvotor_interface_gmLayerSlopeContainer sc in oldvertex.SlopeContainerList)
                                    {
                                        if (layerdef.OriginalLayer.IF_CheckForEqualLayer( sc.IF_GetLayerLink().IF_GetOriginal() ))
                                        {
                                            val = -sc.IF_GetSlopeOffset();
                                            break;
                                        }
                                    }
                                }

                                bool test1 = tool.CalculatePointVector( oldvertex, val, newdir, ref point1 );
                                bool test3 = tool.CalculatePointVector( thisvertex, val, newdir, ref point2 );
                                point1.Z = oldvertex.Z;
                                point2.Z = thisvertex.Z;
                                vertexOrigCalc.Add( new LayerLineVertex( point1, oldvertex, val ) );
                                vertexOrigCalc.Add( new LayerLineVertex( point2, thisvertex, val ) );
                            }
                            else
                            {
                                // Computes the vertex's side offset and drop from its Thickness
                                // and Angle; see CalculateValues.
                                oldvertex.CalculateValues();

                                double offsetside = oldvertex.CalculationOffsetSide;
                                if (!GetUseSlopeAngle( layerdef, oldvertex ))
                                {
                                    // In Extrusion mode such a vertex gets a vertical edge: no
                                    // side offset, only the drop.
                                    if (CalculationMode == CalculationModeDef.Extrusion)
                                    {
                                        offsetside = 0;
                                    }
                                    else
                                    {
                                        // In Triangulation mode, the matching container's slope
                                        // angle sets a small side offset, so the edge is never
                                        // exactly vertical.
                                        foreach (solsaBex.garvotor_interface_gmLayerSlopeContainer sc in oldvertex.SlopeContainerList)
                                        {
                                            if (layerdef.OriginalLayer.IF_CheckForEqualLayer( sc.IF_GetLayerLink().IF_GetOriginal() ))
                                            {
                                                double useangle = sc.IF_GetSlopeAngle();
                                                bool flagsetminimal = false;
                                                if (useangle == 0.0)
                                                {
                                                    // A zero angle becomes 1.5 degrees, about 0.0262
                                                    // rad.
                                                    useangle = (1.5 / 360 * 2 * Math.PI);
                                                    flagsetminimal = true;
                                                }
                                                // Example: a drop of 0.2 with angle 0 gives
                                                // 0.2·tan(0.0262) ≈ 0.0052, capped to 0.005 because
                                                // the angle was defaulted. A drop of 0.1 with angle
                                                // 0 gives 0.0026, raised to 0.004. A drop of 0.2
                                                // with angle 0.1 rad keeps 0.0201.
                                                offsetside = Math.Abs( Math.Abs( oldvertex.CalculationOffsetZ ) * Math.Tan( useangle ) );
                                                if (offsetside < 0.004)
                                                {
                                                    offsetside = 0.004;
                                                }
                                                else if (offsetside > 0.005)
                                                {
                                                    if (flagsetminimal)
                                                    {
                                                        offsetside = 0.005;
                                                    }
                                                }


                                                // The sign follows the computed side offset, and a
                                                // side offset of 0 keeps it positive.
                                                if (oldvertex.CalculationOffsetSide < 0)
                                                {
                                                    offsetside = offsetside * -1.0;
                                                }
                                                break;
                                            }
                                        }
                                        // Applies the 0.004 minimum even when no container matched
                                        // and the computed side offset was smaller.
                                        if (Math.Abs( offsetside ) < 0.004)
                                        {
                                            if (offsetside < 0) offsetside = -0.004;
                                            else offsetside = 0.004;
                                        }
                                    }

                                }
                                bool ds1 = tool.CalculatePointVector( oldvertex, offsetside, newdir, ref point1 );


                                bool ds3 = tool.CalculatePointVector( thisvertex, offsetside, newdir, ref point2 );
                                // Both segment ends are lowered by the start vertex's
                                // CalculationOffsetZ, not by the end vertex's own value.
                                point1.Z = oldvertex.Z - oldvertex.CalculationOffsetZ;
                                point2.Z = thisvertex.Z - oldvertex.CalculationOffsetZ;
                                vertexOrigCalc.Add( new LayerLineVertex( point1, oldvertex, offsetside ) );
                                vertexOrigCalc.Add( new LayerLineVertex( point2, thisvertex, offsetside ) );
                            }
                        }
                    }
                    oldvertex = thisvertex;
                }

                GeoPoint meetPoint = new GeoPoint();
                // Side offsets below 0.02 count as near vertical in the corner test.
                double rounded = 0.02;
                // i = −2 pairs the last segment with the first to build the closing corner; each
                // later pass pairs segment i/2 with the next one. For example, with three segments
                // (six points) the passes run at i = −2, 0 and 2.
                for (int i = -2; i < vertexOrigCalc.Count - 3; i += 2)
                {
                    LayerLineVertex oldpoint;
                    LayerLineVertex thispoint;
                    LayerLineVertex nextpoint;
                    LayerLineVertex afternextpoint;
                    double localside1;
                    double localside2;
                    if (i < 0)
                    {
                        oldpoint = vertexOrigCalc[vertexOrigCalc.Count - 2];
                        thispoint = vertexOrigCalc[vertexOrigCalc.Count - 1];
                        nextpoint = vertexOrigCalc[0];
                        afternextpoint = vertexOrigCalc[1];
                        localside1 = Math.Abs( thispoint.UsedLocalSideOffset );
                        localside2 = Math.Abs( afternextpoint.UsedLocalSideOffset );
                    }
                    else
                    {
                        oldpoint = vertexOrigCalc[i];
                        thispoint = vertexOrigCalc[i + 1];
                        nextpoint = vertexOrigCalc[i + 2];
                        afternextpoint = vertexOrigCalc[i + 3];
                        localside1 = Math.Abs( thispoint.UsedLocalSideOffset );
                        localside2 = Math.Abs( afternextpoint.UsedLocalSideOffset );
                    }

                    bool roundover = false;
                    // roundover is set when exactly one of the two segments meeting here is near
                    // vertical and the other is clearly sloped, for example side offsets of 0.004
                    // and 0.2.
                    if (localside1 < rounded & localside2 > rounded)
                    {
                        roundover = true;
                    }
                    else if (localside2 < rounded & localside1 > rounded)
                    {
                        roundover = true;
                    }
                    bool specialroundover = false;
                    // Corners with an inner angle under 30 degrees are treated as sharp.
                    if (((GeoTool.Get().CalculateInnerAngle( thispoint, oldpoint, nextpoint, afternextpoint )) * 180 / Math.PI) < 30)
                    {
                        specialroundover = true;
                    }

                    if (tool.PointDistance( thispoint, nextpoint ) < epsilon)
                    {
                        newone.AddPoint( (GeoPoint3D)thispoint.CreateCopy() );
                        continue;
                    }
                    bool activepoint = true;
                    GeoTool.MeetPointDef aa = tool.GetMeetPoint( oldpoint, thispoint, nextpoint, afternextpoint, ref meetPoint );
                    if (aa == GeoTool.MeetPointDef.MeetAbsolute)
                    {
                        activepoint = true;
                    }
                    else if (aa == GeoTool.MeetPointDef.MeetRelative)
                    {
                        activepoint = true;
                        // In specialmode, a sharp corner between a near-vertical and a sloped
                        // segment keeps both segment ends instead of one meet point, and the first
                        // of them loses its own slope setting.
                        if (specialmode)
                        {
                            if (specialroundover)
                            {
                                if (roundover)
                                {
                                    LayerLineVertex mpoints = thispoint.CreateCopy();
                                    mpoints.UseSlopeAngle = false;
                                    mpoints.UseOwnSettingAngle = false;
                                    mpoints.Angle = 0;
                                    newone.AddPoint( (GeoPoint3D) mpoints );
                                    mpoints = nextpoint.CreateCopy();
                                    newone.AddPoint( (GeoPoint3D) mpoints );

                                    activepoint = false;
                                }
                                else
                                {
                                    activepoint = true;
                                }
                            }
                            else
                            {
                                activepoint = true;
                            }
                        }
                        else
                        {
                            activepoint = true;
                        }
                    }
                    else
                    {
                        // With no meet point, for example for parallel segments, the end of the
                        // earlier segment is kept.
                        LayerLineVertex mpoints = thispoint.CreateCopy();
                        newone.AddPoint( (GeoPoint3D) mpoints );
                        activepoint = false;
                    }

                    if (activepoint)
                    {
                        // The meet point takes the next segment's Z and the base vertex of the
                        // earlier segment's end. It also inherits that base vertex's slope flags,
                        // angle and container copies.
                        LayerLineVertex mpoint3 = (LayerLineVertex)CreateNewVertex3D( meetPoint.X, meetPoint.Y, nextpoint.Z );
                        mpoint3.BaseVertex = thispoint.BaseVertex;
                        if (mpoint3.BaseVertex != null)
                        {
                            mpoint3.UseSlopeAngle = mpoint3.BaseVertex.UseSlopeAngle;
                            mpoint3.SlopeAngleType = mpoint3.BaseVertex.SlopeAngleType;
                            mpoint3.UseOwnSettingAngle = mpoint3.BaseVertex.UseOwnSettingAngle;
                            mpoint3.Angle = mpoint3.BaseVertex.Angle;

                            foreach (garvotor_interface_gmLayerSlopeContainer slcon in mpoint3.BaseVertex.SlopeContainerList)
                            {
                                mpoint3.SlopeContainerList.Add( slcon.IF_CreateCopy() );
                            }
                        }
                        newone.AddPoint( mpoint3 );
                    }
                }
                // After the loop, the last offset point is added, self-intersections are removed,
                // and the line is closed by length.
                newone.AddPoint( (GeoPoint3D)vertexOrigCalc[vertexOrigCalc.Count - 1].CreateCopy() );
                bool test = newone.RemoveSelfIntersections();
                bool test2 = newone.CloseByLength();
                return newone;
            }
            /// <summary>
            /// Vertex with slope settings, computed offsets and an optional link to the vertex it
            /// was offset from.
            /// </summary>
            public class LayerLineVertex : GeoPoint3D
            {
                public LayerLineVertex( ) { }
                public LayerLineVertex( double xc, double yc, double zc )
                {
                    X = xc; Y = yc; Z = zc;
                }
                public LayerLineVertex( InterfacePointBase point, bool useslopeangle, SlopeAngleTypeDef slopeangletype )
                {
                    X = point.X; Y = point.Y; Z = point.Z;
                    UseSlopeAngle = useslopeangle; SlopeAngleType = slopeangletype;
                }
                public LayerLineVertex( InterfacePointBase point, double sideoffset )
                {
                    X = point.X; Y = point.Y; Z = point.Z;
                    UsedLocalSideOffset = sideoffset;
                }
                /// <summary>
                /// Constructor for offset points. It copies slope flags and containers from the
                /// source vertex, records the side offset used, and links the source as BaseVertex;
                /// Angle and Thickness are not copied.
                /// </summary>
                public LayerLineVertex( InterfacePointBase point, LayerLineVertex original, double sideoffset )
                {
                    X = point.X; Y = point.Y; Z = point.Z;
                    UseSlopeAngle = original.UseSlopeAngle;
                    SlopeAngleType = original.SlopeAngleType;
                    UsedLocalSideOffset = sideoffset;
                    SlopeContainerList.Clear();
                    foreach (garvotor_interface_gmLayerSlopeContainer sl in original.SlopeContainerList)
                    {
                        SlopeContainerList.Add( sl.IF_CreateCopy() );
                    }
                    BaseVertex = original;
                }

                public bool UseSlopeAngle = true;
                public double Angle = 0.0;
                public double Thickness = 0.0;

                public SlopeAngleTypeDef SlopeAngleType;
                public List<solsaBex.garvotor_interface_gmLayerSlopeContainer> SlopeContainerList = new List<solsaBex.garvotor_interface_gmLayerSlopeContainer>();

                /// <summary>
                /// Filled by CalculateValues: the horizontal offset toward the normal side and the
                /// vertical drop for this vertex's Thickness and Angle.
                /// </summary>
                public double CalculationOffsetSide = 0.0;
                public double CalculationOffsetZ = 0.0;


                public bool UseOwnSettingAngle = false;
                /// <summary>
                /// Vertex on the line this one was offset from; it stays null for vertices that
                /// were not produced by an offset.
                /// </summary>
                public LayerLineVertex BaseVertex = null;

                /// <summary>
                /// Side offset used when this vertex was built; CreateParallel compares it against
                /// 0.02 at corners.
                /// </summary>
                public double UsedLocalSideOffset = 0.0;
                /// <summary>
                /// Copies slope settings and computed offsets from another vertex, but not its
                /// coordinates or BaseVertex.
                /// </summary>
                public void SetData( LayerLineVertex original )
                {
                    Angle = original.Angle;
                    Thickness = original.Thickness;
                    CalculationOffsetSide = original.CalculationOffsetSide;
                    CalculationOffsetZ = original.CalculationOffsetZ;

                    UseSlopeAngle = original.UseSlopeAngle;
                    UseOwnSettingAngle = original.UseOwnSettingAngle;
                    SlopeAngleType = original.SlopeAngleType;
                    SlopeContainerList.Clear();
                    foreach (garvotor_interface_gmLayerSlopeContainer sl in original.SlopeContainerList)
                    {
                        SlopeContainerList.Add( sl.IF_CreateCopy() );
                    }
                }

                /// <summary>
                /// The copy keeps coordinates, angle, thickness, slope settings and the same
                /// BaseVertex reference; the computed offsets and UsedLocalSideOffset are not
                /// copied.
                /// </summary>
                public LayerLineVertex CreateCopy( )
                {
                    LayerLineVertex newone = new LayerLineVertex( X, Y, Z );
                    newone.Angle = Angle;
                    newone.Thickness = Thickness;
                    newone.BaseVertex = this.BaseVertex;

                    newone.UseSlopeAngle = UseSlopeAngle;
                    newone.UseOwnSettingAngle = UseOwnSettingAngle;
                    newone.SlopeAngleType = SlopeAngleType;
                    foreach (garvotor_interface_gmLayerSlopeContainer sl in SlopeContainerList)
                    {
                        newone.SlopeContainerList.Add( sl.IF_CreateCopy() );
                    }

                    return newone;
                }

                /// <summary>
                /// Derives the offsets from a vector of length Thickness/cos(Angle) pointing in
                /// direction 1.5π−Angle from the origin. For Thickness 0.2 and Angle 0, with 1.5π
                /// pointing to −Y, this gives side offset 0 and CalculationOffsetZ 0.2.
                /// </summary>
                public void CalculateValues( )
                {

                    double angle_ppi_3 = Math.PI * 1.5;
                    GeoPoint middlepoint = new GeoPoint( 0, 0 );
                    GeoPoint differencepoint = new GeoPoint( 0, 0 );
                    bool ds = GeoTool.Get().CalculatePointVector( middlepoint, Math.Sqrt( Math.Pow( Thickness * Math.Tan( Angle ), 2 ) + Math.Pow( Thickness, 2 ) ),
                        angle_ppi_3 - Angle, ref differencepoint );


                    // The X change becomes the side offset, negative for positive angles under
                    // that convention, and the negated Y change becomes the drop.
                    CalculationOffsetSide = differencepoint.X - middlepoint.X;
                    CalculationOffsetZ = middlepoint.Y - differencepoint.Y;
                }
            }
        }
    }

}
