/*
 * When drawn, sets the canvas pen type and a two-brush gradient, and does not check the
 * GMGeomPBModes.IsModeSettingActive switch.
 */
using GraphicManager_TORBEDEX;

namespace GraphicManager_TORBEDEX {
	public class GMGeomPBModesGradient : GMGeomBase {
		public GraphicCanvas.PenTypes PenType;
		public GraphicCanvas.BrushTypes BrushTypeOne;
		public GraphicCanvas.BrushTypes BrushTypeTwo;

		public override void Draw(GraphicCanvas canvas) {
			canvas.SetCurrentPenType(PenType);
			canvas.SetCurrentBrushTypeGradient(BrushTypeOne,BrushTypeTwo);
		}
	}
}
