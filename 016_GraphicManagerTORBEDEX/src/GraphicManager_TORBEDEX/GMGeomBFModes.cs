/*
 * Applies three stored flags to the canvas when drawn, setting its borderline, fill and select
 * modes in that order.
 */
using GraphicManager_TORBEDEX;

namespace GraphicManager_TORBEDEX {
	public class GMGeomBFModes : GMGeomBase {
		public bool BorderlineMode;
		public bool FillMode;
		public bool SelectMode;

		public override void Draw(GraphicCanvas canvas) {
			canvas.SetBorderlineMode(BorderlineMode);
			canvas.SetFillMode(FillMode);
			canvas.SetSelectMode(SelectMode);
		}
	}
}
