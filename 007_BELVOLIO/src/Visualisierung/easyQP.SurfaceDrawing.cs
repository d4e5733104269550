/*
 * Draws a cross-section view in gcFD and fills a table of surface areas. drawFD first adds the
 * given surface outline as a hatched polyline. When a station is selected, it loads the request
 * data for the current axis and station, then each defect record of that inspection, and then the
 * detail points of each record. Each record's points become markers, connecting segments and one
 * connected curve, coloured by matching the record's Feature against the FD combo boxes. The mean
 * substation height then centres vertical dashed lines at the left and right positions typed by
 * the user. printSurfaceTableAreas fills dataGridViewInfo with one row per intersect surface that
 * has a non-zero area, looking up category and colour in TDRequestStandards, and appends matching
 * entries to allPosRectangles.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Data.SqlClient;
using System.Windows.Forms;
using BELVOLIO.Fachkonzept;
using System.Collections;
using sytaTec;
using System.Net.Mail;
using Environment = System.Environment;
using telneDor.Client;
using DevExpress.XtraEditors;
using solsaBex;
using lorlaZa;


namespace BELVOLIO.Visualisierung
{
    public partial class easyQP : System.Windows.Forms.Form
    {
        /// <summary>
        /// draws FD
        /// </summary>
        public void drawFD(Surface surf, bool isReset)
        {
            SolidBrush sbRed = new SolidBrush(Color.Red);
            GeometrieManager.GeoLine connectingLine = new GeometrieManager.GeoLine();
            GeometrieManager.GeoObjectPolyline polyline = new GeometrieManager.GeoObjectPolyline();
            GeometrieManager.GeoObjectPolyline pl = new GeometrieManager.GeoObjectPolyline();
            // conn is replaced with a fresh curve for every defect record, so points of one record
            // never join another record's curve.
            GeometrieManager.GeoConnectedCurve conn = new GeometrieManager.GeoConnectedCurve();


            // lineScale is set to 1 inside the record loop before it is passed to AddLine2D for
            // the connecting segments.
            double lineScale = .1;
            // totalY sums the raw substation values of all detail points (without deltaZFD), and
            // aveCounter counts them. Their quotient is the mean height that the vertical marker
            // lines are centred on: substations 1.0, 1.2 and 1.4 give 3.6 / 3 = 1.2.
            double totalY = 0;
            Pen pen;
            SolidBrush polyFill = new SolidBrush(Color.Gray);
            HatchBrush hb = new HatchBrush(HatchStyle.DiagonalCross, Color.Black, Color.White);
            Pen dashpen = new Pen(Color.DarkGray, 5);
            dashpen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            string axid, feature;

            int aveCounter = 0;
            DataTable dtMessdaten = new DataTable();
            DataTable dtMessdatenListe;
            DataTable dtMessdatenDetails = new DataTable();
            PointF[] points = new PointF[0]; ;
            Color actColor = Color.Black;

            // Both display lists are cleared, so each call rebuilds the whole scene rather than
            // adding to the previous drawing.
            gcFD.ClearAllDisplayLists();
            gcFD.GL.AddAdaptiveModesOn();

            // Border and fill are both on while the surface outline is added, so it is drawn
            // filled. Fill is switched off again before the defect curves are added.
            gcFD.GL.AddBorderFillModes(true, true);
            ///FD FOND

            DataTable dataTable;
            double deltaZFD;
            List<SurfaceTool.namedGeopoint> points3D;
            // With a null surface no outline is drawn, but the rest of the method still runs.
            if (surf != null)
            {
                polyline = new GeometrieManager.GeoObjectPolyline();

                points3D = surf.ListPointSurface;
                // Each surface point is placed with its Y as the horizontal and its Z as the
                // vertical coordinate of the 2D view.
                for (int i = 0; i < points3D.Count; i++)
                {
                    GeometrieManager.GeoPoint tempPoint = polyline.AddPoint(points3D[i].Y, points3D[i].Z);
                }

                HatchBrush fillBrush = new HatchBrush(HatchStyle.DarkUpwardDiagonal, Color.Black, Color.White);

                gcFD.GL.AddPenBrush(new Pen(Color.Black), fillBrush);
                gcFD.GL.AddPolyline2D(polyline);
            }

            gcFD.GL.AddBorderFillModes(true, false);
            // With no station selected, only the surface outline is shown, zoomed to fit, and no
            // database lookup is made.
            if (comboBoxFDVonStation.Text.Trim() == "")
            {
                gcFD.RedrawNew();
                gcFD.ZoomAll();
                return;
            }

            // The filter is built by concatenating ActSelectedAxisID and currentFBStation straight
            // into the expression text.
            dataTable = createFilteredSortedDataTable("TDRequestData", "(fkAxis = " + ActSelectedAxisID + " AND Station = " + currentFBStation + ")", "Behandelt = 1", "", null);
            // No matching request: the group box header turns salmon and shows the station with
            // two decimals ("12.5" becomes "Station 12.50"). Both views are cleared and redrawn
            // empty.
            if (dataTable.Rows.Count == 0)
            {
                groupBox13.ForeColor = Color.LightSalmon;
                groupBox13.Text = "Station " + String.Format("{0:0.00}", double.Parse(currentFBStation));
                gcMain.ClearAllDisplayLists();
                gcFD.ClearAllDisplayLists();
                gcMain.RedrawAll();
                gcMain.RedrawAll();
                gcFD.RedrawAll();
                return;
            }
            groupBox13.ForeColor = Color.Black;
            groupBox13.Text = "Station " + dataTable.Rows[0]["StationText"].ToString();

            // Only the InspectionID of the first request row is used, and the defect records come
            // back sorted by Station and SubStation.
            dtMessdatenListe = createFilteredSortedDataTable("TDRequestDefect", "engineerId = 41 AND InspectionID IN (" + dataTable.Rows[0]["InspectionID"].ToString() + ")", "Station IS NOT NULL", "Station, SubStation ASC", null);

            deltaZFD = 0;
            for (int j = 0; j < dtMessdatenListe.Rows.Count; j++)
            {
                // The offset is reset for each record, so a vertical shift entered for one feature
                // never carries over to the next record.
                deltaZFD = 0;
                conn = new GeometrieManager.GeoConnectedCurve();
                axid = dtMessdatenListe.Rows[j]["id"].ToString();
                feature = dtMessdatenListe.Rows[j]["Feature"].ToString();
                // The Feature is tested against the combo texts in this order, and the first match
                // sets the colour. Simple and Advanced combos share the Advanced button's colour,
                // and only the HO1 and HU1 groups apply a vertical offset.
                if (comboBoxFDHO1Advanced.Text.Trim() == feature || comboBoxFDHOSimple.Text.Trim() == feature)
                {
                    actColor = this.buttonFDHO1Advanced.BackColor;

                    // Dots become commas before parsing. If the text is empty the offset stays 0
                    // from the reset; if TryParse fails it writes 0 to deltaZFD, so no shift is
                    // applied either way.
                    if (maskedTextBoxDeltaZFDHO.Text.Trim() != "" && double.TryParse(maskedTextBoxDeltaZFDHO.Text.Trim().Replace(".", ","), out deltaZFD))
                    {
                    }
                }
                else if (comboBoxFDHO2Advanced.Text.Trim() == feature)
                {
                    actColor = this.buttonFDHO2Advanced.BackColor;
                }
                else if (comboBoxFDHU1Advanced.Text.Trim() == feature || comboBoxFDHUSimple.Text.Trim() == feature)
                {
                    actColor = this.buttonFDHU1Advanced.BackColor;

                    if (maskedTextBoxDeltaZFDHU.Text.Trim() != "" && double.TryParse(maskedTextBoxDeltaZFDHU.Text.Trim().Replace(".", ","), out deltaZFD))
                    {
                    }
                }
                else if (comboBoxFDHU2Advanced.Text.Trim() == feature)
                {
                    actColor = this.buttonFDHU2Advanced.BackColor;
                }
                else if (comboBoxFDHLAdvanced.Text.Trim() == feature || comboBoxFDHLSimple.Text.Trim() == feature)
                {
                    actColor = this.buttonFDHLAdvanced.BackColor;
                }
                else if (comboBoxFDHRAdvanced.Text.Trim() == feature || comboBoxFDHRSimple.Text.Trim() == feature)
                {
                    actColor = this.buttonFDHRAdvanced.BackColor;
                }
                else
                {
                    actColor = Color.Black;
                }

                // Only detail rows with component numbers 1510, 1589 or 1570 are loaded for this
                // record, ordered by Station then SubStation.
                dtMessdatenDetails = createFilteredSortedDataTable("TDRequestDataDetail", "TDRequestDataDetail.dRequestDataId in (" + axid + ")", "dKomponenteNummer IN (1510, 1589, 1570)", "Station, SubStation ASC", null);
                lineScale = 1;
                pen = new Pen(Color.Black, 2);
                gcFD.GL.AddPenBrush(pen, polyFill);
                // Each detail point is added to the record's curve at (Station, substation +
                // deltaZFD) and gets a marker whose form depends on drawModePoints.
                for (int i = 0; i < dtMessdatenDetails.Rows.Count; i++)
                {
                    conn.AddCurvesAddPoint(double.Parse(dtMessdatenDetails.Rows[i]["Station"].ToString()), double.Parse(dtMessdatenDetails.Rows[i]["substation"].ToString()) + deltaZFD);

                    gcFD.GL.SetNoObjectsToSelectionLayer();
                    gcFD.GL.SetFollowingObjectsToSelectionLayer("VertexPoints");
                    // "Cross" adds a point symbol to gcFD. "StdCross" adds an upright plus of
                    // half-width 0.04 to gcMain, so a point at (10, 2) gives a horizontal line
                    // from 9.96 to 10.04 and a vertical line from 1.96 to 2.04. Any other mode
                    // adds a diagonal X of the same size to gcMain.
                    if (drawModePoints == "Cross")
                    {
                        gcFD.GL.AddPoint2D(double.Parse(dtMessdatenDetails.Rows[i]["Station"].ToString()), double.Parse(dtMessdatenDetails.Rows[i]["substation"].ToString()) + deltaZFD, 5, 0.5);
                    }
                    else if (drawModePoints == "StdCross")
                    {
                        gcMain.GL.AddLine2D(new GeometrieManager.GeoLine(new GeometrieManager.GeoPoint(double.Parse(dtMessdatenDetails.Rows[i]["Station"].ToString()) - .04, double.Parse(dtMessdatenDetails.Rows[i]["substation"].ToString()) + deltaZFD), new GeometrieManager.GeoPoint(double.Parse(dtMessdatenDetails.Rows[i]["Station"].ToString()) + .04, double.Parse(dtMessdatenDetails.Rows[i]["substation"].ToString()) + deltaZFD)), 1);
                        gcMain.GL.AddLine2D(new GeometrieManager.GeoLine(new GeometrieManager.GeoPoint(double.Parse(dtMessdatenDetails.Rows[i]["Station"].ToString()), double.Parse(dtMessdatenDetails.Rows[i]["substation"].ToString()) + deltaZFD - .04), new GeometrieManager.GeoPoint(double.Parse(dtMessdatenDetails.Rows[i]["Station"].ToString()), double.Parse(dtMessdatenDetails.Rows[i]["substation"].ToString()) + deltaZFD + .04)), 1);
                    }
                    else
                    {
                        gcMain.GL.AddLine2D(new GeometrieManager.GeoLine(new GeometrieManager.GeoPoint(double.Parse(dtMessdatenDetails.Rows[i]["Station"].ToString()) - .04, double.Parse(dtMessdatenDetails.Rows[i]["substation"].ToString()) + deltaZFD - .04), new GeometrieManager.GeoPoint(double.Parse(dtMessdatenDetails.Rows[i]["Station"].ToString()) + .04, double.Parse(dtMessdatenDetails.Rows[i]["substation"].ToString()) + deltaZFD + .04)), 1);
                        gcMain.GL.AddLine2D(new GeometrieManager.GeoLine(new GeometrieManager.GeoPoint(double.Parse(dtMessdatenDetails.Rows[i]["Station"].ToString()) - .04, double.Parse(dtMessdatenDetails.Rows[i]["substation"].ToString()) + deltaZFD + .04), new GeometrieManager.GeoPoint(double.Parse(dtMessdatenDetails.Rows[i]["Station"].ToString()) + .04, double.Parse(dtMessdatenDetails.Rows[i]["substation"].ToString()) + deltaZFD - .04)), 1);
                    }
                    // The mean uses the substation without deltaZFD, so the user's offsets do not
                    // move the centre of the vertical lines.
                    totalY += double.Parse(dtMessdatenDetails.Rows[i]["substation"].ToString());
                    aveCounter += 1;

                    // A segment joins each point to the next one on the "VLines" layer, so n
                    // points give n − 1 segments. These segments use the unshifted substation
                    // values.
                    if (i < dtMessdatenDetails.Rows.Count - 1)
                    {
                        gcFD.GL.SetNoObjectsToSelectionLayer();
                        gcFD.GL.SetFollowingObjectsToSelectionLayer("VLines");
                        connectingLine = new GeometrieManager.GeoLine(double.Parse(dtMessdatenDetails.Rows[i]["Station"].ToString()), double.Parse(dtMessdatenDetails.Rows[i]["substation"].ToString()), double.Parse(dtMessdatenDetails.Rows[i + 1]["Station"].ToString()), double.Parse(dtMessdatenDetails.Rows[i + 1]["substation"].ToString()));
                        gcFD.GL.AddLine2D(connectingLine, lineScale);
                        gcFD.GL.SetNoObjectsToSelectionLayer();
                    }
                }
                gcFD.GL.SetNoObjectsToSelectionLayer();
                gcFD.GL.SetFollowingObjectsToSelectionLayer("DashLine");

                // The connected curve is drawn with the colour chosen for this record's feature,
                // while the segments above use the black pen.
                pen = new Pen(actColor, 1);

                gcFD.GL.AddPenBrush(pen, Brushes.Red);

                gcFD.GL.AddConnectedCurve2D(conn, 2);

                // The curve is tagged with an identifier built from the record id and the feature:
                // id 7 with feature "HO" gives "lineID_:_7_§_15HO".
                gcFD.GL.SetConnectedObject("lineID_:_" + axid + "_§_15" + feature);

                pen = new Pen(Color.Black, 1);
                gcFD.GL.SetNoObjectsToSelectionLayer();
            }

            totalY /= aveCounter;
            double intersectY = 0;

            // A parsable left position draws a dashed vertical line in the HL button colour at x =
            // intersectY, running from the mean height + 10 down to the mean − 10. Dots in the
            // text become commas before parsing.
            if (double.TryParse(textBoxFDHLmAdvanced.Text.Trim().Replace(".", ","), out intersectY))
            {
                Pen pen11 = new Pen( buttonFDHLAdvanced.BackColor, 5);
                pen11.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                gcFD.GL.AddPenBrush(pen11, sbRed);
                displayObjectLine3D geoline = gcFD.GL.AddLine2D(intersectY, totalY + 10, intersectY, totalY - 10);
            }

            // The same vertical dashed line is drawn for the right position, in the HR button
            // colour.
            if (double.TryParse(textBoxFDHRmAdvanced.Text.Trim().Replace(".", ","), out intersectY))
            {
                Pen pen12 = new Pen(buttonFDHRAdvanced.BackColor, 5);
                pen12.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                gcFD.GL.AddPenBrush(pen12, sbRed);
                displayObjectLine3D geoline = gcFD.GL.AddLine2D(intersectY, totalY + 10, intersectY, totalY - 10);
                
            }
            // Only a reset zooms to show everything, so a plain redraw keeps the user's current
            // zoom.
            if(isReset)
            {
                gcFD.RedrawAll();
                gcFD.ZoomAll();
            }
            else
            {
                gcFD.RedrawAll();
            }
            dtMessdatenListe.Dispose();
            dtMessdatenDetails.Dispose();
            dtMessdaten.Dispose();
        }
        /// <summary>
        /// Each entry of allIntersectSurfaces is an ArrayList that holds the Surface at index 0,
        /// the position text second to last and the surface name last.
        /// </summary>
        private void printSurfaceTableAreas(ArrayList allIntersectSurfaces)
        {
            Color actColor = Color.Gray;
            SolidBrush actBrush = new SolidBrush(actColor);
            HatchBrush actBrushHatch = new HatchBrush(HatchStyle.DiagonalCross, Color.Black, Color.White);
            ArrayList helpArrayList = new ArrayList();
            string positionHelp = "";
            
            string helpSurfaceName = "";
            string helpSurfInfo = "";
            
            string helpStufe = "";
            string helpInfo = "";
            
            string helpHatch = "";
            string helpColor = "";
            
            bool isRT = false;
            bool isLV = false;
            // The view wraps the cached standards table, and its RowFilter is replaced for every
            // surface that has a category.
            DataView dvCfg = new DataView(dsCfg.Tables["TDRequestStandards"]);
            DataTable dt = new DataTable();
            
            // Only the grid is cleared here; allPosRectangles is only ever appended to by this
            // method.
            dataGridViewInfo.Rows.Clear();
            
            for (int i = 0; i < allIntersectSurfaces.Count; i++)
                
            {
                helpArrayList = (ArrayList)allIntersectSurfaces[i];
                // The position text may hold "component+CoSystem", and the "+" decides how it is
                // matched below.
                positionHelp = helpArrayList[helpArrayList.Count - 2].ToString();
                
                helpSurfaceName = helpArrayList[helpArrayList.Count - 1].ToString();
                // The area is formatted with two decimals, so 3.5 shows as "3.50".
                helpSurfInfo = String.Format("{0:0.00}", (double)((Surface)helpArrayList[0]).SurfaceArea);
                
                
                // Only helpStufe and helpInfo are reset per surface. isLV, isRT, helpColor,
                // helpHatch, actColor and the brushes keep their values from the previous surface
                // when nothing new is found.
                helpStufe = "";
                helpInfo = "";

                // The standards are queried again for every surface, filtered by
                // actSelectedAxisID.
                dt = createFilteredSortedDataTable("TDRequestStandards", "prId = " + actSelectedAxisID, "", "", null);

                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    // A position with "+" must equal the trimmed dKomponente, a "+", and the
                    // CoSystem: "A1+2" matches dKomponente "A1 " with CoSystem "2". The first
                    // matching row wins.
                    if (positionHelp.Contains("+"))
                    {
                        if (dt.Rows[j]["dKomponente"].ToString().TrimEnd().TrimStart() + "+" + dt.Rows[j]["CoSystem"].ToString() == positionHelp.TrimEnd().TrimStart())
                        {
                            helpStufe = dt.Rows[j]["dKateg"].ToString();
                            // Boolean.Parse accepts only true or false text in any case, and
                            // throws on anything else.
                            isLV = Boolean.Parse(dt.Rows[j]["isStandard"].ToString());
                            helpInfo = dt.Rows[j]["coloringCfg"].ToString();

                            break;
                        }
                    }
                    else
                    {
                        if (dt.Rows[j]["dKomponente"].ToString().TrimEnd().TrimStart() == positionHelp.TrimEnd().TrimStart())
                        {
                            helpStufe = dt.Rows[j]["dKateg"].ToString();
                            isLV = Boolean.Parse(dt.Rows[j]["isStandard"].ToString());
                            helpInfo = dt.Rows[j]["coloringCfg"].ToString();

                            break;
                        }
                    }
                }
                string helpPosition = "";
                // The CoSystem part is cut off for the colour lookup, so "A1+2" becomes "A1".
                if (positionHelp.Contains("+"))
                {
                    helpPosition = positionHelp.Substring(0, positionHelp.IndexOf("+"));
                }
                else
                {
                    helpPosition = positionHelp;
                }
                // Standard positions take their colour from the stage of the position in
                // Leistungsverzeichnis, recorded as "LV§" plus the ARGB integer. A failing lookup
                // is caught and leaves the previous colour in place.
                if (isLV == true)
                {
                    isRT = true;
                    if (isLV)
                    {
                        try
                        {
                            actColor = Leistungsverzeichnis.Instance.GetStufe(helpPosition).Color;
                            helpColor = "LV§" + (actColor.ToArgb()).ToString();
                            actBrush = new SolidBrush(actColor);
                        }
                        catch (Exception)
                        {

                        }
                    }
                }
                else if (helpStufe != "")
                {
                    // helpStufe is put straight into an IN list, so this branch runs only when it
                    // is not empty.
                    dvCfg.RowFilter = "dKateg IN (" + helpStufe + ")";
                    if (dvCfg.Count > 0)
                    {
                        // Only the exact text "True" selects a solid colour from coloringCfg. Any
                        // other value selects a hatch brush keyed by dKateg, and the return value
                        // of getPositionHorizonColor is cast to match.
                        if (dvCfg[0]["isStandardIsGrenzwert"].ToString().TrimEnd().TrimStart() == "True")
                        {

                            isRT = true;
                            helpColor = dvCfg[0]["coloringCfg"].ToString();
                            actColor = (Color)getPositionHorizonColor(helpColor, helpHatch, isRT);
                            actBrush = new SolidBrush(actColor);
                            
                        }
                        else
                        {
                            isRT = false;
                            helpHatch = dvCfg[0]["dKateg"].ToString();
                            actBrushHatch = (HatchBrush)getPositionHorizonColor(helpColor, helpHatch, isRT);
                        }
                    }
                }
                // Surfaces with zero area get no grid row and no allPosRectangles entries.
                if (((Surface)helpArrayList[0]).SurfaceArea != 0)
                {
                    dataGridViewInfo.Rows.Add();
                    if (dataGridViewInfo.Rows.Count > 0)
                    {
                        // The handler is removed before it is added, so it stays attached exactly
                        // once however many rows are added.
                        dataGridViewInfo.RowEnter -= new System.Windows.Forms.DataGridViewCellEventHandler(dgInfo_RowEnter);
                        dataGridViewInfo.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(dgInfo_RowEnter);
                    }
                    DataGridViewRow helpRow = dataGridViewInfo.Rows[dataGridViewInfo.Rows.Count - 1];
                    // The first cell holds "position§category", for example "A1+2§3", and the same
                    // key is the first of the three entries added to allPosRectangles.
                    helpRow.Cells[0].Value = positionHelp + "§" + helpStufe;

                    helpRow.Cells[1].Value = helpInfo;
                    // Every shown row appends exactly three entries, always in this order: the
                    // key, the Surface and the surface name.
                    allPosRectangles.Add(positionHelp + "§" + helpStufe);
                    allPosRectangles.Add((Surface)helpArrayList[0]);
                    allPosRectangles.Add(helpSurfaceName);
                    
                    if (isRT == false)
                    {
                        // The 101×41 bitmap is filled completely through the Graphics clip region,
                        // which gives a colour or hatch swatch for the third cell.
                        Bitmap b = new Bitmap(101, 41);
                        Graphics g = Graphics.FromImage(b);
                        g.FillRegion(actBrushHatch, g.Clip);
                        helpRow.Cells[2].Value = b;
                    }
                    else
                    {
                        Bitmap b = new Bitmap(101, 41);
                        Graphics g = Graphics.FromImage(b);
                        g.FillRegion(actBrush, g.Clip);
                        helpRow.Cells[2].Value = b;
                    }

                    // The last cell shows the formatted area followed by the unit m².
                    helpRow.Cells[3].Value = helpSurfInfo + " m²";
                }
            }
        }
    }
}
