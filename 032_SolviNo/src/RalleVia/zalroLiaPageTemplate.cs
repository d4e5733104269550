/*
 * Collects the fixed layout of a report page (boxes, picture boxes, lines, literal texts and
 * variable fields) and draws it onto a Root.Reports page on request. The add methods turn raw
 * coordinates, line widths, font sizes and alignment words into drawable objects, built with this
 * template's report and font definition. printMe walks the lists in a fixed order, boxes first and
 * variables last. Variable fields for date, page number and the two list comments are refilled on
 * each print call.
 */
namespace RalleVia {
    public class zalroLiaPageTemplate {
        /// <summary>
        /// The template type is only stored and exposed; nothing in this class branches on it.
        /// </summary>
        private garvotor_templateType tType;
        /// <summary>
        /// This is the report that each pen made by addBox and addLine is bound to; it stays null
        /// when the parameterless constructor is used.
        /// </summary>
        private Root.Reports.Report localReport;
        /// <summary>
        /// Each list starts empty and its property hands out the list itself, so items that callers
        /// add directly are printed too.
        /// </summary>
        private System.Collections.Generic.List<RalleVia.zalroLiaBox> boxesList = new System.Collections.Generic.List<RalleVia.zalroLiaBox>();
        private System.Collections.Generic.List<RalleVia.zalroLiaPictureBox> picBoxesList = new System.Collections.Generic.List<RalleVia.zalroLiaPictureBox>();
        private System.Collections.Generic.List<RalleVia.zalroLiaLine> linesList = new System.Collections.Generic.List<RalleVia.zalroLiaLine>();
        private System.Collections.Generic.List<RalleVia.zalroLiaText> textList = new System.Collections.Generic.List<RalleVia.zalroLiaText>();
        private System.Collections.Generic.List<RalleVia.zalroLiaVariable> varList = new System.Collections.Generic.List<RalleVia.zalroLiaVariable>();
        /// <summary>
        /// Font definition from which each text and variable added later builds its font
        /// properties.
        /// </summary>
        private Root.Reports.FontDef fd;

        public zalroLiaPageTemplate() {
            // localReport has not been assigned at this point, so this font definition is built
            // with a null report.
            this.fd = new Root.Reports.FontDef(this.localReport, Root.Reports.FontDef.StandardFont.Helvetica);
        }
        
        /// <summary>
        /// The lists are already empty from their initialisers; only the report, the font and the
        /// type come from the arguments.
        /// </summary>
        public zalroLiaPageTemplate(Root.Reports.Report r, Root.Reports.FontDef fDef, garvotor_templateType type) {

            this.localReport = r;
            this.fd = fDef;
            this.tType = type;
        }

        /// <summary>
        /// This affects only texts and variables added afterwards, because each add call builds its
        /// own font properties from fd at that moment.
        /// </summary>
        internal void SetFontDef(Root.Reports.FontDef fd) {
            this.fd = fd;
        }

        public garvotor_templateType _TemplateType {
            get { return this.tType; }
            set { this.tType = value; }
        }

        public System.Collections.Generic.List<RalleVia.zalroLiaBox> _BoxesList{
            get { return this.boxesList; }
        }

        public System.Collections.Generic.List<RalleVia.zalroLiaPictureBox> _PicBoxesList {
            get { return this.picBoxesList; }
        }

        public System.Collections.Generic.List<RalleVia.zalroLiaLine> _LinesList {
            get { return this.linesList; }
        }

        public System.Collections.Generic.List<RalleVia.zalroLiaText> _TextList {
            get { return this.textList; }
        }

        /// <summary>
        /// The setter swaps in a whole list; later calls to addVar, clearAll and printMe then work
        /// on the new list.
        /// </summary>
        public System.Collections.Generic.List<RalleVia.zalroLiaVariable> _VarList {
            get { return this.varList; }
            set { this.varList = value; }
        }

        //****** Lists Handling *******

        public void clearAll() {

            // Empties all five lists but keeps the report, the font definition and the template
            // type, so the template can be refilled with the same settings.
            this.boxesList.Clear();
            this.picBoxesList.Clear();
            this.linesList.Clear();
            this.textList.Clear();
            this.varList.Clear();
        }


