/*
 * Exports pairs of ground-model horizons (dgmHorizon) to OKSTRA files.
 * RepairHorizonsAndExportToOkstra asks for a target file and splits the two horizons into
 * corresponding pairs. It corrects each pair and passes it to CreateOKSTRAFile, which checks point
 * names, builds the OKSTRA object tree in the OKSTRA singleton and writes it.
 * CreateOkstraElementsFromDGM turns a horizon's visible triangles and closed hull segments into
 * OKSTRA triangles and break edges. The static counter _correctionPointNumber is shared by all
 * calls and restarts only in InitializeOkstra, so generated point names keep rising across
 * horizons and files.
 */
using valtenia.VectorGeometry;
using bridaVik.DataStructures;
using zalroRia;
using fenreNo;
using Okstra;
using Oklabi_NET;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;

namespace bridaVik
{
    public class DgmExportOKSTRA : DgmExportPruefDatei
    {
        /// <summary>
        /// Holds the last number given to an unnamed vertex. It is static, so every instance and
        /// every horizon draws from the same sequence until InitializeOkstra sets it back to 0.
        /// </summary>
        static int _correctionPointNumber = 0;

        public DgmExportOKSTRA() { }
        
        
        public void RepairHorizonsAndExportToOkstra(dgmHorizon dgmOne, dgmHorizon dgmTwo)
        {
            // When FindCorrespondingHulls reports false, the export continues only if the user
            // answers Yes. Any other answer returns before a file dialog is shown.
            if (!FindCorrespondingHulls(dgmOne, dgmTwo))
            {
                if (garvotorMessageBox.ShowMessage(language.getTranslationFromAllLanguages("Bedarf Überschneidungskorrektur"), language.getTranslationFromAllLanguages("Problem!"), new DialogResult[] { DialogResult.Yes, DialogResult.No }, IconTypes.Warnung, null) != DialogResult.Yes)
                {
                    return;
                }
            }

            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                SaveFileDialog dialog = new SaveFileDialog();
                dialog.InitialDirectory = WelvaNix.Projekt._Instance._Projektpfad;
                dialog.Filter = "OKSTRA Datei (*.ok,*.okx)|*.ok;*.okx;|OKSTRA Datei (*.ok)|*.ok|OKSTRA Datei (*.okx)|*.okx";
                DialogResult result = dialog.ShowDialog();

                // An empty file name from the dialog skips the whole export, so no pair is
                // corrected or written.
                if (dialog.FileName != "")
                {
                    Application.DoEvents();
                    //Dateiname separat lesen und Endung entfernen, Zählnummer anhängen
                    string fileNameOne = System.IO.Path.GetDirectoryName(dialog.FileName) + @"\" + System.IO.Path.GetFileNameWithoutExtension(dialog.FileName);
                    // Running number appended to the chosen base name. For example, "C:\p\dgm.ok"
                    // produces "C:\p\dgm_1.ok", then "C:\p\dgm_2.ok", and so on for each pair.
                    int goOn = 1;
                    string extensionAdd = System.IO.Path.GetExtension(dialog.FileName);

                    FunctionHorizonCut.ToolHullFunctions tool = new FunctionHorizonCut.ToolHullFunctions();
                    tool.CreateCorrespondingHorizonsFromHulls(dgmOne, dgmTwo);                    

                    // The pairs are read from HullTool.CorrespondingHorizonList. Each pair is
                    // corrected with HorizonsCorrection before it is written to its own file.
                    foreach (FunctionHorizonCut.ToolHullFunctions.CorrespondingHorizons cor in HullTool.CorrespondingHorizonList)
                    {
                        string CurrentfileName = fileNameOne + "_" + goOn.ToString() + extensionAdd;
                        HorizonsCorrection(cor.horizonONE, cor.horizonTWO);
                        // goOn advances only when CreateOKSTRAFile returns true. A pair rejected
                        // by the name check therefore hands its number to the next pair, and the
                        // written files are numbered without gaps.
                        if (CreateOKSTRAFile(cor.horizonONE, cor.horizonTWO, CurrentfileName, "HULL", "3780", 0.0, false))
                        {
                            goOn++;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns false without writing anything when the point-name check fails, and true after
        /// the export call. Both horizons get their calculation and hull data refreshed before
        /// their points are collected into PointList.
        /// </summary>
        private bool CreateOKSTRAFile(dgmHorizon firstDGM, dgmHorizon secondDGM, string filepath, string bezeichnung, string position, double minzHorizon = 0.0, bool useMinzHorizon = false)
        {
            //Kontrolle der Punktnamen (Okstra Identifikation) - wird benötigt!
            firstDGM.InternalTriangulation.SetCalculationData();
            firstDGM.PerformCalculateHullData();
            secondDGM.InternalTriangulation.SetCalculationData();
            secondDGM.PerformCalculateHullData();


            InitPointData();
            SaveAllHorizonPoints(new List<dgmHorizon>() { firstDGM, secondDGM });

            // Kontrolle der Punktnamen
            int pointsWithName0 = 0;
            int pointsWithNameGT7 = 0;
            foreach (var item in PointList)
            {
                string nameCurrentPoint = item.Name;

                // Each point name must be 1 to 7 characters long. A name of "P123456" (7
                // characters) passes, while "P1234567" (8 characters) and "" are each counted as
                // errors.
                if (nameCurrentPoint.Length == 0)
                {
                    pointsWithName0++;
                }
                else if (nameCurrentPoint.Length > 7)
                {
                    pointsWithNameGT7++;
                }
            }

            // The message reports both error counts. The export stops here, so the OKSTRA
            // singleton is not touched for this pair.
            if (pointsWithName0 > 0 || pointsWithNameGT7 > 0)
            {
                garvotorMessageBox.ShowMessage(language.getTranslationFromAllLanguages("Bei der Erstellung der okstra.ok Datei ist ein Fehler aufgetreten!") + Environment.NewLine + Environment.NewLine +
                    language.getTranslationFromAllLanguages("Anzahl der 3d-Punkte ohne Namen:") + pointsWithName0.ToString() + Environment.NewLine +
                    language.getTranslationFromAllLanguages("Anzahl der 3d-Punkte mit mehr als 7 Zeichen im Name:") + pointsWithNameGT7.ToString() + Environment.NewLine + Environment.NewLine +
                    language.getTranslationFromAllLanguages("Prüfung in branezo: branezo Modell muss eindeutige Namen für alle 3d-Punkte aufweisen. Namenslänge kleiner / gleich 7 Zeichen."), language.getTranslationFromAllLanguages("Fehler!"), null);
                return false;
            }

            //Min-Z-Wert
            double minzValue = Math.Round(firstDGM.InternalPropertyData.ReferenceHorizonHeight, 0);
            if (useMinzHorizon)
            {
                string minzValueASString = FormatStringLikeFloat(string.Format("{0}", minzHorizon), 3).Replace(".", "");
            }

            //OKSTRA Daten
            //DGM
            OKSTRA.Instance.Initialize(2, 22, OKSTRA.Instance.OkstraFBLVersionMajor, OKSTRA.Instance.OkstraFBLVersionMinor, OKSTRA.Instance.OkstraFBLState);
            OKSTRA.Instance.Delete();
            // Builds the tree Ausgabedatei → Bauwerk, then attaches the first horizon as the
            // existing state (BauwBesteht) and the second as the changed state (BauwGeaendert).
            Fachobjekt okstraParent = OKSTRA.Instance.CreateOkstraObject<OkstraType>(OkstraType.Ausgabedatei, new[] { ("eindeutigeIdDerQuelle", "branezo Tiefbaumodul") });
            Fachobjekt fobjBau = OKSTRA.Instance.CreateOkstraObject<OkstraType>(OkstraType.Bauwerk, new[] { ("Bezeichnung", "BEstand mit neuen Elementen") });
            okstraParent.AddOkstraRelation(OkstraElement.AusgabDatBauw, fobjBau);

            Fachobjekt firstDGMElement = OKSTRA.Instance.CreateDGM(firstDGM.InternalPropertyData.Name, firstDGM.InternalPropertyData.Kennziffer, firstDGM.InternalPropertyData.Herkunft, OKSTRA.Instance.ArtDGMSonstiges, "A_CAD_DGM");
            Fachobjekt secondDGMElement = OKSTRA.Instance.CreateDGM(secondDGM.InternalPropertyData.Name, secondDGM.InternalPropertyData.Kennziffer, secondDGM.InternalPropertyData.Herkunft, OKSTRA.Instance.ArtDGMSonstiges, "A_CAD_DGM");
            fobjBau.AddOkstraRelation(OkstraElement.BauwBesteht, firstDGMElement);
            fobjBau.AddOkstraRelation(OkstraElement.BauwGeaendert, secondDGMElement);


            CreateOkstraElementsFromDGM(firstDGM, firstDGMElement);
            CreateOkstraElementsFromDGM(secondDGM, secondDGMElement);

            OkstraAusgabe okstraPackage;
            // The check is case-sensitive, so only a lower-case ".okx" ending selects XML output.
            // Every other path, including ".OKX", is written as CTE.
            if (filepath.EndsWith(".okx"))
                okstraPackage = OkstraAusgabe.XML;
            else
                okstraPackage = OkstraAusgabe.CTE;

            OKSTRA.Instance.ExportInventory(okstraPackage, filepath);
            return true;
        }

        public static void ExportOKSTRA()
        {
            // Always writes CTE to the fixed file okstra.ok in the application's startup folder.
            OKSTRA.Instance.ExportInventory(OkstraAusgabe.CTE, System.IO.Path.Combine(Application.StartupPath, "okstra.ok"));
        }

        public static void InitializeOkstra()
        {
            OKSTRA.Instance.Initialize(2, 22, OKSTRA.Instance.OkstraFBLVersionMajor, OKSTRA.Instance.OkstraFBLVersionMinor, OKSTRA.Instance.OkstraFBLState);
            // Resetting the counter makes the next generated vertex name "1" again.
            _correctionPointNumber = 0;
        }

        /// <summary>
        /// Uses the same arguments as CreateOKSTRAFile, so DGM objects created by either path share
        /// the kind ArtDGMSonstiges and the tag "A_CAD_DGM".
        /// </summary>
        public static Fachobjekt CreateOkstraDGM(dgmHorizon dgm)
        {
            return OKSTRA.Instance.CreateDGM(dgm.InternalPropertyData.Name, dgm.InternalPropertyData.Kennziffer, dgm.InternalPropertyData.Herkunft, OKSTRA.Instance.ArtDGMSonstiges, "A_CAD_DGM");
        }

        public static void CreateOkstraElementsFromDGM(dgmHorizon dgm, Fachobjekt okstraDGM)
        {
            // DGM Punkte die einen leeren Name haben, erhalten eine Nummer
            ReadOnlyCollection<Triangle> TriangleList = dgm.GetTriangleList();
            dgmHorizonConstrainedTriangulationContainer cTriHorz = dgm.InternalTriangulation;

            //Alle Punkte
            foreach (Triangle item in TriangleList.Where(tri => tri.IsCurrentlyUsedTriangle && tri.IsVisibleTriangle))
            {
                foreach (constrainedTriangulationVertex vertex in item.Points)
                {
                    // Only triangles that are in use and visible are scanned. A vertex shared by
                    // several of them is named once, because the check sees its new name on every
                    // later visit.
                    if(String.IsNullOrEmpty(vertex.Name))                
                        vertex.Name = (++_correctionPointNumber).ToString();
                }
            }


            // Dreiecke mit nur 3 Punkten 
            List<TriangleEntry> useableTriangles = TriangleList
                .Where(tri => tri.IsCurrentlyUsedTriangle && tri.IsVisibleTriangle)
                .Select(tri => new
                {
                    P1Name = ((constrainedTriangulationVertex)tri.Vertex1).Name,
                    P2Name = ((constrainedTriangulationVertex)tri.Vertex2).Name,
                    P3Name = ((constrainedTriangulationVertex)tri.Vertex3).Name,
                    Triangle = tri
                })
                .Where(tri => new[] { tri.P1Name, tri.P2Name, tri.P3Name }.Distinct().Count() == 3)
                .Select(tri => new TriangleEntry(tri.Triangle))
                .ToList();

            // Only triangles whose three vertex names are all different are kept. For example,
            // names "12", "12", "40" give a distinct count of 2, so that triangle is dropped. Kept
            // triangles are numbered 1, 2, 3… per call, so numbering restarts for each DGM.
            int triNumber = 1;
            foreach (TriangleEntry tri in useableTriangles)
            {
                okstraDGM.AddOkstraRelation(OkstraElement.Dreieck, OKSTRA.Instance.CreateTriangle(triNumber, string.Empty,
                    new List<Point>() { tri.Tri.Vertex1, tri.Tri.Vertex2, tri.Tri.Vertex3 }, new List<string>() { tri.P1NAME, tri.P2NAME, tri.P3NAME }, string.Empty));
                triNumber++;
            }

            // Strukturkanten
            List<constrainedTriangulationEdge> EdgeList = cTriHorz.InternalEdgeData.internalEdgeList
                .Where(e => e.EdgeKind == constrainedTriangulationEdge.EdgeKindDefinition.ClosedHullSegment)
                .ToList();

            // Each closed hull segment becomes one break edge. Its vertices are collected in
            // order, and any vertex already in the list is skipped, so a ring A, B, C, A yields
            // [A, B, C].
            foreach (constrainedTriangulationEdge ce in EdgeList)
            {
                constrainedTriangulationVertex vorigeVertice = null;
                List<constrainedTriangulationVertex> PointList = new List<constrainedTriangulationVertex>();
                foreach (constrainedTriangulationVertex vertice in ce.VertexList)
                {
                    if (vorigeVertice != null) // nicht die beiden Enden verbinden!
                    {
                        // The first vertex is added only once a second one exists. A segment with
                        // a single vertex therefore yields an empty point list.
                        if (PointList.Contains(vorigeVertice) != true)
                        {
                            PointList.Add(vorigeVertice);
                        }
                        if (PointList.Contains(vertice) != true)
                        {
                            PointList.Add(vertice);
                        }
                    }
                    vorigeVertice = vertice;
                }
                // A break edge is created for every segment, even when PointList is empty.
                okstraDGM.AddOkstraRelation(OkstraElement.Bruchkante, OKSTRA.Instance.CreateBreakEdge(string.Empty, PointList));
            }
        }
    }
}
