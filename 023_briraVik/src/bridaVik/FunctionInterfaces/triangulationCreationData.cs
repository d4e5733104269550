/*
 * Collects triangulation input as a list of horizons, each holding edges built from points or
 * polylines. StartCreationTriangulation creates a new singleHorizonData, appends it to
 * CreationHorizonList and makes it current. Every later add call goes to that current horizon,
 * where the points are wrapped into one creationEdge polyline that is tagged with the given edge
 * type. The IF_ methods serve the interface: they cast interface-typed arguments to the concrete
 * types and forward them. StartCreationTriangulation must run before any add call, because until
 * then CurrentCreationHorizon is null and forwarding to it throws a NullReferenceException.
 */
using zalroRia;
using System.Collections.Generic;

namespace bridaVik.FunctionInterfaces
{
    public class triangulationCreationData : solsaBex.isl_interface_dgmFunctionTriangulationCreationData
    {
        /// <summary>
        /// Holds the edges of one horizon. Each AddEdge or AddEdgePolygon call appends exactly one
        /// creationEdge, so the list length equals the number of add calls.
        /// </summary>
        public class singleHorizonData
        {
            public List<creationEdge> creationEdgeList = new List<creationEdge>();
            /// <summary>
            /// Builds a two-point edge, with the first point before the second, so the polyline
            /// keeps the direction from pa to pe.
            /// </summary>
            public void AddEdge(double pax, double pay, double paz, double pex, double pey, double pez, solsaBex.isl_interface_dgmFunctionTriangulationCreationDataDefinition.EdgeTypeDef edgetype)
            {
                creationEdge ce = new creationEdge();
                ce.AddPoint(pax, pay, paz);
                ce.AddPoint(pex, pey, pez);
                ce.EdgeType = edgetype;
                this.creationEdgeList.Add(ce);
            }
            public void AddEdge(solsaBex.InterfacePointBase pa, solsaBex.InterfacePointBase pe, solsaBex.isl_interface_dgmFunctionTriangulationCreationDataDefinition.EdgeTypeDef edgetype)
            {
                creationEdge ce = new creationEdge();
                ce.AddPoint(pa);
                ce.AddPoint(pe);
                ce.EdgeType = edgetype;
                this.creationEdgeList.Add(ce);
            }

            /// <summary>
            /// The whole vertex list becomes a single creationEdge, with points in list order. An
            /// empty vertex list still appends an edge that has no points.
            /// </summary>
            public void AddEdgePolygon(torvaRel.CommonDataNamedLine original, solsaBex.isl_interface_dgmFunctionTriangulationCreationDataDefinition.EdgeTypeDef edgetype)
            {
                creationEdge ce = new creationEdge();
                foreach (torvaRel.CommonDataNamedPoint p in original.VertexList)
                {
                    ce.AddPoint(p);

                }
                ce.EdgeType = edgetype;
                this.creationEdgeList.Add(ce);

            }
            /// <summary>
            /// Same as the named-line overload, but takes its points from the polyline's PL list in
            /// order.
            /// </summary>
            public void AddEdgePolygon(GeometrieManager.GeoObjectPolyline3D original, solsaBex.isl_interface_dgmFunctionTriangulationCreationDataDefinition.EdgeTypeDef edgetype)
            {
                creationEdge ce = new creationEdge();
                foreach (GeometrieManager.GeoPoint3D p in original.PL)
                {
                    ce.AddPoint(p);

                }
                ce.EdgeType = edgetype;
                this.creationEdgeList.Add(ce);

            }
        }
        /// <summary>
        /// A polyline plus its edge type. Each AddPoint appends a newly constructed GeoPoint3D
        /// built from its arguments.
        /// </summary>
        public class creationEdge
        {
            public solsaBex.isl_interface_dgmFunctionTriangulationCreationDataDefinition.EdgeTypeDef EdgeType;
            public GeometrieManager.GeoObjectPolyline3D EdgePolyline = new GeometrieManager.GeoObjectPolyline3D();

