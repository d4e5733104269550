/*
 * Records an XY point and the pipes meeting there. The constructor adds the main pipe, and addPipe
 * skips null but does not filter duplicates.
 */
using System.Collections.Generic;

using  GeometrieManager;

namespace WeldeLin
{
	public class pipeIntersection
	{
		public GeoPoint3D gp = new GeoPoint3D();
		public List<GarvotorHaltung> pipeList = new List<GarvotorHaltung>();
		
		public pipeIntersection(double x, double y, GarvotorHaltung mainPipe)
		{
			gp.X = x;
			gp.Y = y;
			addPipe(mainPipe);
		}
		
		public void addPipe(GarvotorHaltung pipe)
		{
			if (pipe != null)
			{
				pipeList.Add(pipe);
			}
		}
	}
}
