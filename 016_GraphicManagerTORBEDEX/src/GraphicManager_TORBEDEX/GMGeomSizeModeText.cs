/*
 * When drawn, copies AdaptiveOn to the canvas text-size flag only, leaving the general adaptive
 * size flag untouched.
 */
using GraphicManager_TORBEDEX;

namespace GraphicManager_TORBEDEX {
	public class GMGeomSizeModeText : GMGeomBase {
		public bool AdaptiveOn;

		public override void Draw(GraphicCanvas canvas) {
			if (AdaptiveOn) {
				canvas.UseAdaptiveTextSize = true;
			}
			else {
				canvas.UseAdaptiveTextSize = false;
			}
		}
	}
}
