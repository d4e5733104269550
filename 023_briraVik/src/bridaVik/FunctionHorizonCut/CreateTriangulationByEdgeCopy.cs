/*
 * Builds a new triangulated horizon from the neighbour edges of registered source horizons plus
 * any extra edges. Callers register inputs with AddSourceHorizon and AddSourceEdge, then call
 * Perform. Perform sizes the result's search data from both inputs, passes each edge to
 * ResultHorizon.AddEdgeWithPointControl, triangulates, and can drop triangles whose centre lies
 * outside every source hull.
 */
using solsaBex;
using bridaVik.DataStructures;
using zalroRia;
using static zalroRia.TriangulationNeighbourTool;
using System.Collections.Generic;
using static solsaBex.garvotor_interface_geoExtents;

namespace bridaVik.FunctionHorizonCut
{
	public class CreateTriangulationByEdgeCopy
	{
		public dgmHorizon ResultHorizon = new dgmHorizon();

		public List<dgmHorizon> SourceHorizonList=new List<dgmHorizon>();
		
		public List<NeighbourEdge> SourceEdgeList=new List<NeighbourEdge>();

		#region Constructor

		public CreateTriangulationByEdgeCopy()
		{
		}

		#endregion

		public void AddSourceEdge(InterfacePointBase pa,InterfacePointBase pe)
        {
			NeighbourEdge ne = new NeighbourEdge(null);
			ne.StartPoint = new valtenia.VectorGeometry.Point(pa);
			ne.EndPoint = new valtenia.VectorGeometry.Point(pe);
			SourceEdgeList.Add(ne);
        }

		public void AddSourceHorizon(dgmHorizon dgm)
        {
			
			//----- is needed when triangulation recreated!!
			dgm.InternalTriangulation.InternalCalculationData = new TriangulationCalculationContext();
			// Perform and CheckOnSourceInside read NeighbourTool from this context, so every
			// horizon must be registered through this method before Perform runs.
			dgm.InternalTriangulation.InternalCalculationData.SetNeighbourToolOnly(dgm.InternalTriangulation);

			SourceHorizonList.Add(dgm);
		}

		public void Perform(bool removeOnSource=true, bool addSourceEdges=false)
        {
			// Extents grow from source triangles and extra edge endpoints, so the search data
			// covers every point added below.
			var extents = new GeometrieManager.GeoExtents();

			foreach (var v in SourceHorizonList)
            {
				bool valid = v.GetTriangleExtents(extents);
			}

			foreach (var v in SourceEdgeList)
            {
				bool valid = extents.ExtendByPoint(v.StartPoint);
				valid = extents.ExtendByPoint(v.EndPoint);
			}

			extents.ExtendByOffset(1);
            
			ResultHorizon.IF_CreateSearchData(extents);

			//make Edges						NeighbourEdges -> constrainedTriangulationEdges
			foreach (var v in SourceHorizonList)
            {
				foreach (NeighbourEdge ne in v.InternalTriangulation.InternalCalculationData.NeighbourTool.ListOfNeighbourEdges)
                {
					var ed=ResultHorizon.AddEdgeWithPointControl(ne.StartPoint, ne.EndPoint);
				}
            }

			//SourceEdgeList
			foreach(var v in SourceEdgeList)
            {
				var ed = ResultHorizon.AddEdgeWithPointControl(v.StartPoint, v.EndPoint);
			}

			TriangulationFunctionInterface.PerformTriangulationOnly(ResultHorizon.InternalTriangulation);

			if (removeOnSource)
			{
				foreach (var v in ResultHorizon.InternalTriangulation.Groups.Groups)
				{
					// Iterating backwards keeps indices valid: removing index 2 of 5 shifts only
					// indices 3 and 4, which were already checked.
					for (int i = v.Count - 1; i >= 0; i--)
					{
						if (!CheckOnSourceInside(v.GetTriangleAt(i).Center))
						{
							v.RemoveTriangleAt(i);
						}
					}
				}
			}

			//remove all edges added with addconstrainededge!!
			ResultHorizon.InternalTriangulation.InternalEdgeData.Clear();
			// After the clear, only the extra edges are re-added, not the copied source edges.
			if (addSourceEdges)
            {
				foreach(var v in SourceEdgeList)
                {
					ResultHorizon.AddEdgeWithPointControl(v.StartPoint, v.EndPoint);
				}
            }
		}

		/// <summary>
		/// Returns true at the first source horizon whose hulls contain the point; with no source
		/// horizons it returns false.
		/// </summary>
		public bool CheckOnSourceInside(InterfacePointBase checkpoint)
        {
			foreach(var v in SourceHorizonList)
            {
				if (v.InternalTriangulation.InternalCalculationData.NeighbourTool.CheckPointInsideHulls(checkpoint))
					return true;
            }

			return false;
        }

	}
}
