/*
 * Builds three kinds of report tables on a Root.Reports TableLayoutManager and picks which report
 * to build from taskString in Create. print21003 walks the horizons in turn. For each one it finds
 * the matching entries in posValuesList and allData and prints every surface's points, four Y/Z
 * pairs per row, with the surface area in the last column. printHorizonTable lists the rows of one
 * table of the main data set with number, name and a colour cell. Both table methods set the
 * shared fields pp_normal and displayString, register Tlm_NewContainer for new containers and
 * report progress through print before and while rows are added.
 */
using BELVOLIO.Visualisierung;
using DevExpress.XtraSplashScreen;
using Root;
using Root.Reports;
using System;
using System.CodeDom;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BELVOLIO.Fachkonzept
{
    /// <summary>
    /// Klasse zum Drucken aller anzeigbaren Daelementes die sich in der xml Datei befinden.
    /// </summary>
    public partial class Drucken : Report
    {
        /// <summary>
        /// Printing the point evaluation table. If the horizons have surfaces, they are also printed.
        /// <br/>Drucken der Punktauswertung Tabelle. Falls die Horizonte Flären haben werden diese mit Ihren Punkten ebenfalls gedruckt.
        /// </summary>
        private void print21003()
        {
            // pp_normal is a field shared by the whole report, so assigning it here replaces the
            // pen left by any earlier print method.
            pp_normal = new PenProp(this, 0.5, System.Drawing.Color.Gray);
            // The using block disposes the layout manager once the last row of the table has been
            // added.
            using (TableLayoutManager tlm = new TableLayoutManager(fpColumnCaption))
            {
                // Starts empty and is replaced for every printed point row by the filtered, sorted
                // table that supplies the surface name.
                DataTable dt = new DataTable();
                BrushProp bp_Back = new BrushProp(this, Color.FromArgb(255, 180, 180));
                displayString = "Ausbruchsmassen nach Halts";
                // The table may be as tall as the span between the two page positions, e.g. 190 -
                // 20 = 170 mm.
                tlm.rContainerHeightMM = rPosBottomLand - rPosTopLand;
                // In Root.Reports an alignment of 0.5 centres the text, here both vertically and
                // horizontally, in header and body cells alike.
                tlm.headerCellDef.rAlignV = 0.5;
                tlm.headerCellDef.rAlignH = 0.5;
                tlm.cellDef.rAlignH = 0.5;
                tlm.cellDef.rAlignV = 0.5;
                // Tlm_NewContainer runs each time the layout manager needs a new container, which
                // happens as rows overflow the available height.
                tlm.eNewContainer += new TlmBase.NewContainerEventHandler(Tlm_NewContainer);
                tlm.cellDef.bp_Back = null;
                print.incrementProgressBar(incVal);
                // Columns take the indexes used by tlm.Add in the order they are created: 0
                // station, 1 horizontal distance, 2/3 colY/colZ, 4/5 colRight, 6/7 colLeft, 8/9
                // colRight1 and 10 the layer area.
                TableLayoutManager.Column colDistance = new TableLayoutManager.ColumnMM(tlm, "Station", 29);
                TableLayoutManager.Column colHorizontalDistance = new TableLayoutManager.ColumnMM(tlm, "Horizontalabstand", 29);
                TableLayoutManager.Column colY = new TableLayoutManager.ColumnMM(tlm, "Y", 24);
                TableLayoutManager.Column colZ = new TableLayoutManager.ColumnMM(tlm, "Z", 24);
                TableLayoutManager.Column colRight = new TableLayoutManager.ColumnMM(tlm, "Y", 24);
                TableLayoutManager.Column colRightZ = new TableLayoutManager.ColumnMM(tlm, "Z", 24);

                TableLayoutManager.Column colLeft = new TableLayoutManager.ColumnMM(tlm, "Y", 24);
                TableLayoutManager.Column colLeftZ = new TableLayoutManager.ColumnMM(tlm, "Z", 24);

                TableLayoutManager.Column colRight1 = new TableLayoutManager.ColumnMM(tlm, "Y", 24);
                TableLayoutManager.Column colRightZ1 = new TableLayoutManager.ColumnMM(tlm, "Z", 24);

                TableLayoutManager.Column colVolume = new TableLayoutManager.ColumnMM(tlm, "Schicht Fläche", 28);
                print.incrementProgressBar(incVal);

                // prevDistancePoint holds the last element of the previously processed helpArray
                // for the current horizon, so that a pair which repeats that boundary value can be
                // skipped.
                string prevDistancePoint = "";
                string distancePoint = "";

                // Each pass prints one horizon, and alHorizons[i] serves as its key; the bound is
                // the count of ellingStationVolumeList.
                for (int i = 0; i < ellingStationVolumeList.Count; i++)
                {
                    prevDistancePoint = "";
                    // distancePoint is compared as a string with the keys in posValuesList, with
                    // the second-to-last item of each allData entry and with a column of dt.
                    distancePoint = alHorizons[i].ToString();
                    
                    ((TlmColumn)colDistance).cellDef.pp_LineBottom = null;
                    ((TlmColumn)colHorizontalDistance).cellDef.pp_LineBottom = null;
                    ((TlmColumn)colY).cellDef.pp_LineBottom = null;
                    ((TlmColumn)colZ).cellDef.pp_LineBottom = null;
                    ((TlmColumn)colRight).cellDef.pp_LineBottom = null;
                    ((TlmColumn)colRightZ).cellDef.pp_LineBottom = null;
                    ((TlmColumn)colRight1).cellDef.pp_LineBottom = null;
                    ((TlmColumn)colRightZ1).cellDef.pp_LineBottom = null;
                    ((TlmColumn)colLeft).cellDef.pp_LineBottom = null;
                    ((TlmColumn)colLeftZ).cellDef.pp_LineBottom = null;
                    ((TlmColumn)colVolume).cellDef.bp_Back = null;
                    ((TlmColumn)colVolume).cellDef.pp_LineBottom = null;
                    ((TlmColumn)colVolume).cellDef.pp_LineTop = null;

                    // Clears the line and background settings that earlier rows left on the column
                    // cell definitions, so that the horizon starts with unformatted cells.
                    if (i > 0)
                    {
                        // When pBreak is set, every horizon after the first begins on a fresh
                        // container. Rows are added until hasEmptyRestPage turns false.
                        if (pBreak == true)
                        {
                            hasEmptyRestPage = true;
                            // The loop body does not change hasEmptyRestPage itself, so the change
                            // that ends the loop has to come from code run during tlm.NewRow().
                            while (hasEmptyRestPage == true)
                            {
                                tlm.NewRow();
                            }
                        }                        
                    }
                    
                    
                    // posValuesList is read as pairs: the even index holds a horizon key and the
                    // next index holds the string[] that belongs to it.
                    for (int y = 0; y < posValuesList.Count; y += 2) 
                    {
                        if (posValuesList[y].ToString() == distancePoint) 
                        {
                            string[] helpArray = (string[])posValuesList[y + 1];
                            // isListEqual decides whether the first pair of helpArray is skipped.
                            // For example, if the previous array was {"a","1.5","b","2.0"}, then
                            // prevDistancePoint is "2.0", and for the next array
                            // {"b","2.0","c","3.0"} helpArray[1] matches, so the pair "b" is not
                            // printed a second time.
                            bool isListEqual = false; 

                            if (helpArray.Length > 0) 
                            {
                                if (helpArray[1].ToString() == prevDistancePoint)
                                {
                                    isListEqual = true; 
                                }

                                // The last element is stored before the inner loops run, so the
                                // comparison for the next matching array uses this array's final
                                // value.
                                prevDistancePoint = helpArray[helpArray.Length - 1].ToString(); 

                                // helpArray is also read in pairs: helpArray[z] is the identifier
                                // matched against allData, and helpArray[z + 1] is the number
                                // printed in the station column.
                                for (int z = 0; z < helpArray.Length; z += 2) 
                                {
                                    // Each allData entry is an ArrayList whose second-to-last item
                                    // is a horizon key, whose last item is an identifier and whose
                                    // items before those are Surface objects.
                                    for (int k = 0; k < allData.Count; k++) 
                                    {
                                        ArrayList surfaceData = (ArrayList)allData[k];

                                        // An entry matches when its horizon key equals
                                        // distancePoint and its identifier equals helpArray[z].
                                        // The first pair, z == 0, is accepted only when
                                        // isListEqual is false.
                                        if ((surfaceData[surfaceData.Count - 2].ToString() == distancePoint && surfaceData[surfaceData.Count - 1].ToString() == helpArray[z].ToString() && z != 0) || (surfaceData[surfaceData.Count - 2].ToString() == distancePoint && surfaceData[surfaceData.Count - 1].ToString() == helpArray[z].ToString() && z == 0 && isListEqual == false))
                                        {
                                            // The paired value is parsed with double.Parse under
                                            // the current culture and rounded to two decimals,
                                            // e.g. "12.345" becomes "12.35". It is printed only on
                                            // a surface's first row.
                                            string valueString = string.Format("{0:0.00}", double.Parse(helpArray[z + 1].ToString()));

                                            //Daten (pro x,y,z) eintragen
                                            //Write the data (per x, y, z)
                                            for (int n = 0; n < (surfaceData.Count - 2); n++)
                                            {
                                                // Every item except the final two is cast to
                                                // Surface. A different object type there throws an
                                                // InvalidCastException.
                                                Surface surface = (Surface)surfaceData[n];
                                                // countData counts the points of this surface not
                                                // yet printed. It falls by four per full row and
                                                // picks the branch for each row.
                                                int countData = surface.ListPointSurface.Count;
                                                // row counts the rows printed for this surface, so
                                                // that station and name appear only once, on the
                                                // first of them.
                                                int row = 0;
                                                // l advances four points at a time, and each row
                                                // receives the points l to l + 3.
                                                for (int l = 0; l < surface.ListPointSurface.Count; l += 4)
                                                {                                                  

                                                    ((TlmColumn)colDistance).cellDef.pp_LineBottom = null;
                                                    ((TlmColumn)colHorizontalDistance).cellDef.pp_LineBottom = null;
                                                    ((TlmColumn)colY).cellDef.pp_LineBottom = null;
                                                    ((TlmColumn)colZ).cellDef.pp_LineBottom = null;
                                                    ((TlmColumn)colRight).cellDef.pp_LineBottom = null;
                                                    ((TlmColumn)colRightZ).cellDef.pp_LineBottom = null;
                                                    ((TlmColumn)colRight1).cellDef.pp_LineBottom = null;
                                                    ((TlmColumn)colRightZ1).cellDef.pp_LineBottom = null;
                                                    ((TlmColumn)colLeft).cellDef.pp_LineBottom = null;
                                                    ((TlmColumn)colLeftZ).cellDef.pp_LineBottom = null;
                                                    ((TlmColumn)colVolume).cellDef.bp_Back = null;
                                                    ((TlmColumn)colVolume).cellDef.pp_LineBottom = null;
                                                    ((TlmColumn)colVolume).cellDef.pp_LineTop = null;

                                                    // When four or fewer points remain, this row is the
                                                    // surface's last. Its cells get a dark grey bottom
                                                    // line, and the area cell gets a grey fill with top
                                                    // and bottom lines, which sets each surface apart
                                                    // from the next.
                                                    if (countData <= 4)
                                                    {
                                                        ((TlmColumn)colDistance).cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                                                        ((TlmColumn)colHorizontalDistance).cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                                                        ((TlmColumn)colY).cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                                                        ((TlmColumn)colZ).cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                                                        ((TlmColumn)colRight).cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                                                        ((TlmColumn)colRightZ).cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                                                        ((TlmColumn)colRight1).cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                                                        ((TlmColumn)colRightZ1).cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                                                        ((TlmColumn)colLeft).cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                                                        ((TlmColumn)colLeftZ).cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                                                        ((TlmColumn)colVolume).cellDef.bp_Back = new BrushProp(this, Color.LightGray);
                                                        ((TlmColumn)colVolume).cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                                                        ((TlmColumn)colVolume).cellDef.pp_LineTop = new PenProp(this, 0.05, Color.DarkGray);
                                                    }

                                                    // The filter argument includes actSelAxisID, and the
                                                    // table is built again for every printed row.
                                                    dt = mainForm.createFilteredSortedDataTable(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(3231), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(3248) + actSelAxisID + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1554), "", "", null);
                                                    string surfaceName = "";
                                                    // Takes the name column of the first row whose key
                                                    // column equals distancePoint. If no row matches,
                                                    // surfaceName stays empty and only the key and the
                                                    // separator are printed.
                                                    for (int j = 0; j < dt.Rows.Count; j++)
                                                    {
                                                        if (dt.Rows[j][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(1948)].ToString() == distancePoint)
                                                        {
                                                            surfaceName = dt.Rows[j][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(3391)].ToString();
                                                            break; //Break makes inner loop ends!
                                                        }
                                                    }
                                                    {
                                                        // More than four points remain, so this row is
                                                        // filled with exactly four Y/Z pairs.
                                                        if (countData > 4)
                                                        {
                                                            row += 1;
                                                            tlm.NewRow();
                                                            // Only a surface's first row gets the station value
                                                            // in column 0 and, in column 1, the horizon key
                                                            // joined to the surface name.
                                                            if (row == 1)
                                                            {
                                                                tlm.Add(0, new RepString(fpColumnCell, valueString));
                                                                tlm.Add(1, new RepString(fpColumnCell, surfaceData[surfaceData.Count - 2].ToString() + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(3571) + surfaceName));                                                               
                                                            }

                                                            // Y and Z of the four consecutive points go into
                                                            // columns 2 to 9, each with three decimals.
                                                            tlm.Add(2, new RepString(fpColumnCell, string.Format("{0:0.000}", surface.ListPointSurface[l].Y)));
                                                            tlm.Add(3, new RepString(fpColumnCell, string.Format("{0:0.000}", surface.ListPointSurface[l].Z)));
                                                            tlm.Add(4, new RepString(fpColumnCell, string.Format("{0:0.000}", surface.ListPointSurface[l + 1].Y)));
                                                            tlm.Add(5, new RepString(fpColumnCell, string.Format("{0:0.000}", surface.ListPointSurface[l + 1].Z)));
                                                            tlm.Add(6, new RepString(fpColumnCell, string.Format("{0:0.000}", surface.ListPointSurface[l + 2].Y)));
                                                            tlm.Add(7, new RepString(fpColumnCell, string.Format("{0:0.000}", surface.ListPointSurface[l + 2].Z)));
                                                            tlm.Add(8, new RepString(fpColumnCell, string.Format("{0:0.000}", surface.ListPointSurface[l + 3].Y)));
                                                            tlm.Add(9, new RepString(fpColumnCell, string.Format("{0:0.000}", surface.ListPointSurface[l + 3].Z)));

                                                            if (l + 4 >= surface.ListPointSurface.Count)
                                                            {
                                                                tlm.Add(10, new RepString(fpColumnSurface, string.Format("{0:0.000}", surface.SurfaceArea)));
                                                            }   

                                                            // With 10 points the rows go 10 → 6 → 2. The third
                                                            // row is then printed by the branch below with two
                                                            // points.
                                                            countData -= 4;
                                                        }
                                                        else if (countData <= 4 && countData > 0)
                                                        {
                                                            ((TlmColumn)colVolume).cellDef.bp_Back = new BrushProp(this, Color.LightGray);
                                                            ((TlmColumn)colVolume).cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                                                            ((TlmColumn)colVolume).cellDef.pp_LineTop = new PenProp(this, 0.05, Color.DarkGray);
                                                            // This row prints the remaining one to four points
                                                            // and, in column 10, the surface area, which only
                                                            // the last row of a surface carries.
                                                            row += 1;
                                                            tlm.NewRow();

                                                            if (row == 1)
                                                            {
                                                                tlm.Add(0, new RepString(fpColumnCell, valueString));
                                                                tlm.Add(1, new RepString(fpColumnCell, surfaceData[surfaceData.Count - 2].ToString() + " / " + surfaceName));                                                                
                                                            }

                                                            for (int r = 0; r < countData; r++)
                                                            {
                                                                // Point r goes to columns 2r + 2 and 2r + 3: r = 0
                                                                // gives 2/3, r = 1 gives 4/5, and r = 3 gives 8/9.
                                                                // The columns of missing points stay empty.
                                                                tlm.Add(r + 2 + r, new RepString(fpColumnCell, string.Format("{0:0.000}", surface.ListPointSurface[l + r].Y)));
                                                                tlm.Add(r + 3 + r, new RepString(fpColumnCell, string.Format("{0:0.000}", surface.ListPointSurface[l + r].Z)));
                                                            }

                                                            // The area uses the fpColumnSurface font, not the
                                                            // fpColumnCell font used for the point values.
                                                            tlm.Add(10, new RepString(fpColumnSurface, string.Format("{0:0.000}", surface.SurfaceArea)));
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Every horizon except the last in alHorizons is followed by a separator row
                    // with a light grey background. Only column 0 gets a cell, with empty text.
                    if (i < alHorizons.Count - 1)
                    {

                        ((TlmColumn)colDistance).cellDef.bp_Back = new BrushProp(this, Color.LightGray);
                        ((TlmColumn)colHorizontalDistance).cellDef.bp_Back = new BrushProp(this, Color.LightGray);

                        ((TlmColumn)colY).cellDef.bp_Back = new BrushProp(this, Color.LightGray);
                        ((TlmColumn)colZ).cellDef.bp_Back = new BrushProp(this, Color.LightGray);
                        ((TlmColumn)colRight).cellDef.bp_Back = new BrushProp(this, Color.LightGray);
                        ((TlmColumn)colRightZ).cellDef.bp_Back = new BrushProp(this, Color.LightGray);
                        ((TlmColumn)colRight1).cellDef.bp_Back = new BrushProp(this, Color.LightGray);
                        ((TlmColumn)colRightZ1).cellDef.bp_Back = new BrushProp(this, Color.LightGray);
                        ((TlmColumn)colLeft).cellDef.bp_Back = new BrushProp(this, Color.LightGray);
                        ((TlmColumn)colLeftZ).cellDef.bp_Back = new BrushProp(this, Color.LightGray);
                        ((TlmColumn)colVolume).cellDef.bp_Back = new BrushProp(this, Color.LightGray);

                        // The grey fills must be in place before NewRow and Add so that they apply
                        // to the separator row. They are cleared afterwards, except on colVolume,
                        // which is reset at the start of the next horizon.
                        tlm.NewRow();
                        tlm.Add(0, new RepString(fpColumnCell, ""));
                        
                        ((TlmColumn)colDistance).cellDef.bp_Back = null;
                        ((TlmColumn)colHorizontalDistance).cellDef.bp_Back = null;
                        
                        ((TlmColumn)colY).cellDef.bp_Back = null;
                        ((TlmColumn)colZ).cellDef.bp_Back = null;
                        ((TlmColumn)colRight).cellDef.bp_Back = null;
                        ((TlmColumn)colRightZ).cellDef.bp_Back = null;
                        ((TlmColumn)colRight1).cellDef.bp_Back = null;
                        ((TlmColumn)colRightZ1).cellDef.bp_Back = null;
                        ((TlmColumn)colLeft).cellDef.bp_Back = null;
                        ((TlmColumn)colLeftZ).cellDef.bp_Back = null;
                    }
                    else
                    {
                        ((TlmColumn)colVolume).cellDef.bp_Back = null;
                        // After the last horizon the grey fill of the area column is cleared
                        // before one more row is started.
                        tlm.NewRow();                        
                    }
                }

                // Progress advances three times: before the columns are defined, after they are
                // defined, and after all horizons are printed.
                print.incrementProgressBar(incVal);
            }
        }

        /// <summary>
        /// Drucken der Horizonttabelle mit Nummer, Bezeichnung und Farbwert.
        /// <br/>Printing the horizon table with number, name and colour value.
        /// </summary>
        private void printHorizonTable()
        {
            // As in print21003, the shared pen field is replaced before the layout manager is
            // created.
            pp_normal = new PenProp(this, 0.5, System.Drawing.Color.Gray);

            using (TableLayoutManager tlm = new TableLayoutManager(fpColumnCaption))
            {                
                BrushProp bp_Back = new BrushProp(this, Color.FromArgb(255, 180, 180));
                // displayString is a report field set before any row exists, so it already holds
                // this table's text when the first container is started.
                displayString = "Horizontbezeichnung";
                // Container height is computed the same way as in print21003, from the span
                // between rPosTopLand and rPosBottomLand.
                tlm.rContainerHeightMM = rPosBottomLand - rPosTopLand;
                tlm.headerCellDef.rAlignV = 0.5;
                tlm.headerCellDef.rAlignH = 0.5;
                tlm.cellDef.rAlignH = 0.5;
                tlm.cellDef.rAlignV = 0.5;
                tlm.eNewContainer += new TlmBase.NewContainerEventHandler(Tlm_NewContainer);
                tlm.cellDef.bp_Back = null;
                // Widths add up to 25 + 145 + 20 = 190 mm. The columns take indexes 0 to 2 in this
                // order.
                TableLayoutManager.Column colNumber = new TableLayoutManager.ColumnMM(tlm, "Horizont", 25);
                TableLayoutManager.Column colName = new TableLayoutManager.ColumnMM(tlm, "Horizontbezeichnung", 145);
                TableLayoutManager.Column colColor = new TableLayoutManager.ColumnMM(tlm, "Farbwert", 20);

                // The view reads one table of the main data set through easyQP.Get(). Setting Sort
                // afterwards fixes the order in which the rows are printed.
                DataView dv = new DataView(Visualisierung.easyQP.Get().MainDataSet.Tables[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(3049)]);
                dv.Sort = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(5897);
                System.Drawing.Color colorModel = new Color();
                // Each pass prints one row of the view. The bottom lines are set again on every
                // pass, and the name column is left-aligned (rAlignH = 0) while the other columns
                // stay centred.
                for (int i = 0; i < dv.Count; i++)
                {
                    ((TlmColumn)colNumber).cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                    ((TlmColumn)colName).cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);
                    ((TlmColumn)colName).cellDef.rAlignH = 0;                   
                    ((TlmColumn)colColor).cellDef.pp_LineBottom = new PenProp(this, 0.05, Color.DarkGray);

                    // Position and Name are read as text. The colour value comes from a further
                    // column of the same row.
                    string nr = dv[i]["Position"].ToString();
                    string name = dv[i]["Name"].ToString();
                    string colorValue = dv[i][""].ToString();

                    // A value starting with "#" has the rest of the text parsed by int.Parse and
                    // used as a packed ARGB value. Any other value is taken as a known colour name
                    // by Color.FromName.
                    if (colorValue.Substring(0, 1) == "#")
                    {
                        colorModel = Color.FromArgb(int.Parse(colorValue.Substring(1, colorValue.Length - 1)));   
                    }
                    else
                    {
                        colorModel = Color.FromName(colorValue);
                    }                    
                    
                    ((TlmColumn)colColor).cellDef.bp_Back = new BrushProp(this, colorModel);

                    // The colour column receives no text, so the colour shown in that cell comes
                    // only from the brush set on its cell definition before NewRow.
                    tlm.NewRow();
                    tlm.Add(0, new RepString(fpColumnCell, nr));
                    tlm.Add(1, new RepString(fpColumnCell, name));
                }
                ((TlmColumn)colNumber).cellDef.pp_LineBottom = null;
                ((TlmColumn)colName).cellDef.pp_LineBottom = null;
                ((TlmColumn)colColor).cellDef.pp_LineBottom = null;
                ((TlmColumn)colColor).cellDef.bp_Back = new BrushProp(this, Color.White);
                // Once the lines are cleared and the colour fill is set to white, one more row is
                // started after the data rows.
                tlm.NewRow();
            }
        }
        
        /// <summary>
        /// Jede Dokumentart des Menü Drucken muss hier erfasst werden.
        /// <br/>Every document type in the print menu must be recorded here.
        /// </summary>
        protected override void Create()
        {
            // Create is the override Root.Reports calls to build the document. It compares
            // taskString with one value per branch and runs only the first method whose value
            // matches. If none matches, no table is printed.
            if (taskString == A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(5926))
            {
                printTable();
            }
            else if (taskString == A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(5425))
            {
                printSurfaceTable();                
            }
            else if (taskString == A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(5327))
            {
                printPointExportTable();   
            }
            else if (taskString == A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(5808))
            {
                printHorizonTable();                
            }
            else if (taskString == A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(5935))
            {
                printProfile();

                // After printProfile, an emptyCount of zero shows an exclamation message box with
                // an OK button. The printed profile itself is not changed.
                if (emptyCount == 0)
                {
                    MessageBox.Show(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(5950), A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(6118), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            else if (taskString == A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(6171))
            {
                printHeightDifferenceTable();
            }
        }
    }
}
