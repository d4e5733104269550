/*
 * Imports terrain horizons from REB, Leica and Trimble sources and shows the heights of several
 * horizons at the cursor while the user drags. Each import gets its data from an import tool or a
 * file dialog and lets the user edit the horizon properties through dgmModuleUI. It then adds the
 * horizon as a node and refreshes the project graphics, the nodes and the horizon data.
 * dgmHorizonFunctions is a singleton reached through _Instance. Its Trimble path shares
 * trimbleRejectedRows between PerformImportTRIMBLE and ReadTrimbleData, so that counter must be
 * reset before the reads. dgmHorizonUserFunctions builds a cut-at-point search tool per horizon
 * and registers CallDraggingMouseMove as the dragging callback, which writes heights, or
 * differences to a reference horizon, into an info frame.
 */
using valtenia.VectorGeometry;
using GeometrieManager;
using lorlaZa;
using static lorlaZa.graphicDataSourceModule;
using valleTia;
using bralaLin;
using bridaVik.DataStructures;
using caltaBex;
using zalroRia;
using ixderen;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;



namespace bridaVik
{
    /// <summary>
    /// The private constructor leaves _instance as the only object of this class, so callers reach
    /// the import entry points through _Instance.
    /// </summary>
    public class dgmHorizonFunctions
    {
        private dgmHorizonFunctions()
        {
        }

        /// <summary>
        /// Holds the rejected point rows of the current Trimble import. PerformImportTRIMBLE resets
        /// it and each ReadTrimbleData call can only raise it.
        /// </summary>
        private int trimbleRejectedRows;

        private static readonly dgmHorizonFunctions _instance = new dgmHorizonFunctions();
        /// <summary>
        /// instance of singleton container
        /// </summary>
        public static dgmHorizonFunctions _Instance { get { return _instance; } }

        /// <summary>
        /// import of rebhorizon files
        /// </summary>
        /// <returns></returns>
        public bool PerformImportREB()
        {
            // dgmImportREB supplies the file selection, the parsed horizons, the file name and the
            // position used below.
            dgmImportREB importTool = new dgmImportREB();

            // If file selection fails, nothing is imported, but the refresh below still runs and
            // true is returned.
            if (importTool.PerformWithFileSelection())
            {
                foreach (dgmHorizon horizon in importTool.ListOfImportedHorizons)
                {
                    // The display name joins file name and Kennziffer with a colon, e.g. file
                    // "A.reb" and Kennziffer 12 give "A.reb:12".
                    horizon.InternalPropertyData.Name = importTool.FileName + ":" + horizon.InternalPropertyData.Kennziffer;
                    if (horizon.InternalPropertyData.HorizonCalculationType == dgmHorizonProperty.HorizonCalculationTypeDef.Abtrag)
                    {
                        horizon.InternalPropertyData.HorizonCalculationType = dgmHorizonProperty.HorizonCalculationTypeDef.Abtrag;
                    }
                    else if (horizon.InternalPropertyData.HorizonCalculationType == dgmHorizonProperty.HorizonCalculationTypeDef.Auftrag)
                    {
                        horizon.InternalPropertyData.HorizonCalculationType = dgmHorizonProperty.HorizonCalculationTypeDef.Auftrag;
                    }
                    // Every imported horizon is tagged with the REB origin and with the position
                    // reported by the import tool.
                    horizon.InternalPropertyData.Herkunft = "REB-File";
                    horizon.InternalPropertyData.Position = importTool.Position;

                    // If the user cancels the dialog for any horizon, the method returns false at
                    // once. Horizons added earlier in the loop stay in the node tree, and the
                    // refresh below is skipped.
                    if (!dgmModuleUI._Instance.EditHorizonData(horizon, null, false, false))
                    {
                        return false;
                    }

                    dgmModuleInterface._Instance.AddHorizonNode(horizon);
                }
            }

            // The refresh runs after all horizons are added, so the graphics, the node tree and
            // the horizon list show them together.
            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteGrafic();
            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteNodes();
            bool ret = dgmModuleUI._Instance.ReloadHorizonData(false);
            return true;
        }

