/*
 * Installs a supplied pen and brush on the canvas and selects the user pen and brush types, doing
 * nothing while GMGeomPBModes.IsModeSettingActive is false.
 */
using GraphicManager_TORBEDEX;
using System.Drawing;

namespace GraphicManager_TORBEDEX {
	public class GMGeomPBUser : GMGeomPBBase {
		public Pen userpen;
		public Brush userbrush;

		public override void Draw(GraphicCanvas canvas) {
			if (!GMGeomPBModes.IsModeSettingActive) return;

			canvas.UserPen = userpen;
			canvas.SetCurrentPenType(GraphicCanvas.PenTypes.PenUser);
			canvas.UserBrush = userbrush;
			canvas.SetCurrentBrushTypeOne(GraphicCanvas.BrushTypes.BrushUser);
		}

		/// <summary>
		/// Reports the user pen's color, or black when no pen is set.
		/// </summary>
		public override Color GetColor() {
			if (userpen != null) return userpen.Color;
			return Color.Black;
		}	
	}
}
