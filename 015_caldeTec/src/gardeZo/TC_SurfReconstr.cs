/*
 * Rebuilds a triangle surface from the segments of all lines in a group and shows it in an
 * external viewer.
 */
using System.Collections.Generic;
using System.Drawing;

using valtenia.ComputationalGeometry;

using valtenia.VectorGeometry;

using torvaRel;
using lorlaZa;
using caltaBex;
using zalroRia;
using Range = valtenia.Range;

namespace gardeZo
{
	public static class TC_SurfReconstr
	{
		public static VolumeObject3D v3D;

		/// <summary>
		/// A line with n vertices gives n-1 edges between consecutive vertices, and a line with
		/// fewer than two vertices adds none.
		/// </summary>
		static List<valtenia.VectorGeometry.Edge> getEgdes(CommonDataLineGroupInternal group)
		{
			List<valtenia.VectorGeometry.Edge> result = new List<valtenia.VectorGeometry.Edge>();
			valtenia.VectorGeometry.Edge edge = null;
			valtenia.VectorGeometry.Point point0 = null, point1 = null;

			foreach (CommonDataNamedLine line in group.LineList)
			{
				for (int i = 1; i < line.VertexList.Count; i++)
				{
					point0 = new valtenia.VectorGeometry.Point(line.VertexList[i - 1]);
					point1 = new valtenia.VectorGeometry.Point(line.VertexList[i]);

					edge = new valtenia.VectorGeometry.Edge(point0, point1);
					result.Add(edge);
				}
			}
			return result;
		}

		/// <summary>
		/// On success the surface is kept in the static v3D, replacing any earlier one, and shown
		/// in lime green. With no triangles nothing is shown, v3D stays as it was and false is
		/// returned.
		/// </summary>
		public static bool createSurfaceByLines(CommonDataLineGroupInternal group)
		{
			SurfaceReconstructor sufR = new SurfaceReconstructor(getEgdes(group));
			sufR.ReconstructSurface(3);
			int errorcode = 0;
			List<valtenia.VectorGeometry.Triangle> triList = sufR.GetSurfaceAsTriangleList(ref errorcode);
			if (triList.Count > 0)
			{
				v3D = new VolumeObject3D();
				TriangleGroup gr = v3D._Container.GetStandardSolidgroup();

				foreach (valtenia.VectorGeometry.Triangle tri in triList)
				{
					bool ret = v3D._Container.AddTriangle(tri.Vertex1, tri.Vertex2, tri.Vertex3);
				}


				ViewerDataContainer viewData = new ViewerDataContainer();
				viewData.AddObject(v3D, "Reconstructed Surface", Color.LimeGreen, true);
				viewData.DisplayExternalViewer();
				return true;
			}

			return false;
		}
	}
}