        /// <summary>
        /// Each box gets its own black pen with the given line width, so no two boxes share a pen
        /// object.
        /// </summary>
        public void addBox(double lineWidthMM, double _topLeftX, double _topLeftY, double _width, double _hight) {

           Root.Reports.PenProp pen = new Root.Reports.PenProp(this.localReport, lineWidthMM);
            pen.color = System.Drawing.Color.Black;
            pen.rWidthMM = lineWidthMM;

            RalleVia.zalroLiaBox b = new RalleVia.zalroLiaBox();
            b.pen = pen;
            b._topLeftX = _topLeftX;
            b._topLeftY = _topLeftY;
            b._width = _width;
            b._hight = _hight;

            this.boxesList.Add(b);
        }

        /// <summary>
        /// Stores the geometry only and never calls stretchImage, so sizing the logo of the new
        /// entry is left to the caller.
        /// </summary>
        public void addPictureBox(double _topLeftX, double _topLeftY, double _width, double _hight) {

            RalleVia.zalroLiaPictureBox p = new RalleVia.zalroLiaPictureBox();
            p._topLeftX = _topLeftX;
            p._topLeftY = _topLeftY;
            p._width = _width;
            p._hight = _hight;

            this.picBoxesList.Add(p);
        }


        /// <summary>
        /// Uses the same pen setup as addBox. For example, deltaX 180 and deltaY 0 give a
        /// horizontal rule 180 long from the start point.
        /// </summary>
        public void addLine(double lineWidthMM, double _topLeftX, double _topLeftY, double _deltaX, double _deltaY) {

            Root.Reports.PenProp pen = new Root.Reports.PenProp(this.localReport, lineWidthMM);
            pen.color = System.Drawing.Color.Black;
            pen.rWidthMM = lineWidthMM;

            RalleVia.zalroLiaLine l = new RalleVia.zalroLiaLine();
            l.pen = pen;
            l._topLeftX = _topLeftX;
            l._topLeftY = _topLeftY;
            l._deltaX = _deltaX;
            l._deltaY = _deltaY;


            this.linesList.Add(l);
        }

        /// <summary>
        /// Builds a font of the given size from fd with bold set, so each text owns its font
        /// properties.
        /// </summary>
        public void addText(double fontSize, string _Text, double _TextX, double _TextY, string _TextAlign, bool isBold) {

            Root.Reports.FontPropMM fp = new Root.Reports.FontPropMM(this.fd, fontSize);
            fp.bBold = isBold;

            RalleVia.zalroLiaText t = new RalleVia.zalroLiaText();
            t._Font = fp;
            t._Text = _Text;
            t._TextX = _TextX;
            t._TextY = _TextY;
            t._isBold = isBold;

            // Alignment words match exactly and case-sensitively: "center", "left" and the
            // spelling "rigth". Any other word, such as "right", leaves the default center from
            // zalroLiaText.
            if (_TextAlign == "center") {
                t._TextAlign = zalroLiaTextAlignment.center;
            }
            else if (_TextAlign == "left") {
                t._TextAlign = zalroLiaTextAlignment.left;
            }
            else if (_TextAlign == "rigth") {
                t._TextAlign = zalroLiaTextAlignment.rigth;
            }

            this.textList.Add(t);
        }

        /// <summary>
        /// Unlike addText, this method takes no display string. The variable's constructor fills
        /// the text at once from project and company data, or leaves it empty for types filled at
        /// print time.
        /// </summary>
        public void addVar(double fontSize, string _VarTyp, double _TextX, double _TextY, string _TextAlign, bool isBold) {

            Root.Reports.FontPropMM fp = new Root.Reports.FontPropMM(this.fd, fontSize);
            fp.bBold = isBold;

            zalroLiaVariable t = new RalleVia.zalroLiaVariable(getVarTyp(_VarTyp));
            t._Font = fp;
            t._TextX = _TextX;
            t._TextY = _TextY;
            t._isBold = isBold;

            // Alignment words are matched the same way as in addText, and a word that does not
            // match keeps the default center.
            if (_TextAlign == "center") {
                t._TextAlign = zalroLiaTextAlignment.center;
            }
            else if (_TextAlign == "left") {
                t._TextAlign = zalroLiaTextAlignment.left;
            }
            else if (_TextAlign == "rigth") {
                t._TextAlign = zalroLiaTextAlignment.rigth;
            }

            this.varList.Add(t);
        }

