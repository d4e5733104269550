/*
 * A singleton that imports comma-separated point lists into a point group and then refreshes the
 * project's point tree and point styles. ImportStandardCSV asks whether to fill the active group
 * or a new one, parses the file, and hands the result to CommonDataPointCheckDialog. If the check
 * is accepted, a new group is stored and made current, and RefreshNodeData and
 * SetPointStylesToPoints run. PointSource must be set for the group to be checked or stored.
 * Without it, the parsed group is only returned.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using System.Globalization;
using valtenia;
using fennoNor;
using solvino;
using solsaBex;
using caltaBex;
using torvaRel;

namespace torvaRel
{
    public class PointImportTool
    {
        /// <summary>
        /// Created when the type is initialized, although the public constructor also allows
        /// separate instances.
        /// </summary>
        private static PointImportTool _instance = new PointImportTool();

        /// <summary>
        /// While null, imports skip the check dialog and registration.
        /// </summary>
        private CommonDataPointSource pointSource = null;

        /// <summary>
        /// Replaced by RefreshNodeData with the project's points tree node.
        /// </summary>
        public CommonDataObjectNode CurrentRootNode = null;


        public PointImportTool()
        {
        }


        public static PointImportTool _Instance
        {
            get
            {
                return _instance;
            }
        }

        public CommonDataPointSource PointSource
        {
            get
            {
                return pointSource;
            }
            set
            {
                pointSource = value;
            }
        }


        /// <summary>
        /// Shows a file dialog and returns null when the user does not confirm a file.
        /// </summary>
        public CommonDataNamedPointGroupInternal ImportStandardCSV()
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Title = "Punktelisten im CSV Format importiern...";
            dlg.Filter = "Punkt-CSV files (*.csv)|*.csv";

            try
            {
                string projektFile = projectManagermentInterface._Instance.CurrentMasterProject.ProjectPath;
            }
            catch
            {
            }

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                return ImportStandardCSV(dlg.FileName);
            }

            return null;
        }


        public CommonDataNamedPointGroupInternal ImportStandardCSV(string filepath)
        {
            // Despite its name, true here means "import into a new group". Only a No answer sets
            // it to false and selects the project's current group as sourceGroup.
            bool canceled = true;
            CommonDataNamedPointGroupInternal sourceGroup = null;

            // Parsed points always go into this group, and with a No answer it stays unnamed and
            // is passed to the check dialog together with sourceGroup.
            CommonDataNamedPointGroupInternal globalGroup = new CommonDataNamedPointGroupInternal();

            if (pointSource != null)
            {
                if (pointSource.InternalData.CurrentPointGroup != null)
                {
                    // abfrage, ob punkte angehängt oder in neue gruppe importiert werden sollen
                    if (MessageBox.Show("Neue Punktgruppe erstellen UND aktivieren?\nBestehende Punkte werden überschrieben.", "Neue Punktgruppe erstellen?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        // bestehende aktive gruppe wird zum importieren verwendet
                        sourceGroup = projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.CurrentPointGroup;
                        canceled = false;

                    }
                }
            }

            if (canceled == true)
            {
                globalGroup = new CommonDataNamedPointGroupInternal();

                // A new group takes its name from the file name without extension, so "survey.csv"
                // gives "survey".
                string shortname = Path.GetFileNameWithoutExtension(filepath);

                // standardwert:  Dateiname
                globalGroup.GroupName = shortname;
            }


            string line;
            string[] lineSplit = new string[0];

            using (StreamReader sr = new StreamReader(filepath))
            {
                try
                {
                    while ((line = sr.ReadLine()) != null)
                    {
                        // Tabs become spaces, then the line is split on commas. Lines with fewer
                        // than four fields are skipped, and columns are name, X, Y, Z and an
                        // optional comment. For example, "P1,10.5,20,3.2,Wall" gives P1 at (10.5,
                        // 20, 3.2) with comment "Wall".
                        line = line.Replace('\t', ' ');  // TABS ersetzen
                        lineSplit = line.Split(',');     // Teile durch Komma trennen

                        // es müssen mindestens 4 Spalten vohanden sein
                        if (lineSplit.Length > 3)
                        {
                            // Wert zuordnen
                            string pName = lineSplit[0].ToString();
                            // Invariant culture requires a decimal point. Surrounding spaces are
                            // accepted by the default number styles, but the name keeps its
                            // spaces.
                            double pX = Double.Parse(lineSplit[1].ToString(), CultureInfo.InvariantCulture);
                            double pY = Double.Parse(lineSplit[2].ToString(), CultureInfo.InvariantCulture);
                            double pZ = Double.Parse(lineSplit[3].ToString(), CultureInfo.InvariantCulture);
                            string pComment = string.Empty;

                            if (lineSplit.Length > 4)
                            {
                                pComment = lineSplit[4].ToString();
                            }

                            globalGroup.AddNewPointWithPointnumberCheck(pName, pX, pY, pZ, pComment);
                        }
                    }
                }
                catch
                {
                    // The try block wraps the whole loop, so the first unparsable number ends
                    // reading. Points read before it stay in the group, and later lines are
                    // ignored.
                    DialogResult result = MessageBox.Show("Bei der Kontrolle des Textfiles ist ein Problem aufgetreten.\nDie gültigen Punkte werden trotzdem importiert", "Problem", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            if (pointSource != null)
            {
                // A rejected check returns null. On acceptance, only a new group is added to the
                // source and made current before the tree and styles are refreshed.
                if (CommonDataPointCheckDialog.CheckAndImportPointgroup(globalGroup, sourceGroup, true, canceled) == true)
                {
                    if (canceled == true)
                    {
                        pointSource.InternalData.AddPointGroup(globalGroup);
                        pointSource.InternalData.CurrentPointGroup = globalGroup;
                    }

                    if (pointSource != null)
                    {
                        RefreshNodeData();

                        projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteNodes();

                        // Punktstil zuordnen
                        SetPointStylesToPoints();

                        projectManagermentUI._Instance.CallReloadPointgroup();
                    }
                }
                else
                {
                    globalGroup = null;
                }
            }

            return globalGroup;
        }


        public void RefreshNodeData()
        {
            // Rebuilds the group nodes under the points tree node from PointGroupList. The old
            // nodes are copied first, because the list is cleared before reuse. A new node takes
            // its visibility from IsActive unless an old node held the same group object, whose
            // visibility then wins.
            List<CommonDataObjectNode> oldList = new List<CommonDataObjectNode>();
            CurrentRootNode = projectManagermentInterface._Instance.CurrentMasterProject.ProjectNodeData.ProjectRootNode.GetOrCreateNodeByTypeName("mastermodule.tree.points");
            CurrentRootNode.DisplayType = "mastermodule.tree.points";
            CurrentRootNode.DisplayName = "mastermodule.tree.points";
            CurrentRootNode.InternalObject = PointSource;

            if (CurrentRootNode.GetSubObjectList().Count > 0)
            {
                oldList.AddRange(CurrentRootNode.GetSubObjectList());
            }

            CurrentRootNode.GetSubObjectList().Clear();

            foreach (CommonDataNamedPointGroupInternal pg in this.PointSource.InternalData.PointGroupList)
            {
                CommonDataObjectNode newNode = new CommonDataObjectNode();

                newNode.DisplayType = "mastermodule.tree.pointgroup";
                newNode.DisplayName = pg.GroupName;
                newNode.InternalObject = pg;
                newNode.IsVisible = pg.IsActive;

                foreach (CommonDataObjectNode oldNode in oldList)
                {
                    if (oldNode.InternalObject == newNode.InternalObject)
                    {
                        newNode.IsVisible = oldNode.IsVisible;
                        break;
                    }
                }

                CurrentRootNode.AddSubNode(newNode);
            }
        }


        /// <summary>
        /// Applies the style found for each point's code in every group: color, diameter and text,
        /// plus a symbol reference when the style names one. Points without a style or symbol get
        /// their ReferencedSymbol cleared.
        /// </summary>
        public void SetPointStylesToPoints()
        {
            List<ObreDex.GARVOTORStylePoint> stylesList = CommonDataStyleConnection._Instance.GetPointStyles();

            foreach (CommonDataNamedPointGroupInternal pg in this.PointSource.InternalData.PointGroupList)
            {
                foreach (CommonDataNamedPoint point in pg.GetPointList())
                {
                    try
                    {
                        bool clearReferenceSymbol = true;

                        ObreDex.GARVOTORStylePoint info = CommonDataStyleConnection.GetPointStyleByCode(point.Code, stylesList);
                        if (info != null)
                        {
                            point.PointColor = info.Punktfarbe;
                            point.Diameter = info.Durchmesser;
                            point.PointStyleText = info.Bezeichnung;


                            if (info.Symbol.Length > 0)
                            {
                                // ##########################################################
                                // # Symbol Referenz
                                point.ReferencedSymbol = CommonDataSymbolCatalogSelectionTool._Instance.CreateReferenceByGlobalSymbolPath(info.Symbol);

                                // CAD symbols also get a CAD entity in the project's symbol model.
                                // The path is read as "catalog\symbol" only when it splits into
                                // exactly two parts; otherwise empty default selections are used.
                                if (point.ReferencedSymbol.ReferencedSymbol is CommonDataSymbolCadDataObject)
                                {
                                    garvotor_interface_cadDataModelContainerSimple simpleCad = projectManagermentInterface._Instance.CurrentMasterProject.SymbolSource.GetSimpleModel();

                                    CommonDataSymbolCatalogSelection catalog = new CommonDataSymbolCatalogSelection();
                                    CommonDataSymbolSelection symbol = new CommonDataSymbolSelection();

                                    string[] urlsplit = info.Symbol.Split('\\');
                                    if (urlsplit.Length == 2)
                                    {
                                        catalog = CommonDataSymbolCatalogSelectionTool._Instance.GetCatalogByName(urlsplit[0], true);
                                        symbol = new CommonDataSymbolSelection(urlsplit[1]);
                                    }

                                    garvotor_interface_cadDataEntityBase symbolNew = InterfaceModuleCAD.Instance.IF_CreateSymbolWithContainerConnection(simpleCad, catalog, symbol);

                                    // Link
                                    point.ReferencedSymbol.InternalCadReference = symbolNew as isl_interface_cadDataBlockReference2D;

                                }

                                clearReferenceSymbol = false;
                            }
                        }

                        // Reached both when no style matches the code and when the style has an
                        // empty Symbol.
                        if (clearReferenceSymbol)
                        {
                            point.ReferencedSymbol = null;
                        }

                    }
                    catch
                    {
                    }

                }

            }
        }

    }

}
