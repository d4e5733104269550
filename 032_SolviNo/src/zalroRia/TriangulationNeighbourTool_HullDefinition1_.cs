/*
 * Holds the list of hulls traced for one triangulation and treats index 0 as the outer hull. This
 * matches the descending-area sort applied by SecondHullCalculationTool. PerformCheckHullKind
 * labels each hull as filled or hole from its turning direction and the side of its first edge on
 * which the border triangle lies. It then writes that label and the hull onto the hull's edges.
 */
using System.Collections.Generic;
using System.Linq;
using valtenia.VectorGeometry;
using solsaBex;
using pelvaRio;
using drareTra;
using GeometrieManager;

namespace zalroRia
{
    public partial class TriangulationNeighbourTool : TriangulationCalculationContextEmbeddedTool, garvotor_interface_triangulationNeighbourTool
    {
        public class HullDefinitionData
        {
            public List<HullData> ListOfHulls = new List<HullData>();
            public HullDefinitionData() { }

            public void Clear()
            {
                this.ListOfHulls.Clear();
            }

            /// <summary>
            /// Null when no hull exists.
            /// </summary>
            public HullData GetOuterHull()
            {
                if(this.ListOfHulls.Count>0)
                {
                    return this.ListOfHulls[0];
                }
                return null;
            }

            /// <summary>
            /// Builds a new polyline on each call, which also refreshes the hull's HullDirection;
            /// null when the list is empty.
            /// </summary>
            public GeoObjectPolyline GetOutlinePolyline()
            {
                GeoObjectPolyline gpl = null;
                if(this.ListOfHulls.Count>0)
                {
                    gpl = this.ListOfHulls[0].CreatePolylineWithDirectionCalculation();
                }
                return gpl;
            }

            public void CreateHullInsides()
            {
                foreach (HullData hd in this.ListOfHulls)
                {
                    hd.CheckAndCreateInside();
                }
            }

            /// <summary>
            /// Counterclockwise with the triangle on the left, or clockwise with it on the right,
            /// gives Filled. The opposite combinations give Hole, and anything else stays Undefined
            /// for now.
            /// </summary>
            public void PerformCheckHullKind(TriangulationNeighbourTool tridata)
            {
                foreach (HullData hull in ListOfHulls)
                {
                    // HullDirection is refreshed here only when HullInside is still null.
                    // Otherwise the value from the last polyline creation is used.
                    hull.CheckAndCreateInside();
                    // Only the first edge is inspected, and First throws for a hull without edges.
                    GeoTool.SideDef side = hull.HullEdges.First().GetBorderTriangleSide();

                    hull.HullKind = HullData.HullKindDef.Undefined;
                    if (hull.HullDirection == HullData.DirectionDef.CounterClockwise)
                    {
                        if (side == GeoTool.SideDef.SideLeft)
                        {
                            hull.HullKind = HullData.HullKindDef.Filled;
                        }
                        else if (side == GeoTool.SideDef.SideRight)
                        {
                            hull.HullKind = HullData.HullKindDef.Hole;
                        }
                    }
                    else if (hull.HullDirection == HullData.DirectionDef.Clockwise)
                    {
                        if (side == GeoTool.SideDef.SideRight)
                        {
                            hull.HullKind = HullData.HullKindDef.Filled;
                        }
                        else if (side == GeoTool.SideDef.SideLeft)
                        {
                            hull.HullKind = HullData.HullKindDef.Hole;
                        }
                    }

                    // Filled hulls mark their edges as outer borders and holes as inner borders.
                    // Every edge gets HullConnection, even for a hull still Undefined.
                    foreach (HullEdgeAligned hea in hull.HullEdges)
                    {
                        if (hull.HullKind == HullData.HullKindDef.Filled)
                        {
                            hea.OriginalEdge.BorderType = NeighbourEdge.BorderTypeDefinition.OuterBorderEdge;
                        }
                        else if (hull.HullKind == HullData.HullKindDef.Hole)
                        {
                            hea.OriginalEdge.BorderType = NeighbourEdge.BorderTypeDefinition.InnerBorderEdge;
                        }
                        hea.OriginalEdge.HullConnection = hull;
                    }
                }
                // Hulls still Undefined become Hole here, after edge tagging, so their edges keep
                // their former BorderType.
                foreach (HullData hull in ListOfHulls)
                {
                    if(hull.HullKind == HullData.HullKindDef.Undefined)
                    {
                        hull.HullKind = HullData.HullKindDef.Hole;
                    }
                }
            }

            /// <summary>
            /// Merges the extents of every hull's plan polyline into ext.
            /// </summary>
            public void PerformSetCompleteExtents(GeoExtents ext)
            {
                foreach(HullData hull in ListOfHulls)
                {
                    hull.CreatePolylineWithDirectionCalculation().SetExtents(ext);
                }
            }
        }
    }
}
