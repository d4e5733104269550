/*
 * Base class whose GetColor returns black unless a subclass overrides it.
 */
using System.Drawing;

namespace GraphicManager_TORBEDEX {
	public class GMGeomPBBase : GMGeomBase {
		public virtual Color GetColor() {
			return Color.Black;
		}
	}
}
