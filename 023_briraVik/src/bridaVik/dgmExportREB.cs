/*
 * Writes one or more triangulated horizons to a fixed-column text file. CreateREBFile first
 * collects the used triangles' vertices, unique by name, across all horizons, and rejects empty or
 * over-long names. It then writes a header and, when the reference height is non-zero, a block of
 * per-horizon summed values. Optional "033" and "001" lines follow, then CreateREBStandard writes
 * the "050" point, "051" triangle and optional "052"/"053" edge records, and a fixed terminator
 * line closes the file. Correction variants first rebuild each horizon via StartForCorrectionREB
 * and return the rebuilt horizons. The static CorrectionPointNumber is shared by every export in
 * the process.
 */
using valtenia.VectorGeometry;
using GeometrieManager;
using zendaZa;
using torvaRel;
using talneRa;
using solsaBex;
using bridaVik.DataStructures;
using solvino;
using ralvelin;
using fennoNor;
using zalroRia;
using talneRa;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace bridaVik
{
    /// <summary>
    /// Entry points differ only in how the horizons and file path are obtained; the static members
    /// do all the writing.
    /// </summary>
    public class dgmExportREB
    {
        /// <summary>
        /// Counter for generated vertex names; SaveREBPoint only ever increments it, so numbering
        /// continues across exports within the same process.
        /// </summary>
        static int CorrectionPointNumber = 0;
        public dgmExportREB() { }

        public void PerformWithData(dgmHorizon dgm, string filepath)
        {
            // Writes one horizon without correction, titled with the horizon's name, with no
            // position line, no "033" line and with edge records enabled.
            bool result = CreateREBFile(new List<dgmHorizon>() { dgm }, filepath, dgm.InternalPropertyData.Name, "", 0, false, true, true);
        }

        public void PerformWithData(List<dgmHorizon> dgmlist, string filepath, string bezeichnung)
        {
            // Same as the single-horizon overload but for several horizons and with a
            // caller-supplied title.
            bool result = CreateREBFile(dgmlist, filepath, bezeichnung, "", 0, false, true, true);
        }

        public void PerformWithCorrection(isl_interface_dgmHorizon dgm, string filepath, string bezeichnung, string position = "", bool exportDA49 = true)
        {
            // An object implementing the interface but not derived from dgmHorizon makes this cast
            // throw InvalidCastException.
            PerformWithCorrection((dgmHorizon)dgm, filepath, bezeichnung, position, exportDA49);
        }

        public void PerformWithCorrection(dgmHorizon dgm, string filepath, string bezeichnung, string position = "", bool exportDA49 = true)
        { 
            // CheckExportHorizon shows its own messages, so a refused horizon just ends the call
            // here.
            if (!CheckExportHorizon(dgm))
                return;

            // The returned list holds the rebuilt horizon, or is empty when the file was not
            // written.
            List<dgmHorizon> result = CreateREBFileWithCorrection(new List<dgmHorizon>() { dgm }, filepath, bezeichnung, position, 0, false, true, exportDA49);
        }

        public void PerformWithFileSelection()
        {
           // Exports whatever horizon is currently selected; a null selection is reported by
           // CheckExportHorizon.
           PerformWithFileSelection(dgmModuleUI._Instance.CurrentHorizon);
        }

        public void PerformWithFileSelection(isl_interface_dgmHorizon exportHorizon)
        { 
            // A null argument stays null through the cast and is then rejected by
            // CheckExportHorizon.
            PerformWithFileSelection((dgmHorizon)exportHorizon);
        }

        public void PerformWithFileSelection(dgmHorizon exportHorizon)
        {
            if (!CheckExportHorizon(exportHorizon))
                return;

            List< dgmHorizon > dgmlist = new List<dgmHorizon>();
            dgmlist.Add(exportHorizon);

            using (SaveFileDialog sfd = new SaveFileDialog()) 
            { 
                sfd.Title = garvotor_messageHandler._Instance.ExportREB_01;
                sfd.Filter = garvotor_messageHandler._Instance.ExportREB_02;
                // Suggested file name is the horizon's property name followed by a fixed suffix.
                sfd.FileName = dgmlist[0].IF_GetPropertyName() + garvotor_messageHandler._Instance.ExportREB_03;

                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    // Processes pending window messages so the UI can repaint after the dialog
                    // closes and before the export runs.
                    Application.DoEvents();
                    string position = "";
                    // The user is only asked when the horizon stores a position; otherwise
                    // position stays empty and CreateREBFile writes no "001" line.
                    if (exportHorizon.InternalPropertyData.Position.Length > 0)
                    { 
                        if(garvotorMessageBox.ShowMessage(garvotor_messageHandler._Instance.UseHorizonPosition_BridaVikUI_EditHorizonData, null)== DialogResult.Yes)
                        { 
                             position = exportHorizon.InternalPropertyData.Position;
                        }
                    }

                    List<dgmHorizon> exportList = CreateREBFileWithCorrection(dgmlist, sfd.FileName, exportHorizon.InternalPropertyData.Name, position, 0, false, true, true);
                    // An empty list means CreateREBFile refused to write, for example because of
                    // bad point names, so no success message appears.
                    if (exportList.Count > 0)
                    { 
                        string saveMessage = garvotor_messageHandler._Instance.ExportREBSuccess_01;
                        dgmHorizon result = exportList.First();
                        // The correction can change the triangle count; the absolute difference is
                        // appended to the success message.
                        if (result.IF_GetTriangleList().Count != exportHorizon.IF_GetTriangleList().Count)
                        {
                            int diff = Math.Abs(exportHorizon.IF_GetTriangleList().Count - result.IF_GetTriangleList().Count);

                            saveMessage += Environment.NewLine + diff.ToString() + garvotor_messageHandler._Instance.ExportREBSuccess_02;
                        }
                        if (garvotorMessageBox.ShowMessage(saveMessage + Environment.NewLine + garvotor_messageHandler._Instance.ExportREBSuccess_03, null) == DialogResult.Yes)
                        {
                            // The rebuilt horizon is renamed and offered for editing; it is only
                            // recalculated, added to the tree and refreshed when EditHorizonData
                            // returns true.
                            result.IF_SetPropertyName(exportHorizon.InternalPropertyData.Name + garvotor_messageHandler._Instance.ExportREBSuccess_04);
                            if (dgmModuleUI._Instance.EditHorizonData(result, null, false, true, null))
                            {
                                result.IF_REALLYSetCalculationData();
                                dgmModuleInterface._Instance.AddHorizonNode(result);
                                dgmModuleInterface._Instance.PerformCompleteRefresh();
                            }
                        }
                    }
                }
            }
        }
    

        /// <summary>
        /// Returns false for null; when the short-edge check with threshold 0.01 returns false, it
        /// shows the problem and lets the user decide whether to continue.
        /// </summary>
        public bool CheckExportHorizon(dgmHorizon exportHorizon)
        {
            if (exportHorizon == null)
            {
                garvotorMessageBox.ShowMessage(garvotor_messageHandler._Instance.ExportREB_04, garvotor_messageHandler._Instance.error, null);
                return false;
            }


            if (!TriangulationToolConnectObjectsNEWSOLUTION.CheckHasShortEdges(exportHorizon, 0.01))
            {
                // Shows the error list dialog when the global error list holds messages, otherwise
                // a plain error box.
                if (GARVOTOR_errorList._Instance.hasMessages)
                {
                    frmErrorMessg eck = new frmErrorMessg(garvotor_messageHandler._Instance.Error, garvotor_messageHandler._Instance.ExportREB_05, true);
                    eck.SetCancelButtonInvisible();
                    eck.setZoom_ButtonVisible(true);
                    eck.ShowDialog();

                }
                else
                { 
                    garvotorMessageBox.ShowMessage(garvotor_messageHandler._Instance.ExportREB_06, garvotor_messageHandler._Instance.error, null);
                }


                // Only an explicit No aborts; any other answer falls through and returns true.
                if (garvotorMessageBox.ShowMessage(
                    garvotor_messageHandler._Instance.ExportREB_07 + Environment.NewLine +
                    garvotor_messageHandler._Instance.ExportREB_08 + Environment.NewLine +
                    garvotor_messageHandler._Instance.ExportREB_09 + Environment.NewLine +
                    Environment.NewLine + garvotor_messageHandler._Instance.ExportREB_10, null) == DialogResult.No)
                { 
                    return false;
                }
            }
            return true;
        }



        /// <summary>
        /// Takes the title from the first horizon, so an empty list throws; this path always writes
        /// the "033" line with minz.
        /// </summary>
        public void PerformWithFilePath(string filenamepath, List<dgmHorizon> dgmList, string position, double minz, bool exportDA49)
        {
            bool result = CreateREBFile(dgmList, filenamepath, dgmList[0].InternalPropertyData.Name, position, minz, true, true, exportDA49);
        }


        /// <summary>
        /// Builds a corrected copy of each horizon with StartForCorrectionREB, then writes the
        /// corrected copies, not the inputs.
        /// </summary>
        static public List<dgmHorizon> CreateREBFileWithCorrection(List<dgmHorizon> dgmlistOLD, string filepath, string bezeichnung, string position, double minzHorizon, bool useMinzHorizon, bool createPointnamesNew, bool exportDA49)
        {
            List<dgmHorizon> CorrectedHorizonList = new List<dgmHorizon>();

            foreach (dgmHorizon dgm in dgmlistOLD)
            {
                TriangulationToolConnectObjectsNEWSOLUTION connect = new TriangulationToolConnectObjectsNEWSOLUTION();
                connect.StartForCorrectionREB(dgm);
                dgmHorizon d = (dgmHorizon)connect.resultHorizonONE;
                // Name and Kennziffer are copied back because the file's volume and triangle lines
                // use the Kennziffer of each written horizon.
                d.InternalPropertyData.Name = dgm.InternalPropertyData.Name;
                d.InternalPropertyData.Kennziffer = dgm.InternalPropertyData.Kennziffer;


                CorrectedHorizonList.Add(d);
            }

            // On a failed write the list is emptied, so callers can test Count to know whether a
            // file exists.
            if (!CreateREBFile(CorrectedHorizonList, filepath, bezeichnung, position, minzHorizon, useMinzHorizon, createPointnamesNew, exportDA49))
            {
                CorrectedHorizonList.Clear();
            }
            return CorrectedHorizonList;
        }


        static public bool CreateREBFile(List<dgmHorizon> dgmlist, string filepath, string bezeichnung, string position, double minzHorizon, bool useMinzHorizon, bool createPointnamesNew, bool exportDA49)
        {
            // Passes null for originaldgmlist.
            return CreateREBFile(dgmlist, filepath, bezeichnung, position,  minzHorizon, useMinzHorizon, createPointnamesNew, null, exportDA49);

        }


        /// <summary>
        /// Core writer: gathers points, validates names, then writes header lines and delegates the
        /// records to CreateREBStandard; returns false without opening the file when validation
        /// fails.
        /// </summary>
        static public bool CreateREBFile(List<dgmHorizon> dgmlist, string filepath, string bezeichnung, string position, double minzHorizon, bool useMinzHorizon, bool createPointnamesNew, List<dgmHorizon> originaldgmlist, bool exportDA49)
        {

            bool result = false;


            List<constrainedTriangulationVertex> pointlist = new List<constrainedTriangulationVertex>();
            Dictionary<string, constrainedTriangulationVertex> pointht = new Dictionary<string, constrainedTriangulationVertex>();


            bool tryToCreateTest = true;

            if (tryToCreateTest)
            {
                foreach (dgmHorizon ds in dgmlist)
                {
                    // Refreshes calculation and hull data of every horizon before their triangles
                    // and hulls are read below and in CreateREBStandard.
                    ds.InternalTriangulation.SetCalculationData();
                    ds.PerformCalculateHullData();
                }

                foreach (dgmHorizon dgm in dgmlist)
                {
                    // Only triangles flagged as currently used contribute; because SaveREBPoint
                    // deduplicates by name, a point shared by several horizons appears once, as
                    // the first vertex met.
                    foreach (Triangle trx in dgm.InternalTriangulation.Groups.GetCompleteTriangleList())
                    {
                        if (trx.IsCurrentlyUsedTriangle)
                        {

                            SaveREBPoint(dgm.InternalPropertyData.Kennziffer, pointht, pointlist, (constrainedTriangulationVertex)trx.Vertex1, originaldgmlist);
                            SaveREBPoint(dgm.InternalPropertyData.Kennziffer, pointht, pointlist, (constrainedTriangulationVertex)trx.Vertex2, originaldgmlist);
                            SaveREBPoint(dgm.InternalPropertyData.Kennziffer, pointht, pointlist, (constrainedTriangulationVertex)trx.Vertex3, originaldgmlist);
                        }
                    }
                }



                ///test if no names are left
                bool successfull = true;
                Int32 foundEmptyPointnames = 0;
                Int32 foundLongPointnames = 0;

                // Names are limited to 7 characters because the "050" and "051" records pad name
                // fields to fixed widths; PadLeft never truncates, so a longer name would shift
                // every later column.
                foreach (TriangulationPoint point in pointlist)
                {
                    string name = point.Name;
                    if (name.Length == 0)
                    {
                        foundEmptyPointnames++;
                        continue;
                    }

                    if (name.Length > 7)
                    {
                        foundLongPointnames++;
                    }
                }


                // Any bad name aborts the whole export after showing both counts; no file is
                // created and the method returns false.
                if ((foundEmptyPointnames > 0) || (foundLongPointnames > 0))
                {
                    MessageBox.Show(garvotor_messageHandler._Instance.ExportREBSuccess_05 + Environment.NewLine +
                        Environment.NewLine + 
                        garvotor_messageHandler._Instance.ExportREB_11 + foundEmptyPointnames.ToString() + Environment.NewLine +
                        garvotor_messageHandler._Instance.ExportREB_12 + foundLongPointnames.ToString() + Environment.NewLine +
                        Environment.NewLine + garvotor_messageHandler._Instance.ExportREB_13);


                    successfull = false;
                }


                if (successfull)
                {
                    // Title is cut to 60 characters and replaced by a default text when empty.
                    if (bezeichnung.Length > 60)
                    {
                        bezeichnung = bezeichnung.Substring(0, 60);
                    }

                    if (bezeichnung.Length < 1)
                    {
                        bezeichnung = garvotor_messageHandler._Instance.ExportREB_14;
                    }

                    // Overwrites any existing file and writes in Windows code page 1252.
                    StreamWriter stw = new StreamWriter(filepath, false, Encoding.GetEncoding(1252));

                    string name = garvotor_messageHandler._Instance.ExportREB_15 + bezeichnung;
                    // Header lines are padded with spaces to exactly 80 characters.
                    stw.WriteLine(name.PadRight(80, ' '));

                    // The first horizon's reference height is rounded to a whole number, e.g.
                    // 123.6 becomes 124; a height of 0.4 rounds to 0 and skips this whole block.
                    double minz = Math.Round(dgmlist[0].InternalPropertyData.ReferenceHorizonHeight, 0);
                    if(Math.Abs(minz) > 0.001)
                    {
                        // string.Format follows the current culture, and any point is replaced by
                        // a comma so the value always uses a decimal comma.
                        string zeros = garvotor_messageHandler._Instance.ExportREB_16 + string.Format("{0}", minz).Replace(".", ",") + garvotor_messageHandler._Instance.ExportREB_17;
                        stw.WriteLine(zeros.PadRight(80, ' '));

                        double minzAbsUsed = 0;
                        foreach (dgmHorizon dgm in dgmlist)
                        {
                            string Kennziffer = dgm.InternalPropertyData.Kennziffer;

                            ReadOnlyCollection<Triangle> trilist = dgm.GetTriangleList();
                            double minzTri = 0;

                            // Sums CalculateVolumeMinZ over the used triangles of this horizon
                            // against the rounded reference height.
                            foreach (Triangle tri in trilist)
                            {
                                if (tri.IsCurrentlyUsedTriangle)
                                { 
                                    minzTri += drareTra.TriangleExtension.CalculateVolumeMinZ(tri, minz);
                                }
                            }

                            minzTri = Math.Round(minzTri, 3);
                            // Combines the per-horizon sums: the first non-zero sum is stored,
                            // each later one replaces it by the absolute difference; e.g. sums
                            // 10.5, 4.25 and 1.0 give 10.5, then 6.25, then 5.25.
                            if (minzAbsUsed > 0.001)
                            {
                                minzAbsUsed = Math.Abs(minzAbsUsed - minzTri);
                            }
                            else
                            {
                                minzAbsUsed = minzTri;
                            }

                            string minzX = garvotor_messageHandler._Instance.ExportREB_18 + string.Format("{0}", minzTri).Replace(".", ",") + garvotor_messageHandler._Instance.ExportREB_19 + Kennziffer;
                           
                      
                            // One line per horizon, ending with its Kennziffer.
                            stw.WriteLine(minzX.PadRight(80, ' '));
                        }
                        minzAbsUsed = Math.Round(minzAbsUsed, 3);
                        // Final line with the combined value from the loop above.
                        string minza = garvotor_messageHandler._Instance.ExportREB_18 + string.Format("{0}", minzAbsUsed).Replace(".", ",") + garvotor_messageHandler._Instance.ExportREB_20; 
                        stw.WriteLine(minza.PadRight(80, ' '));


                        // The first horizon's calculation type selects one extra line; any other
                        // type adds nothing.
                        if (dgmlist[0].InternalPropertyData.HorizonCalculationType == dgmHorizonProperty.HorizonCalculationTypeDef.Abtrag)
                        {
                            string minzA = garvotor_messageHandler._Instance.ExportREB_21;

                            stw.WriteLine(minzA.PadRight(80, ' '));
                        }
                        else if (dgmlist[0].InternalPropertyData.HorizonCalculationType == dgmHorizonProperty.HorizonCalculationTypeDef.Auftrag)
                        {
                            string minzE = garvotor_messageHandler._Instance.ExportREB_22;
                            stw.WriteLine(minzE.PadRight(80, ' '));

                        }
                    }

                    // Example: minzHorizon 12.5 becomes "12.5", then "12.500", then "12500",
                    // right-aligned in 10 columns after "033".
                    if (useMinzHorizon)
                    {
                        string minzZ = string.Format("{0}", Math.Round(minzHorizon, 3));
                        minzZ = formatStringLikeFloat(minzZ, 3);
                        minzZ = minzZ.Replace(".", "");
                        stw.WriteLine("033" + minzZ.PadLeft(10, ' ') + garvotor_messageHandler._Instance.ExportREB_23);
                    }

                    if (position.Length > 0)
                    {
                        // Commas are removed; a trailing non-numeric character becomes the code,
                        // otherwise the code is "M". E.g. "12,34A" gives number "1234" and code
                        // "A".
                        string number = position.Replace(",", "");
                        string code = "M";
                        if (!IF.isNumeric(number[number.Length - 1]))
                        {
                            code = number[number.Length - 1].ToString();
                            number = number.Remove(number.Length - 1);
                        }
                        // The number is right-aligned in 6 columns, and longer numbers keep only
                        // their last 6 characters.
                        number = number.PadLeft(6, ' ');
                        if (number.Length > 6)
                        {
                            number = number.Substring(number.Length - 6);
                        }


                        // Kennziffer of the first and second horizon, zero-padded to two
                        // characters; "0" becomes "00" and is then written as "XX".
                        string old = "00";
                        string neu = "00";
                        if (dgmlist.Count > 0)
                        {
                            old = dgmlist[0].InternalPropertyData.Kennziffer.ToString().PadLeft(2, '0');
                            if (old == "00") old = "XX";
                        }
                        if (dgmlist.Count > 1)
                        {
                            neu = dgmlist[1].InternalPropertyData.Kennziffer.ToString().PadLeft(2, '0');
                            if (neu == "00") neu = "XX";
                        }

                        stw.WriteLine("001" + number + code + "P 0102," + old + "0      " + neu + "0      ");

                    }

                    // Must come after the header lines and uses the pointlist gathered above.
                    CreateREBStandard(stw, dgmlist, pointlist, minzHorizon, exportDA49);

                    // Fixed terminator line; Close flushes the writer and releases the file.
                    stw.WriteLine("999999999900000");
                    stw.Close();
                    result = true;
                }
            }


            return result;
        }


        /// <summary>
        /// Gives a nameless vertex the name "999" plus the next counter value and writes it back
        /// into the vertex itself; e.g. counter 4 yields "9995". From counter 10000 the name
        /// "99910000" has 8 characters and fails the length check.
        /// </summary>
        static public void SaveREBPoint(string kennzeichen, Dictionary<string, constrainedTriangulationVertex> pointht, List<constrainedTriangulationVertex> pointlist, constrainedTriangulationVertex checkpoint, List<dgmHorizon> originaldgmlist)
        {
            string name = checkpoint.Name;


           
            if (name.Length < 1)
            {
                CorrectionPointNumber ++;
                name = "999" + CorrectionPointNumber.ToString();
                checkpoint.Name = name;
            }

            
            // A later vertex with an already stored name is ignored even if its coordinates
            // differ.
            if (!pointht.ContainsKey(name))
            {
                pointht.Add(name, checkpoint);
                pointlist.Add(checkpoint);
            }
        }


        /// <summary>
        /// Writes the body records; pointlist must hold every vertex named by a triangle, since
        /// edge endpoints are resolved against it by distance.
        /// </summary>
        static public void CreateREBStandard(StreamWriter stw, List<dgmHorizon> dgmlist, List<constrainedTriangulationVertex> pointlist, double minzHorizon, bool exportDA49)
        {

            string X;
            string Y;
            string Z;

            Int32 c = 0;

          
            // Points are wrapped so they can be sorted by name without reordering pointlist.
            List<PointEntry> prime = new List<PointEntry>();

            for (int i = 0; i < pointlist.Count; i++)
            {
                PointEntry temp = new PointEntry(pointlist[i]);
                prime.Add(temp);
            }
            
           // string.CompareTo compares culture-sensitively as text, so names "2", "10", "9" are
           // written as "10", "2", "9".
           prime.Sort();

            for (int i = 0; i < prime.Count; i++)
            {
                // Coordinates become whole thousandths: X = 1234.5 gives "1234.5", then
                // "1234.500", then "1234500"; an X of 7 gives "7000".
                X = string.Format("{0}", Math.Round(prime[i].Vertex.X, 3));
                Y = string.Format("{0}", Math.Round(prime[i].Vertex.Y, 3));
                Z = string.Format("{0}", Math.Round(prime[i].Vertex.Z, 3));
                X = formatStringLikeFloat(X, 3);
                Y = formatStringLikeFloat(Y, 3);
                Z = formatStringLikeFloat(Z, 3);
                X = X.Replace(".", "");
                Y = Y.Replace(".", "");
                Z = Z.Replace(".", "");


                string punktname = prime[i].Vertex.Name;

                // Layout: "050", name in 7 columns, X in 11, Y and Z in 10 each; values wider than
                // their field widen the line.
                stw.WriteLine("050" + punktname.PadLeft(7, ' ') + X.PadLeft(11, ' ') + Y.ToString().PadLeft(10, ' ') + Z.ToString().PadLeft(10, ' '));

            }




            c = 0;

            foreach (dgmHorizon dgm in dgmlist)
            {
                string Kennziffer = dgm.InternalPropertyData.Kennziffer;



                // Only used triangles whose three vertex names are pairwise different are written,
                // so triangles collapsed by name deduplication are dropped.
                ReadOnlyCollection<Triangle> trilist = dgm.GetTriangleList();
                List<TriangleEntry> trilist2 = new List<TriangleEntry>();


                for (int i = 0; i < trilist.Count; i++)
                {
                    if (trilist[i].IsCurrentlyUsedTriangle)
                    {
                        Triangle triangle = trilist[i];
                        String P1NAME = ((constrainedTriangulationVertex)triangle.Vertex1).Name;
                        String P2NAME = ((constrainedTriangulationVertex)triangle.Vertex2).Name;
                        String P3NAME = ((constrainedTriangulationVertex)triangle.Vertex3).Name;

                        bool isgoodIndex = true;
                        if (P1NAME.CompareTo(P2NAME) == 0 || P1NAME.CompareTo(P3NAME) == 0 || P2NAME.CompareTo(P1NAME) == 0 || P2NAME.CompareTo(P3NAME) == 0 || P3NAME.CompareTo(P1NAME) == 0 || P3NAME.CompareTo(P2NAME) == 0)
                        {
                            isgoodIndex = false;
                        }


                        if (isgoodIndex)
                        {
                            // TriangleEntry rotates the names so the smallest comes first; the
                            // list is written in triangle-list order, not sorted.
                            TriangleEntry temp2 = new TriangleEntry(triangle);
                            trilist2.Add(temp2);
                        }
                    }
                }


                // Triangle numbers restart at 1 for each horizon.
                Int32 triangleNumber = 1;
                foreach (TriangleEntry tri in trilist2)
                {
                    // Layout: "051", Kennziffer in 7 columns, number in 11, then the three names
                    // in 10 each.
                    stw.WriteLine("051" + Kennziffer.PadLeft(7, ' ') + triangleNumber.ToString().PadLeft(11, ' ') + tri.P1NAME.ToString().PadLeft(10, ' ') + tri.P2NAME.ToString().PadLeft(10, ' ') + tri.P3NAME.ToString().PadLeft(10, ' '));
                    triangleNumber++;
                }


                // Any exception while writing edge records shows a message and the loop continues
                // with the next horizon; lines already written stay in the file.
                if(exportDA49)
                {
                    try
                    {
                        string startPointname = null;
                        string endPointname = null;


                        ////offene kanten
                        foreach (constrainedTriangulationEdge ed in dgm.InternalTriangulation.InternalEdgeData.internalEdgeList)
                        {
                            // For each closed hull segment edge, every consecutive vertex pair
                            // becomes one "052" record, so an edge with n vertices yields n-1
                            // records.
                            if (ed.EdgeKind == constrainedTriangulationEdge.EdgeKindDefinition.ClosedHullSegment)
                            {
                                constrainedTriangulationVertex checkvertex = null;
                                foreach (constrainedTriangulationVertex vertex in ed.VertexList)
                                {
                                    if (checkvertex != null)
                                    {
                                        // Endpoints are mapped to the nearest exported point,
                                        // which gives them names matching the "050" records.
                                        startPointname = GetNearestPointREB(pointlist, checkvertex).Name;
                                        endPointname = GetNearestPointREB(pointlist, vertex).Name;
                                        stw.WriteLine("052 " + Kennziffer.PadLeft(2, ' ') + startPointname.PadLeft(11, ' ') + endPointname.PadLeft(10, ' '));
                                    }

                                    checkvertex = vertex;
                                }

                            }
                        }


                        int c3 = 0;
                        TriangulationPoint pt = null;

                        GeoObjectPolyline3D pl = new GeoObjectPolyline3D();
                        // The first hull is turned into a polyline, closed and reversed if
                        // isPositiveOrientation returns true; later hulls are written in their
                        // stored point order.
                        foreach (TriangulationNeighbourTool.HullData hulldata in dgm.InternalTriangulation.InternalCalculationData.NeighbourTool.OwnHullData.ListOfHulls)
                        {


                            if (0 == c3)
                            {
                                foreach (TriangulationPoint point in hulldata.HullPoints)
                                {
                                    pl.AddPoint(new GeoPoint3D(((Point)point).X, ((Point)point).Y, ((Point)point).Z));
                                }

                                pl.Close();
                                if (pl.isPositiveOrientation())
                                {
                                    pl.Reverse();
                                }

                                // Writes one "053" record per consecutive pair of polyline points,
                                // i.e. Count-1 records.
                                for (int i = 0; i < (pl.PL.Count - 1); i++)
                                {
                                    startPointname = GetNearestPointREB(pointlist, pl.PL[i]).Name;
                                    endPointname = GetNearestPointREB(pointlist, pl.PL[i + 1]).Name;

                                    stw.WriteLine("053 " + Kennziffer.PadLeft(2, ' ') + startPointname.PadLeft(11, ' ') + endPointname.PadLeft(10, ' '));
                                }
                            }
                            else
                            {


                                // Reset so the first pair of this hull does not start at the last
                                // point of the previous one.
                                pt = null;
                                foreach (TriangulationPoint point2 in hulldata.HullPoints)
                                {
                                    if (pt != null)
                                    {
                                        startPointname = GetNearestPointREB(pointlist, pt).Name;
                                        endPointname = GetNearestPointREB(pointlist, point2).Name;
                                        stw.WriteLine("053 " + Kennziffer.PadLeft(2, ' ') + startPointname.PadLeft(11, ' ') + endPointname.PadLeft(10, ' '));
                                    }
                                    pt = point2;
                                }

                            }

                            c3++;
                        }
                    }
                    catch
                    {
                        DialogResult result = MessageBox.Show(garvotor_messageHandler._Instance.ExportREB_24);
                    }
                }
                c++;
            }
        }

        /// <summary>
        /// Linear scan returning the closest point; ties keep the earliest point because of the
        /// strict comparison, and an empty list returns null.
        /// </summary>
        private static constrainedTriangulationVertex GetNearestPointREB(List<constrainedTriangulationVertex> pointlist, InterfacePointBase searchpoint)
        {
            constrainedTriangulationVertex outputpoint = null ;
            double mindist = double.MaxValue ;

            foreach (constrainedTriangulationVertex checkpoint in pointlist)
            {
                
                double distance = GeoTool.Get().PointDistance(searchpoint, checkpoint);
                if (distance < mindist)
                {
                    mindist = distance;
                    outputpoint = checkpoint;
                }
            
            }

            return outputpoint;
        }



        /// <summary>
        /// Sort wrapper ordering points by name through string.CompareTo.
        /// </summary>
        private class PointEntry : IComparable<PointEntry>
        {
            public constrainedTriangulationVertex Vertex;
            public string SortValue = string.Empty;

            public PointEntry(constrainedTriangulationVertex vx)
            {
                Vertex = vx;
                SortValue = Vertex.IF_GetName();
            }

            public int CompareTo(PointEntry other)
            {
                return this.SortValue.CompareTo(other.SortValue);
            }
        }


        /// <summary>
        /// Rotates a triangle's names so the smallest comes first while keeping their cyclic order,
        /// so orientation is preserved. E.g. C, A, B becomes A, B, C; when the smallest name is not
        /// unique, the original order is kept.
        /// </summary>
        private class TriangleEntry : IComparable<TriangleEntry>
        {
            public Triangle Tri;
            public string P1NAME = string.Empty;
            public string P2NAME = string.Empty;
            public string P3NAME = string.Empty;
            public string SortValue = string.Empty;

            public TriangleEntry(Triangle tri)
            {
                Tri = tri;
                string p1 = ((constrainedTriangulationVertex)tri.Vertex1).Name;
                string p2 = ((constrainedTriangulationVertex)tri.Vertex2).Name;
                string p3 = ((constrainedTriangulationVertex)tri.Vertex3).Name;

                if (p1.CompareTo(p2) < 0 && p1.CompareTo(p3) < 0)
                {
                    P1NAME = p1;
                    P2NAME = p2;
                    P3NAME = p3;
                }
                else if (p2.CompareTo(p1) < 0 && p2.CompareTo(p3) < 0)
                {
                    P1NAME = p2;
                    P2NAME = p3;
                    P3NAME = p1;
                }
                else if ((p3.CompareTo(p1)) < 0 && (p3.CompareTo(p2)) < 0)
                {
                    P1NAME = p3;
                    P2NAME = p1;
                    P3NAME = p2;
                }
                else
                {
                    P1NAME = p1;
                    P2NAME = p2;
                    P3NAME = p3;
                }

                // Concatenated names serve as the comparison key.
                SortValue = P1NAME + P2NAME + P3NAME;
            }

            public int CompareTo(TriangleEntry other)
            {
                return this.SortValue.CompareTo(other.SortValue);
            }
        }


        /// <summary>
        /// Normalises a number string to at least decLen decimals: "3,5" becomes "3.500" and "42"
        /// becomes "42.000"; longer decimal parts such as "1.23456" are not shortened.
        /// </summary>
        private static string formatStringLikeFloat(string inVal, int decLen)
        {
            inVal = inVal.Trim();

            // Accepts either decimal separator, so output does not depend on the culture used by
            // string.Format.
            inVal = inVal.Replace(",", ".");

            int i = inVal.IndexOf(".");
            string decimalPart = "";
            string integerPart = "";
            if (i > -1)
            {
                integerPart = inVal.Substring(0, i);
                decimalPart = inVal.Substring(i + 1, inVal.Length - i - 1);

                decimalPart = decimalPart.PadRight(decLen, '0');

                return integerPart + "." + decimalPart;
            }
            else
            {
                inVal = inVal + ".";
                int newStrLength = inVal.Length;

                inVal = inVal.PadRight(newStrLength + decLen, '0');
                return inVal;
            }
        }

    }
}