        /// <summary>
        /// Import file from Leica (dxf only)
        /// </summary>
        /// <returns></returns>
        public bool PerformImportLEICA()
        {
            ImportLeicaIF leicaimportTool = new ImportLeicaIF();

            // When CallImport returns false, no horizon is created and no progress bar is shown.
            if (leicaimportTool.CallImport())
            {
                // The progress bar opens before the property dialog and closes afterwards, whether
                // or not the user confirms.
                baseModuleInterface._Instance.graphicConnection.StartProgressBar("Lese DGMModel...");

                dgmHorizon horizon = new dgmHorizon();

                // Points are read only after the user confirms the new horizon. On cancel the
                // empty horizon is dropped.
                if (dgmModuleUI._Instance.EditHorizonData(horizon, null, true, true))
                {
                    foreach (ImportLeicaIF.importPoint leicapoint in leicaimportTool.PointList)
                    {
                        // The Leica point number is converted to text for AddPoint, and the point
                        // code is passed unchanged.
                        constrainedTriangulationVertex point = horizon.AddPoint(leicapoint.x, leicapoint.y, leicapoint.z, leicapoint.nummer.ToString(), leicapoint.code);
                    }
                    // Triangulation runs once, after all points are in and before the horizon
                    // becomes a node.
                    horizon.InternalTriangulation.PerformTriangulation();

                    dgmModuleInterface._Instance.AddHorizonNode(horizon);

                    projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteGrafic();
                    projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteNodes();
                    dgmModuleUI._Instance.ReloadHorizonData(false);
                }

                baseModuleInterface._Instance.graphicConnection.StopProgressBar();
            }
            // Returns true on every path, including cancel.
            return true;
        }

        /// <summary>
        /// import of trimble files
        /// </summary>
        /// <returns></returns>
        public bool PerformImportTRIMBLE()
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Title = "Datei auswählen";
            // Lists Trimble .tb-db files first and all files as a fallback.
            dlg.Filter = "*.tb-db |*.tb-db|Alle Dateien|*.*";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                baseModuleInterface._Instance.graphicConnection.StartProgressBar("Lese DGMModel...");

                /* Deklarieren und Initialisieren der ImportClass  */
                trimbleImport trimbleImport = new trimbleImport();
                // The tables are initialised before openFile, so DtPoint, DtLine and DtArea exist
                // for the views built below.
                trimbleImport.iniDatatables();

                /*  Datei öffnen und Daten auslesen */
                bool erfolg = trimbleImport.openFile(dlg.FileName);

                // Set from the rows rejected while reading the point table.
                int errorcount = 0;
                // Must be reset before the two reads, because ReadTrimbleData only raises it
                // through Math.Max.
                trimbleRejectedRows = 0;
                DataView dataview = new DataView(trimbleImport.DtPoint);
                DataView datalinie = new DataView(trimbleImport.DtLine);
                DataView dataFlaechen = new DataView(trimbleImport.DtArea);

                // Both calls read the same point view, and each creates and edits its own horizon,
                // so the user sees the property dialog twice.
                ReadTrimbleData(dataview, dataFlaechen, true);
                ReadTrimbleData(dataview, datalinie, false);
                // Example: if 3 rows of the point table fail in both reads, Math.Max keeps 3, and
                // the message reports 3 rather than 6.
                errorcount = trimbleRejectedRows;


                projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteGrafic();
                projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteNodes();
                bool ret = dgmModuleUI._Instance.ReloadHorizonData(false);

                if (errorcount > 0)
                {

                    // The count is joined directly to the text with no space between them.
                    MessageBox.Show(errorcount + "Zeilen konnten nicht gelesen werden", "Triangulationsfehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                baseModuleInterface._Instance.graphicConnection.StopProgressBar();
            }
            return true;
        }


        /// <summary>
        /// Creates one horizon from all rows of the point view. If any row fails to parse, the
        /// whole horizon is discarded and the rejected rows are counted for the message.
        /// </summary>
        private void ReadTrimbleData(DataView points, DataView objects, bool createArea)
        {
            /* drop of Rows */
            int rejected = 0;
            List<GeoPoint> GeoPointEdgeList = new List<GeoPoint>();

            dgmHorizon horizon = new dgmHorizon();

            // The user confirms the new horizon first. On cancel, no rows are read and the shared
            // reject count stays as it is.
            if (dgmModuleUI._Instance.EditHorizonData(horizon, null, true, true))
            {

                foreach (System.Data.DataRowView item in points)
                {
                    try
                    {
                        // double.Parse uses the current culture. A missing column or an unparsable
                        // value throws, and the catch below counts the row.
                        double x = double.Parse(item["X"].ToString());
                        double y = double.Parse(item["Y"].ToString());
                        double z = double.Parse(item["Z"].ToString());
                        horizon.AddPoint(x, y, z, item["FieldBookPointNumber"].ToString(), item["TypeCode"].ToString());
                    }
                    catch
                    {
                        rejected++;
                    }
                }
                // Both reads go over the same point table, so a bad row counts once.
                trimbleRejectedRows = Math.Max(trimbleRejectedRows, rejected);
                // Only a fully parsed table is triangulated and added. A single bad row discards
                // every point already added to this horizon.
                if (rejected < 1)
                {
                    horizon.InternalTriangulation.PerformTriangulation();
                    dgmModuleInterface._Instance.AddHorizonNode(horizon);
                }
            }
        }
    }

