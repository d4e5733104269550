/*
 * Base for triangulated shapes: holds the local coordinate system and output container, and one
 * TriangulationTool shared statically by every instance of every derived class.
 */
using System.Runtime.CompilerServices;
using valtenia.VectorGeometry;
using solsaBex;
using galnono;
using GeometrieManager;

namespace zalroRia {
    public class TriangulatedVolumeBase {
		/// <summary>
		/// Static, so all shapes share one tool; derived code calls TriTool.Init before each use to
		/// reset state left by earlier runs.
		/// </summary>
		protected static TriangulationTool TriTool = new TriangulationTool();
		private galnono.CoordinateSystemTool.CoordinateSystem3D CurrentCoordsys = new galnono.CoordinateSystemTool.CoordinateSystem3D();
		private TriangulationContainer CurrentContainer = new TriangulationContainer();

		public TriangulatedVolumeBase() {
		}

		public galnono.CoordinateSystemTool.CoordinateSystem3D CS { get { return CurrentCoordsys; } }

		public TriangulationContainer TC {
			get { return CurrentContainer; }
			set { CurrentContainer = value; }
		}

		/// <summary>
		/// TriangulatedVolumeBase.Init
		/// </summary>
		public void Init() {
			// Clears whichever container TC currently holds, including one assigned through the
			// setter.
			TC.Clear();
		}
    }
}
