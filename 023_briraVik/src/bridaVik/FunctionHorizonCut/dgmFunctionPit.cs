/*
 * Builds triangulated pit surfaces from tagged 3D boundary polylines and merges several pit parts
 * into one surface. PitPolyline3D pairs a polyline with a logical line type, and PitHorizonData
 * holds one part's polylines, its horizons and its links to other parts. CreatePitHorizon and
 * CreateCutHorizon triangulate a part either from constrained polyline edges or, for a concave
 * bottom or building line, through the slope embankment routine. PerformUnion wraps each part in a
 * UnionHorizonEntry whose EdgeEntry objects gather cut points. It makes two passes over
 * overlapping pairs, first cutting triangles and then cutting edges. CreateResultHorizonGlobal
 * keeps only the edge pieces that lie outside the other parts, retriangulates them, trims the
 * result and optionally repairs and reduces it, and the building-line and bottom-line horizons are
 * derived from that stored union result.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using valtenia.VectorGeometry;
using ixderen;
using torvaRel;
using solsaBex;
using bridaVik;
using bridaVik.DataStructures;
using solvino.zalroRia;
using static solvino.zalroRia.LineOffsetTriangulator;
using briraVik;
using lorlaZa;
using briraVik.bridaVik;
using caltaBex;
using fennoNor;
using fennoNor.garvotor_common;
using fennoNor.garvotor_Extensions.Generic;
using galnono;
using zalroRia;
using GeometrieManager;
using Point = valtenia.VectorGeometry.Point;
using static bridaVik.FunctionHorizonCut.ConstraintCorrection;

namespace bridaVik.FunctionHorizonCut
{
	/// <summary>
	/// Holds the union state (_unionResult, _singlePitHorizonList, _globalUnionResultExtents)
	/// between calls. The IF_ methods are the interface entry points and cast interface objects to
	/// the nested concrete types, so they only accept objects created by this class.
	/// </summary>
	public class dgmFunctionPit : isl_interface_dgmFunctionPit
	{
        /// <summary>
        /// Interne Klasse zur Speicherung von Horizontdaten für verschiedene Baugrubenteile
        /// </summary>
        public class PitHorizonData : isl_interface_dgmFunctionPit_HorizonData
        {
            /// <summary>
            /// Source pit record; CreateBySlope reads its AuftragNeigung and AuftragEinheit values
            /// to compute the slope angle.
            /// </summary>
            private Baugrube.Data.BG _parentCreationBG;
            /// <summary>
            /// Source polygon; CreateBySlope reads its ExtendedPolyLinesList, CalcNNHoehe and the
            /// SlopeHeight of the last extended polygon.
            /// </summary>
            private Baugrube.Data.BGPolygon _parentCreationPL;
            /// <summary>
            /// The triangulated surface of this part, filled by CreatePitHorizon; union, extents
            /// and inside tests all read it, so it must exist before PerformUnion runs.
            /// </summary>
            private dgmHorizon _pitHorizon;

            /// <summary>
            /// Optional second surface filled by CreateCutHorizon; when set it replaces PitHorizon
            /// as the surface that other parts are cut against (see GetHorizonToCutOn).
            /// </summary>
            private dgmHorizon cutHorizon;
            /// <summary>
            /// Tagged polylines that are filled through AddToPitCreationPolylineList or
            /// IF_AddCreationPolylines, retyped by setLineMeanings and consumed by the Create
            /// methods.
            /// </summary>
            private List<PitPolyline3D> _pitCreationPolylineList = new List<PitPolyline3D>();

            /// <summary>
            /// The three typed lines are assigned by CreatePitHorizon or CreateCutHorizon from the
            /// polyline list; any of them stays null (or keeps an earlier value) when no polyline
            /// of that type exists.
            /// </summary>
            private dgmFunctionPit.PitPolyline3D _bottomLine3D;
            private dgmFunctionPit.PitPolyline3D _outerLine3D;
            private dgmFunctionPit.PitPolyline3D _buildingLine3D;

            /// <summary>
            /// Reused point-in-polygon helper; CreateBuildingLineHorizon and
            /// CreateBottomLineHorizon clear it and load a different outline each time, so its
            /// content is only valid right after one of those calls.
            /// </summary>
            private GeoToolInside _insideTool = new GeoToolInside();

            /// <summary>
            /// Parts this part overlaps; filled symmetrically by PerformUnionSubFunction and read
            /// by CreateResultHorizonGlobal to decide whether an edge piece lies inside a
            /// neighbour.
            /// </summary>
            List<PitHorizonData> _connectedHorizonList = new List<PitHorizonData>();
            /// <summary>
            /// Marks pairs that have already been cut triangle against triangle, so pass 0 of the
            /// union handles each unordered pair only once.
            /// </summary>
            List<PitHorizonData> _triangleCutHorizonList = new List<PitHorizonData>();

            /// <summary>
            /// Bounding box of this part's triangles, padded by SetTriangleExtents; PerformUnion
            /// only pairs parts whose boxes overlap.
            /// </summary>
            GeoExtents _triangleExtents = new GeoExtents();

            /// <summary>
            /// Default constructor of <see cref="PitHorizonData"/>.
            /// </summary>
            public PitHorizonData()
            {
            }

			/// <summary> 
			/// Property getter of <see cref="ParentCreationBG"/>.
			/// </summary> 
			public Baugrube.Data.BG ParentCreationBG
			{
				get
				{
					return _parentCreationBG;
				}
				set
				{
					_parentCreationBG = value;
				}
			}

			/// <summary> 
			/// Property getter of <see cref="ParentCreationPL"/>.
			/// </summary> 
			public Baugrube.Data.BGPolygon ParentCreationPL
			{
				get
				{
					return _parentCreationPL;
				}
				set
				{
					_parentCreationPL = value;
				}
			}

			/// <summary> 
			/// Property getter of <see cref="PitHorizon"/>.
			/// </summary> 
			public dgmHorizon PitHorizon
			{
				get
				{
					return _pitHorizon;
				}
				set
				{
					_pitHorizon = value;
				}
			}

			/// <summary> 
			/// Property getter of <see cref="PitCreationPolylineList"/>.
			/// </summary> 
			public IReadOnlyList<dgmFunctionPit.PitPolyline3D> PitCreationPolylineList
			{
				get
				{
					// Returns a read-only wrapper, so callers must change the list through the Add
					// and Clear methods of this class.
					return _pitCreationPolylineList.AsReadOnly();
				}
			}

			/// <summary> 
			/// Property getter of <see cref="CutHorizon"/>.
			/// </summary> 
			public dgmHorizon CutHorizon
			{
				get
				{
					return cutHorizon;
				}
				set
				{
					cutHorizon = value;
				}
			}

			/// <summary> 
			/// Property getter of <see cref="BottomLine3D"/>.
			/// </summary> 
			public dgmFunctionPit.PitPolyline3D BottomLine3D
			{
				get
				{
					return _bottomLine3D;
				}
				set
				{
					_bottomLine3D = value;
				}
			}

			/// <summary> 
			/// Property getter of <see cref="OuterLine3D"/>.
			/// </summary> 
			public dgmFunctionPit.PitPolyline3D OuterLine3D
			{
				get
				{
					return _outerLine3D;
				}
				set
				{
					_outerLine3D = value;
				}
			}

			/// <summary> 
			/// Property getter of <see cref="BuildingLine3D"/>.
			/// </summary> 
			public dgmFunctionPit.PitPolyline3D BuildingLine3D
			{
				get
				{
					return _buildingLine3D;
				}
				set
				{
					_buildingLine3D = value;
				}
			}

			/// <summary> 
			/// Property getter of <see cref="InsideTool"/>.
			/// </summary> 
			public GeoToolInside InsideTool
			{
				get
				{
					return _insideTool;
				}
				set
				{
					_insideTool = value;
				}
			}

			/// <summary> 
			/// Property getter of <see cref="ConnectedHorizonList"/>.
			/// </summary> 
			public IReadOnlyList<PitHorizonData> ConnectedHorizonList
			{
				get
				{
					return _connectedHorizonList.AsReadOnly();
				}
			}

			/// <summary> 
			/// Property getter of <see cref="TriangleCutHorizonList"/>.
			/// </summary> 
			public IReadOnlyList<PitHorizonData> TriangleCutHorizonList
			{
				get
				{
					return _triangleCutHorizonList.AsReadOnly();
				}
			}

			/// <summary> 
			/// Property getter of <see cref="TriangleExtents"/>.
			/// </summary> 
			public GeoExtents TriangleExtents
			{
				get
				{
					return _triangleExtents;
				}
			}
            /// <summary>
            /// Löscht alle Kanteninformationen in der Datenstruktur
            /// </summary>
            public void ClearAddToPitCreationPolylineList()
            {
                // Empties the polyline list so a part can be refilled before its line meanings are
                // set again.
                _pitCreationPolylineList.Clear();
            }
            /// <summary>
            /// Fügt eine Kanteninformation in die Datenstruktur ein
            /// </summary>
            /// <param name="polyline">Die Kanteninformation</param>
            public void AddToPitCreationPolylineList(PitPolyline3D polyline)
            {
                _pitCreationPolylineList.Add(polyline);
            }
            /// <summary>
            /// Fügt eine Referenz auf benachbarte Baugrubenteile ein
            /// </summary>
            /// <param name="pithorizon">Ein Baugrubenteil</param>
            public void AddToConnectedHorizonList(PitHorizonData pithorizon)
            {
                _connectedHorizonList.Add(pithorizon);
            }
            /// <summary>
            /// Referenz auf Baugrubenteile, die durch das Baugrubenteil geschnitten werden
            /// </summary>
            /// <param name="pithorizon">Ein Baugrubenteil</param>
            public void AddToTriangleCutHorizonList(PitHorizonData pithorizon)
            {
                _triangleCutHorizonList.Add(pithorizon);
            }
            /// <summary>
            /// Gibt den Horizont zurück, der das Baugrubenteil schneidet (Generallösung)
            /// </summary>
            /// <returns>der Volumshorizont</returns>
            public dgmHorizon GetHorizonToCutOn()
            {
                // Prefers the cut horizon when CreateCutHorizon has produced one, otherwise falls
                // back to the pit horizon, so callers cut against whichever surface exists.
                if (null != CutHorizon)
                {
                    return CutHorizon;
                }
                return PitHorizon;
            }
            /// <summary>
            /// Setzt die Umschließenden Dreieckskoordinaten des Volumenshorizontes
            /// </summary>
            public void SetTriangleExtents()
            {
                // The success flag is not checked. The padding of 0.001 on the next line lets
                // parts whose boxes only touch still pass the CheckOverlapping test in
                // PerformUnion.
                bool bRC = PitHorizon.GetTriangleExtents(TriangleExtents);
                TriangleExtents.ExtendByOffset(0.001);
            }
            /// <summary>
            /// Prüft, ob ein Punkt in einem Baugrubenteil  liegt (Generallösung)
            /// </summary>
            /// <param name="point">der zu prüfende Punkt</param>
            /// <returns>Das Ergebnis</returns>
            public bool CheckPointInside(InterfacePointBase point, EdgeEntry checkedge, bool isMirrored)
            {
                // Prüfung auf CutHorizon
                bool bRC = GetHorizonToCutOn().InternalTriangulation.GetZCoordOnPoint(point, out _, out double co,
                    1e-6);
                // GetZCoordOnPoint yields co, the height of the cut surface at the point's XY
                // position; when the point lies outside that triangulation the point counts as not
                // inside, and the edge flags stay untouched.
                if (false == bRC)
                {
                    return false;
                }
                // Records on the edge that a surface lay over or under the point, together with
                // the signed gap; for example co 10.2 with point Z 10.0 gives an offset of 0.2.
                checkedge.InsideFlagHasCut = true;
                checkedge.InsideFlagOffset = co - point.Z;
                
                // In the normal case the point is inside only if it lies above the surface by more
                // than 1e-6; for example co 10.0 and Z 10.5 passes, while a point exactly on the
                // surface (Z 10.0) does not.
                if(false == isMirrored)
                {
                    if (co > point.Z - 1e-6)
                    {
                        return false;
                    }

                    checkedge.InsideFlagIsInside = true;
                    return true;
                }

                // In the mirrored case the test flips: the point is inside when it is at or below
                // the surface within 1e-6, so co 10.0 and Z 10.0 counts as inside here.
                if (co > point.Z - 1e-6) 
                {
                    checkedge.InsideFlagIsInside = true;
                    return true;
                }
                return false;
            }
			/// <summary>
            /// Prüft, ob ein Punkt in einem Baugrubenteil  liegt (Generallösung)
            /// </summary>
            /// <param name="point">der zu prüfende Punkt</param>
            /// <returns>Das Ergebnis</returns>
            public bool CheckPointInside(InterfacePointBase point,bool isMirrored)
            {
                // Same height test as the overload above, but always on PitHorizon (never the cut
                // horizon) and without writing any flags to an edge.
                bool bRC = PitHorizon.InternalTriangulation.GetZCoordOnPoint(point, out _, out double co,
                    1e-6);
                if (false == bRC)
                {
                    return false;
                }

                // The non-mirrored branch rejects points on or below the surface; the mirrored
                // branch accepts them, which matches the overload above.
                if( false == isMirrored)
                {
                    if (co > point.Z - 1e-6)
                    {
                        return false;
                    }
                    return true;
                }
                if (co > point.Z - 1e-6)
                {
                    return true;
                }
                return false;
            }
            /// <summary>
            /// Teilt der Datenstruktur ihre Kanteninformationen aus anderen Datenstrukturen mit
            /// </summary>
            /// <param name="linelist">Die Liste der Kanten</param>
            public void IF_AddCreationPolylines(List<garvotor_interface_dgmFunctionPit_Polyline3D> linelist)
            {
                // Each entry is cast directly to PitPolyline3D; an interface implementation of any
                // other type throws InvalidCastException here.
                foreach (garvotor_interface_dgmFunctionPit_Polyline3D ifpolyline in linelist)
                {
                    AddToPitCreationPolylineList((PitPolyline3D)ifpolyline);
                }
            }
            /// <summary>
            /// Die Kanten der Baugrubenteilinformationen werden sortiert
            /// </summary>
            public void setLineMeanings()
            {
                // Turns the temporary types into final ones, with one winner per type. This must
                // run before CreatePitHorizon or CreateCutHorizon, because those only look for the
                // final types BuildingLine, BottomLine and OuterHull.
                setSpecialMeaning(InterfaceModuleDGM.PitPolylineTypeDef.BuildingLineTemp, InterfaceModuleDGM.PitPolylineTypeDef.BuildingLine);
                setSpecialMeaning(InterfaceModuleDGM.PitPolylineTypeDef.BottomLineTemp, InterfaceModuleDGM.PitPolylineTypeDef.BottomLine);
                setSpecialMeaning(InterfaceModuleDGM.PitPolylineTypeDef.OuterHullTemp, InterfaceModuleDGM.PitPolylineTypeDef.OuterHull);
            }
            /// <summary>
            /// Die Kantendefinitionen werden sortiert
            /// </summary>
            /// <param name="typeToFind">die zu suchende Kantentypdefinition</param>
            /// <param name="typeToSet">der zu setztende Kantentyp</param>
            private void setSpecialMeaning(InterfaceModuleDGM.PitPolylineTypeDef typeToFind, InterfaceModuleDGM.PitPolylineTypeDef typeToSet)
            {
                // Collects every polyline of the temporary type; with no match, both loops below
                // run empty and nothing is retyped.
                List<PitPolyline3D> linelist = new List<PitPolyline3D>();
                foreach (PitPolyline3D pl3d in PitCreationPolylineList)
                {
                    if (pl3d.LogicalType == typeToFind)
                    {
                        linelist.Add(pl3d);
                    }
                }

                double area = 0.0;
                // Starting from double.MinValue guarantees that some candidate wins even when
                // every computed area is zero or negative.
                double maxarea = double.MinValue;
                int maxindex = -1;
                int counter2 = 0;
                // A single candidate is promoted at once, without computing its area.
                if (1 == linelist.Count)
                {
                    linelist[0].LogicalType = typeToSet;
                    return;
                }
                
                
                // Picks the largest 2D area; the strict comparison keeps the first of equal areas,
                // so areas 50, 120, 120 give index 1.
                foreach (PitPolyline3D pl3d in linelist)
                {
                    area = pl3d.Polyline3D.CalculateArea2D();
                    if (area > maxarea)
                    {
                        maxindex = counter2;
                        maxarea = area;
                    }                    

                    counter2++;
                }
                counter2 = 0;
                // The winner gets the final type and every other candidate drops to Undefined, so
                // later type lookups find exactly one line.
                foreach (PitPolyline3D pl3d in linelist)
                {
                    if (maxindex == counter2)
                    {
                        pl3d.LogicalType = typeToSet;
                    }
                    else
                    {
                        pl3d.LogicalType = InterfaceModuleDGM.PitPolylineTypeDef.Undefined;
                    }
                    counter2++;
                }
            }
        }
        /// <summary>
        /// Interne Klasse zur Speicherung von Koordinaten mit Liniendefintionen
        /// </summary>
        public class PitPolyline3D : garvotor_interface_dgmFunctionPit_Polyline3D
        {
            /// <summary>
            /// Public fields with no checks; CreatePitHorizon reads LogicalType to sort lines into
            /// bottom, outer and building roles.
            /// </summary>
            public GeoObjectPolyline3D Polyline3D;
            public InterfaceModuleDGM.PitPolylineTypeDef LogicalType;
            public PitPolyline3D() { }
            public PitPolyline3D(GeoObjectPolyline3D polyline, InterfaceModuleDGM.PitPolylineTypeDef type)
            {
                Polyline3D = polyline;
                LogicalType = type;
            }

            public override string ToString()
            {
                // Shows the type followed by the Z of the first point; an empty polyline shows
                // only the type.
                string text = LogicalType.ToString();
                if (Polyline3D.PL.Count > 0)
                {
                    text += ":" + Polyline3D.PL[0].Z.ToString();
                }               
                return text;
            }
            /// <summary>
            /// Prüft, ob die Linie konkav ist
            /// </summary>
            /// <returns>das Ergebnis</returns>
            public bool CheckIsConcave()
            {
                // Works on a 2D projection, forced counterclockwise, so that a right turn always
                // marks an inward (reflex) corner no matter how the line was drawn.
                GeoObjectPolyline pl2d = Polyline3D.Create2DPolyline();
                if (false == pl2d.IsCounterClockwise())
                {
                    pl2d.Reverse();
                }
                // Checks consecutive triples only; the corner at the first point is tested only if
                // the point list repeats it at the end. Fewer than three points return false.
                for(int i = 2; i < pl2d.PL.Count; i++)
                {
                    // For example, a counterclockwise square turns left at every corner and is not
                    // concave; a notch pushed inward creates one right turn and returns true.
                    if(GeoTool.SideDef.SideRight == GeoTool.Get().GetPointSide(pl2d.PL[i - 2], pl2d.PL[i - 1], pl2d.PL[i]))
                    {
                        return true;
                    }
                }
                return false;
            }
			/// <summary>
            /// Gibt die Portierung der Linien an Allplan weiter
            /// </summary>
            /// <returns>Die Liniendatenstruktur</returns>
            public CommonDataNamedLine CreateNamedLine()
            {
                // Copies the 3D polyline into a closed named line, which is the input type that
                // CreateBySlope passes to the embankment routine.
                CommonDataNamedLine line = new CommonDataNamedLine();
                line.AddPolyline3D(Polyline3D);
                line.Close();
                return line;
            }
        }

        /// <summary>
        /// Working state of one part during a union: its edges, its hull data and the entries it
        /// overlaps. It is created through SetHorizon.
        /// </summary>
        public class UnionHorizonEntry 
        {
            private dgmFunctionPit.PitHorizonData _horizon;
            /// <summary>
            /// Neighbour tool with hull data built by SetHorizon from the part's own triangulation.
            /// </summary>
            private zalroRia.TriangulationNeighbourTool _hullsAndHoles;
            /// <summary>
            /// Stored for the part, but the inside test in CreateResultHorizonGlobal uses the
            /// isMirrored value passed into that method instead.
            /// </summary>
            private bool _isMirrored;

            // Alle neuen Kanten auf diesem Horizont
            List<EdgeEntry> _listOfEdges = new List<EdgeEntry>();
            // Horizonte, bei denen die Schnittberechnung durchgeführt wird.
            List<UnionHorizonEntry> _connectedEntryList = new List<UnionHorizonEntry>();

            public UnionHorizonEntry() { }

			/// <summary> 
			/// Property getter of <see cref="Horizon"/>.
			/// </summary> 
			public PitHorizonData Horizon
			{
				get
				{
					return _horizon;
				}
				set
				{
					_horizon = value;
				}
			}

			/// <summary> 
			/// Property getter of <see cref="HullsAndHoles"/>.
			/// </summary> 
			public TriangulationNeighbourTool HullsAndHoles
			{
				get
				{
					return _hullsAndHoles;
				}
				set
				{
					_hullsAndHoles = value;
				}
			}

			/// <summary> 
			/// Property getter of <see cref="ListOfEdges"/>.
			/// </summary> 
			public IReadOnlyList<EdgeEntry> ListOfEdges
			{
				get
				{
					return _listOfEdges.AsReadOnly();
				}
			}

			/// <summary> 
			/// Property getter of <see cref="IsMirrored"/>.
			/// </summary> 
			public bool IsMirrored
			{
				get
				{
					return _isMirrored;
				}
				set
				{
					_isMirrored = value;
				}
			}

			/// <summary> 
			/// Property getter of <see cref="ConnectedEntryList"/>.
			/// </summary> 
			public IReadOnlyList<UnionHorizonEntry> ConnectedEntryList
			{
				get
				{
					return _connectedEntryList.AsReadOnly();
				}
			}

			/// <summary>
			/// Fügt eine Kanteninformation hinzu
			/// </summary>
			/// <param name="edge">Die Kanteninformation</param>
			public void AddToListOfEdges(EdgeEntry edge)
            {
                _listOfEdges.Add(edge);
            }
            /// <summary>
            /// Fügt eine Referenz zu einem Baugrubenteil hinzu
            /// </summary>
            /// <param name="horizon">Das BGT</param>
            public void AddToConnectedEntryList(UnionHorizonEntry horizon)
            {
                _connectedEntryList.Add(horizon);
            }
            
            /// <summary>
            /// Setzt die Daten des BGT
            /// </summary>
            /// <param name="original"></param>
            /// <param name="isMirrored"></param>
            public void SetHorizon(PitHorizonData original, bool isMirrored)
            {
                Horizon = original;
                IsMirrored = isMirrored;
                // Builds the neighbour tool in the required order: load the triangulation, compute
                // its hulls, classify hull kinds, then build the hull insides.
                HullsAndHoles = new TriangulationNeighbourTool();
                HullsAndHoles.SetData(original.PitHorizon.InternalTriangulation);
                HullsAndHoles.CalculateHulls(original.PitHorizon.InternalTriangulation, HullsAndHoles.OwnHullData);
                HullsAndHoles.PerformCheckHullKind();
                HullsAndHoles.CreateHullInsides();
                
                // Every constrained edge of the part becomes an EdgeEntry flagged as original,
                // with its cut list seeded with both endpoints; the union later adds cut points
                // between them and splits the edge.
                foreach (constrainedTriangulationEdge edge in Horizon.PitHorizon.InternalTriangulation.InternalEdgeData.internalEdgeList)
                {
                    EdgeEntry ec = new EdgeEntry(edge);
                    ec.EdgeStartPoint.set3D(edge.GetFirstVertex());
                    ec.EdgeEndPoint.set3D(edge.GetLastVertex());
                    ec.SetPointListByEdge();

                    ec.IsOriginalEdge = true;
                    AddToListOfEdges(ec);
                }
            }
        }

        /// <summary>
        /// A straight 3D segment that collects cut points along itself. After sorting, neighbouring
        /// cut points form sub-segments, and the ones that are kept become Constraints for the
        /// final triangulation.
        /// </summary>
        public class EdgeEntry
        {
            // Trianglecut
            private bool _isTriangleCut;

            /// <summary>
            /// Surviving sub-segments, added in CreateResultHorizonGlobal. CheckEdgeVertices may
            /// move their endpoints afterwards, so that points lying within 0.0001 of each other
            /// become identical.
            /// </summary>
            private List<Constraint> _constraints = new List<Constraint>();

            GeoPoint3D _edgeStartPoint = new GeoPoint3D();
            GeoPoint3D _edgeEndPoint = new GeoPoint3D();

            /// <summary>
            /// The triangulation edge this entry came from; it is null for triangle-cut edges and
            /// for the rays built in CreateBottomLineHorizon.
            /// </summary>
            constrainedTriangulationEdge _originalEdge;

            // Inside triangle
            bool _insideFlagIsInside;
            /// <summary>
            /// Set only by CheckPointInside when a neighbour surface was found above or below the
            /// probe point; the offset is that surface's height minus the point's Z.
            /// </summary>
            bool _insideFlagHasCut;
            double _insideFlagOffset;
            bool _isOriginalEdge;
            /// <summary>
            /// Cached result of CreateEdge.
            /// </summary>
            Edge _internalEdge;

            /// <summary>
            /// Both flags default to true, so an entry takes part in checks unless a caller clears
            /// them.
            /// </summary>
            bool _checkInside = true;
            bool _isPrimaryEdge = true;

            private EdgeEntry()
            {            
            }
            /// <summary>
            /// Does not set the endpoints or seed the cut list; callers must call set3D and
            /// SetPointListByEdge afterwards, as SetHorizon and CutTriangles do.
            /// </summary>
            public EdgeEntry(constrainedTriangulationEdge original)
            {
                OriginalEdge = original;
            }
            /// <summary>
            /// Copies both points and seeds the cut list with them, so the entry can be split right
            /// away.
            /// </summary>
            public EdgeEntry(InterfacePointBase pa, InterfacePointBase pe)
            {
                OriginalEdge = null;
                _edgeStartPoint.set3D(pa);
                _edgeEndPoint.set3D(pe);
                SetPointListByEdge();
            }


			/// <summary> 
			/// Property getter of <see cref="IsTriangleCut"/>.
			/// </summary> 
			public bool IsTriangleCut
			{
				get
				{
					return _isTriangleCut;
				}
				set
				{
					_isTriangleCut = value;
				}
			}

			/// <summary> 
			/// Property getter of <see cref="Constraints"/>.
			/// </summary> 
			public IReadOnlyList<Constraint> Constraints
			{
				get
				{
					return _constraints.AsReadOnly();
				}
			}

			/// <summary> 
			/// Property getter of <see cref="EdgeStartPoint"/>.
			/// </summary> 
			public GeoPoint3D EdgeStartPoint
			{
				get
				{
					return _edgeStartPoint;
				}
				set
				{
					_edgeStartPoint = value;
				}
			}

			/// <summary> 
			/// Property getter of <see cref="EdgeEndPoint"/>.
			/// </summary> 
			public GeoPoint3D EdgeEndPoint
			{
				get
				{
					return _edgeEndPoint;
				}
				set
				{
					_edgeEndPoint = value;
				}
			}

			/// <summary> 
			/// Property getter of <see cref="OriginalEdge"/>.
			/// </summary> 
			public constrainedTriangulationEdge OriginalEdge
			{
				get
				{
					return _originalEdge;
				}
				set
				{
					_originalEdge = value;
				}
			}

			/// <summary> 
			/// Property getter of <see cref="CheckInside"/>.
			/// </summary> 
			public bool CheckInside
			{
				get
				{
					return _checkInside;
				}
				set
				{
					_checkInside = value;
				}
			}
            /// <summary>
            /// Property getter of <see cref="IsPrimaryEdge"/>.
            /// </summary>
            public bool IsPrimaryEdge
            {
                get
                {
                    return _isPrimaryEdge;
                }
                set
                {
                    _isPrimaryEdge = value;
                }
            }
			/// <summary> 
			/// Property getter of <see cref="InsideFlagIsInside"/>.
			/// </summary> 
			public bool InsideFlagIsInside
			{
				get
				{
					return _insideFlagIsInside;
				}
				set
				{
					_insideFlagIsInside = value;
				}
			}

			/// <summary> 
			/// Property getter of <see cref="InsideFlagHasCut"/>.
			/// </summary> 
			public bool InsideFlagHasCut
			{
				get
				{
					return _insideFlagHasCut;
				}
				set
				{
					_insideFlagHasCut = value;
				}
			}

			/// <summary> 
			/// Property getter of <see cref="InsideFlagOffset"/>.
			/// </summary> 
			public double InsideFlagOffset
			{
				get
				{
					return _insideFlagOffset;
				}
				set
				{
					_insideFlagOffset = value;
				}
			}

			/// <summary> 
			/// Property getter of <see cref="IsOriginalEdge"/>.
			/// </summary> 
			public bool IsOriginalEdge
			{
				get
				{
					return _isOriginalEdge;
				}
				set
				{
					_isOriginalEdge = value;
				}
			}

			public IReadOnlyList<TriangulationNeighbourTool.TriangleCutResultPoint> CutPointList
			{
				get
				{
					return _cutPointList.AsReadOnly();
				}
			}
			public void AddToConstraints(Constraint constraint)
            {
                _constraints.Add(constraint);
            }
            /// <summary>
            /// Wraps one surviving sub-segment as a Constraint.
            /// </summary>
            public void AddConstraint(InterfacePointBase pa,InterfacePointBase pe)
            {
                AddToConstraints(new Constraint(pa, pe));
            }
            
            public void ClearCutPointList()
            {
                _cutPointList.Clear();
            }
            public void AddToCutPointList(TriangulationNeighbourTool.TriangleCutResultPoint point)
            {
                _cutPointList.Add(point);
            }
            /// <summary>
            /// The Edge is created on the first call and returned again on later calls, so moving
            /// EdgeStartPoint or EdgeEndPoint afterwards does not rebuild it.
            /// </summary>
            public Edge CreateEdge()
            {
                if (null == _internalEdge)
                {
                    _internalEdge = new Edge(new valtenia.VectorGeometry.Point(_edgeStartPoint), new valtenia.VectorGeometry.Point(_edgeEndPoint));
                }
                return _internalEdge;
            }
            /// <summary>
            /// Appends rather than replaces entries, so callers that move an endpoint clear the
            /// list first. The start entry gets distance 0 and the end entry the 3D length; start
            /// (0,0,0) and end (3,4,0) give 0 and 5.
            /// </summary>
            public void SetPointListByEdge()
            {
                TriangulationNeighbourTool.TriangleCutResultPoint crp = new TriangulationNeighbourTool.TriangleCutResultPoint();
                crp.CutPoint.X = _edgeStartPoint.X;
                crp.CutPoint.Y = _edgeStartPoint.Y;
                crp.CutPoint.Z = _edgeStartPoint.Z;
                crp.Distance = GeoTool.Get().PointDistance3D(_edgeStartPoint, crp.CutPoint);
                _cutPointList.Add(crp);

                crp = new TriangulationNeighbourTool.TriangleCutResultPoint();
                crp.CutPoint.X = _edgeEndPoint.X;
                crp.CutPoint.Y = _edgeEndPoint.Y;
                crp.CutPoint.Z = _edgeEndPoint.Z;
                // The end entry's distance is also measured from the start point, which makes it
                // equal to the edge length.
                crp.Distance = GeoTool.Get().PointDistance3D(_edgeStartPoint, crp.CutPoint);
                _cutPointList.Add(crp);
            }
            /// <summary>
            /// Stores a cut point with its 3D distance from the current start point, so it can be
            /// sorted along the edge.
            /// </summary>
            public void AddCutPointToList(double xc, double yc, double zc)
            {
                TriangulationNeighbourTool.TriangleCutResultPoint crp = new TriangulationNeighbourTool.TriangleCutResultPoint();
                crp.CutPoint.X = xc;
                crp.CutPoint.Y = yc;
                crp.CutPoint.Z = zc;
                crp.Distance = GeoTool.Get().PointDistance3D(_edgeStartPoint, crp.CutPoint);
                this._cutPointList.Add(crp);
            }
            /// <summary>
            /// Finds the 2D crossing of both segments and only accepts a MeetAbsolute result. It
            /// then interpolates Z on each segment at that XY position; both Z outputs stay 0 when
            /// there is no crossing.
            /// </summary>
            public bool CalculateCutPoint3D(EdgeEntry other, ref GeoPoint intersection2D, out double zthis, out double zother)
            {
                bool bRC = false;
                zthis = zother = 0.0;
                if (GeoTool.MeetPointDef.MeetAbsolute == GeoTool.Get().GetMeetPoint(_edgeStartPoint, _edgeEndPoint, other._edgeStartPoint,
                                        other._edgeEndPoint, ref intersection2D))
                {
                    zthis = GeoTool.CalculateZCoord(_edgeStartPoint, _edgeEndPoint, intersection2D);
                    zother = GeoTool.CalculateZCoord(other._edgeStartPoint, other._edgeEndPoint, intersection2D);
                    bRC = true;
                }
                return bRC;
            }
            /// <summary>
            /// Returns the last entry in the list, which is the one farthest from the start after
            /// SortPointList; an empty list throws.
            /// </summary>
            public TriangulationNeighbourTool.TriangleCutResultPoint GetLastLogicalPoint()
            {
                return _cutPointList[_cutPointList.Count - 1];
            }
            /// <summary>
            /// Reads the polyline that CreatePitHorizon or CreateCutHorizon stored in
            /// TemporaryData; edges without one report Undefined.
            /// </summary>
            public InterfaceModuleDGM.PitPolylineTypeDef GetLogicalType()
            {
                InterfaceModuleDGM.PitPolylineTypeDef typeDef = InterfaceModuleDGM.PitPolylineTypeDef.Undefined;
                if (null != this.OriginalEdge)
                {
                    if (null != OriginalEdge.TemporaryData)
                    {
                        typeDef = ((dgmFunctionPit.PitPolyline3D)OriginalEdge.TemporaryData).LogicalType;
                    }
                }
                return typeDef;
            }
            /// <summary>
            /// Cut points along the edge, including both endpoints once SetPointListByEdge has run;
            /// SortPointList orders them.
            /// </summary>
            List<TriangulationNeighbourTool.TriangleCutResultPoint> _cutPointList = new List<TriangulationNeighbourTool.TriangleCutResultPoint>();
            /// <summary>
            /// Distances are refreshed from the current start point before sorting, because
            /// CheckEdgesForCuts and CheckLocalEdges add points without setting a distance, and a
            /// start point may have moved.
            /// </summary>
            public void SortPointList()
            {
                foreach (TriangulationNeighbourTool.TriangleCutResultPoint crp in _cutPointList)
                {
                    crp.Distance = GeoTool.Get().PointDistance3D(_edgeStartPoint, crp.CutPoint);
                }
                _cutPointList.Sort();
            }
        }
        
        // Zuordnung der Referenzen
        private PitHorizonData _unionResult;
        /// <summary>
        /// Reference to the caller's list, set by PerformUnion; CreateBuildingLineHorizon and
        /// CreateBottomLineHorizon iterate it and read _unionResult, so PerformUnion must have run
        /// first.
        /// </summary>
        private List<PitHorizonData> _singlePitHorizonList;

        /// <summary>
        /// Union of all part extents, padded 10 times the larger dimension; it sizes the search
        /// data of the result horizon.
        /// </summary>
        private GeoExtents _globalUnionResultExtents = new GeoExtents();

        /// <summary>
        /// Name, code and color are written onto the union result at the end of PerformUnion.
        /// </summary>
        private string _dgmNAME = string.Empty;
        private string _dgmKZ = string.Empty;
        private Color _dgmCOLOR = Color.Red;

        /// <summary>
        /// default konstruktor des Moduls
        /// </summary>
        public dgmFunctionPit()
        {
        }
        /// <summary>
        /// The bottom line takes priority over the building line; a concave line selects the
        /// slope-based construction. It returns false when neither line exists.
        /// </summary>
        public bool CheckCreationBySlope(PitHorizonData newDgmEntry)
        {
            if (null != newDgmEntry.BottomLine3D)
            {
                return newDgmEntry.BottomLine3D.CheckIsConcave();
            }
            if (null != newDgmEntry.BuildingLine3D)
            {
                return newDgmEntry.BuildingLine3D.CheckIsConcave();
            }
            return false;
        }
        /// <summary>
        /// instanziiert die volumenermittlung durch geforderter Neigung. 
        /// </summary>
        /// <param name="newDgmEntry"></param>
        /// <param name="newdgm"></param>
        /// <returns></returns>
        public bool CreateBySlope(PitHorizonData newDgmEntry,out dgmHorizon newdgm)
        {

            newdgm = null;
            CommonDataNamedLine line = null;
            GeoObjectPolyline3D gp3 = null;
            // Uses the same priority as CheckCreationBySlope, so the line that was tested is also
            // the line that gets built.
            if (null != newDgmEntry.BottomLine3D)
            {
                gp3 = newDgmEntry.BottomLine3D.Polyline3D;
                line = newDgmEntry.BottomLine3D.CreateNamedLine();
            }
            else if (null != newDgmEntry.BuildingLine3D)
            {
                gp3 = newDgmEntry.BuildingLine3D.Polyline3D;
                line = newDgmEntry.BuildingLine3D.CreateNamedLine();
            }
            else
            {
                return false;

            }

            // Winkelbezug setzen
            // Die Neigung an den Punkten der Außenlinie interpolieren auf die Innenlinie anwenden
            // Neigungen aller Segmente zusammenstellen
            List<(Edge edge, Angle angle)> _slopeValues = new List<(Edge edge, Angle angle)>();
            // Pairs each segment of the polygons whose Type is "10" with consecutive vertices of
            // the named line, and stores 90 minus the segment slope in degrees; a slope of 30
            // gives an angle of 60°.
            foreach (Baugrube.Data.BGPolygon polygon in newDgmEntry.ParentCreationPL.ExtendedPolyLinesList)
            {
                if (polygon.Type == "10")
                {
                    int counter = 0;
                    foreach (Baugrube.Data.BGSegment segment in polygon.SegmentList)
                    {
                        // The vertex counter starts again for each polygon and assumes the named
                        // line has at least one vertex more than the polygon has segments;
                        // otherwise the index throws.
                        CommonDataLineVertex v1 =   line.VertexList[counter];
                        CommonDataLineVertex v2 = line.VertexList[counter + 1];
                        _slopeValues.Add((new Edge(new Point(v1), new Point(v2)), Angle.FromDEG(90.0-segment.SegmentSlope)));
                        counter++;
                    }
                }
            }

            // überschreiben der bestehenden Methode für die Zuordung der Winkelgepflogenheiten
            IAngleProvider _angleProvider = new AngleLookupProvider(_slopeValues);

            //Extraahieren des Böschungswinkels
            Baugrube.Data bd = Baugrube.Data._Instance;
            // One angle from the pit record is used for both slope directions in the parameters
            // below.
            double hBG = bd.calculateSlopeDegrees(newDgmEntry.ParentCreationBG.AuftragNeigung.ToString(), newDgmEntry.ParentCreationBG.AuftragEinheit);

            // Bestimmung Sockelhöhe und Böschungshöhe des Auftrags bzw. Aushubkörpers
            double H_noTerracing = newDgmEntry.ParentCreationPL.CalcNNHoehe;
            // Last() throws on an empty list. The total height adds the base height and the slope
            // height, for example 2.0 + 3.5 = 5.5; only the slope height goes into the offset
            // adapter.
            double H_Terracing = newDgmEntry.ParentCreationPL.ExtendedPolyLinesList.Last().SlopeHeight;
            double H_total = H_noTerracing + H_Terracing;

            // 2023-09-13 Für Wand (Außenkante) muss Böschungswinkel für Übertragung auf Besonderheiten und insb. für
            // Geologieböschung in Baufeld eingesetzt werden

            // Böschungsparameter
            PC_SlopeParameter parameter = new PC_SlopeParameter()
            {
                name = "datenquelle",
                KZ = 10,
                slopeDegreeUp = hBG,
                slopeDegreeDown = hBG,
                addLineGroup = false,
                addUnCutHorizons = false,
                createVolume = false,
                addToProject = false, 
                sideDef = GeoTool.SideDef.SideLeft,
                resultType = SlopeResultTypes.automatic,
                LineOffsetOptions = new HorizonSlopeOptionsAdapter(H_Terracing)
            };

            // Erstelle Triangulierung
            bool bRC = false;
            // An exception is shown to the user and leaves bRC false, so the method returns false
            // with newdgm possibly still null.
            try
            {
                bRC = TC_FunctionSlope.Instance.CreateSingleEmbankmentOnLine(line, parameter,_angleProvider, H_total,true, out newdgm);
            }
            catch (Exception exc)
            {
                DialogResult dr = global::garvotorMessageBox.ShowMessage(exc.Message, garvotor_multiLanguageSupport.Multi.STD_Error);
            }
            if (false == bRC)
            {
                return false;
            }
            // 2023-11-14 Probleme mit Spezialpunkten
            // Es gibt Probleme mit den Sonderpunkten im Boden, außerdem hat das Hüllmodell Probleme mit dem Abgleich auf der Bodensohle
            // Es wird eine neue Objekt erstellt, die Konturen der Hülllinie werden berücksichtigt, die Lininen werden aber aus der Ecke Sonderpunkt
            // Sonderpunket verwendet
            dgmHorizon dgmnew = new dgmHorizon();
            // The search grid covers the line extents plus 1.0, enough for edges that lie only on
            // the line itself.
            GeoExtents extents = line.GetExtents();
            extents.ExtendByOffset(1.0);
            dgmnew.InternalTriangulation.InternalPointData.CreateSearchData(extents);


            // Each consecutive pair of points becomes a constrained edge; the returned edge is not
            // used.
            for (int i = 1; i < gp3.PL.Count; i++)
            {
                GeoPoint3D gp3a = gp3.PL[i - 1];
                GeoPoint3D gp3b = gp3.PL[i];
                constrainedTriangulationEdge edge = dgmnew.AddEdgeWithPointControl(gp3a, gp3b);
            }
            dgmnew.InternalTriangulation.PerformTriangulationAndNoOther();
            dgmnew.IF_REALLYSetCalculationData();
            TriangulationRepairTool.RemoveOutsidePolyline(dgmnew.InternalTriangulation,gp3.Create2DPolyline());
            // ApplyData moves the rebuilt triangulation into the slope horizon, and the normals
            // are then turned upward before its calculation data is refreshed.
            newdgm.InternalTriangulation.ApplyData(dgmnew.InternalTriangulation);
            newdgm.InternalTriangulation.SetNormalVectorUpside();
            newdgm.IF_REALLYSetCalculationData();
            return true;
        }

        /// <summary>
        /// Erzeugung Horizontes der Baugrubentopfgeometrie in Hilfsklasse
        /// Zuordnung der einzelnen Kanteneigenschaften (Bodensohle, Aussenlinie, Bauwerke)
        /// Prüfung auf richtige Erzeugung durch Böschungswinkel
        /// Prüfung, ob Kantenrichtung beibehalten werden kann
        /// Entfernung von außenliegenden Dreiecken
        /// </summary>
        /// <param name="newDgmEntry">der Zielhorizont</param>
        /// <returns>true/ false.</returns>
        public bool CreatePitHorizon(PitHorizonData newDgmEntry)
        {
            // If several polylines share a type, the last one wins, and types that are absent keep
            // their earlier value; setLineMeanings before this call leaves one line per type.
            foreach (PitPolyline3D polyline in newDgmEntry.PitCreationPolylineList)
            {
                if (solsaBex.InterfaceModuleDGM.PitPolylineTypeDef.BottomLine == polyline.LogicalType)
                {
                    newDgmEntry.BottomLine3D = polyline;
                }
                else if (solsaBex.InterfaceModuleDGM.PitPolylineTypeDef.OuterHull == polyline.LogicalType)
                {
                    newDgmEntry.OuterLine3D = polyline;
                }
                else if (solsaBex.InterfaceModuleDGM.PitPolylineTypeDef.BuildingLine == polyline.LogicalType)
                {
                    newDgmEntry.BuildingLine3D = polyline;
                }
            }
            // Concave lines take the slope path; when that build fails, the method returns false
            // and PitHorizon is not replaced.
            if (true == CheckCreationBySlope(newDgmEntry))
            {
                dgmHorizon dgm;
                if (true == CreateBySlope(newDgmEntry, out dgm))
                {
                    newDgmEntry.PitHorizon = dgm;

                    // Walks all neighbour edges of the slope surface so that the breaklines can be
                    // written back as constrained edges.
                    TriangulationNeighbourTool3D tool = new TriangulationNeighbourTool3D();
                    tool.SetData(newDgmEntry.PitHorizon.InternalTriangulation);

                    // 5° is about 0.0873 rad; edges between triangles whose normals differ by at
                    // least this much become constraints, which keeps the kinks of the slope.
                    double maxangledeg = 5.0;
                    double maxangle = (Math.PI / 180.0) * maxangledeg;
                    foreach (TriangulationNeighbourTool3D.NeighbourEdge edge in tool.ListOfNeighbourEdges)
                    {
                        // Both neighbours present means an inner edge, which is kept only if it is
                        // a kink; one neighbour missing means a border edge, which is always kept.
                        if ((null != edge.NeighbourONE) && (null != edge.NeighbourTWO))
                        {
                            Triangle triONE = edge.NeighbourONE.Original;
                            Triangle triTWO = edge.NeighbourTWO.Original;
                            Vector3d n1 = triONE.NormalVector.Normalize();
                            Vector3d n2 = triTWO.NormalVector.Normalize();
                            if (Vector3d.Angle(n1, n2) >= maxangle)
                            {
                                if (edge.Length > 0.00001)
                                {
                                    constrainedTriangulationEdge newedge = newDgmEntry.PitHorizon.AddEdgeWithPointControl(edge.StartPoint, edge.EndPoint);
                                }
                            }
                        }
                        else
                        {
                            // Edges shorter than 1e-5 are skipped in both cases, so that no
                            // degenerate constraints are added.
                            if (edge.Length > 0.00001)
                            {
                                constrainedTriangulationEdge newedge = newDgmEntry.PitHorizon.AddEdgeWithPointControl(edge.StartPoint, edge.EndPoint);
                            }
                        }
                    }

                    // Hull data must be recomputed after the new edges, because later union steps
                    // read the hulls.
                    newDgmEntry.PitHorizon.PerformCalculateHullData();
                    newDgmEntry.PitHorizon.IF_REALLYSetCalculationData();
                    return true;
                }
                return false;
            }

            // Non-concave path: a fresh horizon triangulated from all polyline segments with their
            // types attached.
            newDgmEntry.PitHorizon = new dgmHorizon();
            GeoExtents extents = new GeoExtents();
            foreach (PitPolyline3D polyline in newDgmEntry.PitCreationPolylineList)
            {
                foreach (GeoPoint3D gp3 in polyline.Polyline3D.PL)
                {
                    extents.ExtendByPoint(gp3);
                }
            }
            // Pads the search area by ten times the larger side, for example width 40 and height
            // 25 give an offset of 400.
            extents.ExtendByOffset(Math.Max(extents.GetWidth(), extents.GetHeight()) * 10.0);

            newDgmEntry.PitHorizon.InternalTriangulation.InternalPointData.CreateSearchData(extents);


            foreach (PitPolyline3D polyline in newDgmEntry.PitCreationPolylineList)
            {
                // Walks consecutive point pairs of every polyline, so every polyline contributes
                // its segments.
                for (int i = 1; i < polyline.Polyline3D.PL.Count; i++)
                {
                    bool checkme = true;
                    GeoPoint3D gp3a = polyline.Polyline3D.PL[i - 1];
                    GeoPoint3D gp3b = polyline.Polyline3D.PL[i];
                    // A segment whose start point is typed Gap is skipped, which leaves openings
                    // in the constraint set.
                    if (gp3a is GeoObjectPolyline3DWithGaps.GeoPoint3DWithType)
                    {
                        if (GeoObjectPolyline3DWithGaps.GeoPoint3DWithType.SegmentTypeDef.Gap
                            == ((GeoObjectPolyline3DWithGaps.GeoPoint3DWithType)gp3a).SegmentType)
                        {
                            checkme = false;
                        }
                    }
                    if (true == checkme)
                    {
                        constrainedTriangulationEdge edge = newDgmEntry.PitHorizon.AddEdgeWithPointControl(gp3a, gp3b);
                        if (null != edge)
                        {
                            // Stores the source polyline on the edge, so EdgeEntry.GetLogicalType
                            // can later recover the line type.
                            edge.TemporaryData = polyline;
                        }
                    }
                }
            }

            // Triangulates only, without further processing; the trimming and cleanup follow
            // below.
            newDgmEntry.PitHorizon.InternalTriangulation.PerformTriangulationAndNoOther();
            
            newDgmEntry.PitHorizon.IF_REALLYSetCalculationData();
            // Triangles outside the outer hull are removed; without an outer line the user sees an
            // error, but the method still continues and returns true with an untrimmed surface.
            if (null != newDgmEntry.OuterLine3D)
            {
                TriangulationRepairTool.RemoveOutsidePolyline(newDgmEntry.PitHorizon.InternalTriangulation, 
                                                                          newDgmEntry.OuterLine3D.Polyline3D.Create2DPolyline());
            }
            else
            {
                DialogResult dr= global::garvotorMessageBox.ShowMessage(garvotor_multiLanguageSupport.Multi.X1_Error_DGMFIG, 
                    garvotor_multiLanguageSupport.Multi.ERROR, null);
            }
            // Removes the triangles marked unused by the trimming, then rebuilds the hulls and
            // calculation data.
            newDgmEntry.PitHorizon.InternalTriangulation.InternalCalculationData.NeighbourTool.RemoveUnusedTriangleFromOriginal();
            newDgmEntry.PitHorizon.PerformCalculateHullData();
            newDgmEntry.PitHorizon.IF_REALLYSetCalculationData();
            return true;
        }
        /// <summary>
        /// Erstellt den Schnitthorizont eines Baugrubentopfes
        /// Richtungserkennung durch Rotationseinschränkung
        /// Überprüft, ob der Böschungswinkel intakt bleiben kann
        /// </summary>
        /// <param name="newDgmEntry">der Horizont, bei dem der Schnitt ermittelt werden soll</param>
        /// <returns>true/ false</returns>
        public bool CreateCutHorizon(PitHorizonData newDgmEntry)
        {
            // Same line assignment as CreatePitHorizon, but all results go to CutHorizon and
            // PitHorizon is left alone.
            foreach (PitPolyline3D polyline in newDgmEntry.PitCreationPolylineList)
            {
                if (solsaBex.InterfaceModuleDGM.PitPolylineTypeDef.BottomLine == polyline.LogicalType)
                {
                    newDgmEntry.BottomLine3D = polyline;
                }
                else if (solsaBex.InterfaceModuleDGM.PitPolylineTypeDef.OuterHull == polyline.LogicalType)
                {
                    newDgmEntry.OuterLine3D = polyline;
                }
                else if (solsaBex.InterfaceModuleDGM.PitPolylineTypeDef.BuildingLine
                    == polyline.LogicalType)
                {
                    newDgmEntry.BuildingLine3D = polyline;
                }
            }

            // The slope path here skips the breakline step of CreatePitHorizon and only refreshes
            // hulls and calculation data.
            if (true == CheckCreationBySlope(newDgmEntry))
            {
                dgmHorizon dgm;
                if (true == CreateBySlope(newDgmEntry, out dgm))
                {
                    newDgmEntry.CutHorizon = dgm;
                    newDgmEntry.CutHorizon.PerformCalculateHullData();
                    newDgmEntry.CutHorizon.IF_REALLYSetCalculationData();
                    return true;
                }
                return false;
            }

            // From here on the steps mirror the constrained path of CreatePitHorizon, applied to
            // the cut horizon.
            newDgmEntry.CutHorizon = new dgmHorizon();
            GeoExtents extents = new GeoExtents();
            foreach (PitPolyline3D polyline in newDgmEntry.PitCreationPolylineList)
            {
                foreach (GeoPoint3D gp3 in polyline.Polyline3D.PL)
                {
                    extents.ExtendByPoint(gp3);
                }
            }
            extents.ExtendByOffset(Math.Max(extents.GetWidth(), extents.GetHeight())*10.0);
            newDgmEntry.CutHorizon.InternalTriangulation.InternalPointData.CreateSearchData(extents);

            foreach (PitPolyline3D polyline in newDgmEntry.PitCreationPolylineList)
            {
                for (int i = 1; i < polyline.Polyline3D.PL.Count; i++)
                {
                    bool checkme = true;
                    GeoPoint3D gp3a = polyline.Polyline3D.PL[i - 1];
                    GeoPoint3D gp3b = polyline.Polyline3D.PL[i];
                    if (gp3a is GeoObjectPolyline3DWithGaps.GeoPoint3DWithType)
                    {
                        if (GeoObjectPolyline3DWithGaps.GeoPoint3DWithType.SegmentTypeDef.Gap 
                            == ((GeoObjectPolyline3DWithGaps.GeoPoint3DWithType)gp3a).SegmentType)
                        {
                            checkme = false;
                        }
                    }
                    if (true == checkme)
                    {
                        constrainedTriangulationEdge edge = newDgmEntry.CutHorizon.AddEdgeWithPointControl(gp3a, gp3b);
                        if (null != edge)
                        {
                            edge.TemporaryData = polyline;
                        }
                    }
                }
            }

            newDgmEntry.CutHorizon.InternalTriangulation.PerformTriangulationAndNoOther();
            newDgmEntry.CutHorizon.IF_REALLYSetCalculationData();

            // The same outer-hull trimming as in CreatePitHorizon, with the same fall-through when
            // the outer line is missing.
            if (null != newDgmEntry.OuterLine3D)
            {
                TriangulationRepairTool.RemoveOutsidePolyline(newDgmEntry.CutHorizon.InternalTriangulation,
                                                                          newDgmEntry.OuterLine3D.Polyline3D.Create2DPolyline());
            }
            else
            {
                global::garvotorMessageBox.ShowMessage(garvotor_multiLanguageSupport.Multi.X1_Error_DGMFIG,
                garvotor_multiLanguageSupport.Multi.ERROR, null);
            }
            newDgmEntry.CutHorizon.InternalTriangulation.InternalCalculationData.NeighbourTool.RemoveUnusedTriangleFromOriginal();
            newDgmEntry.CutHorizon.PerformCalculateHullData();
            newDgmEntry.CutHorizon.IF_REALLYSetCalculationData();
            return true;
        }
        /// <summary>
		/// Einzelhorizont ohne Boolsche Operation in Projektdatei schreiben.
		/// </summary>
		/// <param name="baugrubedgm">der Horizont, welcher geschrieben werden soll.</param>
		/// <param name="addHorizonNode">bool, ob der Horizont zum Projektbaum hinzugefügt werden soll</param>
		/// <param name="newdgmname">Bezeichnung des neuen Horizontes</param>
		/// <returns>Einzelhorizont für Weiterverarbeitung</returns>
		public dgmHorizon AddHorizonToProject(dgmHorizon baugrubedgm, bool addHorizonNode, string newdgmname,string groupName)
        {
            // Passes no ground horizon, so no cut is computed; the pit horizon itself is returned
            // and added to the tree when requested.
            return AddHorizonToProject(baugrubedgm, null, false, false, false, addHorizonNode, newdgmname, groupName);
        }
        /// <summary>
		/// der Baugrubenhorizont wird in die Projektdatei eingesetzt
        /// Es wird eine Boolsche Operation ausgeführt
        /// Es wird eine Referenz zwischen der Datenstruktur und Datei geschaffen
        /// durch Übergabe von Parametern kann die Referenz geändert werden
		/// </summary>
		/// <param name="baugrubedgm">der Bahugrubenhorizont</param>
        /// <param name="urgelaendedgm">der Urgelaendehorizont</param>
        /// <param name="calculateCut">Flag, ob der Schnitt gerechnet werden soll</param>
        /// <param name="calculateCutPit">Schnitthorizont auf Abtrag oder Auftragseite</param>
        /// <param name="calculateFillPit">Schnitthorizont auf Abtrag oder Auftragseite</param>
        /// <param name="addHorizonNode">Horizont aifnehmen bei Schnittberechnung</param>
        /// <param name="newHorizonName">Name des Schnithorizontes</param>
        /// <param name="groupName">geometrische Gruppe</param>
        /// <returns></returns>
        public dgmHorizon AddHorizonToProject(dgmHorizon baugrubedgm, dgmHorizon urgelaendedgm, bool calculateCut, bool calculateCutPit, bool calculateFillPit,
            bool addHorizonNode, string newHorizonName,string groupName)
        {
            // bRC stays true unless the cut branch runs. In the cut branch the pit horizon itself
            // is never returned or added, and the result is either the cut copy or null.
            dgmHorizon returnvalue = null;
            bool bRC = true;
            if (null != urgelaendedgm)
            {
                if (true == calculateCut)
                {
                    bRC = false;
                    baugrubedgm.PerformCalculateHullData();
                    TriangulationCutInterface cutinterface = new TriangulationCutInterface();
                    cutinterface.SetData(urgelaendedgm, baugrubedgm, true);
                    // Both solver results are ignored; the separated horizons are read whatever
                    // they return.
                    bool solved = cutinterface.PerformStandardSolution();
                    bool separated = cutinterface.PerformStandardSolutionSeparation();
                    dgmHorizon horizontcut = null;
                    // The flag chooses the GetSeparateHorizonAbtragTopf result, otherwise the
                    // GetSeparateHorizonAuftragDeckel result; each is copied before use.
                    if (true == calculateCutPit)
                    {
                        horizontcut = ((dgmHorizon)cutinterface.GetSeparateHorizonAbtragTopf()).CreateCopy(false, true);
                    }
                    else
                    {
                        horizontcut = ((dgmHorizon)cutinterface.GetSeparateHorizonAuftragDeckel()).CreateCopy(false, true);
                    }
                    // Cut results with an area of 0.10 or less are dropped, so the method returns
                    // null in that case.
                    horizontcut.PerformCalculateAreas(out double area, out double areaaver);
                    if (area > 0.10)
                    {
                        returnvalue = horizontcut;
                        returnvalue.InternalPropertyData.Name = newHorizonName;
                        returnvalue.InternalPropertyData.GruppenName = groupName;
                        if (addHorizonNode == true)
                        {
                            dgmModuleInterface._Instance.AddHorizonNode(returnvalue);

                            dgmCutDefinition cutdef = new dgmCutDefinition();
                            cutdef.HorizonOne = urgelaendedgm;
                            cutdef.HorizonTwo = horizontcut;
                            cutdef.PositionAbtrag = garvotor_multiLanguageSupport.Multi.G_Planum;
                            cutdef.PositionAuftrag = garvotor_multiLanguageSupport.Multi.G_DGM;
                            cutdef.CutPerformMode = dgmCutDefinition.CutPerformModeDef.CutPerformModeComplete;
                            // If both flags are true, the fill settings below win because they are
                            // assigned last; with neither flag set, CalculationMode keeps its
                            // default.
                            if (calculateCutPit == true)
                            {
                                cutdef.CalculationMode = dgmCutDefinition.CutCalculationModeDef.CalculationOnlyAbtrag;
                                cutdef.ResultMode = 2;
                            }
                            if (calculateFillPit == true)
                            {
                                cutdef.CalculationMode = dgmCutDefinition.CutCalculationModeDef.CalculationOnlyAuftrag;
                                cutdef.ResultMode = 1;
                            }
                            // The cut definition is only registered when the node is added to the
                            // project.
                            dgmProjectData._Instance.VolumeCutList.Add(cutdef);
                        }
                    }
                }
            }
            // Reached only without a ground horizon or without calculateCut.
            if (true == bRC)
            {
                if (addHorizonNode == true)
                {
                    baugrubedgm.InternalPropertyData.GruppenName = groupName;
                    dgmModuleInterface._Instance.AddHorizonNode(baugrubedgm);
                }
                returnvalue = baugrubedgm;
            }
            return returnvalue;
        }
        /// <summary>
        /// Setzen des Names, der Farbe und der Kennziffer des Horizontes
        /// </summary>
        public string DgmNAME
        {
            get
            {
                return _dgmNAME;
            }
            set
            {
                _dgmNAME = value;
            }
        }
        
        /// <summary>
        /// Setzen des Names, der Farbe und der Kennziffer des Horizontes
        /// </summary>
        public string DgmKZ
        {
            get
            {
                return _dgmKZ;
            }
            set
            {
                _dgmKZ = value;
            }
        }
        /// <summary>
        /// Setzen des Names, der Farbe und der Kennziffer des Horizontes
        /// </summary>
        public Color DgmCOLOR
        {
            get
            {
                return _dgmCOLOR;
            }
            set
            {
                _dgmCOLOR = value;
            }
        }
        /// <summary>
        /// gibt die Datenstruktur des dgm-Horizontes weiter
        /// </summary>
        public dgmFunctionPit.PitHorizonData UnionResult
        {
            get
            {
                return _unionResult;
            }
            set
            {
                _unionResult = value;
            }
        }

   
       
        /// <summary>
        /// Horizontkreierung aus diversen Horizonten
        /// fügt vom Baugrubenabtrag- oder auftrags- und dgm-Horizont zu einem Finalhorizont zusammen
        /// </summary>
        /// <param name="dgmUrgelaende">der Urgelaendehorizont</param>
        /// <param name="dgmBG">der Baugrubenhorizont</param>
        /// <param name="dgmAbtrag">Abtragshorizont</param>
        /// <param name="dgmAuftrag">Auftragshorizont</param>
        public void CreateCompleteSurfaceHorizon(dgmHorizon dgmUrgelaende, dgmHorizon dgmBG, dgmHorizon dgmAbtrag, dgmHorizon dgmAuftrag, out dgmHorizon dgmSurface, out dgmHorizon dgmSurfaceHole)
        {
            // Starts from a copy of the ground surface, so the caller's ground horizon stays
            // unchanged.
            dgmSurface = dgmUrgelaende.CreateCopy(false, true);
            dgmSurfaceHole = new dgmHorizon();
            // The cut-only step uses dgmBG as the cutting surface, with dgmAbtrag serving only as
            // the switch.
            if (null != dgmAbtrag)
            {
                TriangulationCutInterface cutinterface = new TriangulationCutInterface();
                cutinterface.SetData(dgmSurface, dgmBG, true);
                bool check = cutinterface.PerformStandardSolutionCutOnly();
                dgmSurface = (dgmHorizon)cutinterface.GetSourceHorizonOne();
            }
            // The fill surface is merged with the hull-only solution, and the resulting first
            // source horizon replaces the working surface.
            if (null != dgmAuftrag)
            {
                TriangulationCutInterface cutinterface = new TriangulationCutInterface();
                cutinterface.SetData(dgmSurface, dgmAuftrag, true);
                bool check = cutinterface.PerformStandardSolutionHullOnly();
                dgmSurface = (dgmHorizon)cutinterface.GetSourceHorizonOne();
            }
            // Drops the triangles that the cuts marked unused before the hulls are recomputed.
            dgmSurface.InternalTriangulation.Groups.RemoveUnusedTriangles();
            dgmSurface.PerformCalculateHullData();
            if (null != dgmAbtrag)
            {
                // Ground triangles matching the cut and fill surfaces are marked unused, so they
                // can be moved out below.
                dgmSurface.SetAllCorrespondingTrianglesUnused(dgmAbtrag);
            }
            if (null != dgmAuftrag)
            {
                dgmSurface.SetAllCorrespondingTrianglesUnused(dgmAuftrag);
            }
            if (null != dgmAbtrag)
            {
                // Calculation data is cleared on all involved horizons before the unused triangles
                // are copied and removed.
                dgmAbtrag.InternalTriangulation.ClearCalculationData();
            }
            if (null != dgmAuftrag)
            {
                dgmAuftrag.InternalTriangulation.ClearCalculationData();
            }
            dgmSurface.InternalTriangulation.ClearCalculationData();
            // dgmSurfaceHole receives the ground triangles that are replaced by the cut and fill
            // surfaces.
            dgmSurface.CopyAllUnusedTrianglesToHorizon(dgmSurfaceHole, true);
            dgmSurface.InternalTriangulation.Groups.RemoveUnusedTriangles();
            // A clean copy is taken, then the cut and fill triangles are added into it without
            // their point data.
            dgmSurface = dgmSurface.CreateCopy(false, true);
            if (null != dgmAbtrag)
            {
                dgmSurface.AddHorizonTrianglesWithoutPoints(dgmAbtrag);
            }
            if (null != dgmAuftrag)
            {
                dgmSurface.AddHorizonTrianglesWithoutPoints(dgmAuftrag);
            }
            dgmSurface.PerformCalculateHullData();
        }
        /// <summary>
        /// Kreierung des Mantelhorizont innerhalb der Gesamtbaugrube
        /// Erstellung von Mantel- und Planumhorizont für Input in RIB-Booleschen Operation
        /// Innerhalb der äußeren Hülllinie wird der Gesamthorizont "von unten kommend" abgeschnitten
        /// !!!! Fehleranfällig: Sicherung, wenn Horizont nicht angeschnitten werden kann
        /// </summary>
        /// <param name="urgelaendedgm">der Urgeländhehorizont</param>
        /// <returns>der fertiggestellte Mantelhorizont</returns>
        public dgmHorizon CreateBuildingLineHorizon(dgmHorizon urgelaendedgm)
        {
            // Needs PerformUnion first; it also throws if any part has no BuildingLine3D.
            dgmHorizon astraightdgm = new dgmHorizon();
            GeoExtents extents = new GeoExtents();

            // Each part's inside tool is reloaded with its building outline, and hull.SetExtents
            // feeds the shared extents with that outline.
            foreach (PitHorizonData single in _singlePitHorizonList)
            {
                single.InsideTool.Clear();
                GeoObjectPolyline hull = single.BuildingLine3D.Polyline3D.Create2DPolyline();
                bool check = single.InsideTool.AddLine(hull);
                hull.SetExtents(extents);
            }
            // The padding is ten times the larger side, matching the other search grids.
            extents.ExtendByOffset(Math.Max(extents.GetWidth(), extents.GetHeight()) * 10.0);

            astraightdgm.IF_CreateSearchData(extents);

            // A union triangle is kept only when its center lies inside none of the building
            // outlines, which removes the building areas.
            foreach (Triangle tri in _unionResult.PitHorizon.InternalTriangulation.Groups.GetCompleteTriangleList())
            {
                bool isInside = true;
                // Bestimmung des Schwerpunktes und Prüfung, ob der Schwerpunkt in der Hülllinie des Urgeländes liegt
                foreach (PitHorizonData single in _singlePitHorizonList)
                {
                    if (true == single.InsideTool.CheckPointInside(tri.Center))
                    {
                        isInside = false;
                        break;
                    }
                }
                if (true == isInside)
                {
                    astraightdgm.AddTriangleByVerticesWithCheck(tri.Vertex1, tri.Vertex2, tri.Vertex3);
                }
            }

            astraightdgm.PerformCalculateHullData();
            return astraightdgm;
        }
        /// <summary>
        /// Kreierung des Sohlhorizontes innerhalb der Gesamtbaugrube
        /// Erstellung von Sohl- und Planumhorizont für Input in RIB-Booleschen Operation
        /// Innerhalb der äußeren Hülllinien (bzw. Gebäudegrenzen) werden die Dreiecke übernommen
        /// </summary>
        /// <param name="urgelaendedgm">der Urgelaendehorizont</param>
        /// <param name="slopeAngle">die Neigung des Sohlhorizontes (statisch gefordert)</param>
        /// <returns>der fertiggestellte Sohlhorizont</returns>
        public dgmHorizon CreateBottomLineHorizon(dgmHorizon urgelaendedgm,double slopeAngle)
        {
            // Needs PerformUnion first; every part must have an OuterLine3D, and a BuildingLine3D
            // when it has no BottomLine3D.
            dgmHorizon astraightdgm = new dgmHorizon();
            GeoExtents extents = new GeoExtents();
            foreach (PitHorizonData single in _singlePitHorizonList)
            {
                single.InsideTool.Clear();
                // The outer line only contributes to the extents; the inside tool gets the bottom
                // line, or the building line when there is no bottom line.
                GeoObjectPolyline hull = single.OuterLine3D.Polyline3D.Create2DPolyline();
                hull.SetExtents(extents);
                if (null != single.BottomLine3D)
                {
                    hull = single.BottomLine3D.Polyline3D.Create2DPolyline();
                    bool check = single.InsideTool.AddLine(hull);
                }
                else
                {
                    hull = single.BuildingLine3D.Polyline3D.Create2DPolyline();
                    bool check = single.InsideTool.AddLine(hull);
                }
            }
            // Pads by 100 times the larger side, which leaves room for the long rays built below.
            extents.ExtendByOffset(Math.Max(extents.GetWidth(), extents.GetHeight()) * 100.0);

            astraightdgm.IF_CreateSearchData(extents);

            // Opposite of CreateBuildingLineHorizon: a triangle is kept when its center lies
            // inside any part's bottom outline.
            foreach (Triangle tri in _unionResult.PitHorizon.InternalTriangulation.Groups.GetCompleteTriangleList())
            {
                bool isInside = false;
                // Bestimmung des Schwerpunktes und Prüfung, ob der Schwerpunkt in der Hülllinie des Urgeländes liegt
                foreach (PitHorizonData single in _singlePitHorizonList)
                {
                    if (true == single.InsideTool.CheckPointInside(tri.Center))
                    {
                        isInside = true;
                        break;
                    }
                }
                if (true == isInside)
                {
                    Triangle bottomtriangle=astraightdgm.AddTriangleByVerticesWithCheck(tri.Vertex1, tri.Vertex2, tri.Vertex3);
                }
            }
            // Calculation data, search data and hulls are refreshed, so GetOuterHull below works
            // on the kept triangles.
            astraightdgm.InternalTriangulation.REALLYSetCalculationData();
            astraightdgm.IF_CreateSearchData(extents);
            astraightdgm.PerformCalculateHullData();

            // The hull is oriented and closed; the wraparound indices in the loop below rely on
            // the closed list repeating its first point at the end.
            constrainedTriangulationHull outerhull = astraightdgm.GetOuterHull();
            outerhull.CheckDirection();
            outerhull.Close();

            // Für die Planumsoberkante wird aus dem Urgelaendehorizont, die obere Horizontschnittlinie der Hülle mit der 
            // Berechnung der Kantenlänge des einzelnen Hüllkantensegmentes extrahiert
            GeoExtents3D urgelaendeextents = new GeoExtents3D();
            // Only the minimum Z of the ground extents is used, to place the plane below.
            urgelaendedgm.GetTriangleExtents(urgelaendeextents);
            GeoExtents3D sohlhorizontextents = new GeoExtents3D();
            astraightdgm.GetTriangleExtents(sohlhorizontextents);
            // Widens the bottom extents in XY by their largest range, so the plane reaches past
            // the rays.
            sohlhorizontextents.ExtendXYByOffset(sohlhorizontextents.GetMaximumRange());
            // Erstellung eines Planumhorizontes für den Einsatz der Nachbehandlung
            // Horizont wird um einen Meter tiefer als Urgelaendehorziont erstellt
            // Die Länge und Breite des Planumhorizontes sind geringfügig größer, um eine sichere Randbehandlung zu erhalten
            dgmHorizon planehorizon = new dgmHorizon();
            // The plane lies 1.0 below the lowest ground point, for example a minimum Z of 312.4
            // puts it at 311.4.
            double planehorizonz = urgelaendeextents.MinPoint.Z - 1.0;
            planehorizon.CreatePlaneHorizon(sohlhorizontextents, planehorizonz);
            planehorizon.InternalTriangulation.REALLYSetCalculationData();

            // Es wird die geforderte Neigung des Sohlhorizontes mit der maximalen Länge auf den Planumhorizont skaliert

            List<EdgeEntry> outeredgelist = new List<EdgeEntry>();
            GeoPoint3D intersection;
            PlaneDefinition plone = new PlaneDefinition();
            PlaneDefinition pltwo = new PlaneDefinition();
            intersection = new GeoPoint3D();
            double outerlength = 0.0;
            // For each hull vertex i the corner is formed by vertices i-2, i-1 and i, with the
            // middle one as the apex.
            for (int i = 0; i < outerhull.HullVertexList.Count; i++)
            {
                GeoPoint3D gpthree = null;
                GeoPoint3D gptwo = null;
                GeoPoint3D gpone = null;
                if (i > 1)
                {
                    gpthree = outerhull.HullVertexList[i - 2];
                    gptwo = outerhull.HullVertexList[i - 1];
                    gpone = outerhull.HullVertexList[i];
                }
                else if (i == 1)
                {
                    // With a closed list of Count 5 (four corners plus the repeat), i = 1 uses 3,
                    // 0 and 1, skipping the repeat at index 4.
                    gpthree = outerhull.HullVertexList[outerhull.HullVertexList.Count - 2];
                    gptwo = outerhull.HullVertexList[i - 1];
                    gpone = outerhull.HullVertexList[i];
                }
                else if (i == 0)
                {
                    // With Count 5, i = 0 uses 2, 3 and 0.
                    gpthree = outerhull.HullVertexList[outerhull.HullVertexList.Count - 3];
                    gptwo = outerhull.HullVertexList[outerhull.HullVertexList.Count - 2];
                    gpone = outerhull.HullVertexList[i];
                }
                // die jeweils vorherige, aktuelle und einen auf das aktuelle Hüllpunktelement folgende
                // Punktelement der Fülllinie wird angeordnet
                GeoPoint3D g3dthree = new GeoPoint3D(gpthree);
                GeoPoint3D g3dtwo = new GeoPoint3D(gptwo);
                GeoPoint3D g3done = new GeoPoint3D(gpone);
                // Both neighbours are lifted to the apex height, so the planes tilt only by
                // slopeAngle and not by the height differences along the hull.
                g3dthree.Z = g3dtwo.Z;
                g3done.Z = g3dtwo.Z;
                // Builds one sloped plane on each of the two hull edges meeting at the apex.
                SetPlaneData(plone, g3dthree, g3dtwo, slopeAngle);
                SetPlaneData(pltwo, g3dtwo, g3done, slopeAngle);
                bool isok = true;
                GeoPoint intersection2d = new GeoPoint();
                // The apex is skipped when it lies within 1e-3 of the line through its neighbours;
                // such a collinear corner has no usable plane intersection.
                GeoTool.MeetPointDef def = GeoTool.Get().CheckPointOnLineDistance(gpthree, gptwo, gpone, ref intersection2d, out outerlength);
                if ((GeoTool.MeetPointDef.MeetAbsolute == def) || (GeoTool.MeetPointDef.MeetRelative == def))
                {
                    if (1e-3 > outerlength)
                    {
                        isok = false;
                    }
                }
                if (true == isok)
                {
                    // The line where the two sloped planes meet gives the direction of a ray from
                    // the apex.
                    if (true == PlaneDefinition.GetPlanesCutline(plone, pltwo, gptwo, 15.0, ref intersection))
                    {
                        EdgeEntry entry = new bridaVik.FunctionHorizonCut.dgmFunctionPit.EdgeEntry(gptwo, intersection);
                        // The ray is extended until it meets the plane horizon; rays without a hit
                        // are dropped.
                        if (true == CalculateEdgeCutWithHorizon(entry, urgelaendedgm, planehorizon))
                        {
                            outeredgelist.Add(entry);
                        }
                    }
                }
            }
            // Crossing rays are shortened to their first crossing, so the rays do not overlap.
            CheckEdgeIntersections(outeredgelist);
            astraightdgm.IF_CreateSearchData(extents);
            EdgeEntry last = null;

            foreach (EdgeEntry outerentry in outeredgelist)
            {
                // Sorting puts the cut points in order from the apex outward, so consecutive
                // points form the sub-segments.
                outerentry.SortPointList();
                for (int i = 1; i < outerentry.CutPointList.Count; i++)
                {
                    TriangulationNeighbourTool.TriangleCutResultPoint crp_one=outerentry.CutPointList[i - 1];
                    TriangulationNeighbourTool.TriangleCutResultPoint crp_two=outerentry.CutPointList[i];
                    // Sub-segments shorter than 1e-4 are not added, to avoid degenerate edges.
                    if (GeoTool.Get().PointDistance3D(crp_one.CutPoint, crp_two.CutPoint) > 1e-4)
                    {
                        constrainedTriangulationEdge segmentedge=astraightdgm.AddEdgeWithPointControl(crp_one.CutPoint, crp_two.CutPoint);
                    }
                }
                // Links the far end of each ray to the far end of the one before it, which builds
                // the outer rim of the bottom.
                if (last != null)
                {
                    astraightdgm.AddEdgeWithPointControl(last.GetLastLogicalPoint().CutPoint, outerentry.GetLastLogicalPoint().CutPoint);
                }
                last = outerentry;
            }
            // Triangulates the kept triangles, the rays and the rim together.
            astraightdgm.InternalTriangulation.PerformTriangulationOnly();
            // The polygon of ray end points (entries with IsPrimaryEdge set) outlines the area to
            // keep; triangles outside it are removed.
            GeoObjectPolyline gobj = new GeoObjectPolyline();
            foreach (EdgeEntry entry in outeredgelist)
            {
                if (entry.IsPrimaryEdge == true)
                {
                    gobj.AddPoint(entry.EdgeEndPoint);
                }
            }
            // es wird der Sohlhorizont innerhalb des Outline Outer Hull nachbehandelt und das Dreieick für Dreieck ohne Überlappung addiert
            TriangulationRepairTool.RemoveOutsidePolyline(astraightdgm.InternalTriangulation, gobj);
            astraightdgm.InternalTriangulation.ClearCalculationData();
            return astraightdgm;
        }

        /// <summary>
        /// Prüft auf Kantenüberschneidungen zwischen ausgehenden Kanten
        /// Die im Ergebnis tendenziell kürzere Kantenlänge wird erhalten
        /// </summary>
        /// <param name="outerEdgeList">Kantenkollektion</param>
        private void CheckEdgeIntersections(List<EdgeEntry> outerEdgeList)
        {
            // Compares every ordered pair, so each crossing is found from both sides.
            GeoPoint intersection = new GeoPoint();
            foreach (EdgeEntry firstEntry in outerEdgeList)
            {
                foreach (EdgeEntry nextentry in outerEdgeList)
                {
                    if (nextentry != firstEntry)
                    {
                        if (true == nextentry.CalculateCutPoint3D(firstEntry, ref intersection, out double w1, out double w2))
                        {
                            double cutdistone = GeoTool.Get().PointDistance(nextentry.EdgeEndPoint,intersection);
                            double cutdisttwo = GeoTool.Get().PointDistance(firstEntry.EdgeEndPoint, intersection);
                            // Crossings within 1e-4 of either ray's end point are ignored, so rays
                            // that merely meet at their ends are not shortened.
                            if ((cutdistone > 1e-4) && (cutdisttwo > 1e-4))
                            {
                                nextentry.AddCutPointToList(intersection.X, intersection.Y, w1);
                                firstEntry.AddCutPointToList(intersection.X, intersection.Y, w2);
                            }
                        }
                    }
                }
            }
            // After sorting, each ray's end moves to the first cut point farther than 1e-4 from
            // its start, which is its nearest crossing. Without crossings that point is the old
            // end, so the ray stays the same.
            foreach (EdgeEntry entry in outerEdgeList)
            {
                entry.SortPointList();
                if (0 != entry.CutPointList.Count)
                {
                    foreach (TriangulationNeighbourTool.TriangleCutResultPoint cutpoint in entry.CutPointList)
                    {
                        // The cut list is then reset to just the new start and end points.
                        if (cutpoint.Distance > 1e-4)
                        {
                            entry.EdgeEndPoint.set3D(cutpoint.CutPoint);
                            entry.ClearCutPointList();
                            entry.SetPointListByEdge();
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Es wird der gesamte Horizont für die Schnittberechnung eines Randbereiches herangezogen
        /// und die Schnittkanten des Randes mit dem Horizonten berechnet
        /// Bei Mehrfachschnitt wird der letzte Schnittpunkt (entferntester) ausgewählt
        /// </summary>
        /// <param name="edge">der Randhorizont</param>
        /// <param name="urgelaendedgm">der Urgelaendehorizont</param>
        /// <param name="planehorizon">der Planumhorizont</param>
        /// <returns></returns>
        private bool CalculateEdgeCutWithHorizon(EdgeEntry edge,dgmHorizon urgelaendedgm,dgmHorizon planehorizon)
        {
            // die Randpunkte einer jeden Seite werden von ihrer Kante verlängert
            // dies führt aber zu einer Schnitterkennung auf einem nicht sichtbaren Horizont und somit
            // würde die Planumszusammenstellung, die auf der Randlinie beruht, fehlerhaft angesehen
            // Es wird deshalb die Kante in ihrer Richtung verlängert
            // Der letzte (dicativ gesehen entfernteste) Schnittpunkt ist dann der entscheidende Punkte, um in jede Richtung im 3D-Raum auzubauen
            List<TriangulationNeighbourTool.TriangleCutResultPoint> cutlist = new List<TriangulationNeighbourTool.TriangleCutResultPoint>();
            // Works on copies, then lengthens the segment by 100000 at its end, so the plane
            // horizon is hit even far away.
            GeoPoint3D gone = new GeoPoint3D(edge.EdgeStartPoint);
            GeoPoint3D gtwo = new GeoPoint3D(edge.EdgeEndPoint);
            GeoTool.Get().LineChangeLength3D(ref gone, ref gtwo,0.0,100000.0);
            // The return flag is not used; only the cut list decides.
            bool check=planehorizon.PerformCutAtLine(gone,gtwo,cutlist);
            if (true==cutlist.Any())
            {
                cutlist.Sort();
                // The end point is moved to the selected cut, and the cut list is rebuilt from the
                // new endpoints.
                TriangulationNeighbourTool.TriangleCutResultPoint cut = cutlist[cutlist.Count - 1];
                edge.EdgeEndPoint.set3D(cut.CutPoint);                
                edge.ClearCutPointList();
                edge.SetPointListByEdge();
                return true;
            }
            // No hit means the caller discards this ray.
            return false;
        }
        /// <summary>
        /// Funktion kerneigene Funktion zur Ermittlung von auf Neigungen bezogenen Polygonen
        /// </summary>
        /// <param name="plane">Polygondefinition</param>
        /// <param name="p1">der erste Punkt</param>
        /// <param name="p2">der zweite Punkt</param>
        /// <param name="slopeAngle">der letzte Punkt</param>
        private void SetPlaneData(PlaneDefinition plane, InterfacePointBase p1, InterfacePointBase p2, double slopeAngle)
        {
            // Direction of p1 to p2 in the plane; the helper point lies 10 units from p2 at that
            // direction minus π/2.
            double direction = GeoTool.Get().PointDirection(p1, p2);
            double distance = 10.0;
            GeoPoint3D outside = new GeoPoint3D();
            bool check = GeoTool.Get().CalculatePointVector(p2, distance, direction - Math.PI/2.0, ref outside);
            // Verkippung der Ebene durch Inneneck der Gebäudegrenzlinie, der Grundständigkeit und des Winkels
            Vector3d middle = new Vector3d(outside.X, outside.Y, 0.0);
            // Axis vector from p2 to p1; the helper point's XY, taken with Z 0, is rotated by
            // slopeAngle around it.
            Vector3d line = new Vector3d((p1.X - p2.X), (p1.Y - p2.Y), (p1.Z - p2.Z));
            middle = middle.RotateAroundNormal(slopeAngle,line);
            outside.setCoord(middle.X, middle.Y, middle.Z);
            // The plane passes through p1, p2 and the rotated helper point, so it contains the
            // hull edge and is tilted by the rotation.
            plane.Define3D(p1, p2, outside);
        }



        /// <summary>
        ///  Berechnung der Vereinigung eines Baugrubentopfes in Hilfsklasse
        ///  Schleifenende, wenn sich ein Horizont nicht überlappen lässt oder die Schleife 2x durchlaufen wurde 
        /// </summary>
        /// <param name="parentBG">die Baugrube, von welcher die Horiozonte abgeleitet wurden</param>
        /// <param name="horizonlist">die Liste der Horizonte</param>
        /// <param name="isMirrored">ist der Horizont Abtrag oder Auftrag (gespiegelt)</param>
        public void PerformUnion(Baugrube.Data.BG parentBG,List<PitHorizonData> horizonlist,bool isMirrored)
        {
            // Resets and collects the extents of every part, then pads them by ten times the
            // larger side; the result sizes the search grid of the union horizon.
            _globalUnionResultExtents.Init();
            foreach (PitHorizonData pitsingle in horizonlist)
            {
                bool check=pitsingle.PitHorizon.GetTriangleExtents(_globalUnionResultExtents);
            }
            _globalUnionResultExtents.ExtendByOffset(Math.Max(_globalUnionResultExtents.GetWidth(), _globalUnionResultExtents.GetHeight()) * 10.0);
            _unionResult = null;

            _singlePitHorizonList = horizonlist;
            // A single part becomes the result itself (the same object), so the renaming at the
            // end changes that part's own horizon.
            if (1 == _singlePitHorizonList.Count)
            {
                _unionResult = _singlePitHorizonList[0];
            }
            else
            {
                // Per-part extents are only needed for the overlap tests of the multi-part path.
                _singlePitHorizonList.ForEach(p => p.SetTriangleExtents());
                List<UnionHorizonEntry> entrylist = new List<UnionHorizonEntry>();
                foreach (PitHorizonData horizon in _singlePitHorizonList)
                {
                    UnionHorizonEntry one = new UnionHorizonEntry();
                    one.SetHorizon(horizon, isMirrored);
                    entrylist.Add(one);
                }

                int index = 0;
                int subindex = 0;
                // Progress updates come every Count/23 parts, for example 46 parts give an update
                // on every third entry.
                int subprogressbarindex = _singlePitHorizonList.Count / 23;
                _unionResult = null;
                ((ModuleBase)baseModuleInterface._Instance).graphicConnection.ChangeTextProgressBar(garvotor_multiLanguageSupport.Multi.X1_Union3 + _singlePitHorizonList.Count.ToString());
                // Pass 0 cuts triangles against triangles, and pass 1 cuts edges against
                // triangles, so the pass 1 edge lists already contain the triangle cuts.
                int loopcounter = 2;
                for (int j = 0; j < loopcounter; j++)
                {
                    foreach (UnionHorizonEntry horizon in entrylist)
                    {
                        subindex++;
                        if (subindex > subprogressbarindex)
                        {
                            subindex = 0;
                            ((ModuleBase)baseModuleInterface._Instance).graphicConnection.ChangeTextProgressBar(garvotor_multiLanguageSupport.Multi.X1_Union4 + (index / 2).ToString() + "/" + _singlePitHorizonList.Count.ToString());
                        }
                        foreach (UnionHorizonEntry innerhorizon in entrylist)
                        {
                            if (horizon != innerhorizon)
                            {
                                // Only pairs with overlapping padded extents are processed; the
                                // pairs are ordered, so each unordered pair is visited twice per
                                // pass.
                                if (true == horizon.Horizon.TriangleExtents.CheckOverlapping(innerhorizon.Horizon.TriangleExtents))
                                {
                                    // An exception for one pair is swallowed, so the union
                                    // continues with the remaining pairs.
                                    try
                                    {
                                        PerformUnionSubFunction(horizon, innerhorizon, isMirrored, j);
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                        }
                        index++;
                    }
                }
                ((ModuleBase)baseModuleInterface._Instance).graphicConnection.ChangeTextProgressBar(garvotor_multiLanguageSupport.Multi.X1_Union5);

                foreach (UnionHorizonEntry horizon in entrylist)
                {
                    // Adds the crossings between edges of the same part before the result is
                    // assembled.
                    CheckLocalEdges(horizon);
                }
                UnionResult = CreateResultHorizonGlobal(parentBG,entrylist, isMirrored);
            }
            // Refreshes the data, computes hulls and border lines, then writes the stored name,
            // code and color.
            _unionResult.PitHorizon.IF_REALLYSetCalculationData();
            int hullcount = _unionResult.PitHorizon.PerformCalculateHullsAndBorderlines(false);

            _unionResult.PitHorizon.InternalPropertyData.Name = _dgmNAME;
            _unionResult.PitHorizon.InternalPropertyData.Kennziffer = _dgmKZ;         
            _unionResult.PitHorizon.InternalPropertyData.TriangleColor = _dgmCOLOR;
        }
        /// <summary>
        /// Berechnung der Vereinigung eines einzelnen Baugrubenteiles zu anderen Teilen eines Baugrubentopfes in Hilfsklasse
        /// </summary>
        /// <param name="entryONE">der zur Vereinigung stehende Horizont</param>
        /// <param name="entryTWO">der einzelne Horizont</param>
        /// <param name="isMirrored">ist der Horizont Abtrag (gespiegelte Normaldefinition)</param>
        /// <param name="loopcount">an welcher Schleifenposition wird die Funktion durchlaufen</param>
        /// <param name="data3D">bei einer Schleife von 2 und NULL kann ein 3D-Horizont für die Visualisierung durchgereicht werden</param>
        /// <param name="debug">soll die Visualisierung im Debugmodus erfolgen</param>
        public void PerformUnionSubFunction(UnionHorizonEntry entryONE, UnionHorizonEntry entryTWO, bool isMirrored,int loopcount, ViewerDataContainer data3D = null, bool debug = false)
        {
            // Prüfung auf Dreieckschnitt
            if (0 == loopcount)
            {
                // Triangle cutting runs once per unordered pair. Both lists are updated before the
                // cut, so the reverse call skips it, and only entryONE receives the new
                // intersection edges.
                if (false == entryONE.Horizon.TriangleCutHorizonList.Contains(entryTWO.Horizon))
                {
                    if (false == entryTWO.Horizon.TriangleCutHorizonList.Contains(entryONE.Horizon))
                    {
                        entryONE.Horizon.AddToTriangleCutHorizonList(entryTWO.Horizon);
                        entryTWO.Horizon.AddToTriangleCutHorizonList(entryONE.Horizon);
                        int check = CutTriangles(entryONE, entryTWO);
                    }
                }
            }

            // Kantenprüfung
            if (1 == loopcount)
            {
                // Edge cutting has no guard and runs for both orders, so each part's edges are cut
                // against the other part's surface.
                int check = CutEdges(entryONE, entryTWO);
            }

            // The links are stored in both directions without duplicates;
            // CreateResultHorizonGlobal uses them to gather neighbour edges and run inside tests.
            if (false == entryONE.Horizon.ConnectedHorizonList.Contains(entryTWO.Horizon))
            {
                entryONE.Horizon.AddToConnectedHorizonList(entryTWO.Horizon);
            }
            if (false == entryTWO.Horizon.ConnectedHorizonList.Contains(entryONE.Horizon))
            {
                entryTWO.Horizon.AddToConnectedHorizonList(entryONE.Horizon);
            }

            if (false == entryONE.ConnectedEntryList.Contains(entryTWO))
            {
                entryONE.AddToConnectedEntryList(entryTWO);
            }
            if (false == entryTWO.ConnectedEntryList.Contains(entryONE))
            {
                entryTWO.AddToConnectedEntryList(entryONE);
            }
        }
        /// <summary>
        /// Erstellung des Baugrubenteil-Horizontes mit den Schnittinformationen
        /// </summary>
        /// <param name="parentBG">die Baugrube</param>
        /// <param name="entrylist">Liste der Horizonte</param>
        /// <param name="isMirrored">sind die Horizontnormalenvektoren gespiegelt</param>
        /// <returns>der resultierende Horizont des Baugrubenteiles</returns>
        public PitHorizonData CreateResultHorizonGlobal(Baugrube.Data.BG parentBG, List<UnionHorizonEntry> entrylist, bool isMirrored)
        {
            // Sub-segments of 0.001 or less are not kept.
            double toleranztriangledistance=0.001;
            ((ModuleBase)baseModuleInterface._Instance).graphicConnection.ChangeTextProgressBar(garvotor_multiLanguageSupport.Multi.X1_Union6);
            PitHorizonData result = new PitHorizonData();
            result.PitHorizon = new dgmHorizon();
            // The search grid spans the global union extents plus 1.0.
            result.PitHorizon.InternalTriangulation.InternalPointData.ClearSearchData();

            GeoExtents extents = new GeoExtents();
            extents.ExtendByExtent(_globalUnionResultExtents);
            extents.ExtendByOffset(1.0);
            result.PitHorizon.InternalTriangulation.InternalPointData.CreateSearchData(extents, 2000);

            // es werden diverse Aktionen durchgeführt, um die definierten Kanten zu retten
            List<TriangulationNeighbourTool.HullDefinitionData> hulldatalist = new List<TriangulationNeighbourTool.HullDefinitionData>();
            int counter = 0;
            int globalprogressbarindex = entrylist.Count / 23;
            ((ModuleBase)baseModuleInterface._Instance).graphicConnection.ChangeTextProgressBar(garvotor_multiLanguageSupport.Multi.X1_Union5);
            // Each part's edges are cut against its own edges and the edges of all connected
            // parts, adding the crossings as cut points.
            foreach (var horizon in entrylist)
            {
                List<EdgeEntry> listonEntries = new List<EdgeEntry>();
                List<EdgeEntry> listallEntries = new List<EdgeEntry>();
                listonEntries.AddRange(horizon.ListOfEdges);
                listallEntries.AddRange(horizon.ListOfEdges);
                foreach (UnionHorizonEntry otherhorizon in horizon.ConnectedEntryList)
                {
                    listallEntries.AddRange(otherhorizon.ListOfEdges);
                }
                CheckEdgesForCuts(listonEntries, listallEntries);
            }
            int progressbarindex = 1;
            foreach (var horizon in entrylist)
            {
                counter++;
                if (counter > globalprogressbarindex)
                {
                    counter = 0;
                    ((ModuleBase)baseModuleInterface._Instance).graphicConnection.ChangeTextProgressBar(garvotor_multiLanguageSupport.Multi.X1_Union7 + 
                        progressbarindex.ToString() + "/" + entrylist.Count.ToString());
                }
                progressbarindex++;
                // Every hull of every part is marked as a hole and collected; the list is passed
                // to the trimming after triangulation.
                foreach (TriangulationNeighbourTool.HullData hd in horizon.Horizon.PitHorizon.InternalTriangulation.InternalCalculationData.NeighbourTool.OwnHullData.ListOfHulls)
                {
                    hd.HullKind = TriangulationNeighbourTool.HullData.HullKindDef.Hole;
                }
                hulldatalist.Add(horizon.Horizon.PitHorizon.InternalTriangulation.InternalCalculationData.NeighbourTool.OwnHullData);
                // Splits each edge at its sorted cut points and tests every piece longer than the
                // tolerance.
                foreach (EdgeEntry edge in horizon.ListOfEdges)
                {
                    edge.SortPointList();
                    for (int i = 1; i < edge.CutPointList.Count; i++)
                    {
                        TriangulationNeighbourTool.TriangleCutResultPoint cutpoint = edge.CutPointList[i - 1];
                        TriangulationNeighbourTool.TriangleCutResultPoint cutpointother = edge.CutPointList[i];
                        if (GeoTool.Get().PointDistance3D(cutpoint.CutPoint, cutpointother.CutPoint) > toleranztriangledistance)
                        {
                            GeoPoint3D teststart = new GeoPoint3D();
                            GeoPoint3D testfirst = new GeoPoint3D();
                            GeoPoint3D testsecond = new GeoPoint3D();
                            // The higher endpoint is used as the probe; for a piece from Z 5.0 to
                            // Z 4.0 the probe comes from the 5.0 end.
                            if (cutpoint.CutPoint.Z > cutpointother.CutPoint.Z)
                            {
                                testfirst.set3D(cutpoint.CutPoint);
                                testsecond.set3D(cutpointother.CutPoint);
                            }
                            else
                            {
                                testfirst.set3D(cutpointother.CutPoint);
                                testsecond.set3D(cutpoint.CutPoint);
                            }
                            // LineChangeLength3D with -0.003 moves the probe along the piece, so
                            // it does not sit exactly on a shared end point.
                            bool check = GeoTool.Get().LineChangeLength3D(ref testfirst, ref testsecond, -0.003, 0.0);
                            teststart.set3D(testfirst);
                            bool owncheck = false;
                            // The piece is kept unless the probe lies inside some other connected
                            // part, according to CheckPointInside with the given mirroring.
                            foreach (PitHorizonData ownhorizons in horizon.Horizon.ConnectedHorizonList)
                            {
                                if (horizon.Horizon != ownhorizons)
                                {
                                    if (true == ownhorizons.CheckPointInside(teststart, edge, isMirrored))
                                    {
                                        owncheck = true;
                                        break;
                                    }
                                }
                            }
                            if (false == owncheck)
                            {
                                edge.AddConstraint(cutpoint.CutPoint, cutpointother.CutPoint);
                            }

                        }
                    }
                }
            }
            ((ModuleBase)baseModuleInterface._Instance).graphicConnection.ChangeTextProgressBar(garvotor_multiLanguageSupport.Multi.X1_Union8);
            // berechnen der Kantenverwendung (Vertices)
            foreach (UnionHorizonEntry horizon in entrylist)
            {
                // After all constraints exist, endpoints within 0.0001 of endpoints in this part
                // or connected parts are snapped together.
                List<EdgeEntry> listonEntries = new List<EdgeEntry>();
                List<EdgeEntry> listallEntries = new List<EdgeEntry>();
                listonEntries.AddRange(horizon.ListOfEdges);
                listallEntries.AddRange(horizon.ListOfEdges);
                foreach (UnionHorizonEntry otherhorizon in horizon.ConnectedEntryList)
                {
                    listallEntries.AddRange(otherhorizon.ListOfEdges);
                }
                CheckEdgeVertices(listonEntries, listallEntries);
            }                     
            // Erstellung des neuen Gesamthorizontes
            foreach (UnionHorizonEntry horizon in entrylist)
            {
                // Every kept constraint becomes a constrained edge of the result; coinciding
                // points are handled by AddEdgeWithPointControl.
                foreach (EdgeEntry edge in horizon.ListOfEdges)
                {
                    foreach (Constraint constraint in edge.Constraints)
                    {
                            constrainedTriangulationEdge newedge = result.PitHorizon.AddEdgeWithPointControl(constraint.InternalEdge.StartPoint, constraint.InternalEdge.EndPoint);
                    }
                }
            }
            ((ModuleBase)baseModuleInterface._Instance).graphicConnection.ChangeTextProgressBar(garvotor_multiLanguageSupport.Multi.X1_Union9);
            // Triangulates only, without further processing; the trimming follows.
            result.PitHorizon.InternalTriangulation.PerformTriangulationAndNoOther();
            ((ModuleBase)baseModuleInterface._Instance).graphicConnection.ChangeTextProgressBar(garvotor_multiLanguageSupport.Multi.X1_Union10);
            
            // Trims the result against the collected hull and hole data with the tolerances 0.001
            // and 0.02.
            TriangulationRepairTool.RemoveOnHullsAndHolesWithCompleteCheck(result.PitHorizon.InternalTriangulation, hulldatalist,0.001,0.02);
            result.PitHorizon.IF_REALLYSetCalculationData();
            ((ModuleBase)baseModuleInterface._Instance).graphicConnection.ChangeTextProgressBar(garvotor_multiLanguageSupport.Multi.X1_Union11);


            // Korrektur Hülllinie und korrekte Überreste
            if (null == parentBG)
            {
                // Without a pit record (the IF_PerformUnion path), repair always runs. On success
                // the horizon is cleared and refilled in the standard solid group; on an exception
                // the message is shown and the horizon stays as it was.
                try
                {
                    List<Triangle> triangle = MeshMedic.RepairTriangulation(result.PitHorizon.InternalTriangulation.GetCompleteTriangleList(),
                        MeshMedic.Options.Default.With(o => o.Mode = MeshMedic.MedicModes.All).With(o => o.ColinearEpsilon = Global.AbsoluteEpsilon)).ToList();
                    result.PitHorizon.Clear();
                    TriangleGroup group = result.PitHorizon.InternalTriangulation.GetStandardSolidgroup();
                    triangle.ForEach(tri => result.PitHorizon.InternalTriangulation.AddTriangle(group, tri));
                }
                catch (Exception exc)
                {
                    global::garvotorMessageBox.ShowMessage(exc.Message, garvotor_multiLanguageSupport.Multi.STD_CriticalError);
                }
            }
            else
            {
                // With a pit record, repair runs only in the repairOnly and repairAndReduce modes.
                if (parentBG.CalcRepairReduceMode == Baugrube.Data.BG.RepairReduceMode.repairOnly
                    || parentBG.CalcRepairReduceMode == Baugrube.Data.BG.RepairReduceMode.repairAndReduce)
                {
                    try
                    {
                        List<Triangle> triangle = MeshMedic.RepairTriangulation(result.PitHorizon.InternalTriangulation.GetCompleteTriangleList(),
                            MeshMedic.Options.Default.With(o => o.Mode = MeshMedic.MedicModes.All).With(o => o.ColinearEpsilon = Global.AbsoluteEpsilon)).ToList();
                        result.PitHorizon.Clear();
                        TriangleGroup group = result.PitHorizon.InternalTriangulation.GetStandardSolidgroup();
                        triangle.ForEach(tri => result.PitHorizon.InternalTriangulation.AddTriangle(group, tri));
                    }
                    catch (Exception exc)
                    {
                        global::garvotorMessageBox.ShowMessage(exc.Message, garvotor_multiLanguageSupport.Multi.STD_CriticalError);
                    }
                }
            }
            // Point reduction follows the same pattern: it always runs without a pit record, and
            // only in repairAndReduce mode with one.
            if (null == parentBG)
            {
                try
                {
                    List<Triangle> triangle = MeshMedic.PointReduction.Reduce(result.PitHorizon.InternalTriangulation.GetCompleteTriangleList(), 100.0, Angle.FromDEG(0.01)).ToList();
                    result.PitHorizon.Clear();
                    TriangleGroup group = result.PitHorizon.InternalTriangulation.GetStandardSolidgroup();
                    triangle.ForEach(tri => result.PitHorizon.InternalTriangulation.AddTriangle(group, tri));
                }
                catch (Exception exc)
                {
                    DialogResult dr = global::garvotorMessageBox.ShowMessage(exc.Message, garvotor_multiLanguageSupport.Multi.STD_ERROR_WHILE_REDUCING);
                }

            }
            else
            {
                if (parentBG.CalcRepairReduceMode == Baugrube.Data.BG.RepairReduceMode.repairAndReduce)
                {
                    try
                    {
                        List<Triangle> triangle = MeshMedic.PointReduction.Reduce(result.PitHorizon.InternalTriangulation.GetCompleteTriangleList(), 100.0, Angle.FromDEG(0.01)).ToList();
                        result.PitHorizon.Clear();
                        TriangleGroup group = result.PitHorizon.InternalTriangulation.GetStandardSolidgroup();
                        triangle.ForEach(tri => result.PitHorizon.InternalTriangulation.AddTriangle(group, tri));
                    }
                    catch (Exception exc)
                    {
                        DialogResult dr = global::garvotorMessageBox.ShowMessage(exc.Message, garvotor_multiLanguageSupport.Multi.STD_ERROR_WHILE_REDUCING);
                    }
                }
            }
            // Fixes the triangle orientation; the count of repaired triangles is not used.
            int counterlocal = result.PitHorizon.IF_checkAndRepairOrientation();
            result.PitHorizon.IF_REALLYSetCalculationData();
            ((ModuleBase)baseModuleInterface._Instance).graphicConnection.ChangeTextProgressBar(garvotor_multiLanguageSupport.Multi.X1_Union12);

            return result;
        }

        /// <summary>
        /// Setzt die Koordinatendaten der Horizontdefinition begründet auf die Position des Baugrubenpolygons
        /// </summary>
        /// <param name="edge"></param>
        /// <param name="v1"></param>
        /// <param name="v2"></param>
        /// <param name="minPoint"></param>
        private void SetEdgeVerticesWithExtentsMinSubtract(Edge edge, Point v1, Point v2, GeoPoint3D minPoint)
        {
            // Shifts both points by the minimum point; for example (1250.5, 830.25, 12.0) minus
            // (1200, 800, 10) gives (50.5, 30.25, 2.0). The caller adds the minimum back to the
            // intersection.
            edge.StartPoint = new Point(v1.X - minPoint.X, v1.Y - minPoint.Y, v1.Z - minPoint.Z);
            edge.EndPoint = new Point(v2.X - minPoint.X, v2.Y - minPoint.Y, v2.Z - minPoint.Z);
        }
        /// <summary>
        /// Berechnung einzelner Kantenschnitte mit Kanten im Gesamthorizont
        /// </summary>
        /// <param name="checkEdges"></param>
        /// <param name="onEdges"></param>
        private void CheckEdgesForCuts(List<EdgeEntry> checkEdges,List<EdgeEntry> onEdges)
        {
            // The working edges, the tool and the output points are created once and reused for
            // every pair.
            GeoExtents3D extents = new GeoExtents3D();
            Edge editEdge = new Edge();
            Edge otherEdge = new Edge();
            GeoToolFunctionCutEdgeOnEdge egoe = new GeoToolFunctionCutEdgeOnEdge();
            GeoPoint3D intersection = new GeoPoint3D();
            GeoPoint3D intersection2d= new GeoPoint3D();

            foreach (EdgeEntry checkEntry in checkEdges)
            {
                Edge checkEdge = checkEntry.CreateEdge();
                foreach (EdgeEntry lookUpEntry in onEdges)
                { 
                    // An entry is never compared with itself; only checkEntry receives the cut
                    // point, with no distance set.
                    if (lookUpEntry != checkEntry)
                    {
                        Edge lookUpEdge = lookUpEntry.CreateEdge();
                        // The extents cover both edges, so both are shifted by the same minimum
                        // point.
                        extents.Init();
                        extents.ExtendByPoint(checkEdge.StartPoint); extents.ExtendByPoint(checkEdge.EndPoint);
                        extents.ExtendByPoint(lookUpEdge.StartPoint); extents.ExtendByPoint(lookUpEdge.EndPoint);
                        SetEdgeVerticesWithExtentsMinSubtract(editEdge, checkEdge.StartPoint, checkEdge.EndPoint, extents.MinPoint);
                        SetEdgeVerticesWithExtentsMinSubtract(otherEdge, lookUpEdge.StartPoint, lookUpEdge.EndPoint, extents.MinPoint);
                        egoe.SetCutEdges(editEdge, otherEdge);
                        egoe.PerformFunctionEdgeRelations();
                        if (true == egoe.HasEdgeCuts())
                        {
                            // The first output point, shifted back by the minimum point, is stored
                            // as the cut point on checkEntry.
                            if (true == egoe.CalculateLinesIntersection2D(intersection2d, intersection, true, 0.001))
                            {
                                TriangulationNeighbourTool.TriangleCutResultPoint crp = new TriangulationNeighbourTool.TriangleCutResultPoint();
                                crp.CutPoint.X = intersection2d.X+extents.MinPoint.X;
                                crp.CutPoint.Y = intersection2d.Y+extents.MinPoint.Y;
                                crp.CutPoint.Z = intersection2d.Z+extents.MinPoint.Z;
                                checkEntry.AddToCutPointList(crp);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Berechnung der Koordinaten der Elparate undder Vereinigungskanten zur Allokierung der auszuwählenden Kanten
        /// </summary>
        /// <param name="checkedges"></param>
        /// <param name="onedges"></param>
        private void CheckEdgeVertices(List<EdgeEntry> checkedges,List<EdgeEntry> onedges)
        {
            // Snaps each constraint endpoint that lies within 0.0001 of an endpoint on another
            // edge onto that coordinate, so the triangulation receives identical points instead of
            // near duplicates.
            foreach(EdgeEntry checkedge in checkedges)
            {
                EdgeEntry innerCE = checkedge;
                foreach(EdgeEntry onedge in onedges)
                {
                    if(onedge != innerCE)
                    {
                        foreach(Constraint checkconstraint in innerCE.Constraints)
                        {
                            foreach(Constraint onconstraint in onedge.Constraints)
                            {
                                // The four tests run one after another, so a later match can
                                // override an earlier snap of the same point.
                                if(checkconstraint.InternalEdge.StartPoint.DistanceTo(onconstraint.InternalEdge.StartPoint)<0.0001)
                                {
                                    checkconstraint.InternalEdge.StartPoint.SetCoord(onconstraint.InternalEdge.StartPoint);
                                }
                                if (checkconstraint.InternalEdge.StartPoint.DistanceTo(onconstraint.InternalEdge.EndPoint) < 0.0001)
                                {
                                    checkconstraint.InternalEdge.StartPoint.SetCoord(onconstraint.InternalEdge.EndPoint);
                                }
                                if (checkconstraint.InternalEdge.EndPoint.DistanceTo(onconstraint.InternalEdge.StartPoint) < 0.0001)
                                {
                                    checkconstraint.InternalEdge.EndPoint.SetCoord(onconstraint.InternalEdge.StartPoint);
                                }
                                if (checkconstraint.InternalEdge.EndPoint.DistanceTo(onconstraint.InternalEdge.EndPoint) < 0.0001)
                                {
                                    checkconstraint.InternalEdge.EndPoint.SetCoord(onconstraint.InternalEdge.EndPoint);
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Überprüfung, ob Referenzkanten in der eingenen Horizontanbindung sich schneiden
        /// </summary>
        /// <param name="horizon">einzelner Horizont der Vereinigung eines Baugrubenteiles</param>
        private void CheckLocalEdges(UnionHorizonEntry horizon)
        {
            // Compares edges within one part only, works in global coordinates without the local
            // shift, and adds a cut point to both edges of each crossing.
            GeoToolFunctionCutEdgeOnEdge egoe = new GeoToolFunctionCutEdgeOnEdge();
            GeoPoint3D intersection = new GeoPoint3D();
            GeoPoint3D intersection2d = new GeoPoint3D();

            foreach (EdgeEntry checkentry in horizon.ListOfEdges)
            {
                EdgeEntry innerCheck = checkentry;
                Edge edgeToCheck = innerCheck.CreateEdge();
                foreach(EdgeEntry lookupentry in horizon.ListOfEdges)
                {
                    if(lookupentry!=innerCheck)
                    {
                        Edge lookupEdge=lookupentry.CreateEdge();
                        egoe.SetCutEdges(edgeToCheck, lookupEdge);
                        egoe.PerformFunctionEdgeRelations();
                        if (true == egoe.HasEdgeCuts())
                        {
                            // Each ordered pair is visited, so a crossing is added to each edge
                            // twice.
                            if (true == egoe.CalculateLinesIntersection2D(intersection, intersection2d, true, 0.001))
                            {
                                TriangulationNeighbourTool.TriangleCutResultPoint crp = new TriangulationNeighbourTool.TriangleCutResultPoint();
                                crp.CutPoint.X = intersection.X;
                                crp.CutPoint.Y = intersection.Y;
                                crp.CutPoint.Z = intersection.Z;
                                innerCheck.AddToCutPointList(crp);
                                crp = new TriangulationNeighbourTool.TriangleCutResultPoint();
                                crp.CutPoint.X = intersection2d.X;
                                crp.CutPoint.Y = intersection2d.Y;
                                crp.CutPoint.Z = intersection2d.Z;
                                lookupentry.AddToCutPointList(crp);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Berechnung der Überlagerung der Kanten und der Vereinigung der Baugrubenteile
        /// Die Kanten, die in einem Baugrubenteil liegen, sind korrekterweise nochmals mit dem anderen Baugrubenteil 
        /// zu kontrollieren.
        /// </summary>
        /// <param name="horizonOne">der zu bearbeitende Horizont</param>
        /// <param name="horizonTwo">der fremde Horizont</param>
        /// <returns>Anzahl von gelinkten Punkten</returns>
        private int CutEdges(UnionHorizonEntry horizonOne, UnionHorizonEntry horizonTwo)
        {
            // The counter is never increased, so the method returns 0; callers ignore the value.
            int cutcount = 0;
            // Cuts against the other part's cut horizon when it exists.
            dgmHorizon tohorizon = horizonTwo.Horizon.GetHorizonToCutOn();
            foreach (EdgeEntry edgeone in horizonOne.ListOfEdges)
            {
                // Edges shorter than 0.003 are skipped.
                if (GeoTool.Get().PointDistance3D(edgeone.EdgeStartPoint,edgeone.EdgeEndPoint) <0.003)
                {
                    continue;
                }
                // Schnitt der Kante mit allen Dreiecken des Gesamthorizontes
                // werden die relevanten Dreieckstellen entdeckt?
        
                try
                {
                    Edge internalEdgeChecking = new Edge(new Point(edgeone.EdgeStartPoint), new Point(edgeone.EdgeEndPoint));
                    // Tests the edge against every used triangle of the other surface and adds
                    // each piercing point with its distance from the start.
                    foreach (Triangle mytri in tohorizon.InternalTriangulation.GetUsedTriangleList())
                    {
                        Point intersectionPoint = mytri.Intersect3d(internalEdgeChecking);
                        if (null != intersectionPoint)
                        {
                            // An edge with both endpoints within 0.0001 of the triangle's plane
                            // lies in that plane, so the hit is ignored.
                            double dist1 = mytri.GetPlane().DistanceTo(internalEdgeChecking.StartPoint);
                            double dist2 = mytri.GetPlane().DistanceTo(internalEdgeChecking.EndPoint);
                            if ((dist1 < 0.0001) && (dist2 < 0.0001))
                            {
                                continue;
                            }
                            TriangulationNeighbourTool.TriangleCutResultPoint crp = new TriangulationNeighbourTool.TriangleCutResultPoint();
                            crp.CutPoint.X = intersectionPoint.X;
                            crp.CutPoint.Y = intersectionPoint.Y;
                            crp.CutPoint.Z = intersectionPoint.Z;
                            crp.Distance = GeoTool.Get().PointDistance3D(edgeone.EdgeStartPoint, intersectionPoint);
                            edgeone.AddToCutPointList(crp);
                        } 
                    }
                    edgeone.SortPointList();
                }
                catch (Exception)
                {
                    // An exception stops the whole method, leaving the remaining edges without cut
                    // points.
                    return 0;
                }
            }
            return cutcount;
        }
        /// <summary>
        /// Setzt die Koordinatendaten anhand der vorhandenen Extents
        /// </summary>
        /// <param name="tri">Dreieckselement</param>
        /// <param name="v1">Punktelement</param>
        /// <param name="v2">Punktelement</param>
        /// <param name="v3">Punktelement</param>
        /// <param name="minPoint">Minimalpoint des Extents</param>
        private void SetTriangleVerticesWithExtentsMinSubtract(Triangle tri, Point v1, Point v2, Point v3, GeoPoint3D minPoint)
        {
            // Shifts the three vertices by the shared minimum point, so the intersection works on
            // small coordinates; CutTriangles adds the minimum back.
            tri.SetVertex1(new Point(v1.X - minPoint.X, v1.Y - minPoint.Y, v1.Z - minPoint.Z));
            tri.SetVertex2(new Point(v2.X - minPoint.X, v2.Y - minPoint.Y, v2.Z - minPoint.Z));
            tri.SetVertex3(new Point(v3.X - minPoint.X, v3.Y - minPoint.Y, v3.Z - minPoint.Z));
        }

        /// <summary>
        /// Baugrubenteilschnitt - Schnitterkennung zwischen einem Dreieck und allen Dreiecken eines anderen Horizontes
        /// </summary>
        /// <param name="horizonOne">Horizont der Baugrube</param>
        /// <param name="horizonTwo">Horizont des Urgeländes</param>
        /// <returns>Anzahl von gelinkten Punkten</returns>
        private int CutTriangles(UnionHorizonEntry horizonOne, UnionHorizonEntry horizonTwo)
        {
            // Two triangles are allocated once and refilled for every pair.
            int cutcount = 0;            
            GeoExtents3D extents = new GeoExtents3D();

            Triangle editTriangle = new Triangle();
            Triangle otherTriangle = new Triangle();
            // horizonOne's own PitHorizon triangles are cut against the other part's cut horizon
            // when one exists.
            dgmHorizon tohorizon = horizonTwo.Horizon.GetHorizonToCutOn();
            // Resets the calculation tolerance before the intersection tests.
            CalculationTool.SetToleranceToStandard();

            // Compares every used triangle against every used triangle of the other surface, so
            // the cost grows with the product of both counts.
            foreach (TriangulationNeighbourTool.NeighbourTriangle ownTR in horizonOne.Horizon.PitHorizon.InternalTriangulation.InternalCalculationData.NeighbourTool.NeighbourTriangleList)
            {
                if (true == ownTR.IsCurrentlyUsedTriangle)
                {
                    // prüfe auf Winkelkompatibilität, wenn Dreieck im Begriff ist, aktiv zu werden
                    foreach (TriangulationNeighbourTool.NeighbourTriangle otherTR in tohorizon.InternalTriangulation.InternalCalculationData.NeighbourTool.NeighbourTriangleList)
                    {
                        if (true == otherTR.IsCurrentlyUsedTriangle)
                        {
                            Vector3d n1 = ownTR.Original.NormalVector.Normalize();
                            Vector3d n2 = otherTR.Original.NormalVector.Normalize();
                            // Pairs whose normals differ by less than 0.15 rad (about 8.6°) are
                            // skipped as near-parallel.
                            if (Vector3d.Angle(n1, n2) < 0.15)
                            {
                                continue;
                            }
                            // The shared extents of both triangles give the minimum point for the
                            // shift.
                            extents.Init();
                            extents.ExtendByPoint(ownTR.Original.Vertex1); extents.ExtendByPoint(ownTR.Original.Vertex2); extents.ExtendByPoint(ownTR.Original.Vertex3);
                            extents.ExtendByPoint(otherTR.Original.Vertex1); extents.ExtendByPoint(otherTR.Original.Vertex2); extents.ExtendByPoint(otherTR.Original.Vertex3);
                            SetTriangleVerticesWithExtentsMinSubtract(editTriangle, ownTR.Original.Vertex1, ownTR.Original.Vertex2, ownTR.Original.Vertex3, extents.MinPoint);
                            SetTriangleVerticesWithExtentsMinSubtract(otherTriangle, otherTR.Original.Vertex1, otherTR.Original.Vertex2, otherTR.Original.Vertex3, extents.MinPoint);
                            // A non-null result is the 3D segment where the two triangles cross.
                            Edge intersection = editTriangle.Intersect3d(otherTriangle);
                            if (null != intersection)
                            {
                                // The segment is shifted back to global coordinates, flagged as a
                                // triangle cut and added to horizonOne only.
                                EdgeEntry entry = new EdgeEntry(null);
                                entry.EdgeStartPoint.setCoordWithExtentsMinAdd(intersection.StartPoint.X, intersection.StartPoint.Y, intersection.StartPoint.Z, extents);
                                entry.EdgeEndPoint.setCoordWithExtentsMinAdd(intersection.EndPoint.X, intersection.EndPoint.Y, intersection.EndPoint.Z, extents);
                                entry.SetPointListByEdge();
                                entry.IsTriangleCut = true;
                                horizonOne.AddToListOfEdges(entry);
                                cutcount++;
                            }
                        }
                    }
                }
            }
            return cutcount;
        }

        /// <summary>
		/// Der Baugrubenhorizont wird in Interfaceklasse erzeugt.
		/// Die Punkte und Linien in der Hilfsklasse sind zur Horizontbildung anzuordnen.
		/// </summary>
		/// <param name="dgm">der Boden- und Nachbildungshorizont</param>
        public void IF_CreateHorizon(isl_interface_dgmFunctionPit_HorizonData dgm)
        {
            // Casts to PitHorizonData and discards the success flag.
            CreatePitHorizon((PitHorizonData)dgm);
        }
        /// <summary>
        /// Baugrubenhorizont(e) von Hilfsklasse mit Interfaceklasse
        /// Linienübergabe wird in Hilfsklasse vorgenommen.
        /// Es werden diverse Parameter mit übergeben und funktionalen Ergebnisse interpretiert.
        /// </summary>
        /// <param name="dgmlist">die Gesamtliste der Horizontkollektion</param>
        /// <param name="isMirrored">die Horizontnormalendaten, ob sie gespiegelt sind</param>
        public void IF_PerformUnion(List<isl_interface_dgmFunctionPit_HorizonData> dgmlist, bool isMirrored)
        {
            // Each entry is cast to PitHorizonData, so other implementations throw.
            List<PitHorizonData> listOfHorizons = new List<PitHorizonData>();
            foreach (isl_interface_dgmFunctionPit_HorizonData data in dgmlist)
            {
                listOfHorizons.Add((PitHorizonData)data);
            }

            // Passing no pit record means repair and reduction always run in
            // CreateResultHorizonGlobal.
            PerformUnion(null,listOfHorizons, isMirrored);
        }
        /// <summary>
        /// Horizontübertragung von Hilfsklasse mit Interfaceklasse
        /// Fertigstellung durch Normalendaten des Horizonts.
        /// </summary>
        /// <returns>der Finalhorizont des Baugrubentopfes</returns>
        public isl_interface_dgmHorizon IF_GetUnionResultHorizon()
        {
            // Throws if PerformUnion has not set UnionResult yet.
            return UnionResult.PitHorizon;
        }

        /// <summary>
        /// Fixed offset options for the slope build; only the height comes from the caller.
        /// </summary>
        private class HorizonSlopeOptionsAdapter : IOffsetOptions, ICommonOptions
        {
            private readonly double _height;
            public HorizonSlopeOptionsAdapter(double h) => _height = h;

            /// <summary>
            /// Every property except Height returns a constant.
            /// </summary>
            public OffsetMode Mode => OffsetMode.GlobalAbsolute;
            public double Height => _height;
            public double ClippingFactor => 2;
            public HorizontalOffsetDirection Direction => HorizontalOffsetDirection.Right;
            public OffsetReduction Reduction => OffsetReduction.None;
            /// <summary>
            /// Returns a new options object on each access.
            /// </summary>
            public NarrowAngleOptions NarrowAngleOptions => new NarrowAngleOptions(NarrowAngleHandling.None, 2.1, 0.01, 0.005);
            public double PointReductionDelta => 0.1;
            public double PointSnappingDistance => 0.0001;
            public double SelfIntersectionDistance => 0.001;
            public bool IgnoreDirtyConnections => false;
            public bool ShowDebugger => false;
            public bool CreateClosedTriangulation => false;
            public bool CreateOutlines => false;
            public ICustomExport CustomExport => null;
            public IResultMeshValidator MeshValidator => null;
        }
    }
}