    /// <summary>
    /// Interactive height query over several horizons, with an optional reference horizon that
    /// turns the output into height differences.
    /// </summary>
    public class dgmHorizonUserFunctions
    {
        /// <summary>
        /// Pairs a horizon with a cut-at-point search tool bound to that horizon's triangulation.
        /// </summary>
        public class dgmdata
        {
            public TriangulationToolCutAtPoint SearchTool;

            /// <summary>
            /// horizon of the points
            /// </summary>
            public dgmHorizon Horizon;

        }

        /// <summary>
        /// DGM
        /// </summary>
        private dgmdata refHorData;

        /// <summary>
        /// horizon of the points
        /// </summary>
        public List<dgmdata> dgmlist = new List<dgmdata>();

        /// <summary>
        /// selected point to be projected
        /// </summary>
        private GeoPoint cp = new GeoPoint();

        /// <summary>
        /// height of the search point
        /// </summary>
        private double zcoord;

        public dgmHorizonUserFunctions()
        {

        }

        /// <summary>
        /// Once this is set, CallDraggingMouseMove prints the reference height first and shows the
        /// other horizons as differences to it. It must be called before dragging starts for that
        /// mode to apply.
        /// </summary>
        public void setRefHorizon(dgmHorizon refHor)
        {
            refHorData = new dgmdata();

            refHorData.Horizon = refHor;
            // The search tool is bound to the triangulation the horizon holds at this call.
            refHorData.SearchTool = new TriangulationToolCutAtPoint(refHor.InternalTriangulation);
        }



