/*
 * When drawn, passes its two stored flags to the canvas as the current draw mode and selection
 * mode states.
 */
using GraphicManager_TORBEDEX;

namespace GraphicManager_TORBEDEX {
	public class GMGeomDSModes : GMGeomBase {
		public bool DrawMode;
		public bool SelectMode;

		public override void Draw(GraphicCanvas canvas) {
			canvas.SetCurrentDrawModeActive(DrawMode);
			canvas.SetCurrentSelectionModeActive(SelectMode);
		}
	}
}
