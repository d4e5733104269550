/*
 * Draws a title block with a fixed layout into a display list. The block is a 170 by 80 rectangle
 * in layout units with a divider line, the company, project and profile texts, and the length and
 * height scales with the date. Every position and text height is scaled from masstabL, so the
 * block grows with the length scale, while masstabH only appears as printed text. IF_DrawObject is
 * the interface entry point and forwards to draw.
 */
using torvaRel;
using solsaBex;


namespace jalraLia
{
    public class standardHeader : solsaBex.isl_interface_planrahmen_standardHeader
    {
        private int masstabL;
        private int masstabH;
        private string company = "";
        private string projektName = "";
        private string profName = "";
        /// <summary>
        /// Set from masstabL at the start of each draw call, before any text uses it.
        /// </summary>
        private double textFactor = 1;
        private string date = "";

        public standardHeader(string company, string projektName, int masstabL, int masstabH, string date, string profName)
        {
            this.company = company;
            this.projektName = projektName;
            this.masstabL = masstabL;
            this.masstabH = masstabH;
            this.date = date;
            this.profName = profName;
        }

        public string Date
        {
            get
            {
                return this.date;
            }
            set
            {
                this.date = value;
            }
        }

        /// <summary>
        /// Changing this rescales the whole block on the next draw, because toWorld and the text
        /// factor both read it.
        /// </summary>
        public int MasstabL
        {
            get
            {
                return this.masstabL;
            }
            set
            {
                this.masstabL = value;
            }
        }

        public int MasstabH
        {
            get
            {
                return this.masstabH;
            }
            set
            {
                this.masstabH = value;
            }
        }


        public string ProjektName
        {
            get
            {
                return this.projektName;
            }
            set
            {
                this.projektName = value;
            }
        }

        public string Company
        {
            get
            {
                return this.company;
            }
            set
            {
                this.company = value;
            }
        }

        public void draw(lorlaZa.localDisplayList ldl, double insertX, double insertY)
        {

            // Two text columns: labels start 5 units and values 80 units right of the insert
            // point, both converted by toWorld.
            double insertXText1 = insertX + toWorld(5);
            double insertXText2 = insertX + toWorld(80);
            // Text heights scale with the length scale: masstabL 250 gives 2.5, masstabL 50 gives 0.5.
            textFactor = masstabL / 100.0;


            ldl.AddLine2D(insertX, insertY, insertX + toWorld(170), insertY, 0.01);
            ldl.AddLine2D(insertX, insertY + toWorld(80), insertX + toWorld(170), insertY + toWorld(80), 0.01);
            ldl.AddLine2D(insertX, insertY, insertX, insertY + toWorld(80), 0.01);
            ldl.AddLine2D(insertX + toWorld(170), insertY, insertX + toWorld(170), insertY + toWorld(80), 0.01);

            ldl.AddText2D(this.company, insertXText1, insertY + toWorld(75), 1 * textFactor);
            // The divider at 62 separates the company line at 75 from the project, profile and
            // scale rows below.
            ldl.AddLine2D(insertX, insertY + toWorld(62), insertX + toWorld(170), insertY + toWorld(62), 0.01);
            ldl.AddText2D(this.ProjektName, insertXText1, insertY + toWorld(60), 0.8 * textFactor);
            ldl.AddText2D("PROFIL: " + this.profName, insertXText1, insertY + toWorld(45), 0.8 * textFactor);
            ldl.AddText2D("Längenmaßstab: ", insertXText1, insertY + toWorld(30), 0.5 * textFactor);
            ldl.AddText2D("Höhenmaßstab: ", insertXText1, insertY + toWorld(20), 0.5 * textFactor);

            // Prints, for example, "500 x 50" for masstabL 500 and masstabH 50.
            ldl.AddText2D(this.masstabL.ToString() + @" x " + this.masstabH.ToString(), insertXText2, insertY + toWorld(30), 0.5 * textFactor);
            ldl.AddText2D(this.date, insertXText2, insertY + toWorld(20), 0.5 * textFactor);

        }

        /// <summary>
        /// Converts layout units to world units as val * masstabL / 1000: with masstabL 500,
        /// toWorld(170) is 85 and toWorld(80) is 40. A masstabL of 0 collapses every position onto
        /// the insert point.
        /// </summary>
        private double toWorld(double val)
        {
            return (val * this.masstabL / 1000);
        }

        public void IF_DrawObject(solsaBex.garvotor_interface_graphic_displaylist dl, double insertX, double insertY)
        {
            // The display list must be a lorlaZa.localDisplayList, or the cast throws.
            this.draw((lorlaZa.localDisplayList)dl, insertX, insertY);
        }
    }
}
