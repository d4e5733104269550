namespace RalleVia {
    public class zalroLiaPictureBox {
        public double _topLeftX;
        public double _topLeftY;
        public double _width;
        public double _hight;
        private double logoHight;
        private double logoWidth;


        public zalroLiaPictureBox() {
        }

        /// <summary>
        /// Must run before printMe, otherwise the logo size stays 0. Fits the image into the box
        /// minus 2 mm; e.g. height 20, ratio 1.5 gives 18 high, and the width starts at 18 * 1.5 =
        /// 27, and if the box is only 24 wide it becomes 22 wide by 22 / 1.5 ≈ 14.7 high.
        /// </summary>
        public void stretchImage(string picFilePath) {
            logoHight = this._hight - 2;
            double raio = pdfTools._Instance.getBreitenfaktor(picFilePath);
            logoWidth = logoHight * raio;
            if (logoWidth > this._width - 2) {
                logoWidth = this._width - 2;
                logoHight = logoWidth / raio;
            }
        }

        public void printMe(Root.Reports.Page page) {

            // Offsets by the 1 mm margin that stretchImage subtracted on each side.
            double x = this._topLeftX + 1;
            double y = this._topLeftY + 1;



            if (pdfTools._Instance.stream != null) {
                // Centres the image on the box's inner area using the 0.5 horizontal and vertical
                // alignment.
                page.AddAlignedMM(x + ((this._width - 2) / 2), 0.5, ((this._hight - 2) / 2) + y, 0.5, new Root.Reports.RepImageMM(pdfTools._Instance.stream, logoWidth, logoHight));
            }
        }
    }
}
