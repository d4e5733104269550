/*
 * Holds one literal text with its font, anchor point and alignment and places it on a report page.
 * center anchors the text at its centre-bottom point, left uses AddMM's default placement, and
 * rigth aligns the text by its right edge.
 */
namespace RalleVia {
    public class zalroLiaText {
        public Root.Reports.FontPropMM _Font;

        public string _Text = "";
        public double _TextX;
        public double _TextY;
        public zalroLiaTextAlignment _TextAlign = zalroLiaTextAlignment.center;
        public bool _isBold;

        public zalroLiaText() {
        }

        public void printMe(Root.Reports.Page page) {
            if (this._TextAlign == zalroLiaTextAlignment.center) {
                page.AddCB_MM(_TextX, _TextY, new Root.Reports.RepString(this._Font, this._Text));
            }
            else if (this._TextAlign == zalroLiaTextAlignment.left) {
                page.AddMM(_TextX, _TextY, new Root.Reports.RepString(this._Font, this._Text));
            }
            else if (this._TextAlign == zalroLiaTextAlignment.rigth) {
                // Horizontal factor 1 puts the right edge of the text on _TextX, and vertical
                // factor 0.5 centres it on _TextY.
                page.AddAlignedMM(_TextX, 1, _TextY, 0.5, new Root.Reports.RepString(this._Font, this._Text));
            }
        }
    }
}
