/*
 * Checks whether a container's triangles are inverted; if so, it flips every triangle by swapping
 * its vertices and returns false, otherwise it returns true.
 */
using valtenia;
using drareTra;
using galnono;
using System.Linq;

namespace zalroRia {
    public static class TC_TriangulationRepair {
		public static bool TestAndRepairInsideOut(TriangulationContainer tContainer) {
			var alltriangles = tContainer.EnumerateAllTriangles().ToList();
			if (alltriangles.IsInverted()) {
				foreach (var item in tContainer.EnumerateAllTriangles()) {
					item.InvertNormalVectorByVertexSwitching();
				}
				return false;
			} else {
				return true;
			}
		}
	}
}