        /// <summary>
        /// Maps a keyword to a variable type by exact, case-sensitive match; the keys are spelled
        /// as listed, e.g. "Aufraggeber" for Auftraggeber and the "CO_" prefix for the AG_ types.
        /// </summary>
        public zalroLiaVariablenTypen getVarTyp(string varTyAsText) {

            // Unknown keys match no case and keep this Datum default; for example, "Datum" with a
            // capital D still yields a date field.
            zalroLiaVariablenTypen rv = zalroLiaVariablenTypen.Datum;
            switch (varTyAsText) {
                case "datum":
                    rv = zalroLiaVariablenTypen.Datum;
                    break;

                case "seitennr":
                    rv = zalroLiaVariablenTypen.SeitenNr;
                    break;

                case "ProjBez":
                    rv = zalroLiaVariablenTypen.Projektbezeichnung;
                    break;

                case "Baustelle":
                    rv = zalroLiaVariablenTypen.Baustelle;
                    break;

                case "Firma1":
                    rv = zalroLiaVariablenTypen.Firma1;
                    break;

                case "Firma2":
                    rv = zalroLiaVariablenTypen.Firma2;
                    break;

                case "Strasse":
                    rv = zalroLiaVariablenTypen.Strasse;
                    break;

                case "PLZ":
                    rv = zalroLiaVariablenTypen.PLZ;
                    break;

                case "Ort":
                    rv = zalroLiaVariablenTypen.Ort;
                    break;

                case "Aufraggeber":
                    rv = zalroLiaVariablenTypen.Auftraggeber;
                    break;

                case "CO_Zusatz":
                    rv = zalroLiaVariablenTypen.AG_Namenszusatz;
                    break;

                case "CO_Strasse":
                    rv = zalroLiaVariablenTypen.AG_Strasse;
                    break;

                case "CO_PLZ":
                    rv = zalroLiaVariablenTypen.AG_PLZ;
                    break;

                case "CO_Ort":
                    rv = zalroLiaVariablenTypen.AG_Ort;
                    break;

                case "Listentyp":
                    rv = zalroLiaVariablenTypen.Listentyp;
                    break;

                case "Kommentar":
                    rv = zalroLiaVariablenTypen.Kommentar;
                    break;

            }

            return rv;

        }

        /// <summary>
        /// Passes an empty second comment, so Kommentar variables print an empty string.
        /// </summary>
        public void printMe(Root.Reports.Page page, int actPage, string datum, string listComment) {
            this.printMe(page, actPage, datum, listComment, "");
        }

        /// <summary>
        /// Each call redraws the whole template onto the given page; the arguments only affect
        /// variable fields.
        /// </summary>
        public void printMe(Root.Reports.Page page, int actPage, string datum, string listComment, string listComment2) {

            foreach (RalleVia.zalroLiaBox b in this.boxesList) {
                b.printMe(page);
            }

            foreach (RalleVia.zalroLiaPictureBox pb in this.picBoxesList) {
                pb.printMe(page);
            }


            foreach (RalleVia.zalroLiaLine l in this.linesList) {
                l.printMe(page);
            }

            foreach (RalleVia.zalroLiaText t in this.textList) {
                t.printMe(page);
            }

            // Only date, page number, list type and comment variables are rewritten here, on the
            // stored objects themselves, so each print replaces the previous page's values; for
            // example, actPage 3 gives "3". Other types keep the text set when they were added.
            foreach (RalleVia.zalroLiaVariable vt in this.varList) {
                if (vt._VarTyp == zalroLiaVariablenTypen.Datum) {
                    vt._Text = datum;
                }
                else if (vt._VarTyp == zalroLiaVariablenTypen.SeitenNr) {
                    vt._Text = actPage.ToString();
                }
                else if (vt._VarTyp == zalroLiaVariablenTypen.Listentyp) {
                    vt._Text = listComment;
                }
                else if (vt._VarTyp == zalroLiaVariablenTypen.Kommentar) {
                    vt._Text = listComment2;
                }

                vt.printMe(page);
            }

        }
    }
}
