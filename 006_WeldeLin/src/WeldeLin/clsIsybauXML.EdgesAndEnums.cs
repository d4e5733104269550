using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using GeometrieManager;

namespace WeldeLin
{
    //https://www.isybau.org/
    //http://www.wingis-online.de/wingis/de/community/downloads/2154/datenmodellerweiterung-zur-einbeziehung-unterirdischer-infrastruktur.pdf

    /// <summary>
    /// This class is a container class for the sewer data which should be exported to the Isybau norm
    /// Bitte auch vgl. Planungshilfe Kanalbau
    /// </summary>
    public sealed partial class clsIsybauXML
    {
        /// <summary>
        /// Dictionary for material translation for Isybau format
        /// </summary>
        private Dictionary<string, string> material;

        /// <summary>
        /// Gets the all edges of the connector including the connecting edge on the main line
        /// </summary>
        /// <param name="hA">The Garvotor house connection</param>
        /// <param name="MovedConnectingPoint">if you have moved the 'original' connecting point the drawn is different to the calculated. 
        /// Must set the coordinate of the real connection point</param>
        /// <returns>list of edges to output (isybau format)</returns>
        private List<IsybauEdge> GetConnectorEdges(GarvotorHausanschluss hA, GeoPoint3D MovedConnectingPoint)
        {
            // The edges are collected from the last polygon vertex down to the first, so each edge
            // runs from vertex i to vertex i-1. For example, with 4 vertices the edges are 3→2,
            // 2→1 and 1→0.
            var result = new List<IsybauEdge>();

            {
                IsybauEdge iE = null;

                //the first edge is the 'connecting' edge
                if (hA.PipeAxis3D.PipePolygon.Count > 1)
                {
                    for (int i = hA.PipeAxis3D.PipePolygon.Count - 1; i > 0; i--)
                    {
                        iE = new IsybauEdge();
                        iE.start = new GeoPoint3D(hA.PipeAxis3D.PipePolygon[i].X, hA.PipeAxis3D.PipePolygon[i].Y, hA.PipeAxis3D.PipePolygon[i].Z); ;
                        iE.ende = new GeoPoint3D(hA.PipeAxis3D.PipePolygon[i - 1].X, hA.PipeAxis3D.PipePolygon[i - 1].Y, hA.PipeAxis3D.PipePolygon[i - 1].Z); ;
                        result.Add(iE);
                    }
                }

                // This assumes the polygon has at least two vertices. If it has one or none, no
                // edge is added, and both result[0] and Last() throw on the empty list.
                result[0].PointArrtibStart = GetPointAttribSewerString(hA, true);
                // With a single edge, the start and end attributes are both set on the same
                // object.
                result.Last().PointArrtibEnd = GetPointAttribSewerString(hA, false);

                // Only the end point of the final edge is replaced. That end comes from polygon
                // vertex 0, and the stored polygon itself stays unchanged.
                if (MovedConnectingPoint != null)
                {
                    // The point object is assigned directly, not copied into a new GeoPoint3D, so
                    // the edge and the caller hold the same instance.
                    result.Last().ende = MovedConnectingPoint;
                }
            }
            return result;
        }