        /// <summary>
        /// Function to Drag the Information Box to show the Z-Coordinate by the Search Point in the DGM
        /// </summary>
        public void CallDraggingMouseMove(graphicInteractiveContext.DraggingData dragging)
        {
            /* Triangle to be displayed */
            Triangle tri = null;

            /* DrawList */
            dragging.DGL.Clear();
            /* drawlist in every resolution */
            dragging.DGL.AddAdaptiveModesOff();

            /* pixel size in world units */
            double pixelSizeInWorld = dragging.DGL.ModuleGraphic.ConvertPixelToWorldCoordinates(1);
            /* size for the info box */
            double TEXTSIZE = pixelSizeInWorld * 15;
            /* Distance for moving the info text */
            double clickdistance = pixelSizeInWorld * 8;
            /* Line width for displaying the Triangle */
            double LINEWIDTH = pixelSizeInWorld * 1;

            /*  Transfer of World coordinates into search-point */

            cp.setCoord(dragging.World.X, dragging.World.Y);

            /* text output */
            String FinalOutputText = "";


            /* do we have a DGM */
            double Z = 0;
            // Z keeps the reference height. HasRefModel and IsRefOK choose which text form each
            // other horizon gets.
            double ZDifference = 0;
            bool HasRefModel = false;
            bool IsRefOK = true;

            if (refHorData != null)
            {
                HasRefModel = true;
                // If the reference has no cut here, IsRefOK becomes false. Other horizons that do
                // cut then add no line, though their triangle is still drawn.
                if (!refHorData.SearchTool.PerformCutAPoint(cp, out Z))
                {
                    /* no Z-Coordinate */
                    FinalOutputText = "(Hauptmodell: kein Schnitt gefunden)";
                    IsRefOK = false;
                }
                else
                {
                    // The reference line comes first, with three decimals, e.g. 102.5 prints as
                    // "102.500m".
                    FinalOutputText = "(" + refHorData.Horizon.GetDisplayName() + ")" + String.Format("{0:F3}", Z) + "m" + Environment.NewLine;
                }
            }


            /* loop for all DGM-Models */

            foreach (dgmdata data in dgmlist)
            {

                if (HasRefModel)
                {
                    // The reference horizon is skipped when it is also in dgmlist. The match is by
                    // object reference.
                    if (refHorData.Horizon == data.Horizon)
                    {
                        /* skip own horizon */
                        continue;
                    }
                }

                /* search the point in DGM */
                if (data.SearchTool.PerformCutAPoint(cp, out zcoord))
                {
                    // Without a reference horizon, each cut prints the absolute height, labelled
                    // with Name:Kennziffer.
                    if (!HasRefModel)
                    {
                        FinalOutputText += "(" + data.Horizon.InternalPropertyData.Name + ":" + data.Horizon.InternalPropertyData.Kennziffer + ")" + String.Format("{0:F3}", zcoord) + "m" + Environment.NewLine;
                    }
                    else
                    {
                        if (IsRefOK)
                        {
                            // Example: reference 102.500 and this horizon 100.250 give "2.250m".
                            // The result is negative when this horizon lies higher.
                            ZDifference = Z - zcoord;

                            FinalOutputText += "(Hauptmodell - " + data.Horizon.GetDisplayName() + ")" + String.Format("{0:F3}", ZDifference) + "m" + Environment.NewLine;
                        }
                    }

                    /* found triangle to display */
                    tri = data.SearchTool.LastResultTriangle;
                }
                else
                {
                    // A horizon without a cut gets this line in every mode.
                    FinalOutputText += data.Horizon.GetDisplayName() + ":" + "(kein Schnitt gefunden)" + Environment.NewLine;
                }
            }
            // TEXTSIZE equals 15 screen pixels in world units. With one pixel at 0.05 world units
            // it is 0.75, and the frame offset clickdistance is 0.4.
            SizeF textSize = dragging.DGL.MeasureText(TEXTSIZE, FinalOutputText);
            double dialogy = textSize.Height / 30;

            /* DGM is loaded and we have the tiangle to display */
            if (tri != null)
            {
                // The triangle drawn comes from the last horizon in dgmlist that had a cut. The
                // reference horizon's triangle is never drawn.
                dragging.DGL.AddColorDef(Color.DarkGray);
                /* show the triangle */
                GeoObjectPolyline geoPoly = new GeoObjectPolyline();
                geoPoly.AddPoint(tri.Vertex1);
                geoPoly.AddPoint(tri.Vertex2);
                geoPoly.AddPoint(tri.Vertex3);
                // Closing the polyline draws the third edge back to Vertex1.
                geoPoly.Close();
                dragging.DGL.AddPolyline2D(geoPoly, LINEWIDTH, 50);

                /* draw hints to the vertices of the triangle */
                dragging.DGL.AddColorDef(Color.LightGray);
                // Thin guide lines run from each triangle vertex to the cursor.
                dragging.DGL.AddLine2D(tri.Vertex1.X, tri.Vertex1.Y, dragging.World.X, dragging.World.Y, pixelSizeInWorld);
                dragging.DGL.AddLine2D(tri.Vertex2.X, tri.Vertex2.Y, dragging.World.X, dragging.World.Y, pixelSizeInWorld);
                dragging.DGL.AddLine2D(tri.Vertex3.X, tri.Vertex3.Y, dragging.World.X, dragging.World.Y, pixelSizeInWorld);
            }


            /* show the information frame */
            dragging.DGL.AddInfoTextFrame(FinalOutputText, 14, dragging.World.X + clickdistance, dragging.World.Y - clickdistance, drawDirectToCanvasTextFrame.ColorSchemeDefinition.ColorSchemeBlueLight);
        }

        /// <summary>
        /// Each call appends to dgmlist, which is not cleared here, so horizons from earlier calls
        /// remain in the display.
        /// </summary>
        public void CallDynamicHeightDisplay(List<dgmHorizon> dgmList)
        {
            // Errors and cancelling the input are swallowed, and the method simply returns.
            try
            {
                foreach (dgmHorizon dgm in dgmList)
                {
                    dgmdata data = new dgmdata();
                    data.Horizon = dgm;
                    data.SearchTool = new TriangulationToolCutAtPoint(dgm.InternalTriangulation);
                    dgmlist.Add(data);
                }

                /* dragging callback */
                graphicInteractiveContext context = dgmModuleInterface._Instance.graphicConnection.CreateInteractiveContext();
                // The callback is registered before InputCoord, so it redraws on every mouse move
                // while the user picks the point.
                context.SetDraggingFunction(CallDraggingMouseMove);
                context.DisplayText("Bitte wählen Sie die Höhe am 3D-Punkt");
                InputKind dialogresult = context.InputCoord(false);
                context.CloseContext();
            }
            catch
            {
                /* error or cancelation by closing of the Dialog */
            }
        }
    }
}
