/*
 * Reads a tab-separated survey text file line by line and fills three DataTables: a point table
 * with one row per point line, and area and line tables that record which points belong to which
 * named group. A line counts as a point line when its uppercased first six characters match one of
 * two point constants from tsMAtools_API.Evaluationtext; its second column then decides whether it
 * also joins an area or a line group. iniDatatables must run before openFile, because setting a
 * value by index on a row of a table with no columns throws. The tables are exposed through
 * properties and are emptied at the start of each successful openFile.
 */
using torvaRel;
using solvino;
using fenreNo;
using System;
using System.Text;
using System.IO;
using System.Data;

namespace bralaLin
{
    public class trimbleImport
    {
        private DataTable dtPoint = new DataTable();
        private DataTable dtArea = new DataTable();
        private DataTable dtLine = new DataTable();
        private DataRow drPoint;
        private DataRow drLine;
        private DataRow drArea;
        public trimbleImport()
        {
        }
        public DataTable DtPoint { get => dtPoint; set => dtPoint = value; }
        public DataTable DtLine { get => dtLine; set => dtLine = value; }
        public DataTable DtArea { get => dtArea; set => dtArea = value; }

        public void iniDatatables()
        {
            // Only the point table's column count is checked, so a repeat call adds nothing to any
            // of the three tables once this method has run.
            if (dtPoint.Columns.Count > 0)
                return;

            // Every point value, including the coordinates, is stored as a string exactly as read,
            // with no numeric parsing.
            DataColumn dtColPN = dtPoint.Columns.Add("name", System.Type.GetType("System.String"));
            DataColumn dtColPEasting = dtPoint.Columns.Add("Easting", System.Type.GetType("System.String"));
            DataColumn dtColPNorthing = dtPoint.Columns.Add("Northing", System.Type.GetType("System.String"));
            DataColumn dtColPH = dtPoint.Columns.Add("height", System.Type.GetType("System.String"));
            DataColumn dtColPC = dtPoint.Columns.Add("code", System.Type.GetType("System.String"));
            DataColumn dtColAName = dtArea.Columns.Add("Name", System.Type.GetType("System.String"));

            DataColumn dtColAPN = dtArea.Columns.Add("PointNr", System.Type.GetType("System.String"));
            // No holds the zero-based index of the source line, so rows of one group can be put
            // back into file order.
            DataColumn dtColANo = dtArea.Columns.Add("No", System.Type.GetType("System.Int32"));
            DataColumn dtColLName = dtLine.Columns.Add("Name", System.Type.GetType("System.String"));

            DataColumn dtColLName1 = dtLine.Columns.Add("PointNr", System.Type.GetType("System.String"));
            DataColumn dtColLNo = dtLine.Columns.Add("No", System.Type.GetType("System.Int32"));
        }

        /// <summary>
        /// Returns false without touching the tables when the file does not exist; otherwise clears
        /// all three tables and returns true, even if no line matched.
        /// </summary>
        public bool openFile(string filename)
        {
            if (!File.Exists(filename))
                return false;

            dtPoint.Clear();
            dtArea.Clear();
            dtLine.Clear();

            // Fixed tab-column positions within a point line: name in column 2, code in 4, easting
            // in 5, northing in 6 and height in 7. A point line with fewer than 8 columns throws
            // IndexOutOfRangeException.
            int pN = 2;
            int pC = 4;
            int pX = 5;
            int pY = 6;
            int pZ = 7;


            // ISO-8859-1 maps every byte to one character, so reading never fails on byte values
            // that are invalid UTF-8.
            StreamReader sr = new StreamReader(filename, Encoding.GetEncoding("iso-8859-1"));
            string line;
            string[] cols;
            int line_No = 0;
            string strC;

            while ((line = sr.ReadLine()) != null)
            {
                // Requiring a length above 9 keeps Substring(0, 9) in range. Project header lines
                // produce no row; because of the continue they must advance line_No here.
                if (line.Length > 9 && line.Substring(0, 9).ToUpper() == tsMAtools_API.Evaluationtext.PROJECT)
                { //Project vorhanden
                    cols = line.Split('\t');
                    if (cols.Length > 2 && cols[1].ToUpper() == tsMAtools_API.Evaluationtext.COORDSYS)
                    { //Coordinatensystem vorhanden
                        cols = cols[2].ToUpper().Split(',', ' ');
                    }
                    line_No++;
                    continue;
                }

                // Each half of the condition has its own length check, since && binds tighter than
                // ||, so Substring(0, 6) never runs on a line shorter than six characters.
                if (line.Length > 5 && line.Substring(0, 6).ToUpper() == tsMAtools_API.Evaluationtext.POINT || line.Length > 5 && line.Substring(0, 6).ToUpper() == tsMAtools_API.Evaluationtext.NEWPOINT )
                {  //Punkt vorhanden
                    cols = line.Split('\t');

                    drPoint = dtPoint.NewRow();//方法用于创建一个与该 表架构相同的新DataRow
                    // Whichever coordinate-system tag column 1 holds, the same positions are
                    // copied into the five point columns.
                    if (cols[1].ToUpper() == tsMAtools_API.Evaluationtext.GK || cols[1].ToUpper() == tsMAtools_API.Evaluationtext.MGI_GK)
                    {                       
                        drPoint[0] = cols[pN];
                        drPoint[1] = cols[pX];
                        drPoint[2] = cols[pY];
                        drPoint[3] = cols[pZ];
                        drPoint[4] = cols[pC];


                    }
                    else
                    {
                        drPoint[0] = cols[pN];
                        drPoint[1] = cols[pX];
                        drPoint[2] = cols[pY];
                        drPoint[3] = cols[pZ];
                        drPoint[4] = cols[pC];

                    }
                    dtPoint.Rows.Add(drPoint);//将新DataRow添加到DataRowCollection中

                    // Column 1 also decides group membership: for a point line at file index 12
                    // whose column 1 is an area marker, the area table gets Name = cols[3],
                    // PointNr = cols[2], No = 12.
                    strC = cols[1].ToUpper();
                    if (strC == tsMAtools_API.Evaluationtext.POINT_IN_AREA || strC == tsMAtools_API.Evaluationtext.POINT_IN_AREA_GK ||
                        strC == tsMAtools_API.Evaluationtext.AREA_POINT)
                    {
                        drArea = dtArea.NewRow();
                        drArea[0] = cols[3];
                        drArea[1] = cols[2];
                        drArea[2] = line_No;
                        dtArea.Rows.Add(drArea);
                    }
                    else if (strC == tsMAtools_API.Evaluationtext.POINT_IN_LINE || strC == tsMAtools_API.Evaluationtext.POINT_IN_LINE_GK)
                    {
                        drLine = dtLine.NewRow();//方法用于创建一个与该 表架构相同的新DataRow
                        drLine[0] = cols[3];
                        drLine[1] = cols[2];
                        drLine[2] = line_No;
                        dtLine.Rows.Add(drLine);//将新DataRow添加到DataRowCollection中
                    }
                }
                // line_No counts every line, including those that match nothing, so No values
                // reflect actual positions in the file.
                line_No++;
            }
            sr.Close();
            return true;
        }
    }
}