        /// <summary>
        /// Gets the isybau object of a sewer
        /// </summary>
        /// <param name="haltung">The haltung to get isybau data from</param>
        /// <returns>the isybau buffer object</returns>
        private isybauBufferObject GetIsybauPipe(GarvotorHaltung haltung)
        {
            // Zulauf/Ablauf are swapped as whole sets (node name, node type, invert height, X, Y),
            // so each side stays consistent with its own manhole. If the flow-direction setting is
            // changed without swapping the whole set, a node name ends up paired with the other
            // end's coordinates.
            var isybauObject = new isybauBufferObject();

            if (WeldeLin.Get().isInFlowDirection == true)
            {
                isybauObject.knotenZulauf = haltung.Manhole1.isybauName; //von
                isybauObject.knotenAblauf = haltung.Manhole2.isybauName;
                isybauObject.sohlhoeheZulauf = haltung.Haltungsanfang.Z;
                isybauObject.sohlhoeheAblauf = haltung.Haltungsende.Z;
                isybauObject.xZulauf = haltung.Haltungsanfang.X;
                isybauObject.yZulauf = haltung.Haltungsanfang.Y;
                isybauObject.xAblauf = haltung.Haltungsende.X;
                isybauObject.yAblauf = haltung.Haltungsende.Y;

                isybauObject.knotenTypZulauf = GetNodeType(haltung.Manhole1);
                isybauObject.knotenTypAblauf = GetNodeType(haltung.Manhole2);
            }
            else
            {
                isybauObject.knotenZulauf = haltung.Manhole2.isybauName; //von
                isybauObject.knotenAblauf = haltung.Manhole1.isybauName;
                isybauObject.sohlhoeheZulauf = haltung.Haltungsende.Z;
                isybauObject.sohlhoeheAblauf = haltung.Haltungsanfang.Z;
                isybauObject.xZulauf = haltung.Haltungsende.X;
                isybauObject.yZulauf = haltung.Haltungsende.Y;
                isybauObject.xAblauf = haltung.Haltungsanfang.X;
                isybauObject.yAblauf = haltung.Haltungsanfang.Y;
                isybauObject.knotenTypZulauf = GetNodeType(haltung.Manhole2);
                isybauObject.knotenTypAblauf = GetNodeType(haltung.Manhole1);
            }
            // These fields do not depend on the direction and are set the same way in both cases.
            isybauObject.objektBezeichnung = haltung.isybauName;
            isybauObject.strName = haltung.Strassenname;
            isybauObject.strSchluessel = haltung.Strassenschluessel;
            isybauObject.length = haltung.Haltungslaenge;
            isybauObject.material = GetMaterial(haltung.Nummer, haltung.Material);

            // With no axis vertices, the object gets no edges at all, not even a straight edge
            // from Zulauf to Ablauf.
            if (haltung._PipeAxis.VertexList.Count > 0)
            {
                // The first edge connects the Zulauf point to the nearest end of the axis. Its
                // start carries "END", matching the "END" on the end of the closing edge.
                var ed = new IsybauEdge
                {
                    start = new GeoPoint3D(isybauObject.xZulauf, isybauObject.yZulauf, isybauObject.sohlhoeheZulauf),
                    PointArrtibStart = "END",
                };

                // Which axis end counts as nearest follows the same flag that chose Zulauf above,
                // so the chain has no gaps. In flow direction, Zulauf is Haltungsanfang and the
                // axis is walked from index 0.
                if (WeldeLin.Get().isInFlowDirection == true)
                {
                    ed.ende = new GeoPoint3D(haltung._PipeAxis.VertexList[0].X, haltung._PipeAxis.VertexList[0].Y, haltung._PipeAxis.VertexList[0].Z);
                }
                else
                {
                    ed.ende = new GeoPoint3D(haltung._PipeAxis.VertexList.Last().X, haltung._PipeAxis.VertexList.Last().Y, haltung._PipeAxis.VertexList.Last().Z);
                }
                isybauObject.kanten.Add(ed);


                //hier die punkte entgegen der eigenlichen fließrichtung
                if (WeldeLin.Get().isInFlowDirection == true)
                {
                    // n vertices give n-1 inner edges. A single vertex gives none, and the chain
                    // is then only the entry edge and the closing edge.
                    for (int i = 0; i < haltung._PipeAxis.VertexList.Count - 1; i++)
                    {
                        ed = new IsybauEdge
                        {
                            start = new GeoPoint3D(haltung._PipeAxis.VertexList[i].X, haltung._PipeAxis.VertexList[i].Y, haltung._PipeAxis.VertexList[i].Z),
                            ende = new GeoPoint3D(haltung._PipeAxis.VertexList[i + 1].X, haltung._PipeAxis.VertexList[i + 1].Y, haltung._PipeAxis.VertexList[i + 1].Z),
                        };
                        isybauObject.kanten.Add(ed);
                    }
                }
                else
                {
                    // The reverse walk produces the same segments as the forward walk, but with
                    // start and end swapped and in the opposite order.
                    for (int i = haltung._PipeAxis.VertexList.Count - 1; i > 0; i--)
                    {
                        ed = new IsybauEdge
                        {
                            start = new GeoPoint3D(haltung._PipeAxis.VertexList[i].X, haltung._PipeAxis.VertexList[i].Y, haltung._PipeAxis.VertexList[i].Z),
                            ende = new GeoPoint3D(haltung._PipeAxis.VertexList[i - 1].X, haltung._PipeAxis.VertexList[i - 1].Y, haltung._PipeAxis.VertexList[i - 1].Z),
                        };
                        isybauObject.kanten.Add(ed);
                    }
                }
                // The closing edge runs from the far axis end to the Ablauf point. Across the
                // whole pipe there are n+1 edges, with each edge's end equal to the next edge's
                // start.
                ed = new IsybauEdge();

                if (WeldeLin.Get().isInFlowDirection == true)
                {
                    ed.start = new GeoPoint3D(haltung._PipeAxis.VertexList.Last().X, haltung._PipeAxis.VertexList.Last().Y, haltung._PipeAxis.VertexList.Last().Z);
                }
                else
                {
                    ed.start = new GeoPoint3D(haltung._PipeAxis.VertexList[0].X, haltung._PipeAxis.VertexList[0].Y, haltung._PipeAxis.VertexList[0].Z);
                }

                ed.ende = new GeoPoint3D(isybauObject.xAblauf, isybauObject.yAblauf, isybauObject.sohlhoeheAblauf);
                ed.PointArrtibEnd = "END";
                isybauObject.kanten.Add(ed);
            }
            return isybauObject;
        }

