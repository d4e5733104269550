/*
 * Draws one straight line on a report page with the stored pen, from the top-left start point
 * offset by deltaX and deltaY.
 */
namespace RalleVia {
    public class zalroLiaLine {
        public Root.Reports.PenProp pen;
        public double _topLeftX;
        public double _topLeftY;
        public double _deltaX;
        public double _deltaY;

        public zalroLiaLine() {
        }

        public void printMe(Root.Reports.Page page) {

            page.AddLT_MM(_topLeftX, _topLeftY, new Root.Reports.RepLineMM(this.pen, this._deltaX, this._deltaY));

        }
    }
}
