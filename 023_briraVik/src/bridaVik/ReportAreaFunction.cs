/*
 * Builds a PDF report for each terrain model, listing its used vertices and triangles with 2D and
 * 3D areas, corner heights and volumes relative to a base height, plus totals. The Perform
 * overloads set the base height, user comment and file-name suffix, then call PerformInternal.
 * PerformInternal stores the model and project details, has BuildData fill a point table and a
 * triangle table, and passes the report to createPDF. Create lays both tables out, and
 * Tlm_NewContainer draws each page's header from the shared fields. Because of that, the model,
 * base height and sums must be set before layout runs. Subclasses can change the file prefix and
 * the vertex and triangle sources through the virtual methods.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using WelvaNix;
using Root.Reports;
using bridaVik.DataStructures;
using zalroRia;
using drareTra;
using valtenia.VectorGeometry;
using solvino;

namespace bridaVik
{
    public class ReportAreaFunction : Report
    {
        /// <summary>
        /// Base height passed to every triangle's volume calculation and printed in the page
        /// header. The MaxValue start lets the first Math.Min in Perform take the first model's
        /// lowest Z.
        /// </summary>
        private double minzcalculation = double.MaxValue;
        private string usercommentstring = string.Empty;
        public dgmHorizon DGM;
        /// <summary>
        /// File-name suffix built from "_" plus each model's Kennziffer and appended after
        /// fileDescription.
        /// </summary>
        private string additionalfilestring = string.Empty;
        private DataTable pointTable;
        protected DataTable triangleTable;
        private int triangleNumber = 1;
        protected FontDef fd;
        private string projName;
        private string companyName;
        protected string header;
        /// <summary>
        /// Maps each vertex to itself, so it works both as a set and as a lookup that returns the
        /// stored instance whose name and coordinates are printed. Keys match by
        /// TriangulationPoint's own equality.
        /// </summary>
        private Dictionary<TriangulationPoint, TriangulationPoint> points = new Dictionary<TriangulationPoint, TriangulationPoint>();
        /// <summary>
        /// Points that already have a row in pointTable, so a vertex shared by several triangles is
        /// listed once.
        /// </summary>
        private Dictionary<TriangulationPoint, TriangulationPoint> pointRows = new Dictionary<TriangulationPoint, TriangulationPoint>();
        /// <summary>
        /// Totals are reset in BuildData, added to in AddTriangle and printed in the last row of
        /// the triangle table.
        /// </summary>
        private double summeArea2D;
        protected double summeArea3D;
        private double summeVolumeNN;
        /// <summary>
        /// Page geometry in millimetres. Tables get a container of rPosBottom minus rPosTop, which
        /// is 228 mm, placed at x = 28.
        /// </summary>
        protected double rPosLeft = 28.0;
        protected double rPosRight = 195.0;
        protected double rPosTop = 50.0;
        protected double rPosBottom = 278.0;
        protected bool showBaseHeightForVolumina = true;

        public ReportAreaFunction()
        {
        }
      
        /// <summary>
        /// Reports every model in the list against one common base height. For example, with
        /// Kennziffer A (lowest Z 100), B (lowest Z 90, reference height 120) and C (lowest Z 80),
        /// the base goes 100, then 90 and is replaced by 120, then Math.Min with C gives 80. A
        /// positive reference height replaces the running value but can still be lowered by later
        /// models.
        /// </summary>
        public void Perform(List<dgmSelectionBase> dgmlist, string comment)
        {
            double min = Double.MaxValue;
            double max = Double.MinValue;
            minzcalculation = double.MaxValue;

            usercommentstring = comment;
            additionalfilestring = string.Empty;
            // DGMkollektion ermsiteln
            foreach (dgmSelectionBase dgmbase in dgmlist)
            {
                dgmHorizon dgmtemp = dgmbase.GetHorizon();
                if (dgmtemp != null)
                {
                    bool hasvalue = dgmtemp.GetRangeZ(out min, out max);
                    minzcalculation = Math.Min(minzcalculation, min);
                    if (dgmtemp.InternalPropertyData.ReferenceHorizonHeight > 0)
                    {
                        minzcalculation = dgmtemp.InternalPropertyData.ReferenceHorizonHeight;
                    }
                    // With models A and B the combined suffix becomes "_A_B".
                    additionalfilestring = additionalfilestring + "_" + dgmtemp.InternalPropertyData.Kennziffer;
                }
            }

            // Runs after the first loop so every model is reported against one shared base height
            // and one file suffix, extended by the model's own number when there are several models.
            string combinedfilestring = additionalfilestring;
            foreach (dgmSelectionBase dgmbase in dgmlist)
            {
                dgmHorizon dgmtemp = dgmbase.GetHorizon();
                if (dgmtemp != null)
                {
                    // With several models each file gets the combined suffix plus its own number,
                    // such as "_A_B_A" and "_A_B_B", so the files do not overwrite each other. A
                    // single model keeps "_A".
                    if (dgmlist.Count > 1)
                    {
                        additionalfilestring = combinedfilestring + "_" + dgmtemp.InternalPropertyData.Kennziffer;
                    }
                    PerformInternal(dgmtemp);
                }
            }
            // Restores the combined suffix after the per-model values.
            additionalfilestring = combinedfilestring;

        }
        /// <summary>
        /// Reports one model with base height 0 and no comment. The suffix is appended to the
        /// existing value rather than reset, so repeated calls on one instance lengthen the file
        /// name.
        /// </summary>
        public void Perform(dgmHorizon dgm)
        {
            minzcalculation = 0;
            usercommentstring = string.Empty;
            additionalfilestring = additionalfilestring +"_"+ dgm.InternalPropertyData.Kennziffer;
            PerformInternal(dgm);
        }
        
        private void PerformInternal(dgmHorizon dgm)
        {
            string projName_temp = "";
            string CompanyName_temp = "";
            // If reading the project or company details throws, both stay empty and the report is
            // still produced.
            try
            {
                projName_temp = WelvaNix.Projekt._Instance._Projektinformationen._Projektbezeichnung;
                CompanyName_temp = WelvaNix.Firma._Instance._Adresse._Name + " " + WelvaNix.Firma._Instance._Adresse._Name2;
            }
            catch
            {
            }
            

            // BuildData, GetVertices, GetTriangles and the page header all read DGM, so it must be
            // set first.
            DGM = dgm;
            projName = projName_temp;
            companyName = CompanyName_temp;

            BuildData();

            // Erstellen der PDF
            string fname = this.fileDescription() + additionalfilestring + ".pdf";
            // Path is the log configuration folder plus prefix, suffix and ".pdf". For example,
            // the default prefix with suffix "_A" gives "Analyse__A.pdf".
            string filename = RalleVia.pdfTools.createPDF(this, Pfade._Instance._KonfigurationspfadLog + "\\" + fname, false, true);
        }
        virtual protected string fileDescription()
        {
            return "Analyse_";
        }
        /// <summary>
        /// Recreates both tables and resets sums and point sets, so each model starts empty.
        /// Vertices are registered before triangles because AddPoint only writes rows for points
        /// already in points.
        /// </summary>
        public void BuildData()
        {
            pointTable = new DataTable();
            DataColumn nameCol = pointTable.Columns.Add("Punktname", typeof(string));
            DataColumn xCol = pointTable.Columns.Add(c034t0101_5040m0882.c024t0101_6618m0100, typeof(double));
            DataColumn yCol = pointTable.Columns.Add(c034t0101_5040m0882.c033t0101_6618m0100, typeof(double));
            DataColumn zCol = pointTable.Columns.Add(c034t0101_5040m0882.c034t0101_6618m0100, typeof(double));
            DataColumn idCol = pointTable.Columns.Add("ID", typeof(string));

            triangleTable = new DataTable();

            DataColumn tnameCol = triangleTable.Columns.Add("Dreiecksnummer", typeof(string));
            DataColumn tnameCol2 = triangleTable.Columns.Add("Punktname 1", typeof(string));
            triangleTable.Columns.Add("Punktname 2", typeof(string));
            DataColumn tnameCol4 = triangleTable.Columns.Add("Punktname 3", typeof(string));
            triangleTable.Columns.Add("Fläche 2D (m²)", typeof(double));
            DataColumn kCol = triangleTable.Columns.Add(c034t0101_5040m0882.c027t0101_6618m0100, typeof(double));
            DataColumn bCol = triangleTable.Columns.Add("Z1", typeof(double));
            DataColumn hCol = triangleTable.Columns.Add("Z2", typeof(double));
            DataColumn lCol = triangleTable.Columns.Add("Z3", typeof(double));
            DataColumn brCol = triangleTable.Columns.Add("Volumen NN (m³)", typeof(double));
            // Holds the number zero-padded to 20 characters so the string sort on ID gives numeric
            // order: "7" becomes "…07" and sorts before "…12".
            DataColumn vCol = triangleTable.Columns.Add("ID", typeof(string));
            


            summeArea2D = 0;
            summeArea3D = 0;
            summeVolumeNN = 0;
            triangleNumber = 1;

            points.Clear();
            pointRows.Clear();

            AddDGMVertices();

            AddTriangles();

        }
        /// <summary>
        /// Registers each vertex once; a repeated vertex is skipped.
        /// </summary>
        virtual protected void AddDGMVertices()
        {
            foreach (TriangulationPoint pt in GetVertices())
            {
                if (!points.ContainsKey(pt))
                {
                    points.Add(pt, pt);
                }
            }
        }
        virtual protected List<TriangulationPoint> GetVertices()
        {
            return DGM.GetReallyUsedVertices();
        }

        /// <summary>
        /// Numbers triangles from 1 by their position in the full list, including ones that are not
        /// in use. Because AddTriangles skips unused triangles, printed numbers can have gaps, for
        /// example 1, 2, 4.
        /// </summary>
        virtual protected Dictionary<int, Triangle> GetTriangles()
        {
            Dictionary<int, Triangle> triangleWithKey = new Dictionary<int, Triangle>();
            var triangles = ((TriangulationContainer)this.DGM.InternalTriangulation).Groups.GetCompleteTriangleList();
            for (int i = 0; i < triangles.Count; i++)
            {
                triangleWithKey.Add(i + 1, triangles[i]);
            }


            return triangleWithKey;
        }

        protected void AddTriangles()
        {
            foreach (KeyValuePair<int, Triangle> kvptriangle in GetTriangles())
            {
                if (kvptriangle.Value.IsCurrentlyUsedTriangle)
                {
                    AddTriangle(kvptriangle);
                }
            }

        }

        /// <summary>
        /// Adds the corner points first, so the point table lists only vertices used by a reported
        /// triangle. The dictionary key becomes the printed triangle number and the sort ID.
        /// </summary>
        private void AddTriangle(KeyValuePair<int,Triangle> triangleWithNumber)
        {
            Triangle triangle = triangleWithNumber.Value;
            //ensure that every endpoint is in the list
            this.AddPoint((TriangulationPoint)triangle.Vertex1);
            this.AddPoint((TriangulationPoint)triangle.Vertex2);
            this.AddPoint((TriangulationPoint)triangle.Vertex3);

            //Triangle area.
            double area2D = triangle.CalculateArea2D();
            this.summeArea2D += area2D;
            double area3D = triangle.CalculateArea3D();
            this.summeArea3D += area3D;

            double volume = triangle.CalculateVolume(area2D, this.minzcalculation);
            this.summeVolumeNN += volume;

            //Add Triangle to Table
            DataRow newrow = this.triangleTable.NewRow();

            triangleNumber = triangleWithNumber.Key;

            newrow["Dreiecksnummer"] = triangleNumber.ToString();
            // Names and heights come from the instance stored in points. A corner that was never
            // registered is not in the dictionary, so this indexer throws KeyNotFoundException
            // after AddPoint's message.
            newrow["Punktname 1"] = this.points[(TriangulationPoint)triangle.Vertex1].Name;
            newrow["Punktname 2"] = this.points[(TriangulationPoint)triangle.Vertex2].Name;
            newrow["Punktname 3"] = this.points[(TriangulationPoint)triangle.Vertex3].Name;
            newrow["Fläche 2D (m²)"] = area2D;
            newrow[c034t0101_5040m0882.c027t0101_6618m0100] = area3D;
            // Heights are stored rounded to three decimals, so 12.34567 becomes 12.346.
            newrow["Z1"] = System.Math.Round(this.points[(TriangulationPoint)triangle.Vertex1].Z,3);
            newrow["Z2"] = System.Math.Round(this.points[(TriangulationPoint)triangle.Vertex2].Z,3);
            newrow["Z3"] = System.Math.Round(this.points[(TriangulationPoint)triangle.Vertex3].Z,3);
            newrow["Volumen NN (m³)"] = volume;

            newrow["ID"] = triangleNumber.ToString().PadLeft(20, '0');
            this.triangleTable.Rows.Add(newrow);
            
        }
        /// <summary>
        /// Writes one table row per registered point, on its first use only. An unregistered point
        /// shows a message box and gets no row.
        /// </summary>
        private void AddPoint(TriangulationPoint point)
        {
            if (this.points.ContainsKey(point))
            {
                if (!this.pointRows.ContainsKey(point))
                {
                    this.pointRows.Add(point, point);
                    TriangulationPoint p = this.points[point];

                    string name = p.Name;

                    //Add Row to Pointstable
                    DataRow newrow = this.pointTable.NewRow();

                    newrow["Punktname"] = name;
                    newrow[c034t0101_5040m0882.c033t0101_6618m0100] = (double)p.X;
                    newrow[c034t0101_5040m0882.c024t0101_6618m0100] = (double)p.Y;
                    newrow[c034t0101_5040m0882.c034t0101_6618m0100] = (double)p.Z;
                    // Padding the name makes numeric names sort by value. Names with letters still
                    // sort character by character.
                    newrow["ID"] = name.PadLeft(20, '0');
                    this.pointTable.Rows.Add(newrow);
                }
            }
            else
            {
                //Exception!!
                DialogResult r = MessageBox.Show(c034t0101_5040m0882.c028t0101_6618m0100);
            }

        }

        /// <summary>
        /// Lays out the point table and then the triangle table, both sorted by ID. header is set
        /// before each table so that Tlm_NewContainer prints the matching title on every page that
        /// table starts.
        /// </summary>
        protected override void Create()
        {

            this.fd = new FontDef(this, c034t0101_5040m0882.c029t0101_6618m0100);
            FontProp fp = new FontPropMM(this.fd, 1.9);
            FontProp fpt = new FontPropMM(this.fd, 1.7);

            FontProp fph = new FontPropMM(this.fd, 1.9);
            fph.bBold = true;

            //Point Table
            using (TableLayoutManager tlm = new TableLayoutManager(fph))
            {
                this.header = c034t0101_5040m0882.c030t0101_6618m0100;
                // The container height is 278 − 50 = 228 mm, the space between the page header and
                // the bottom margin.
                tlm.rContainerHeightMM = this.rPosBottom - this.rPosTop;
                tlm.headerCellDef.rAlignV = 0.5;
                tlm.cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.LightGray);
                tlm.eNewContainer += new TlmBase.NewContainerEventHandler(this.Tlm_NewContainer);
                tlm.headerCellDef.rAlignV = 0.5;
                tlm.headerCellDef.rAlignH = 0.5;
                tlm.cellDef.rAlignH = 0.5;
                tlm.cellDef.rAlignV = 0.5;

                new TableLayoutManager.ColumnMM(tlm, "Punktname", 25);
                new TableLayoutManager.ColumnMM(tlm, c034t0101_5040m0882.c024t0101_6618m0100, 20);
                new TableLayoutManager.ColumnMM(tlm, c034t0101_5040m0882.c033t0101_6618m0100, 20);
                new TableLayoutManager.ColumnMM(tlm, c034t0101_5040m0882.c034t0101_6618m0100, 20);
                tlm._rowDef.rPreferredHeightMM = 4;
                foreach (DataRowView row in new DataView(pointTable) { Sort = "ID" })
                {
                    tlm.NewRow();
                    tlm.Add(0, new RepString(fpt, row["Punktname"].ToString()));
                    tlm.Add(1, new RepString(fpt, this.FormatDouble((double)row[c034t0101_5040m0882.c033t0101_6618m0100])));
                    tlm.Add(2, new RepString(fpt, this.FormatDouble((double)row[c034t0101_5040m0882.c024t0101_6618m0100])));
                    tlm.Add(3, new RepString(fpt, this.FormatDouble((double)row[c034t0101_5040m0882.c034t0101_6618m0100])));
                }
                tlm.NewRow();
            }
            
            //Triangle Table
            using (TableLayoutManager tlm = new TableLayoutManager(fph))
            {
                this.header = c034t0101_5040m0882.c031t0101_6618m0100;
                tlm.rContainerHeightMM = this.rPosBottom - this.rPosTop;
                tlm.headerCellDef.rAlignV = 0.5;
                tlm.cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.LightGray);
                tlm.eNewContainer += new TlmBase.NewContainerEventHandler(this.Tlm_NewContainer);
                tlm.headerCellDef.rAlignV = 0.5;
                tlm.headerCellDef.rAlignH = 0.5;
                tlm.cellDef.rAlignH = 1;
                tlm.cellDef.rAlignV = 0.5;

                // The triangle table columns add up to 15 + 3·15 + 5·18 + 25 = 175 mm.
                double w1 = 15.0;
                double w2 = 15.0;
                double w3 = 18.0;
                double w4 = 25.0;

                ((TableLayoutManager.Column)new TableLayoutManager.ColumnMM(tlm, "Dreiecksnr.", w1)).rAlignH = 0.5;
                ((TableLayoutManager.Column)new TableLayoutManager.ColumnMM(tlm, "P1", w2)).rAlignH = 0.5;
                ((TableLayoutManager.Column)new TableLayoutManager.ColumnMM(tlm, "P2", w2)).rAlignH = 0.5;
                ((TableLayoutManager.Column)new TableLayoutManager.ColumnMM(tlm, "P3", w2)).rAlignH = 0.5;
                new TableLayoutManager.ColumnMM(tlm, "2D (m²)", w3);
                new TableLayoutManager.ColumnMM(tlm, "3D (m²)", w3);
                new TableLayoutManager.ColumnMM(tlm, "Z1", w3);
                new TableLayoutManager.ColumnMM(tlm, "Z2", w3);
                new TableLayoutManager.ColumnMM(tlm, "Z3", w3);
                new TableLayoutManager.ColumnMM(tlm, "Volumen (m³)", w4);

                tlm._rowDef.rPreferredHeightMM = 4;

                foreach (DataRowView row in new DataView(triangleTable) { Sort = "ID" })
                {
                    tlm.NewRow();
                    tlm.Add(0, new RepString(fpt, row["Dreiecksnummer"].ToString()));
                    tlm.Add(1, new RepString(fpt, row["Punktname 1"].ToString()));
                    tlm.Add(2, new RepString(fpt, row["Punktname 2"].ToString()));
                    tlm.Add(3, new RepString(fpt, row["Punktname 3"].ToString()));
                    tlm.Add(4, new RepString(fpt, this.FormatDouble((double)row["Fläche 2D (m²)"])));
                    tlm.Add(5, new RepString(fpt, this.FormatDouble((double)row[c034t0101_5040m0882.c027t0101_6618m0100])));
                    tlm.Add(6, new RepString(fpt, this.FormatDouble((double)row["Z1"])));
                    tlm.Add(7, new RepString(fpt, this.FormatDouble((double)row["Z2"])));
                    tlm.Add(8, new RepString(fpt, this.FormatDouble((double)row["Z3"])));
                    tlm.Add(9, new RepString(fpt, this.FormatDouble((double)row["Volumen NN (m³)"])));
                }

                // The first three NewRow calls leave two empty rows. The totals then go into the
                // last row, under the 2D, 3D and volume columns.
                tlm.NewRow();
                tlm.NewRow();
                tlm.NewRow();

                // Totals are rounded to three decimals only here; the sums themselves add up the
                // unrounded per-triangle values.
                tlm.Add(4, new RepString(fph, this.FormatDouble(this.summeArea2D)));
                tlm.Add(5, new RepString(fph, this.FormatDouble(this.summeArea3D)));
                tlm.Add(9, new RepString(fph, this.FormatDouble(this.summeVolumeNN)));
            }
        }



        /// <summary>
        /// Called when a table needs a new container. It opens a new page and draws the title,
        /// date, page number, project, company, optional comment, table header, model number and
        /// name, and optionally the base height. The container is then placed so that its bottom
        /// sits at rPosBottom.
        /// </summary>
        public void Tlm_NewContainer(object oSender, TlmBase.NewContainerEventArgs ea)
        {
            new Page((Report)this);
            FontProp fp = (FontProp)new FontPropMM(this.fd, 1.9);
            FontProp fph = (FontProp)new FontPropMM(this.fd, 1.9);
            fph.bBold = true;

            page_Cur.AddMM(26.5, 10.0, (RepObj)new RepString(fph, c034t0101_5040m0882.c032t0101_6618m0100));

            

            page_Cur.AddMM(160.0, 10.0, (RepObj)new RepString(fp, "Datum: " + DateTime.Now.ToShortDateString()));
            page_Cur.AddMM(160.0, 14.0, (RepObj)new RepString(fp, "Seite: " + this.page_Cur.iPageNo.ToString()));

            page_Cur.AddMM(26.5, 18.0, (RepObj)new RepString(fp, "Projekt: " + this.projName));
            page_Cur.AddMM(26.5, 22.0, (RepObj)new RepString(fp, "Firma: " + this.companyName));
            if (this.usercommentstring.Length > 0)
            {
                page_Cur.AddMM(26.5, 26.0, (RepObj)new RepString(fp, "Kommentar: " + this.usercommentstring));
            }
            
            page_Cur.AddMM(60.0, 40.0, (RepObj)new RepString(fph, this.header));
            page_Cur.AddMM(65.0, 45.0, (RepObj)new RepString(fp, c034t0101_5040m0882.c036t0101_6618m0100 + this.DGM.InternalPropertyData.Kennziffer + c034t0101_5040m0882.c035t0101_6618m0100 + this.DGM.InternalPropertyData.Name));
            if (this.showBaseHeightForVolumina)
            {
                page_Cur.AddMM(65.0, 49.0, (RepObj)new RepString(fp, c034t0101_5040m0882.c039t0101_6618m0100 + string.Format(c034t0101_5040m0882.c025t0101_6618m0100, this.minzcalculation) + c034t0101_5040m0882.c037t0101_6618m0100));
            }
            
            Container container = ea.container;
            // Reduces the container by one line feed. Its top is placed at 278 minus the reduced
            // height, which is slightly below rPosTop.
            container.rHeightMM -= fp.rLineFeedMM;
            page_Cur.AddMM(this.rPosLeft, (this.rPosBottom - ea.container.rHeightMM), (RepObj)ea.container);
        }

        /// <summary>
        /// Rounds to three decimals before applying the resource format string, so 2.34567 is
        /// formatted as 2.346.
        /// </summary>
        public string FormatDouble(double value)
        {
            return string.Format(c034t0101_5040m0882.c025t0101_6618m0100, Math.Round(value, 3));
        }
    }
}
