/*
 * Draws the outline of a rectangle on a report page as four separate lines that share one pen,
 * starting from the top-left corner and using the width and height.
 */
namespace RalleVia {
    public class zalroLiaBox {
        public Root.Reports.PenProp pen;
        public double _topLeftX;
        public double _topLeftY;
        public double _width;
        public double _hight;

        public zalroLiaBox() {
        }

        public void printMe(Root.Reports.Page page) {

            page.AddLT_MM(_topLeftX, _topLeftY, new Root.Reports.RepLineMM(this.pen, this._width, 0));
            // Vertical edges use a zero x delta and horizontal edges a zero y delta; the bottom
            // edge starts one height below the top, so y grows downward.
            page.AddLT_MM(_topLeftX + this._width, _topLeftY, new Root.Reports.RepLineMM(this.pen, 0, _hight));//senkr.
            page.AddLT_MM(_topLeftX, _topLeftY, new Root.Reports.RepLineMM(this.pen, 0, _hight));//senkr.
            page.AddLT_MM(_topLeftX, _topLeftY + this._hight, new Root.Reports.RepLineMM(this.pen, this._width, 0));

        }
    }
}