            public void AddPoint(solsaBex.InterfacePointBase point)
            {
                EdgePolyline.AddPoint(new GeometrieManager.GeoPoint3D(point));
            }
            public void AddPoint(double xc, double yc, double zc)
            {
                EdgePolyline.AddPoint(new GeometrieManager.GeoPoint3D(xc, yc, zc));
            }
        }

        /// <summary>
        /// Null until the first StartCreationTriangulation call, then always the last horizon
        /// created. Earlier horizons stay in CreationHorizonList but receive no further edges.
        /// </summary>
        singleHorizonData CurrentCreationHorizon;

        public List<singleHorizonData> CreationHorizonList = new List<singleHorizonData>();
        public triangulationCreationData()
        {
        }
        /// <summary>
        /// Each call opens a new horizon. Two calls with no edges between them leave an empty
        /// horizon in the list.
        /// </summary>
        public void StartCreationTriangulation()
        {
            CurrentCreationHorizon = new singleHorizonData();
            CreationHorizonList.Add(CurrentCreationHorizon);
        }
        public void AddCreationEdge(solsaBex.InterfacePointBase pa, solsaBex.InterfacePointBase pe, solsaBex.isl_interface_dgmFunctionTriangulationCreationDataDefinition.EdgeTypeDef edgetype)
        {
            CurrentCreationHorizon.AddEdge(pa, pe, edgetype);
        }
        public void AddCreationEdge(double pax, double pay, double paz, double pex, double pey, double pez, solsaBex.isl_interface_dgmFunctionTriangulationCreationDataDefinition.EdgeTypeDef edgetype)
        {
            CurrentCreationHorizon.AddEdge(pax, pay, paz, pex, pey, pez, edgetype);
        }
        public void AddCreationAddEdgePolygon(torvaRel.CommonDataNamedLine original, solsaBex.isl_interface_dgmFunctionTriangulationCreationDataDefinition.EdgeTypeDef edgetype)
        {
            CurrentCreationHorizon.AddEdgePolygon(original, edgetype);
        }
        public void AddCreationAddEdgePolygon(GeometrieManager.GeoObjectPolyline3D original, solsaBex.isl_interface_dgmFunctionTriangulationCreationDataDefinition.EdgeTypeDef edgetype)
        {
            CurrentCreationHorizon.AddEdgePolygon(original, edgetype);
        }


        public void IF_StartCreationTriangulation()
        {
            this.StartCreationTriangulation();
        }

        /// <summary>
        /// The cast requires the argument to actually be a torvaRel.CommonDataNamedLine; any other
        /// implementation fails at the cast.
        /// </summary>
        public void IF_AddCreationAddEdgePolygon(solsaBex.isl_interface_commonDataNamedLine original, solsaBex.isl_interface_dgmFunctionTriangulationCreationDataDefinition.EdgeTypeDef edgetype)
        {
            this.AddCreationAddEdgePolygon((torvaRel.CommonDataNamedLine)original, edgetype);
        }

        /// <summary>
        /// The argument must be a GeometrieManager.GeoObjectPolyline3D for the cast to succeed.
        /// </summary>
        public void IF_AddCreationAddEdgePolygon(solsaBex.garvotor_interface_geometry_polyline3D original, solsaBex.isl_interface_dgmFunctionTriangulationCreationDataDefinition.EdgeTypeDef edgetype)
        {
            this.AddCreationAddEdgePolygon((GeometrieManager.GeoObjectPolyline3D)original, edgetype);
        }

        public void IF_AddCreationEdge(solsaBex.InterfacePointBase pa, solsaBex.InterfacePointBase pe, solsaBex.isl_interface_dgmFunctionTriangulationCreationDataDefinition.EdgeTypeDef edgetype)
        {
            this.AddCreationEdge(pa, pe, edgetype);
        }

        public void IF_AddCreationEdge(double pax, double pay, double paz, double pex, double pey, double pez, solsaBex.isl_interface_dgmFunctionTriangulationCreationDataDefinition.EdgeTypeDef edgetype)
        {
            this.AddCreationEdge(pax, pay, paz, pex, pey, pez, edgetype);
        }
    }
}