        /// <summary>
        /// Gets the isybau object from a house connection
        /// If a manhole is placed on the tee the lower/upper manhole link must be
        /// set to this manhole first.
        /// </summary>
        /// <param name="eBC">Export buffer container</param>
        /// <param name="connectorType">The connector type</param>
        /// <param name="writeDrain">if set to <c>true</c> a drainage line is nedded</param>
        /// <returns>an isybau buffer object</returns>
        private isybauBufferObject GetIsybauConnector(exportBufferConn eBC, GarvotorHausanschluss.haTypeList connectorType, bool writeDrain)
        {
            // Node names and types come from the links already stored on eBC, so those links must
            // be set (and not null) before this call. A tee manhole has to be linked first. Here
            // no direction swap is applied and no edges are built. The length is the 2D length of
            // the connection.
            var isybauObject = new isybauBufferObject //connection line
            {
                knotenZulauf = eBC.upperNodeLink.Nodename,
                knotenAblauf = eBC.lowerNodeLink.Nodename,
                sohlhoeheZulauf = eBC.conn.HoeheSohleEnde,
                sohlhoeheAblauf = eBC.conn.ConnectingPoint.Z,
                knotenTypZulauf = GetNodeTypeString(eBC.upperNodeLink.NodeType),
                knotenTypAblauf = GetNodeTypeString(eBC.lowerNodeLink.NodeType),
                length = eBC.conn.HaLaenge2D,
                material = GetMaterial(eBC.conn.Nummer, eBC.conn.Material)
            };
            return isybauObject;
        }

        /// <summary>
        /// Output format for Iswbau
        /// </summary>
        public enum IsybauBaseTypes { unknown, Kante, Knoten };

        /// <summary>
        /// The definition of Isybau edge types
        /// </summary>
        public enum IsybauEdgeTypes
        {
            /// <summary>
            /// Sewer
            /// </summary>
            Haltung,
            /// <summary>
            /// House path/Hausleitung/Hausanschluss
            /// </summary>
            Leitung,
            /// <summary>
            /// gutter
            /// </summary>
            Rinne,
            /// <summary>
            /// Channel
            /// </summary>
            Gerinne,
            /// <summary>
            /// unknown
            /// </summary>
            unknown
        };

        /// <summary>
        /// The drainage types of Isybau
        /// </summary>
        public enum IsybauDrainageSystems
        {
            /// <summary>
            /// Rain sewer
            /// </summary>
            [Description("Regenwasser")]
            KR,
            /// <summary>
            /// Wastewater sewer
            /// </summary>
            [Description("Schmutzwasser")]
            KS,
            /// <summary>
            /// Mixed water sewer
            /// </summary>
            [Description("Mischwasser")]
            KM,
            /// <summary>
            /// unknown
            /// </summary>
            [Description("nicht definiert")]
            unknown
        };
    }
}
