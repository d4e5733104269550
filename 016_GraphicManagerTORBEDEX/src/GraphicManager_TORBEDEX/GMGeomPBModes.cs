/*
 * Depending on SetMode, either applies a stored pen and brush type to the canvas or flips a static
 * switch shared by every instance and read by GMGeomPBUser. Because the switch is static, an entry
 * with SetMode 2 suppresses the mode-setting Draw calls of other instances until one with SetMode
 * 1 runs.
 */
using GraphicManager_TORBEDEX;
using System.Drawing;

namespace GraphicManager_TORBEDEX {
	public class GMGeomPBModes : GMGeomPBBase {
		public GraphicCanvas.PenTypes PenType;
		public GraphicCanvas.BrushTypes BrushType;
		/// <summary>
		/// 0 applies pen and brush, 1 enables the shared switch, and any other value disables it.
		/// </summary>
		public int SetMode;

		public static bool IsModeSettingActive = true;

		public override void Draw(GraphicCanvas canvas) {
			if (SetMode == 0) {
				if (!IsModeSettingActive) return;
				canvas.SetCurrentPenType(PenType);
				canvas.SetCurrentBrushTypeOne(BrushType);
			}
			else if (SetMode == 1) IsModeSettingActive = true;
			else IsModeSettingActive = false;
		}

		/// <summary>
		/// Maps the pen type to a matching color, with unlisted types falling back to black.
		/// </summary>
		public override Color GetColor() { 
			switch (PenType) {
			case GraphicCanvas.PenTypes.PenBlack: return Color.Black;
			case GraphicCanvas.PenTypes.PenRed: return Color.Red;
			case GraphicCanvas.PenTypes.PenGreen: return Color.Green;
			case GraphicCanvas.PenTypes.PenBlue: return Color.Blue;
			case GraphicCanvas.PenTypes.PenWhite: return Color.White;
			case GraphicCanvas.PenTypes.PenYellow: return Color.Yellow;
			case GraphicCanvas.PenTypes.PenMagenta: return Color.Magenta;
			case GraphicCanvas.PenTypes.PenLightGray: return Color.LightGray;
			case GraphicCanvas.PenTypes.PenDarkGray: return Color.DarkGray;
			default: return Color.Black;
			}
		}
	}
}
