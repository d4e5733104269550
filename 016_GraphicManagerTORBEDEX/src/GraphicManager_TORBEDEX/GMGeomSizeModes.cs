/*
 * When drawn, copies AdaptiveOn to both the canvas adaptive size and adaptive text size flags, so
 * one entry switches both together.
 */
using GraphicManager_TORBEDEX;

namespace GraphicManager_TORBEDEX {
	public class GMGeomSizeModes : GMGeomBase {
		public bool AdaptiveOn;

		public override void Draw(GraphicCanvas canvas) {	
			if (AdaptiveOn) {
				canvas.UseAdaptiveSize = true;
				canvas.UseAdaptiveTextSize = true;
			}
			else {
				canvas.UseAdaptiveSize = false;
				canvas.UseAdaptiveTextSize = false;
			}
		}
	}
}
