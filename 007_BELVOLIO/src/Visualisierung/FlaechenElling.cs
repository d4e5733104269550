/*
 * Windows Forms editor for the Gauss-Elling surfaces of one position on the selected axis. A
 * position holds stations taken from the axis profile table, each station holds named, coloured
 * surfaces, and each surface is an ordered ring of horizon points picked in the graphic window.
 * The in-memory model in listOfPositions is mirrored into the tree view, whose node Tags are the
 * model objects themselves, so editing a node's Tag edits the model; createTreeView must run after
 * every structural change. Graphic picking relies on named layers that initializeGraphics
 * registers and drawGraphics fills, and the static selection loops reach the form through
 * GlobalInstance. saveGEPosition deletes and rewrites the position's rows in the main DataSet,
 * loadPosition reads them back, and startCalculation computes each station's area and centroid for
 * the export chain that PerformCalculateSurface drives.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;

using lorlaZa;
using GeometrieManager;
using easyQP;
using easyQP.Visualisierung;
using BELVOLIO.Fachkonzept;
using BELVOLIO.Util;
using callator;
using DataExport;

namespace BELVOLIO.Visualisierung
{
    /// <summary>
    /// At most one GEPosition is held in listOfPositions at a time. Creating, opening or reloading
    /// a position clears the list and adds a single entry, and the surface handlers address it as
    /// listOfPositions[0]. A position must therefore be created or opened before any surface
    /// command is used.
    /// </summary>
    public class FlaechenElling : Form
    {
        /// <summary>
        /// True while a surface made by PerformCreateSurface is being filled with points. During
        /// that time EnableControlsByTreeNodeType passes the surface_pointadd_deleteall button set
        /// whatever the point count is. The flag is cleared when the creation dialog is cancelled
        /// and in PerformEndSurfaceCreation.
        /// </summary>
        private bool newSurfaceCreated = false;

        //Boolean-Überwachung für die Erstellung des Positionsknotens
        private bool newPositionCreated = false;

        //Boolean-Überwachung für die Auswahl einer vorhandenen Position
        private bool existingPositionSelected = false;

        //temporäre Variablen
        private GaussEllingPoint newPointSurfaceInsertLine = null;

        /// <summary>
        /// Owning main window. It supplies MainDataSet, the selected axis id and name, the project
        /// name and directory, the filtered-table queries used throughout, and storeXMLFile, which
        /// every persisting handler calls last.
        /// </summary>
        private easyQP mainForm;        
        /// <summary>
        /// Set from mainForm.MainDataSet in the Load handler and in resetControls. saveGEPosition
        /// and the position toolbar handlers read and write their tables through it, so they depend
        /// on Load having run first.
        /// </summary>
        private DataSet ds = null;
        /// <summary>
        /// The constructor sets this to the most recently built form. The static selection loops
        /// and Get() reach the form only through this field, so a second instance takes over from
        /// the first for them.
        /// </summary>
        public static FlaechenElling GlobalInstance = null;
        /// <summary>
        /// Graphic data source returned by graphicWindowElling.InitLocalGraphicModule. drawGraphics
        /// fills its GL display list, drawTempGraphic fills its TGL list, and the selection loops
        /// create their interactive contexts from it.
        /// </summary>
        public graphicDataSourceModule gdc = null;
        /// <summary>
        /// Created in initializeGraphics. The code here uses it only to cancel the running graphic
        /// function when a selection session or a surface creation ends.
        /// </summary>
        public LocalGraphicWindowInterface2D graphicWindowInterface = null;
        /// <summary>
        /// Chooses the branch in runFunctionSelectPoint. True, set by PerformCreateSurface, adds
        /// each picked point to the same-named surface at every station. False, set by
        /// PerformSurfaceNewPoints, adds it only to the selected surface.
        /// </summary>
        private bool isGlobalSurfaceInsert = false;

        /// <summary>
        /// Tree control that hosts treeViewElling and the construction buttons. The constructor
        /// puts it into groupBox2 in place of the designer's placeholder label.
        /// </summary>
        private xctrlTreeViewElling treeViewControl = new xctrlTreeViewElling();

        //Filtervariablen für Datensätze
        private string currentPositionOrdinal = "";

        /// <summary>
        /// With currentPositionOrdinal above and the number below, these identify the open
        /// position. They select the ST_POSITIONS row that saveGEPosition replaces, make up the
        /// graphic group title, and are copied into the exported lvPosition.
        /// </summary>
        private string currentPositionMeaning = "";
        private string currentPositionNumber = "";
        /// <summary>
        /// StationID (zeid) of the station shown last. drawGraphics filters horizon rows by it and
        /// stops right after clearing the picture when it is empty.
        /// </summary>
        private string actualStationID = "";

        //Variablen für Gauss-Elling-Berechnungen, Datenstrukturen
        private List<GEPosition> listOfPositions = new List<GEPosition>();

        /// <summary>
        /// Backing table of dataGridViewPoints, with the string columns Punkt, Horizont, X and Y.
        /// refreshDataGridPoints clears and refills it on every change of selection.
        /// </summary>
        private DataTable gaussEllingPointTable = new DataTable();
        /// <summary>
        /// Mode string read by runFunctionSelectSurfacePoint, either "insertSurfacePoint" or
        /// "deleteSurfacePoint". PerformAddPoint and PerformDelPoint set it before the loop starts.
        /// </summary>
        private string currentSurfaceExecution = "";

        //Variablen zu Grafikdarstellung und Punktedarstellung
        private bool drawPointNumbers = false;

        /// <summary>
        /// Text settings changed by the F5 to F8 keys in FlaechenElling_KeyDown. Every key press
        /// redraws the selected node.
        /// </summary>
        private double textSize = 0.1;
        private double textAngle = 0.0;
        /// <summary>
        /// Centroid value of the last station whose rounded area was not zero. startCalculation
        /// reuses it for a following station whose area rounds to zero, which avoids a division by
        /// zero.
        /// </summary>
        private double lastStationCenterDistance = 0.0;
        /// <summary>
        /// Profile stations of the selected axis, sorted by position and loaded once in the Load
        /// handler. New positions, the surface dialogs and loadPosition take their station list and
        /// zeid values from this table.
        /// </summary>
        private DataTable currentStationsTable = new DataTable();

        /// <summary>
        /// Set in the Load handler. toolStripButtonOpen_Click loads a chosen position only once
        /// this flag is true.
        /// </summary>
        private bool isDataLoaded = false;

        //Bedienelemente
        private IContainer components = null;
        private SplitContainer splitContainer1;
        private TableLayoutPanel tableLayoutPanel1;
        private GroupBox groupBoxPositionen;
        private SplitContainer splitContainer2;
        private DataGridView dataGridViewPoints;
        private GroupBox groupBox2;
        private ToolStrip toolStrip2;
        private ToolStripButton toolStripButtonNewSurfaceCreation;
        private ToolStripButton toolStripButtonNewSurfaceCommit;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton toolStripButtonActSurfaceNewPoints;
        private ToolStripButton toolStripButtonActSurfaceNewPointSingle;
        private ToolStripButton toolStripButtonActSurfaceDeletePoint;
        private ToolStripButton toolStripButtonActSurfaceDeleteAllPoints;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButtonFirstStation;
        private ToolStripButton toolStripButtonPreviousStation;
        private ToolStripButton toolStripButtonNextStation;
        private ToolStripButton toolStripButtonLastStation;
        private TableLayoutPanel tableLayoutPanel3;
        private GroupBox groupBoxHorizonte;
        private CheckedListBox checkedListBoxHorizonte;
        private ImageList imageList1;
        private ToolStrip toolStrip3;
        private ToolStripButton toolStripButtonNeu;
        private ToolStripButton toolStripButtonEdit;
        private ToolStripButton toolStripButtonDelete;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton toolStripButtonVolumeCalculation;
        private ToolStripButton toolStripButtonOptionen;
        private ToolStripButton toolStripButtonDeleteSurface;
        private ToolStripButton toolStripButtonPositionSave;
        private ToolStripButton toolStripButtonPositionDiscard;
        private GroupBox groupBox1;
        private Label labelMessage;
        private GroupBox groupBoxGrafik;
        private graphicControl2D graphicWindowElling;
        private GroupBox groupBoxNullStationen;
        private DataGridView dataGridViewNullStationen;
        private DataGridViewTextBoxColumn NullStation;
        private ToolStripButton toolStripButtonZoomAll;
        private ToolStripButton toolStripButtonOpen;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem flächeBearbeitenToolStripMenuItem;
        private Label labelTreeListWarning;

        /// <summary>
        /// The order of steps matters here. InitializeComponent must create graphicWindowElling
        /// before initializeGraphics builds the graphic module on it. GlobalInstance is set before
        /// the tree control is initialised with this form.
        /// </summary>
        public FlaechenElling(easyQP mainForm)
        {
            InitializeComponent();
            initializeGraphics();

            GlobalInstance = this;

            this.mainForm = mainForm;
            // build and initialize tree control
            this.treeViewControl.InitTreeList(this);

            // The designer's placeholder label is removed so that the tree control, created at
            // runtime, can fill groupBox2 as a docked control.
            groupBox2.Controls.Remove(labelTreeListWarning);
            this.groupBox2.Controls.Add(this.treeViewControl);
            this.treeViewControl.Dock = DockStyle.Fill;

            //initalize constructiuon buttons on tree view
            this.treeViewControl.InitConstructionButtons();

            // Definition der Ansicht für die Anzeige von Messpunkten im UI für Flächenelemente
            // setup point table values and labels
            DataColumn dc1 = this.gaussEllingPointTable.Columns.Add("Punkt", typeof(string));
            DataColumn dc2 = this.gaussEllingPointTable.Columns.Add("Horizont", typeof(string));
            DataColumn dc3 = this.gaussEllingPointTable.Columns.Add("X", typeof(string));
            DataColumn dc4 = this.gaussEllingPointTable.Columns.Add("Y", typeof(string));

            // Because the grid is bound to this table, rows added or cleared in
            // refreshDataGridPoints appear in the grid directly. The grid's column names follow
            // the DataTable's column names.
            this.dataGridViewPoints.DataSource = this.gaussEllingPointTable;

            // The column that holds CurrentPoint.X is titled Y and the one that holds
            // CurrentPoint.Y is titled X, so the grid shows the coordinates under swapped labels.
            this.dataGridViewPoints.Columns["X"].HeaderText = "Y";
            this.dataGridViewPoints.Columns["Y"].HeaderText = "X";

            // fill the entire data grid view column
            this.dataGridViewPoints.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

            //if minium data are available, show the entire editing and view buttons
            DataView myView = new DataView(this.mainForm.MainDataSet.Tables["ST_POSITIONS"]);
            // Whether any positions are stored for the current axis decides if Open and Delete
            // start enabled. With none, both stay off until a position is saved. The filter
            // compares with LIKE against the bare numeric axis id.
            myView.RowFilter = "achsid like " + mainForm.ActSelectedAxisID + "";

            if(myView.Count > 0)
            {
                this.toolStripButtonOpen.Enabled = true;
                this.toolStripButtonDelete.Enabled = true;
            }
            else
            {
                this.toolStripButtonOpen.Enabled = false;
                this.toolStripButtonDelete.Enabled = false;
            }
        }

        /// <summary>
        /// Liefert die globale FachkonzeptWindow-Instanz
        /// </summary>
        /// <returns></returns>
        public static FlaechenElling Get()
        {
            // Returns null until the first form has been constructed.
            return GlobalInstance;
        }

        /// <summary>
        /// Initialisierung der Grafikdarstellung
        /// </summary>
        private void initializeGraphics()
        {
            // The guard means that a repeated call does nothing once the module exists, so the
            // same control is never initialised twice.
            if (this.gdc == null)
            {
                gdc = this.graphicWindowElling.InitLocalGraphicModule();
                graphicWindowInterface = new LocalGraphicWindowInterface2D();
                GraphicWindowInputInterfaceLocal gic = new GraphicWindowInputInterfaceLocal();
                gdc.MainDataSource.SetGraphicInputInterfaceBase(gic, gdc);

                // These layer names form the contract with drawGraphics and the selection loops.
                // undefinedSurfacePoint holds the grey horizon points that can be picked into a
                // surface, surfacePoint the vertices of drawn surfaces, surfaceLine their edges,
                // and surfacePolyline the closed outline.
                gdc.AddSelectionLayerByObject("undefinedSurfacePoint");
                DrawingLayer aktLayer2 = gdc.AddSelectionLayerByObject("surfacePoint");
                gdc.AddSelectionLayerByObject("surfaceLine");
                DrawingLayer aktLayer3 = gdc.AddSelectionLayerByObject("surfacePolyline");
            }
        }

        /// <summary>
        /// Initiale Filterung und Aufsetzen der Ansicht
        /// </summary>
        private void FlaechenElling_Load(object sender, EventArgs e)
        {
            // Stations are read only here, so a position created or loaded later sees the axis'
            // profile stations as they were when the form loaded.
            ds = mainForm.MainDataSet;

            //aktuelle Profilinformation lesen
            currentStationsTable = mainForm.createFilteredSortedDataTable("easyQP_ProfilInfo", " axisid = " + mainForm.ActSelectedAxisID + " ", "position", "", null);

            //zum Aufbau der Filteransicht
            this.isDataLoaded = true;

            // hole dir einen Filter für die aktuelle Achse
            DataTable horiTable = easyQP.Get().TabV.getHorizonsOfCurrentAxis(easyQP.Get().ActSelectedAxisID);

            // get the distinct list of event date
            AchsManager.DistinctHelper dh = new AchsManager.DistinctHelper(ref ds);
            // A helper table with this name may remain in ds from an earlier run and is dropped
            // first. The loop below then reads the distinct bezeichnung values from ds under this
            // name.
            if (ds.Tables.Contains("HO_HORIZONTHELPER"))
            {
                ds.Tables.Remove("HO_HORIZONTHELPER");
            }           
            DataTable eventhorTable = dh.SelectDistinct("HO_HORIZONTHELPER", horiTable, "bezeichnung");

            //zum Aufbau der Filteransicht
            for (int i = 0; i < ds.Tables["HO_HORIZONTHELPER"].Rows.Count; i++)
            {
                // For each distinct horizon name, the first row of order_by_ze supplies a ze value
                // that is appended after " - ". All items start checked, so every horizon is drawn
                // until the user unchecks it. drawGraphics compares only the first two characters
                // of an item with bezeichnung; for example, bezeichnung H1 with ze 3 gives the
                // item "H1 - 3".
                DataTable tempTable = easyQP.Get().createFilteredSortedDataTable("order_by_ze", "bezeichnung  ='" + ds.Tables["HO_HORIZONTHELPER"].Rows[i]["bezeichnung"].ToString() + "' ", "", "", null);

                if (tempTable.Rows.Count > 0 )
                {
                    this.checkedListBoxHorizonte.Items.Add(ds.Tables["HO_HORIZONTHELPER"].Rows[i]["bezeichnung"].ToString() + " - " + tempTable.Rows[0]["ze"].ToString(), true);
                }
                else
                {
                    this.checkedListBoxHorizonte.Items.Add(ds.Tables["HO_HORIZONTHELPER"].Rows[i]["bezeichnung"].ToString(), true);
                }
                
            }
        }

        /// <summary>
        /// UI Elemente der Stationen zurücksetzen
        /// </summary>
        private void resetControls()
        {
            // initialize tree view with all nodes and no underlying structures
            this.treeViewControl.treeViewElling.Nodes.Clear();
            // Rebuilds the tree as bare station nodes, without surfaces, from the profile table,
            // and refills the horizon list in the same way as the Load handler. It does not touch
            // listOfPositions, so the tree and the model differ until createTreeView runs again.
            this.checkedListBoxHorizonte.Items.Clear();

            ds = mainForm.MainDataSet;

            //zum Aufbau der Filteransicht
            this.isDataLoaded = true;

            //populate station list
            DataTable profileTable = easyQP.Get().createFilteredSortedDataTable("easyQP_ProfilInfo", " axisid = " + mainForm.ActSelectedAxisID + " ", "position", "", null);

            // create tree structure with station information
            for (int i = 0; i < profileTable.Rows.Count; i++)
            {
                // Station names are the profile position with three decimals; for example, 12.5
                // becomes "12.500". The rest of the code compares stations either by parsing these
                // names back to double or by formatting in the same way.
                TreeNode node = new TreeNode(string.Format("{0:f3}", double.Parse(profileTable.Rows[i]["position"].ToString())));
                GEStation tempStation = new GEStation(string.Format("{0:f3}", double.Parse(profileTable.Rows[i]["position"].ToString())));
                tempStation.StationID = profileTable.Rows[i]["zeid"].ToString();
                node.Tag = tempStation;
                node.ForeColor = Color.Black;
                this.treeViewControl.treeViewElling.Nodes.Add(node);
            }

            //zum Aufbau der Filteransicht
            this.isDataLoaded = true;

            // hole dir einen Filter für die aktuelle Achse
            DataTable horiTable = mainForm.TabV.getHorizonsOfCurrentAxis(mainForm.ActSelectedAxisID);

            // get the distinct list of event date
            AchsManager.DistinctHelper dh = new AchsManager.DistinctHelper(ref ds);
            if (ds.Tables.Contains("HO_HORIZONTHELPER"))
            {
                ds.Tables.Remove("HO_HORIZONTHELPER");
            }
            
            DataTable eventhorTable = dh.SelectDistinct("HO_HORIZONTHELPER", horiTable, "bezeichnung");

            //zum Aufbau der Filteransicht
            for (int i = 0; i < this.ds.Tables["HO_HORIZONTHELPER"].Rows.Count; i++)
            {
                DataTable tempTable = easyQP.Get().createFilteredSortedDataTable("order_by_ze", "bezeichnung  ='" + ds.Tables["HO_HORIZONTHELPER"].Rows[i]["bezeichnung"].ToString() + "' ", "", "", null);

                if (tempTable.Rows.Count > 0)
                {
                    this.checkedListBoxHorizonte.Items.Add(ds.Tables["HO_HORIZONTHELPER"].Rows[i]["bezeichnung"].ToString() + " - " + tempTable.Rows[0]["ze"].ToString(), true);
                }
                else
                {
                    this.checkedListBoxHorizonte.Items.Add(ds.Tables["HO_HORIZONTHELPER"].Rows[i]["bezeichnung"].ToString(), true);
                }
            }

        }

        /// <summary>
        /// For a surface, this lists its points. For a station, it lists each surface as a header
        /// row (name only, with empty coordinates) followed by that surface's points. A null
        /// argument leaves the grid empty.
        /// </summary>
        private void refreshDataGridPoints(object nodeTypeObject)
        {
            this.gaussEllingPointTable.Rows.Clear();

            if (nodeTypeObject == null)
            {
                return;
            }

            // Any tag that is not a GEFlaeche is cast to GEStation, so only these two types may
            // arrive here.
            if (nodeTypeObject.GetType() == typeof(GEFlaeche))
            {
                GEFlaeche selectedSurface = (GEFlaeche)nodeTypeObject;

                foreach (GaussEllingPoint pn in selectedSurface.ListOfPoints)
                {
                    DataRow dr = this.gaussEllingPointTable.NewRow();
                    dr["Punkt"] = pn.PointName;
                    dr["Horizont"] = pn.HorizontName;
                    dr["X"] = pn.CurrentPoint.X.ToString();
                    dr["Y"] = pn.CurrentPoint.Y.ToString();
                    this.gaussEllingPointTable.Rows.Add(dr);
                }
            }
            else
            {
                GEStation selectedStation = (GEStation)nodeTypeObject;

                foreach (GEFlaeche surface in selectedStation.ListOfSurfaces)
                {
                    DataRow dr = this.gaussEllingPointTable.NewRow();
                    dr["Punkt"] = surface.FlaecheName;
                    dr["Horizont"] = "";
                    dr["X"] = "";
                    dr["Y"] = "";
                    this.gaussEllingPointTable.Rows.Add(dr);
                    foreach (GaussEllingPoint pn in surface.ListOfPoints)
                    {
                        dr = this.gaussEllingPointTable.NewRow();
                        dr["Punkt"] = pn.PointName;
                        dr["Horizont"] = pn.HorizontName;
                        dr["X"] = pn.CurrentPoint.X.ToString();
                        dr["Y"] = pn.CurrentPoint.Y.ToString();
                        this.gaussEllingPointTable.Rows.Add(dr);
                    }
                }
            }

            // Header rows are recognised by their empty X cell. Only the station branch produces
            // such rows, so the cast to GEStation below is reached only for station input. Each
            // header gets a 12 pt Tahoma font and its surface's colour. If no surface name
            // matches, the colour of the previous header (LightCoral at first) is kept.
            Color tempColor = Color.LightCoral;
            // farbliche Darstellung der Flächen-Überschriften
            for (int i = 0; i < this.dataGridViewPoints.Rows.Count; i++)
            {
                if (this.dataGridViewPoints["X", i].Value.ToString().Trim() == "")
                {
                    foreach (GEFlaeche surface in ((GEStation)nodeTypeObject).ListOfSurfaces)
                    {
                        if (surface.FlaecheName == this.dataGridViewPoints["Punkt", i].Value.ToString().Trim())
                        {
                            tempColor = surface.FlaecheColor;
                            break;
                        }
                    }
                    this.dataGridViewPoints.Rows[i].DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 12F);
                    this.dataGridViewPoints.Rows[i].DefaultCellStyle.ForeColor = tempColor;
                }
            }
        }

        /// <summary>
        /// Bedienelemente bei Selektion des Strukturbaums anpassen
        /// </summary>
        public void EnableControlsByTreeNodeType()
        {
            // Surface nodes are children of station nodes, so for a surface the station id and the
            // title come from the Parent node, while root nodes are stations. Each branch draws
            // the node, refreshes the grid and sets the title, then chooses which named button set
            // to pass to EnableBarButtons.
            if (this.treeViewControl.treeViewElling.SelectedNode != null)
            {
                //grafische Darstellung
                if (this.treeViewControl.treeViewElling.SelectedNode.Tag.GetType() == typeof(GEFlaeche))
                {
                    actualStationID = ((GEStation)treeViewControl.treeViewElling.SelectedNode.Parent.Tag).StationID.ToString();
                    this.drawGraphics((GEFlaeche)this.treeViewControl.treeViewElling.SelectedNode.Tag, false);
                    refreshDataGridPoints((GEFlaeche)this.treeViewControl.treeViewElling.SelectedNode.Tag);

                    // Example title: "Station: 12.500 - Position: 01.02 - 3 - Aushub". When the
                    // position number is empty, the number and its separator are left out.
                    if (this.currentPositionNumber == "")
                    {
                        this.groupBoxGrafik.Text = "Station: " + treeViewControl.treeViewElling.SelectedNode.Parent.Text + " - Position: " + this.currentPositionOrdinal + " - " + currentPositionMeaning;
                    }
                    else
                    {
                        this.groupBoxGrafik.Text = "Station: " + treeViewControl.treeViewElling.SelectedNode.Parent.Text + " - Position: " + this.currentPositionOrdinal + " - " + currentPositionNumber + " - " + currentPositionMeaning;
                    }

                    //Bedienbarkeit der Bedienelemente
                    if (((GEFlaeche)this.treeViewControl.treeViewElling.SelectedNode.Tag).ListOfPoints.Count == 0)
                    {
                        // While a surface is being created (newSurfaceCreated), the same button
                        // set applies with or without points. Otherwise the choice depends on the
                        // point count and on hasValidCalculationData, which tells whether at least
                        // two surfaces in the position already have three or more points.
                        if (this.newSurfaceCreated)
                        {
                            this.treeViewControl.EnableBarButtons("surface_pointadd_deleteall", false);
                        }
                        else
                        {
                            if (this.hasValidCalculationData())
                            {
                                this.treeViewControl.EnableBarButtons("start_surface_calculation", false);
                            }
                            else
                            {
                                this.treeViewControl.EnableBarButtons("all_buttons", false);
                            }
                        }
                    }
                    else
                    {
                        if (this.newSurfaceCreated)
                        {
                            this.treeViewControl.EnableBarButtons("surface_pointadd_deleteall", false);
                        }
                        else
                        {
                            if (this.hasValidCalculationData())
                            {
                                this.treeViewControl.EnableBarButtons("surface_edit_deletepoint_deleteallpoint_newpoint_pointadd_deletepoint_deleteall_new_allstation", false);
                            }
                            else
                            {
                                this.treeViewControl.EnableBarButtons("surface_edit_deletepoint_deleteallpoint_newpoint_pointadd_deletepoint_deleteall_new_allstation_calculation", false);
                            }
                        }
                    }
                }
                else
                {
                    // A station is drawn with zoom so that all its surfaces fit. A surface is
                    // drawn without changing the current view.
                    actualStationID = ((GEStation)treeViewControl.treeViewElling.SelectedNode.Tag).StationID.ToString();
                    this.drawGraphics((GEStation)this.treeViewControl.treeViewElling.SelectedNode.Tag, true);
                    refreshDataGridPoints((GEStation)this.treeViewControl.treeViewElling.SelectedNode.Tag);
                    if (this.currentPositionNumber == "")
                    {
                        this.groupBoxGrafik.Text = "Station: " + treeViewControl.treeViewElling.SelectedNode.Text + " - Position: " + this.currentPositionOrdinal + " - " + currentPositionMeaning;
                    }
                    else
                    {
                        this.groupBoxGrafik.Text = "Station: " + treeViewControl.treeViewElling.SelectedNode.Text + " - Position: " + this.currentPositionOrdinal + " - " + currentPositionNumber + " - " + currentPositionMeaning;
                    }

                    //Bedienbarkeit der Bedienelemente
                    if (this.hasValidCalculationData())
                    {
                        this.treeViewControl.EnableBarButtons("undefined2", false);
                    }
                    else
                    {
                        this.treeViewControl.EnableBarButtons("undefined", false);
                    }
                }
            }
        }

        /// <summary>
        /// Prüfung, ob gültige Berechnungsdaten vorliegen
        /// </summary>
        /// <returns></returns>
        private bool hasValidCalculationData()
        {
            // Counts surfaces with at least three points across all stations of all positions, and
            // stops counting once the count passes one. The method returns true when two or more
            // such surfaces exist. Example: surfaces with 4 and 2 points give a count of 1 and
            // false; adding a 3-point surface anywhere gives 2 and true.
            int counter = 0;
            foreach (GEPosition ep in this.listOfPositions)
            {
                foreach (GEStation s in ep.ListOfStations)
                {
                    if (counter > 1)
                        break;
                    if (s.ListOfSurfaces.Count > 0 && counter < 2)
                    {
                        foreach (GEFlaeche f1 in s.ListOfSurfaces)
                        {
                            if (counter > 1)
                                break;
                            if (f1.ListOfPoints.Count >= 3 && counter < 2)
                            {
                                counter++;
                            }
                        }
                    }
                }
            }

            if (counter > 1)
                return true;

            return false;
        }

        /// <summary>
        /// Zeichnen der Grafik
        /// </summary>
        /// <param name="nodeType"></param>
        private void drawGraphics(object drawObject, bool zoomEnabled)
        {
            // Rebuilds the whole display list. Surfaces are drawn first with fill, then the grey
            // horizon points of the current station for the checked horizons, and then the picture
            // is redrawn. drawObject may be a GEFlaeche, a GEStation (all its surfaces) or null,
            // which draws no surfaces or horizons.
            toolStripButtonZoomAll.Enabled = true;

            GaussEllingPoint tempPoint = null;
            int i = 0;
            // Holds the previous vertex while a ring is walked. The placeholder is never drawn,
            // because edges are only added from the second vertex on (i > 0).
            GaussEllingPoint p = new GaussEllingPoint(null, "", "");
            string tempHoriName = "";

            lorlaZa.localDisplayList localDisplayList1 = this.gdc.GL;

            // Clearing first means that every call replaces the picture completely. Callers
            // therefore redraw after each model change instead of patching the view.
            localDisplayList1.Clear();

            localDisplayList1.AddAdaptiveModesOn();

            // Darstellung der Polygonflächen
            localDisplayList1.AddColorDef(Color.Black, Color.Green);

            //Sonderfall, wenn die Station nicht vorhanden ist
            if (string.IsNullOrEmpty(actualStationID))
            {
                // With no station chosen, the method stops right after clearing, before RedrawAll
                // and ZoomAll are reached.
                return;
            }

            if (drawObject != null)
            {
                localDisplayList1.AddBorderFillModes(true, true);

                List<GEFlaeche> inputList = new List<GEFlaeche>();

                // A single surface is wrapped in a new list. A station's own ListOfSurfaces is
                // used directly and is only read here.
                if (drawObject.GetType() == typeof(GEFlaeche))
                {
                    inputList.Add((GEFlaeche)drawObject);
                }
                else
                {
                    inputList = ((GEStation)drawObject).ListOfSurfaces;
                }

                foreach (GEFlaeche ge in inputList)
                {
                    GeoObjectPolyline polyline = new GeoObjectPolyline();
                    i = 0;
                    // Each surface is filled and outlined in its own FlaecheColor. The colour is
                    // set back to black after the outline, so later items do not inherit it.
                    localDisplayList1.AddColorDef(Color.Black, ge.FlaecheColor);
                    foreach (GaussEllingPoint pn in ge.ListOfPoints)
                    {
                        // Markierung des aktuellen Punktes
                        localDisplayList1.SetNoObjectsToSelectionLayer();
                        // Each vertex is placed on the surfacePoint layer with its
                        // GaussEllingPoint attached. That object is what a delete selection
                        // returns.
                        localDisplayList1.SetFollowingObjectsToSelectionLayer("surfacePoint");

                        localDisplayList1.AddPoint2D(pn.CurrentPoint.X, pn.CurrentPoint.Y, 5.0, 0.5);
                        localDisplayList1.SetConnectedObject(pn);

                        // Linien werden gezeichnet
                        if (i > 0)
                        {
                            // The edge from the previous vertex to this one goes onto surfaceLine,
                            // with the previous vertex attached. An insert selection therefore
                            // returns the edge's start point, and runFunctionSelectSurfacePoint
                            // inserts the new point after it. For the ring A, B, C the three edges
                            // carry A, B and C.
                            localDisplayList1.SetNoObjectsToSelectionLayer();
                            localDisplayList1.SetFollowingObjectsToSelectionLayer("surfaceLine");

                            localDisplayList1.AddLine2D(p.CurrentPoint, pn.CurrentPoint, 1.5);
                            localDisplayList1.SetConnectedObject(p);
                        }
                        // The polyline collects the same vertices in ring order for the outline
                        // object added after the loop.
                        polyline.AddPoint(pn.CurrentPoint);
                        p = pn;
                        i++;

                        // Wenn es der letzte Punkt ist, wird von diesem zurück zum ersten Punkt eine Verbindungslinie gezogen
                        if (i == ge.ListOfPoints.Count)
                        {
                            // Closing edge from the last vertex back to the first. At this point p
                            // already equals the last vertex, so picking this edge inserts at the
                            // end of the list. A single-point surface gets a zero-length closing
                            // edge.
                            localDisplayList1.SetNoObjectsToSelectionLayer();
                            localDisplayList1.SetFollowingObjectsToSelectionLayer("surfaceLine");

                            localDisplayList1.AddLine2D(pn.CurrentPoint, ge.ListOfPoints[0].CurrentPoint, 1.5);
                            localDisplayList1.SetConnectedObject(p);
                        }
                    }

                    // Markierung des Polygons
                    localDisplayList1.SetNoObjectsToSelectionLayer();
                    // The whole outline is attached as one polyline object on its own layer,
                    // separate from the per-vertex and per-edge objects.
                    localDisplayList1.SetFollowingObjectsToSelectionLayer("surfacePolyline");

                    localDisplayList1.AddPolyline2D(polyline);
                    localDisplayList1.SetConnectedObject(polyline);

                    localDisplayList1.AddColorDef(Color.Black, Color.Black);
                }
            }

            // AddBorderFillModes is called with its second flag false for everything drawn after
            // the surfaces, whereas the surfaces were drawn with both flags true.
            localDisplayList1.AddAdaptiveModes(true, false);
            localDisplayList1.AddBorderFillModes(true, false);

            if (drawObject != null)
            {
                // alle vorhandenen Punkte selektieren und diese validieren
                DataTable dtbl = mainForm.createFilteredSortedDataTable("ST_AA02JR2010_V02", "zeid = " + actualStationID + "",
                    "bezeichnung", "", null);

                // For each horizon row of the current station (ST_AA02JR2010_V02 filtered by zeid
                // and sorted by bezeichnung), the checked items are searched for a match. For a
                // match, that horizon's points are read from ST_A09 by filebezeichnung and drawn
                // in grey on the undefinedSurfacePoint layer, and they are joined into a connected
                // curve.
                for (int dtIndex = 0; dtIndex < dtbl.Rows.Count; dtIndex++)
                {
                    for (int j = 0; j < this.checkedListBoxHorizonte.CheckedItems.Count; j++)
                    {
                        // Example: the item "H1 - 3" matches a row whose trimmed bezeichnung is
                        // "H1". The inner break stops at the first matching item, so each horizon
                        // row is drawn at most once.
                        if (this.checkedListBoxHorizonte.CheckedItems[j].ToString().Substring(0, 2) == dtbl.Rows[dtIndex]["bezeichnung"].ToString().Trim())
                        {
                            tempHoriName = dtbl.Rows[dtIndex]["bezeichnung"].ToString();

                            DataTable pointTables = easyQP.Get().createFilteredSortedDataTable("ST_A09", "horizonttext  = '" +
                                dtbl.Rows[dtIndex]["filebezeichnung"].ToString() + "'", "", "", null);

                            GeoConnectedCurve horizontLine = new GeoConnectedCurve();

                            for (int m = 0; m < pointTables.Rows.Count; m++)
                            {
                                // Each grey point carries the ST_A09 point name and the horizon
                                // name. runFunctionSelectPoint adds exactly these objects to a
                                // surface, so surface points keep the names under which they can
                                // be looked up again in ST_A09.
                                tempPoint = new GaussEllingPoint(
                                   new GeoPoint(double.Parse(pointTables.Rows[m]["x"].ToString()), double.Parse(pointTables.Rows[m]["y"].ToString())),
                                  pointTables.Rows[m]["punkt"].ToString(), tempHoriName);

                                localDisplayList1.AddColorDef(Color.LightGray, Color.LightGray);
                                localDisplayList1.SetNoObjectsToSelectionLayer();
                                localDisplayList1.SetFollowingObjectsToSelectionLayer("undefinedSurfacePoint");
                                localDisplayList1.AddPoint2D(double.Parse(pointTables.Rows[m]["x"].ToString()), double.Parse(pointTables.Rows[m]["y"].ToString()), 5.0, 0.5);
                                localDisplayList1.SetConnectedObject(tempPoint);

                                localDisplayList1.SetNoObjectsToSelectionLayer();
                                horizontLine.AddCurvesAddPoint(new GeoPoint(double.Parse(pointTables.Rows[m]["x"].ToString()), double.Parse(pointTables.Rows[m]["y"].ToString())));
                            }

                            // The curve links the horizon's points in the row order of ST_A09 and
                            // is drawn outside any selection layer.
                            localDisplayList1.AddConnectedCurve2D(horizontLine, 0.5);
                            break;
                        }
                    }
                }
            }


            // Zoom is applied only when asked for, so editing a surface keeps the user's current
            // view.
            gdc.RedrawAll();
            if (zoomEnabled)
                gdc.ZoomAll();
        }

        /// <summary>
        /// Auswahl und Verwaltung der Punkte
        /// </summary>
        public static void runFunctionSelectPoint()
        {
            // Static loop that runs while the user picks grey horizon points into the selected
            // tree node, which must be a surface node. Only the undefinedSurfacePoint layer can be
            // picked. Each accepted pick appends one point and redraws, and the loop keeps running
            // until the input ends.
            FlaechenElling.Get().labelMessage.Text = "Bitte wählen Sie einen neuen Punkt aus.";

            //Wird powerboxtechnik nicht verwendet, graphicSelectionDataContainer verwenden
            graphicInteractiveContext kontext = FlaechenElling.GlobalInstance.gdc.CreateInteractiveContext();

            kontext.SetSelectionColor(System.Drawing.Color.Red);
            // The selection radius comes from the pselradg value in the first EasyConfig row of
            // the configuration DataSet. It is parsed with the current culture.
            kontext.SetSelectionRadius(double.Parse(easyQP.Get().CfgDataSet.Tables["EasyConfig"].Rows[0]["pselradg"].ToString()));
            kontext.UseSelectionByLayer("undefinedSurfacePoint");

            SelectionHelper.StartPointSelection(kontext, "Bitte wählen Sie einen neuen Punkt aus.");

            InputKind returnKind;

            while (true)
            {
                //Aufruf der Selektionsmethode, die ein einzelnes Objekt selektiert
                returnKind = kontext.SelectMultipleObjects();
                if (returnKind == InputKind.InputSelectMultiple)
                {
                    List<object> selectedObjects = kontext.SelectedObjects;

                    GaussEllingPoint tPoint = null;
                    // When several objects are hit, filterPointSelection narrows them first. If
                    // more than one remains, PointSelectDialog lets the user choose, and a failed
                    // initialisation of that dialog skips this input. An input with no hit is
                    // skipped as well.
                    if (selectedObjects.Count > 1)
                    {
                        selectedObjects = easyQP.GlobalInstance.filterPointSelection(selectedObjects);
                        if (selectedObjects.Count == 1)
                        {
                            tPoint = (GaussEllingPoint)selectedObjects[0];
                        }
                        else
                        {
                            PointSelectDialog iPoints = new PointSelectDialog();

                            bool iDa = iPoints.initializeListValues(selectedObjects, "Bitte wählen Sie einen neuen Punkt aus.");

                            if (!iDa)
                            {
                                continue;
                            }

                            iPoints.ShowDialog();
                            tPoint = (GaussEllingPoint)iPoints.ActSelectedObject;
                        }
                    }
                    else
                    {
                        if (selectedObjects.Count != 1)
                        {
                            continue;
                        }
                        tPoint = (GaussEllingPoint)selectedObjects[0];
                    }

                    // Surface names identify a surface across stations. The global branch uses the
                    // selected node's text to find the surface with the same name under every
                    // station.
                    string tempSurfaceName = FlaechenElling.Get().treeViewControl.treeViewElling.SelectedNode.Text;
                    int addedSurfaceCounter = 0;

                    // if user opts for global new surface, method will add the new point to all the selected stations
                    // however there is still room for improvement as currently any newly added points to stations which
                    // are not selected as part of the new surface operation will not be deleted
                    if (FlaechenElling.Get().isGlobalSurfaceInsert)
                    {
                        // Global branch: for every station that has a same-named surface, the
                        // picked point's horizon is looked up at that station, and the point is
                        // looked up by name in ST_A09 under that horizon's filebezeichnung. The
                        // selected surface receives the picked object itself, and other stations
                        // get a new point with their own coordinates. Example: picking point 7 of
                        // H1 at 10.000 also adds point 7 of H1 at 20.000 from that station's data.
                        for (int i = 0; i < FlaechenElling.Get().treeViewControl.treeViewElling.Nodes.Count; i++)
                        {
                            for (int j = 0; j < FlaechenElling.Get().treeViewControl.treeViewElling.Nodes[i].Nodes.Count; j++)
                            {
                                if (FlaechenElling.Get().treeViewControl.treeViewElling.Nodes[i].Nodes[j].Text == tempSurfaceName)
                                {
                                    DataTable ptTable = FlaechenElling.Get().mainForm.createFilteredSortedDataTable("ST_AA02JR2010_V02", "zeid = " + ((GEStation)FlaechenElling.Get().treeViewControl.treeViewElling.Nodes[i].Tag).StationID.ToString() +
                                        " and bezeichnung = '" + tPoint.HorizontName + "'", "", "", null);

                                    if (ptTable.Rows.Count > 0)
                                    {
                                        DataTable dt = FlaechenElling.Get().mainForm.createFilteredSortedDataTable("ST_A09", "horizonttext = '" + ptTable.Rows[0]["filebezeichnung"].ToString() +
                                            "' and punkt = '" + tPoint.PointName.ToString().Trim() + "'", "", "", null);

                                        if (dt.Rows.Count > 0)
                                        {
                                            if (FlaechenElling.Get().treeViewControl.treeViewElling.SelectedNode == FlaechenElling.Get().treeViewControl.treeViewElling.Nodes[i].Nodes[j])
                                            {
                                                ((GEFlaeche)FlaechenElling.Get().treeViewControl.treeViewElling.Nodes[i].Nodes[j].Tag).ListOfPoints.Add(tPoint);
                                            }
                                            else
                                            {
                                                GeoPoint currentPoint = new GeoPoint(double.Parse(dt.Rows[0]["x"].ToString()), double.Parse(dt.Rows[0]["y"].ToString()));
                                                ((GEFlaeche)FlaechenElling.Get().treeViewControl.treeViewElling.Nodes[i].Nodes[j].Tag).ListOfPoints.Add(
                                                    new GaussEllingPoint(currentPoint, dt.Rows[0]["punkt"].ToString(), tPoint.HorizontName));
                                            }

                                            addedSurfaceCounter++;
                                        }
                                        else
                                        {
                                            // Where the horizon exists at a station but the point
                                            // name does not, that station's surface node turns
                                            // LightCoral and receives nothing.
                                            FlaechenElling.Get().treeViewControl.treeViewElling.Nodes[i].Nodes[j].ForeColor = Color.LightCoral;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        ((GEFlaeche)FlaechenElling.Get().treeViewControl.treeViewElling.SelectedNode.Tag).ListOfPoints.Add(tPoint);
                    }

                    // Only the selected surface is redrawn and listed. Surfaces at other stations
                    // that the global branch changed show up when their nodes are selected.
                    FlaechenElling.Get().drawGraphics((GEFlaeche)FlaechenElling.Get().treeViewControl.treeViewElling.SelectedNode.Tag, false);
                    FlaechenElling.Get().refreshDataGridPoints((GEFlaeche)FlaechenElling.Get().treeViewControl.treeViewElling.SelectedNode.Tag);

                    FlaechenElling.Get().labelMessage.Text = "Neue Punkte werden eingefügt.";
                    continue;
                }

                if (returnKind == InputKind.InputCanceled)
                {
                    // A cancel whose mode is CancelMode.CanceledByUser keeps the loop running. Any
                    // other cancel mode ends it, and so does InputNothing.
                    if (kontext.GetCancelMode() != CancelMode.CanceledByUser)
                        break;
                }
                else if (returnKind == InputKind.InputNothing)
                {
                    break;
                }
            }
            // Every exit from the loop is a break, so the context is always closed and the
            // selection ended here.
            kontext.CloseContext();
            SelectionHelper.EndSelection();
        }

        /// <summary>
        /// Auswahl der Flächenpunkte
        /// </summary>
        public static void runFunctionSelectSurfacePoint()
        {
            //Wird powerboxtechnik nicht verwendet, graphicSelectionDataContainer verwenden
            graphicInteractiveContext kontext = FlaechenElling.GlobalInstance.gdc.CreateInteractiveContext();
            // Static loop for editing the ring of the selected surface node.
            // currentSurfaceExecution chooses between deleting picked vertices and inserting a
            // horizon point after a picked edge.
            kontext.SetSelectionColor(System.Drawing.Color.Red);
            kontext.SetSelectionRadius(double.Parse(easyQP.Get().CfgDataSet.Tables["EasyConfig"].Rows[0]["pselradg"].ToString()));

            // Insert mode starts by picking on surfaceLine and delete mode on surfacePoint. These
            // are the layers where drawGraphics attached the surface's GaussEllingPoint objects.
            if (FlaechenElling.Get().currentSurfaceExecution == "insertSurfacePoint")
            {
                FlaechenElling.Get().labelMessage.Text = "Bitte wählen Sie einen Punkt aus.";
                kontext.InitSelectionByLayer();
                kontext.UseSelectionByLayer("surfaceLine");
            }
            else
            {
                FlaechenElling.Get().labelMessage.Text = "Bitte wählen Sie einen Punkt aus, der gelöscht werden soll.";
                kontext.InitSelectionByLayer();
                kontext.UseSelectionByLayer("surfacePoint");
            }

            SelectionHelper.StartPointSelection(kontext, "Bitte wählen Sie einen neuen Punkt aus.");

            InputKind returnKind;

            while (true)
            {
                //Aufruf der Selektionsmethode, die ein einzelnes Objekt selektiert
                returnKind = kontext.SelectMultipleObjects();
                if (returnKind == InputKind.InputSelectMultiple)
                {
                    List<object> selectedObjects = kontext.SelectedObjects;

                    object tPoint = null;
                    if (selectedObjects.Count > 1)
                    {
                        selectedObjects = easyQP.GlobalInstance.filterPointSelection(selectedObjects);
                        if (selectedObjects.Count == 1)
                        {
                            tPoint = selectedObjects[0];
                        }
                        else
                        {
                            PointSelectDialog iPoints = new PointSelectDialog();

                            bool iDa = iPoints.initializeListValues(selectedObjects, "Bitte wählen Sie einen neuen Punkt aus.");

                            if (!iDa)
                            {
                                continue;
                            }

                            iPoints.ShowDialog();
                            tPoint = iPoints.ActSelectedObject;
                        }
                    }
                    else
                    {
                        if (selectedObjects.Count != 1)
                        {
                            continue;
                        }
                        tPoint = selectedObjects[0];
                    }

                    if (FlaechenElling.Get().currentSurfaceExecution == "deleteSurfacePoint")
                    {
                        // Deletion matches by PointName and removes only the first vertex with
                        // that name. Breaking right after the removal also keeps the foreach from
                        // continuing over a list that has just been changed.
                        GEFlaeche tempSurface = (GEFlaeche)FlaechenElling.Get().treeViewControl.treeViewElling.SelectedNode.Tag;
                        GaussEllingPoint tempGEPoint = (GaussEllingPoint)tPoint;

                        foreach (GaussEllingPoint gep in tempSurface.ListOfPoints)
                        {
                            if (gep.PointName == tempGEPoint.PointName)
                            {
                                tempSurface.ListOfPoints.Remove(gep);
                                break;
                            }
                        }
                        //geänderte Ansicht wieder am Bildschirm aktualisieren                                                            
                        FlaechenElling.Get().drawGraphics((GEFlaeche)FlaechenElling.Get().treeViewControl.treeViewElling.SelectedNode.Tag, false);
                        FlaechenElling.Get().refreshDataGridPoints((GEFlaeche)FlaechenElling.Get().treeViewControl.treeViewElling.SelectedNode.Tag);
                    }
                    else if (FlaechenElling.Get().currentSurfaceExecution == "insertSurfacePoint")
                    {
                        //neuen Punkt einfügen
                        if(FlaechenElling.Get().newPointSurfaceInsertLine == null)
                        {
                            //letzten selektierten Punkt für die Flächenlinie speichern
                            GaussEllingPoint tempGEPoint = (GaussEllingPoint)tPoint;

                            // Insertion takes two picks. The first pick, an edge, stores its start
                            // vertex in newPointSurfaceInsertLine and switches picking to the grey
                            // undefinedSurfacePoint layer. The second pick, a horizon point, is
                            // inserted right after the stored vertex.
                            FlaechenElling.Get().labelMessage.Text = "Nächsten Punkt wählen.";

                            //GEPoint für das weitere Hinzufügen von selektierten Punkten übernehmen
                            FlaechenElling.Get().newPointSurfaceInsertLine = tempGEPoint;

                            //Zurücksetzen der zuvor ggf definierten Layerselektierbarkeit
                            kontext.InitSelection();
                            kontext.UseSelectionByLayer("undefinedSurfacePoint");
                        }
                        else
                        {
                            //den selektierten Punkt
                            GaussEllingPoint tempGEPoint = (GaussEllingPoint)tPoint;

                            //die gewählte GEFlaeche
                            GEFlaeche tempSurface = (GEFlaeche)FlaechenElling.Get().treeViewControl.treeViewElling.SelectedNode.Tag;

                            //Einfügen des neuen Punktes direkt nach den ausgewählten Punkt
                            for (int x = 0; x < tempSurface.ListOfPoints.Count; x++)
                            {
                                // The anchor is found by PointName, using the first match.
                                // Example: for the ring A, B, C, picking edge B→C and then point D
                                // gives A, B, D, C. If no vertex has the anchor's name, nothing is
                                // inserted, but the anchor is still cleared below.
                                if (tempSurface.ListOfPoints[x].PointName == FlaechenElling.Get().newPointSurfaceInsertLine.PointName)
                                {
                                    tempSurface.ListOfPoints.Insert(x + 1, tempGEPoint);
                                    break;
                                }
                            }

                            //löschen der zuvor definierten Punkte
                            FlaechenElling.Get().newPointSurfaceInsertLine = null;

                            //geänderte Ansicht wieder am Bildschirm aktualisieren                            
                            FlaechenElling.Get().drawGraphics((GEFlaeche)FlaechenElling.Get().treeViewControl.treeViewElling.SelectedNode.Tag, false);
                            FlaechenElling.Get().refreshDataGridPoints((GEFlaeche)FlaechenElling.Get().treeViewControl.treeViewElling.SelectedNode.Tag);
                            FlaechenElling.Get().labelMessage.Text = "";

                            //Hinweis für das Einfügen weiterer Punkte
                            FlaechenElling.Get().labelMessage.Text = "Bitte wählen Sie einen Punkt aus.";

                            // Picking switches back to edges, so the user can go on with the next
                            // insertion without restarting the loop.
                            kontext.InitSelectionByLayer();
                            kontext.UseSelectionByLayer("surfaceLine");
                        }
                    }
                }
                else if (returnKind == InputKind.InputCanceled)
                {
                    if (kontext.GetCancelMode() != CancelMode.CanceledByUser)
                        break;
                }
                else if (returnKind == InputKind.InputNothing)
                {
                    break;
                }
            }

            //das bisher definierte Objekt selektiert wird, wird wieder freigegeben
            FlaechenElling.Get().graphicWindowInterface.CancelCurrentFunction();

            //Beenden des Einfügevorganges
            FlaechenElling.Get().labelMessage.Text = "";
            // EndSelection pairs with the StartPointSelection call made before the loop.
            SelectionHelper.EndSelection();
        }

        /// <summary>
        /// Zeichnen temporärer Grafik
        /// </summary>
        /// <param name="listDrawSurfaces"></param>
        private void drawTempGraphic(List<GEFlaeche> listDrawSurfaces)
        {
            // Draws the given surfaces into the temporary display list TGL and leaves GL
            // untouched. The list is cleared first, no closing point is added to the polylines,
            // and no redraw is issued here.
            graphicDataSourceModule gds = this.gdc;
            gds.TGL.Clear();
            gds.TGL.AddAdaptiveModesOn();
            gds.TGL.AddBorderFillModes(true, false);
            gds.TGL.AddColorDef(Color.Black, Color.Green);

            foreach (GEFlaeche ge in listDrawSurfaces)
            {
                GeoObjectPolyline polyline = new GeoObjectPolyline();
                foreach (GaussEllingPoint pn in ge.ListOfPoints)
                {
                    polyline.AddPoint(pn.CurrentPoint);                 
                }

                gds.TGL.AddPolyline2D(polyline);
            }
        }

        /// <summary>
        /// Auslösen eines neue Positionsknotens
        /// </summary>
        public void PerformCreateSurface()
        {
            //temporäre Variablen
            this.newSurfaceCreated = true;
            // Global mode makes the following point picks fill the new surface at every station it
            // is created for.
            isGlobalSurfaceInsert = true;
            GEFlaeche tempSurface;

            //Aufruf des Parameterdefinitionsdialoggs zwecks Aufruf der Stationen
            NewEllingSurface newSurface = new NewEllingSurface(this.currentStationsTable, 0, "", Color.Black);
            // NewEllingSurface is used in mode 0 here for creation, in mode 1 by
            // PerformDeleteSurface and in mode 2 by PerformEditSurface. Its SurfaceName,
            // SelectedColor and SelectedStations drive the steps below.
            newSurface.ShowDialog();

            if (newSurface.IsCancelled)
            {
                this.newSurfaceCreated = false;
                return;
            }

            // Prüfung ob der Datensatz bereits existiert
            if (this.listOfPositions[0].ListOfStations.Count > 0)
            {
                // Surface names must be unique within the position. Any station that already holds
                // the trimmed name stops the creation with a message. Reading listOfPositions[0]
                // requires a position to have been created or opened.
                for (int i = 0; i < this.listOfPositions[0].ListOfStations.Count; i++)
                {
                    for (int t = 0; t < this.listOfPositions[0].ListOfStations[i].ListOfSurfaces.Count; t++)
                    {
                        if (this.listOfPositions[0].ListOfStations[i].ListOfSurfaces[t].FlaecheName.Trim() == newSurface.SurfaceName)
                        {
                            //Exakt gleicher Datensatz ist bereits vorhanden...            
                            DialogResult result = MessageBox.Show("Exakt derselbe Datensatz ist bereits vorhanden." + Environment.NewLine + Environment.NewLine + "Anlegevorgang nicht möglich.", "Hinweis: Neue Prüfungsfläche mit identischem Flächenname.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                }
            }


            //Anhängen der ausgewählten Profilstationen an den vorhandenen Positionsknoten falls vorhanden
            for (int i = 0; i < newSurface.SelectedStations.Count; i++)
            {
                // Stations are matched numerically, so a selected "12.5" matches the station named
                // "12.500". Each matching station gets its own GEFlaeche instance, and stations
                // that were not selected get none.
                for (int j = 0; j < this.listOfPositions[0].ListOfStations.Count; j++)
                {
                    if (double.Parse(newSurface.SelectedStations[i].ToString()) == double.Parse(this.listOfPositions[0].ListOfStations[j].StationName))
                    {
                        tempSurface = new GEFlaeche(newSurface.SurfaceName, newSurface.SelectedColor);
                        this.listOfPositions[0].ListOfStations[j].ListOfSurfaces.Add(tempSurface);
                    }
                }
            }

            // The tree is rebuilt from the model, which drops the previous selection.
            this.createTreeView();
            this.treeViewControl.EnableBarButtons("surface_pointadd_deleteall", true);

            //Anzeige reaktualisieren...
            for (int i = 0; i < this.treeViewControl.treeViewElling.Nodes.Count; i++)
            {
                // Selects the last surface under the first station, in tree order, that has any
                // surface. The new surface was appended last at every selected station, so the
                // selected node is the new surface at the first selected station.
                if (this.treeViewControl.treeViewElling.Nodes[i].Nodes.Count > 0)
                {
                    this.treeViewControl.treeViewElling.SelectedNode = this.treeViewControl.treeViewElling.Nodes[i].Nodes[this.treeViewControl.treeViewElling.Nodes[i].Nodes.Count - 1];
                    break;
                }
            }

            // Auswahl der Punkte zwecks neuer Fläche
            FlaechenElling.runFunctionSelectPoint();
        }

        /// <summary>
        /// Sammelt die Daten des Treelisteninhaltes zu einer Liste für die Anzeige
        /// </summary>
        private void createTreeView()
        {
            //temporäre Variable zur Übergabe der GEflaeche-Strukturen aus der listOfPositions-Klasse
            TreeNode tnStation = new TreeNode();
            TreeNode tnSurface = new TreeNode();

            // Rebuilds the whole tree from listOfPositions, with one root per station and one
            // child per surface in list order. The Tags hold the model objects, so edits made
            // through a node's Tag change the model without a rebuild.
            this.treeViewControl.treeViewElling.Nodes.Clear();

            foreach (GEPosition ep in listOfPositions)
            {
                foreach (GEStation es in ep.ListOfStations)
                {
                    tnStation = new TreeNode(es.StationName);
                    tnStation.Tag = es;
                    foreach (GEFlaeche ef in es.ListOfSurfaces)
                    {
                        tnSurface = new TreeNode(ef.FlaecheName);
                        tnSurface.Tag = ef;
                        tnStation.Nodes.Add(tnSurface);
                    }

                    this.treeViewControl.treeViewElling.Nodes.Add(tnStation);
                }
            }
        }

        private void updateTreeView(TreeNode selectedNode)
        {
            // Colours every surface node named like the given node. It becomes black when it has
            // at least three points and no "<*" marker, and red otherwise; for example, a surface
            // with two points turns red.
            string surfaceName = selectedNode.Text.Trim();

            for (int i = 0; i < this.treeViewControl.treeViewElling.Nodes.Count; i++)
            {
                for (int j = 0; j < this.treeViewControl.treeViewElling.Nodes[i].Nodes.Count; j++)
                {
                    if (this.treeViewControl.treeViewElling.Nodes[i].Nodes[j].Text.Trim() == surfaceName)
                    {
                        if (((GEFlaeche)this.treeViewControl.treeViewElling.Nodes[i].Nodes[j].Tag).ListOfPoints.Count > 2
                            && !this.treeViewControl.treeViewElling.Nodes[i].Nodes[j].Text.Contains("<*"))
                        {
                            this.treeViewControl.treeViewElling.Nodes[i].Nodes[j].ForeColor = Color.Black;
                        }
                        else
                        {
                            this.treeViewControl.treeViewElling.Nodes[i].Nodes[j].ForeColor = Color.Red;
                        }
                    }
                }
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.newPositionCreated = false;
            this.existingPositionSelected = false;
        }

        /// <summary>
        /// Beenden der Neuerfassung / Bearbeitung einer Prüfungsfläche
        /// </summary>
        public void PerformEndSurfaceCreation()
        {
            //temp Variablen zurücksetzen
            this.newSurfaceCreated = false;
            // Finishing a surface first recomputes the controls for the current node and then
            // saves the whole position through saveGEPosition.
            this.treeViewControl.treeViewElling.Enabled = true;

            //das bisher definierte Objekt selektiert wird, wird wieder freigegeben
            this.graphicWindowInterface.CancelCurrentFunction();

            //Beenden des Einfügevorganges
            labelMessage.Text = "";
            labelMessage.ResetText();

            //Bedienelemente anpassen
            this.EnableControlsByTreeNodeType();
            this.treeViewControl.treeViewElling.Enabled = true;

            //sichert die Daten in das PWX zurück
            this.saveGEPosition();
        }

        /// <summary>
        /// Löschen von Flächenpunkten
        /// </summary>
        public void PerformDelPoint()
        {
            //im treelist-Struktur die definierte Fläche als Knotenpunkt definieren
            currentSurfaceExecution = "deleteSurfacePoint";

            //die Bedienelemente justieren
            this.treeViewControl.EnableBarButtons("surface_pointadd_deleteall", false);

            // currentSurfaceExecution is set before the static loop starts, because the loop reads
            // it on entry and on every pick. The message label is cleared after the loop has
            // returned.
            FlaechenElling.runFunctionSelectSurfacePoint();

            //Hinweis zum Einfügen von Punkten löschen
            Get().labelMessage.Text = "";
        }

        /// <summary>
        /// Hinzufügen neuer Punkte für die Fläche
        /// </summary>
        public void PerformAddPoint()
        {
            //im treelist-Struktur die definierte Fläche als Knotenpunkt definieren
            currentSurfaceExecution = "insertSurfacePoint";

            //die Bedienelemente justieren
            this.treeViewControl.EnableBarButtons("surface_pointadd_deleteall", true);

            // Same flow as PerformDelPoint, in insert mode. The call returns only when the
            // selection input ends.
            FlaechenElling.runFunctionSelectSurfacePoint();

            //Hinweis zum Einfügen von Punkten löschen
            Get().labelMessage.Text = "";
        }

        /// <summary>
        /// Löschen sämtlicher Punkte aus einer Fläche
        /// </summary>
        public void PerformSurfaceDeleteAllPoints()
        {
            //nachfragen, ob wirklich alle Punkte gelöscht werden soll
            if (MessageBox.Show("Sollen wirklich alle Punkte aus dieser Fläche gelöscht werden?", "Hinweis: Flächenpunkt löschen.", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                //nun das löschen starten und tempgraphic aktualisieren
                ((GEFlaeche)this.treeViewControl.treeViewElling.SelectedNode.Tag).ListOfPoints.Clear();
                // The node turns red to show that the surface is now empty. The change lives in
                // the model and is written by the next saveGEPosition.
                this.drawGraphics((GEFlaeche)this.treeViewControl.treeViewElling.SelectedNode.Tag, false);
                this.refreshDataGridPoints((GEFlaeche)this.treeViewControl.treeViewElling.SelectedNode.Tag);

                this.treeViewControl.EnableBarButtons("surface_pointadd_deleteall", false);
                this.treeViewControl.treeViewElling.SelectedNode.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// Zeichnen einer neuen Fläche
        /// </summary>
        public void PerformSurfaceNewPoints()
        {
            // Non-global mode: picked points go only into the selected surface. This is the path
            // used to refill an existing surface.
            isGlobalSurfaceInsert = false;
            this.treeViewControl.EnableBarButtons("surface_pointadd_deleteall", true);
            FlaechenElling.runFunctionSelectPoint();
        }

        /// <summary>
        /// Tastendrücke im Fenster erfassen
        /// </summary>
        private void FlaechenElling_KeyDown(object sender, KeyEventArgs e)
        {
            //Punktnummerierung Ein- / Ausschalten
            if (e.KeyCode == Keys.F9)
            {
                // The form's KeyPreview lets these keys arrive while child controls have focus. F9
                // toggles drawPointNumbers, F6 resets the text size to 0.1, and F7 and F8 lower
                // and raise it by 0.025, lowering only while it is above 0.025. Each key redraws
                // the selected node without zoom.
                if (drawPointNumbers)
                {
                    drawPointNumbers = false;
                }
                else
                {
                    drawPointNumbers = true;
                }
                if (this.treeViewControl.treeViewElling.SelectedNode != null)
                    this.drawGraphics(this.treeViewControl.treeViewElling.SelectedNode.Tag, false);
            }

            //Reset Punktnummerierung val und hz
            else if (e.KeyCode == Keys.F6)
            {
                this.textSize = 0.1;
                if (this.treeViewControl.treeViewElling.SelectedNode != null)
                    this.drawGraphics(this.treeViewControl.treeViewElling.SelectedNode.Tag, false);
            }
            //Verringerung Textgrösse
            else if (e.KeyCode == Keys.F7)
            {
                if (textSize > (double)0.025)
                {
                    textSize -= 0.025;
                }
                if (this.treeViewControl.treeViewElling.SelectedNode != null)
                    this.drawGraphics(this.treeViewControl.treeViewElling.SelectedNode.Tag, false);
            }
            //Erhöhung Textgrösse
            else if (e.KeyCode == Keys.F8)
            {
                textSize += 0.025;
                if (this.treeViewControl.treeViewElling.SelectedNode != null)
                    this.drawGraphics(this.treeViewControl.treeViewElling.SelectedNode.Tag, false);
            }
            //Rotation Schriftausgabe
            else if (e.KeyCode == Keys.F5)
            {
                // F5 cycles the text angle 0, 45, 90, 0. An angle below 0.1 counts as zero, and
                // any other value is left unchanged.
                if (textAngle < (double)0.1)
                {
                    textAngle = (double)45.0;
                }
                else if (textAngle == (double)45.0)
                {
                    textAngle = (double)90.0;
                }
                else if (textAngle == (double)90.0)
                {
                    textAngle = (double)0.0;
                }
                if (this.treeViewControl.treeViewElling.SelectedNode != null)
                    this.drawGraphics(this.treeViewControl.treeViewElling.SelectedNode.Tag, false);
            }
        }

        /// <summary>
        /// Auswahlelemente für Horizontdarstellung in der Grafik
        /// </summary>
        private void checkedListBoxHorizonte_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected node is redrawn whenever the selection in the list changes.
            // drawGraphics reads CheckedItems at that moment.
            if (this.treeViewControl.treeViewElling.SelectedNode != null)
                this.drawGraphics(this.treeViewControl.treeViewElling.SelectedNode.Tag, false);
        }

        /// <summary>
        /// Schreibt die aktuell vorhandene GEPosition-Datenstruktur in das PWX zurück
        /// </summary>
        private void saveGEPosition()
        {
            // Replaces the stored copy of the open position. The matching ST_POSITIONS row is
            // deleted through TabV, then the position, station, surface and point rows are written
            // again from the tree, and the file is stored.
            string positionGuid = "";

            //anclicken der aktuellen Daten im PWX
            for (int i = 0; i < this.ds.Tables["ST_POSITIONS"].Rows.Count; i++)
            {
                // Only the first row whose posoz and posnr both match is deleted.
                if (this.ds.Tables["ST_POSITIONS"].Rows[i]["posoz"].ToString() == this.currentPositionOrdinal)
                {
                    if (this.ds.Tables["ST_POSITIONS"].Rows[i]["posnr"].ToString() == this.currentPositionNumber)
                    {
                        mainForm.TabV.deleteGEPositionFromDataSet((this.ds.Tables["ST_POSITIONS"].Rows[i]["GUID"].ToString()));
                        break;
                    }
                }
            }

            //prüfen, ob für die im Kombinationsfeld aktuell ausgewählte Achse das Position-Tabelle-Item vorhanden ist
            DataTable idTable = mainForm.createFilteredSortedDataTable("easyQP_Positionen", "Achsid = " + easyQP.Get().ActSelectedAxisID, "", "", null);

            // When exactly one easyQP_Positionen row exists for the axis, its posid is reused. Any
            // other count, zero or several, adds a new row, and posid is read back from the last
            // row of the table.
            if (idTable.Rows.Count == 1)
            {
                positionGuid = idTable.Rows[0]["posid"].ToString();
            }
            else
            {
                DataRow tempRow = this.ds.Tables["easyQP_Positionen"].NewRow();
                tempRow["Achsid"] = mainForm.ActSelectedAxisID;
                this.ds.Tables["easyQP_Positionen"].Rows.Add(tempRow);
                positionGuid = this.ds.Tables["easyQP_Positionen"].Rows[this.ds.Tables["easyQP_Positionen"].Rows.Count - 1]["posid"].ToString();
            }

            //Speichern der GaussEllingPosition in die dafür vorgesehene ST_POSITION-Tabelle
            DataRow dr = this.ds.Tables["ST_POSITIONS"].NewRow();
            dr["posoz"] = this.currentPositionOrdinal;
            dr["posbez"] = this.currentPositionMeaning;
            dr["posnr"] = this.currentPositionNumber;
            dr["achsname"] = mainForm.ActSelectedAxisName;
            dr["achsid"] = mainForm.ActSelectedAxisID;
            dr["posid"] = positionGuid;
            this.ds.Tables["ST_POSITIONS"].Rows.Add(dr);

            //foreach Knoten, der Stationsknoten darstellt, durchiterieren und in eine Tabelle schreiben

            foreach (TreeNode tempStationNode in this.treeViewControl.treeViewElling.Nodes)
            {
                //anlegen der Stationsknotens mit dem Flächennamen aus dem TreeNode
                DataRow tempstationRow = this.ds.Tables["ST_STATIONS"].NewRow();
                // Station names come from the node text. Surface names come from the Tag, not from
                // the node text, because startCalculation appends "<*" markers to surface node
                // texts.
                tempstationRow["station"] = tempStationNode.Text.Trim();
                tempstationRow["GUID"] = dr["GUID"].ToString();

                this.ds.Tables["ST_STATIONS"].Rows.Add(tempstationRow);

                //nun unter den aktuellen Stationsknoten die Flächen speichern
                foreach (TreeNode tempSurfaceNode in tempStationNode.Nodes)
                {
                    DataRow tempsurfaceRow = this.ds.Tables["ST_SURFACE"].NewRow();
                    tempsurfaceRow["FlaecheName"] = ((GEFlaeche)tempSurfaceNode.Tag).FlaecheName.ToString();
                    // The colour is stored as its ARGB integer in text form, which loadPosition
                    // turns back with Color.FromArgb. For example, opaque red is stored as -65536.
                    tempsurfaceRow["Color"] = ((GEFlaeche)tempSurfaceNode.Tag).FlaecheColor.ToArgb().ToString();
                    tempsurfaceRow["uuid_st"] = tempstationRow["uuid_st"].ToString();

                    this.ds.Tables["ST_SURFACE"].Rows.Add(tempsurfaceRow);

                    //nun die Punkte unter den Flächenname speichern
                    foreach (GaussEllingPoint tempPoint in ((GEFlaeche)tempSurfaceNode.Tag).ListOfPoints)
                    {
                        DataRow temppointRow = this.ds.Tables["ST_POINTS"].NewRow();
                        // Coordinates are written in the current culture's number format and are
                        // parsed back with double.Parse in loadPosition.
                        temppointRow["X"] = tempPoint.CurrentPoint.X.ToString();
                        temppointRow["Y"] = tempPoint.CurrentPoint.Y.ToString();
                        temppointRow["punkt"] = tempPoint.PointName.ToString();
                        temppointRow["horizontname"] = tempPoint.HorizontName.ToString();
                        temppointRow["uuid_surf"] = tempsurfaceRow["uuid_surf"].ToString();

                        this.ds.Tables["ST_POINTS"].Rows.Add(temppointRow);
                    }
                }
            }

            //temp DataTablen entfernen...
            if (this.ds.Tables.Contains("HO_HORIZONTHELPER"))
            {
                // The helper table is dropped before storeXMLFile. The horizon list already built
                // from it stays in the checked list box.
                this.ds.Tables.Remove("HO_HORIZONTHELPER");
            }

            mainForm.storeXMLFile();
        }

        /// <summary>
        /// Rechnen der Gauss-Elling-Flächenberechnung einer DA11
        /// </summary>
        /// <param name="startStation"></param>
        /// <param name="endStation"></param>
        /// <param name="surfaceList"></param>
        /// <param name="useCorrectionFactor"></param>
        /// <returns></returns>
        private List<lvPosition> startCalculation(double startStation, double endStation, List<string> surfaceList, bool useCorrectionFactor)
        {
            //temporäre Variablen
            int nonCalculatedSurfaceStation = 0;
            // Works in passes over the station nodes whose numeric text lies within startStation
            // to endStation, both included. The passes mark surfaces with unknown points, mark
            // surfaces with fewer than three points or with self-intersections, warn about any
            // marks, compute area and centroid per station, and finally pass the stations and the
            // grid's null stations to exportD11. The returned list holds one lvPosition for the
            // open position.
            int notAsWholeCalculatedSurfaceStation = 0;
            double value = 0.0;
            GEStation tempStation;
            List<GEStation> notCalcablePointList = new List<GEStation>();
            List<GEStation> notCalcablePointList2 = new List<GEStation>();
            List<GEStation> notCalcablePointList3 = new List<GEStation>();
            GeoObjectPolyline newPolyline = new GeoObjectPolyline();

            DataTable dt;
            //Durchiterieren der von-bis Daten und Validieren der generellen Punktvollzähligkeit in den einzelnen Flächenelementen
            foreach (TreeNode tn in this.treeViewControl.treeViewElling.Nodes)
            {
                //innerhalb des von bis?
                if (double.Parse(tn.Text) >= startStation)
                {
                    if (double.Parse(tn.Text) <= endStation)
                    {
                        foreach (TreeNode tnSurface in tn.Nodes)
                        {
                            newPolyline = new GeoObjectPolyline();
                            foreach (GaussEllingPoint pnew in ((GEFlaeche)tnSurface.Tag).ListOfPoints)
                            {
                                dt = mainForm.createFilteredSortedDataTable("ST_AA02JR2010_V02", "zeid = " + ((GEStation)tn.Tag).StationID +
                                    " and bezeichnung = '" + pnew.HorizontName + "'", "", "", null);

                                // A point is unknown when its horizon has no row at this station,
                                // or when its name is missing from ST_A09 under that horizon's
                                // filebezeichnung. The first such point appends "<* Nicht alle
                                // Punkte bestimmt" to the surface node text, and a text that
                                // already has a marker is not marked again.
                                if (dt.Rows.Count == 0)
                                {
                                    //prüfen, ob die Darstellung bereits markiert ist (von einem vorherigen Durchlauf)
                                    if (tnSurface.Text.Contains("<*"))
                                    {
                                        continue;
                                    }
                                    tnSurface.Text = tnSurface.Text + "<* Nicht alle Punkte bestimmt";
                                    break;
                                }

                                if (mainForm.createFilteredSortedDataTable("ST_A09",
                                     "horizonttext  = '" + dt.Rows[0]["filebezeichnung"].ToString() +
                                    "' and punkt = '" + pnew.PointName + "'", "", "", null).Rows.Count == 0)
                                {
                                    //prüfen, ob die Darstellung bereits markiert ist (von einem vorherigen Durchlauf)
                                    if (!tnSurface.Text.Contains("<*"))
                                    {
                                        tnSurface.Text = tnSurface.Text + "<* Nicht alle Punkte bestimmt";
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }



            //Fälle von Flächenknoten markieren, die nicht gerechnet werden können...
            foreach (TreeNode tn in this.treeViewControl.treeViewElling.Nodes)
            {
                //innerhalb des von bis?
                if (double.Parse(tn.Text) >= startStation)
                {
                    if (double.Parse(tn.Text) <= endStation)
                    {
                        foreach (TreeNode tnSurface in tn.Nodes)
                        {
                            newPolyline = new GeoObjectPolyline();
                            // Surfaces with fewer than three points turn LightCoral and are
                            // marked, unless they already carry a marker. The station node is
                            // expanded so that the mark is visible.
                            if (((GEFlaeche)tnSurface.Tag).ListOfPoints.Count < 3)
                            {
                                notCalcablePointList2.Add((GEStation)tn.Tag);
                                //Darstellung im Strukturbaum:
                                tnSurface.ForeColor = Color.LightCoral;
                                if (!tnSurface.Text.Contains("<*"))
                                {
                                    tnSurface.Text = tnSurface.Text + "<* Fläche hat < 3 Punkte";
                                }
                                tn.Expand();
                                notAsWholeCalculatedSurfaceStation++;
                            }
                            foreach (GaussEllingPoint pnew in ((GEFlaeche)tnSurface.Tag).ListOfPoints)
                            {
                                GeoPoint tempPoint = newPolyline.AddPoint(pnew.CurrentPoint.X, pnew.CurrentPoint.Y);

                            }

                            // The ring is closed by repeating the first point before the
                            // self-intersection test. A self-intersecting surface is marked and
                            // ends the check for the remaining surfaces of this station.
                            if (((GEFlaeche)tnSurface.Tag).ListOfPoints.Count > 0)
                            {
                                GeoPoint tempPoint = newPolyline.AddPoint(((GEFlaeche)tnSurface.Tag).ListOfPoints[0].CurrentPoint.X, ((GEFlaeche)tnSurface.Tag).ListOfPoints[0].CurrentPoint.Y);
                            }

                            if (newPolyline.HasSelfIntersections())
                            {
                                notCalcablePointList.Add((GEStation)tn.Tag);
                                //Darstellung im Strukturbaum:
                                tnSurface.ForeColor = Color.LightCoral;
                                if (!tnSurface.Text.Contains("<*"))
                                {
                                    tnSurface.Text = tnSurface.Text + "<* Schnittpunkte";
                                }
                                tn.Expand();
                                nonCalculatedSurfaceStation++;
                                break;
                            }
                        }
                    }
                }
            }

            //Prüfungslogik ob der Datensatz noch an dieser Stelle weitergerechner werden...
            bool stopp = false;
            // Any marked node in range sets stopp and leads to a message. The calculation itself
            // continues afterwards with all surfaces.
            foreach (TreeNode tn in this.treeViewControl.treeViewElling.Nodes)
            {
                //innerhalb des von bis?
                if (double.Parse(tn.Text) >= startStation)
                {
                    if (double.Parse(tn.Text) <= endStation)
                    {

                        if (stopp)
                            break;

                        if (tn.Text.Contains("<*"))
                        {
                            stopp = true;
                            break;
                        }
                        else
                        {
                            foreach (TreeNode tn2 in tn.Nodes)
                            {
                                if (tn2.Text.Contains("<*"))
                                {
                                    stopp = true;
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            if (stopp)
                MessageBox.Show("Die Flaechenberechnung kann nicht garantiert werden, da Punkte nicht in der DA02 vorhanden sind." + Environment.NewLine + "In der Treeview sind die Problemstellungen schwarz eingeblendet.");


            //Koordinaten zusammensammeln und temporär in den Stationen speichern
            List<GaussEllingPoint> tempList = new List<GaussEllingPoint>();
            List<GaussEllingPoint> removeList = new List<GaussEllingPoint>();
            foreach (TreeNode tn in this.treeViewControl.treeViewElling.Nodes)
            {
                //innerhalb des von bis?
                if (double.Parse(tn.Text) >= startStation)
                {
                    if (double.Parse(tn.Text) <= endStation)
                    {
                        tempList = new List<GaussEllingPoint>();
                        tempStation = (GEStation)tn.Tag;

                        // A station with exactly one surface uses it only if its name is in
                        // surfaceList. Its points plus the first point again form the closed ring;
                        // for example, A, B, C becomes A, B, C, A.
                        if (tn.Nodes.Count == 1)
                        {
                            if (surfaceList.Contains(((GEFlaeche)tn.Nodes[0].Tag).FlaecheName))
                            {
                                foreach (GaussEllingPoint tpn in ((GEFlaeche)tn.Nodes[0].Tag).ListOfPoints)
                                {
                                    GaussEllingPoint tp = tpn;

                                    //aktuellen Punkt in Gesamtliste speichern...
                                    tempList.Add(tp);
                                }

                                if (((GEFlaeche)tn.Nodes[0].Tag).ListOfPoints.Count > 0)
                                {
                                    tempList.Add(((GEFlaeche)tn.Nodes[0].Tag).ListOfPoints[0]);
                                }
                            }
                        }
                        else
                        {
                            //Gauss-Berechnung kann noch durchgeführt werden, wenn die Kurve KEINE Selbstüberschneidungen enthält...                        
                            int counter = 0;
                            // With several surfaces, each listed surface adds its own closed ring,
                            // and the rings are chained in tree order. When more than one surface
                            // took part, the first point of the first ring is appended at the end.
                            // Example: rings A, B, C and D, E, F give A, B, C, A, D, E, F, D, A. A
                            // station with no listed surface keeps an empty list.
                            GaussEllingPoint wholePolygonFirstPoint = null;
                            for (int i = 0; i < tn.Nodes.Count; i++)
                            {
                                if (surfaceList.Contains(((GEFlaeche)tn.Nodes[i].Tag).FlaecheName))
                                {
                                    counter++;
                                    if (((GEFlaeche)tn.Nodes[i].Tag).ListOfPoints.Count > 0)
                                    {
                                        if (wholePolygonFirstPoint == null)
                                        {
                                            wholePolygonFirstPoint = ((GEFlaeche)tn.Nodes[i].Tag).ListOfPoints[0];
                                        }
                                        // GetRange copies the point list, so the points gathered
                                        // here no longer depend on later changes to the surface's
                                        // list.
                                        List<GaussEllingPoint> tempPList = ((GEFlaeche)tn.Nodes[i].Tag).ListOfPoints.GetRange(0, ((GEFlaeche)tn.Nodes[i].Tag).ListOfPoints.Count);
                                        foreach (GaussEllingPoint tpn in tempPList)
                                        {
                                            tempList.Add(tpn);
                                        }
                                        tempList.Add(tempPList[0]);
                                    }
                                }
                            }
                            if (counter > 1)
                            {
                                tempList.Add(wholePolygonFirstPoint);
                            }
                        }

                        double gaussSurface = 0;
                        double sumPolygon = 0;

                        //Berechnung der Polygonfläche nach der Gaußschen Trapezformel
                        for (int i = 0; i < tempList.Count - 1; i++)
                        {
                            // Shoelace sum over consecutive pairs: the area is Σ(x_i +
                            // x_{i+1})(y_i − y_{i+1}) / 2, and the second sum divided by 6·area
                            // gives the X of the centroid. Example, the square (0,0), (2,0),
                            // (2,2), (0,2), (0,0): the sums are −8 and −24, so the area is −4 and
                            // the centroid X is −24/(6·−4) = 1.
                            gaussSurface += (tempList[i].CurrentPoint.X + tempList[i + 1].CurrentPoint.X) * (tempList[i].CurrentPoint.Y - tempList[i + 1].CurrentPoint.Y);
                            sumPolygon += (tempList[i].CurrentPoint.X * tempList[i].CurrentPoint.X + tempList[i].CurrentPoint.X * tempList[i + 1].CurrentPoint.X + tempList[i + 1].CurrentPoint.X * tempList[i + 1].CurrentPoint.X) * (tempList[i].CurrentPoint.Y - tempList[i + 1].CurrentPoint.Y);
                        }

                        // The area is rounded to three decimals and keeps its sign, which depends
                        // on the direction of the ring. The centroid does not depend on that sign,
                        // because it cancels in the division. An empty or degenerate ring rounds
                        // to zero and takes the previous station's centroid.
                        gaussSurface = Math.Round(gaussSurface / 2, 3);
                        if (gaussSurface != 0)
                        {
                            sumPolygon /= 6 * gaussSurface;
                            lastStationCenterDistance = sumPolygon;
                        }
                        else
                        {
                            sumPolygon = lastStationCenterDistance;
                        }
                        // The centroid is rounded to eight decimals before it is passed to the
                        // correction lookup and stored.
                        sumPolygon = Math.Round(sumPolygon, 8);

                        //Korrekturwerte aus dem Schwerpunktabstand lesen
                        double[] correctionRes = new double[2];
                        // Without correction, the radius is 0 and the factor is 1. With
                        // correction, calculateRadiusAndCorrection receives the axis, the station
                        // id and the centroid, and its result is read as the radius at index 0 and
                        // the factor at index 1.
                        if (useCorrectionFactor)
                        {
                            correctionRes = this.mainForm.MB.calculateRadiusAndCorrection(false, mainForm.ActSelectedAxisID, tempStation.StationID, "", sumPolygon);
                        }
                        else
                        {
                            correctionRes[0] = 0.0;
                            correctionRes[1] = 1.0;
                        }
                        //setzen der Station-Eigenschaften für den Export
                        tempStation.StationCenterDistance = sumPolygon;
                        // Results are stored on the station model objects. The DA54 export in
                        // PerformCalculateSurface later reads ListOfEllingPoints from these same
                        // objects.
                        tempStation.StationCorrectionFactor = correctionRes[1];
                        tempStation.StationRadius = correctionRes[0];
                        tempStation.StationSurfaceArea = gaussSurface;
                        tempStation.ListOfEllingPoints = tempList;
                    }
                }
            }

            //Export Elling-Berechnungen...
            lvPosition lvPos = new lvPosition();
            // One lvPosition carries the open position's ordinal, short text and number. It is
            // passed to every export call and returned to the caller for the report header.
            lvPos.oz = this.currentPositionOrdinal;
            lvPos.ShortText = this.currentPositionMeaning;
            lvPos.PosNumber = this.currentPositionNumber;

            List<lvPosition> lvPosList = new List<lvPosition>();
            lvPosList.Add(lvPos);

            List<pointNumber> huwps = new List<pointNumber>();
            // Export data is cleared before the stations of this calculation are added.
            exportD11._Instance.ClearAllData();

            List<GEStation> exportStationList = new List<GEStation>();
            foreach (TreeNode tn in this.treeViewControl.treeViewElling.Nodes)
            {
                //innerhalb des von bis?
                if (double.Parse(tn.Text) >= startStation)
                {
                    if (double.Parse(tn.Text) <= endStation)
                    {
                        // Stations without gathered points are left out. The list keeps tree
                        // order, and the null-station placement below treats that order as
                        // ascending.
                        if (((GEStation)tn.Tag).ListOfEllingPoints.Count != 0)
                            exportStationList.Add((GEStation)tn.Tag);
                    }
                }
            }

            //Nullstationen-Berechnung und Sortierung der Ausgabe mit der NSS rein...
            for (int i = 0; i < this.dataGridViewNullStationen.Rows.Count; i++)
            {
                // Each grid entry becomes a station with zero area, factor 1 and radius 0. It is
                // placed before the first station, after the last, or between the first pair it
                // strictly separates. Example: stations 10.000 and 20.000 with the null station
                // 15.000 give 10, 15, 20. A value equal to an existing station, or equal to a
                // bound, is not inserted.
                if (this.dataGridViewNullStationen["NullStation", i].Value != null)
                {
                    if (this.dataGridViewNullStationen["NullStation", i].Value.ToString() != "")
                    {
                        //Eingabe prüfen ob eine Zahl per TryParse auslesbar ist
                        if (!double.TryParse(this.dataGridViewNullStationen["NullStation", i].Value.ToString(), out value))
                        {
                            // A non-numeric entry shows a message and stops the processing of all
                            // remaining grid rows. An empty export list makes every entry be
                            // skipped.
                            DialogResult result = MessageBox.Show("Die eingegebene Nullstation ist keine gültige Zahl.", "Hinweis: Nullstation", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        }

                        //ist die NSS kleiner als die erste oder größer als die letzte Profilstation
                        if (exportStationList.Count == 0)
                        {
                            continue;
                        }
                        // The bounds are read again for each entry, so a null station inserted
                        // earlier can become the new first or last station.
                        double tempStart = double.Parse(exportStationList[0].StationName.ToString());
                        double tempEnd = double.Parse(exportStationList[exportStationList.Count - 1].StationName.ToString());
                        if (double.Parse(this.dataGridViewNullStationen["NullStation", i].Value.ToString()) < tempStart)
                        {
                            tempStation = new GEStation(this.dataGridViewNullStationen["NullStation", i].Value.ToString());
                            tempStation.StationSurfaceArea = 0.0;
                            tempStation.StationCenterDistance = 0.0;
                            tempStation.StationCorrectionFactor = 1.0;
                            tempStation.StationRadius = 0.0;
                            exportStationList.Insert(0, tempStation);
                        }
                        else
                        {
                            if (double.Parse(this.dataGridViewNullStationen["NullStation", i].Value.ToString()) > tempEnd)
                            {
                                tempStation = new GEStation(this.dataGridViewNullStationen["NullStation", i].Value.ToString());
                                tempStation.StationSurfaceArea = 0.0;
                                tempStation.StationCenterDistance = 0.0;
                                tempStation.StationCorrectionFactor = 1.0;
                                tempStation.StationRadius = 0.0;
                                exportStationList.Add(tempStation);
                            }
                            else
                            {
                                for (int j = 0; j < exportStationList.Count - 1; j++)
                                {
                                    tempStart = double.Parse(exportStationList[j].StationName.ToString());
                                    tempEnd = double.Parse(exportStationList[j + 1].StationName.ToString());
                                    if (double.Parse(this.dataGridViewNullStationen["NullStation", i].Value.ToString()) > tempStart)
                                    {
                                        if (double.Parse(this.dataGridViewNullStationen["NullStation", i].Value.ToString()) < tempEnd)
                                        {
                                            tempStation = new GEStation(this.dataGridViewNullStationen["NullStation", i].Value.ToString());
                                            tempStation.StationSurfaceArea = 0.0;
                                            tempStation.StationCenterDistance = 0.0;
                                            tempStation.StationCorrectionFactor = 1.0;
                                            tempStation.StationRadius = 0.0;
                                            exportStationList.Insert(j + 1, tempStation);
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // One export call is made per station, with its points converted to pointNumber
            // records, the parsed station value, its computed values, and "Station " plus its name
            // as the label.
            foreach (GEStation geStationObject in exportStationList)
            {
                huwps = new List<pointNumber>();
                foreach (GaussEllingPoint pn in geStationObject.ListOfEllingPoints)
                {
                    pointNumber gausspoint = new pointNumber();
                    gausspoint.PointName = pn.PointName;
                    gausspoint.X = pn.CurrentPoint.X;
                    gausspoint.Y = pn.CurrentPoint.Y;
                    huwps.Add(gausspoint);
                }
                exportD11._Instance.addGaussElling(lvPosList, huwps, double.Parse(geStationObject.StationName), geStationObject.StationCorrectionFactor,
                    geStationObject.StationCenterDistance, geStationObject.StationRadius, geStationObject.StationSurfaceArea, "Station " + geStationObject.StationName);
            }

            return lvPosList;
        }


        /// <summary>
        /// Starten der Flächenbestimmung
        /// </summary>
        public void PerformCalculateSurface()
        {
            //InitlisierungsFormular für den DA11-Export initalisieren
            if (!mainForm.IsEBModuleEnabled)
            {
                DialogResult result = MessageBox.Show("Zugriff nicht erlaubt, modul nicht geladen. Bitte wenden Sie sich an den Systemadministrator.", "Berechnung",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Drives the whole calculation and export: the module check, the options dialog,
            // clearing old markers, startCalculation, then the printed report, the optional .in
            // file and the optional DA54 text file. The wait cursor is reset on each return path
            // after it has been set.
            this.Cursor = Cursors.WaitCursor;
            string ultraID = "";
            int pos = 0;
            bool searchDB = true;
            //Prüfung, ob der Anwender bereits eine Datei festgelegt hat...
            if (System.IO.File.Exists(easyQP.Get().ActProjectDirName + "\\AbrechnungsDaten\\DA11s\\dgmessung.in"))
            {
                // searchDB tells the dialog whether dgmessung.in exists under
                // AbrechnungsDaten\DA11s in the project directory.
                searchDB = true;
            }
            else
            {
                searchDB = false;
            }



            ExportDA11DialogElling exportdlg = new ExportDA11DialogElling(listOfPositions, searchDB);
            exportdlg.ShowDialog();
            if (exportdlg.IsCancelled)
            {
                this.Cursor = Cursors.Default;
                return;
            }

            //Elling-Stations - Station auf ohne Farbe setzen, mit * markierte Stationen identifizieren
            foreach (TreeNode tnsta in this.treeViewControl.treeViewElling.Nodes)
            {
                // Markers from a previous run are cut off at "<*" and the colours reset to black.
                // This way startCalculation marks only current problems, and station texts parse
                // as plain numbers again.
                foreach (TreeNode tnface in tnsta.Nodes)
                {
                    if (tnface.Text.Contains("<*"))
                    {
                        pos = tnface.Text.IndexOf("<*");
                        tnface.Text = tnface.Text.Substring(0, pos).Trim();
                    }
                    tnface.ForeColor = Color.Black;
                }
                if (tnsta.Text.Contains("<*"))
                {
                    pos = tnsta.Text.IndexOf("<*");
                    tnsta.Text = tnsta.Text.Substring(0, pos).Trim();
                }
                tnsta.ForeColor = Color.Black;
            }

            List<lvPosition> lvPosList = null;
            if (exportdlg.IsAllStations)
            {
                // The dialog's range, chosen surfaces and correction flag go straight into
                // startCalculation.
                lvPosList = this.startCalculation(exportdlg.StartStation, exportdlg.EndStation, exportdlg.SelectedSurfaces, exportdlg.UseCorrectionFactor);
            }
            else
            {
                lvPosList = this.startCalculation(exportdlg.StartStation, exportdlg.EndStation, exportdlg.SelectedSurfaces, exportdlg.UseCorrectionFactor);
            }

            if (lvPosList == null)
            {
                this.Cursor = Cursors.Default;
                return;
            }

            //optionale Übergabe der gewählten Auftragsnummer

            if (this.ds.Tables["easyQP_BBSAuArt"].Rows.Count > 0)
                ultraID = this.ds.Tables["easyQP_BBSAuArt"].Rows[0]["AuNummer"].ToString();

            //Schreiben des Kopfteils der DA11-Struktur
            exportD11._Instance.startPDFPrintElling(ultraID, mainForm.ActProjectName,
                           easyQP.Get().ActSelectedAxisName, lvPosList, exportdlg.SelectedDateTime, exportdlg.UseCorrectionFactor);

            // The .in file is written only when the dialog's DA11 option is checked. Its suggested
            // name is the project name joined with the part of the axis name after the first "-";
            // for example, project P with axis "A1 - Nord" gives "P_Nord".
            if (exportdlg.HasDA11Checked)
            {
                //DateiSpeicherdialog mit Filter starten
                SaveFileDialog savedlg = new SaveFileDialog();
                //eingstellten Projektpfad laden
                string actFileName = mainForm.ActProjectName;
                if (mainForm.ActSelectedAxisName.IndexOf("-") != -1)
                {
                    actFileName = actFileName + "_" + mainForm.ActSelectedAxisName.Substring(mainForm.ActSelectedAxisName.IndexOf("-") + 1).Trim();
                }
                else
                {
                    actFileName = actFileName + "_" + mainForm.ActSelectedAxisName;
                }
                savedlg.FileName = mainForm.AdjustPath(actFileName);
                savedlg.Filter = "Statikdateien (*.in)|*.in";
                savedlg.DefaultExt = "in";
                DialogResult saveResult = savedlg.ShowDialog();

                //wenn der Dateiname nicht leer ist...
                if (saveResult == DialogResult.OK && savedlg.FileName != "")
                {
                    // An existing file with the chosen name is deleted before startExport writes
                    // it, and DoEvents lets pending window messages run in between. The tunnel
                    // name passed in has its underscores removed.
                    if (System.IO.File.Exists(savedlg.FileName))
                    {
                        System.IO.File.Delete(savedlg.FileName);
                        System.Windows.Forms.Application.DoEvents();
                    }
                    exportD11._Instance.startExport(savedlg.FileName,
                        this.ds.Tables["piktoKD"].Rows[0]["tunnelname"].ToString().Replace("_", ""),
                        exportdlg.PageNumber, false, exportdlg.isREB1979Checked);
                }
            }


            //DA54-Export - Der Export erfolgt vollautomatisch, eine Alternative zum Anwenderdialog...
            //die zu übergebenen Daten müssen in einem Stringarray gefasst sein
            if (exportdlg.HasDA54Checked)
            {                                                                                      
                List<PointF> surfacePointFList = new List<PointF>();

                // The DA54 axis code is the position ordinal with "_" removed and "." turned into
                // "-", left-padded with zeros to seven characters and cut to its last seven.
                // Examples: "01.02_3" becomes "01-023" and then "001-023"; "123.456.78" becomes
                // "-456-78".
                string achsname = lvPosList[0].oz.Replace("_", "").Replace(".", "-").PadLeft(7, '0');
                if (achsname.Length > 7)
                    achsname = achsname.Substring(achsname.Length - 7);

                string temp = "";

                // temp is the trimmed part of the axis name before the first "-". It is used in
                // the suggested file name together with the project name and the axis code.
                if(easyQP.Get().ActSelectedAxisName.Contains("-"))
                {
                    int pos2 = easyQP.Get().ActSelectedAxisName.IndexOf("-");
                    temp = easyQP.Get().ActSelectedAxisName.Substring(0, pos2).Trim();
                }
                else
                {
                    temp = easyQP.Get().ActSelectedAxisName;
                }

                string kwra = "";
                DataTable dt = mainForm.createFilteredSortedDataTable("ST_INFODA54", "achsid  = " + mainForm.ActSelectedAxisID, "", "", null);
                SaveFileDialog exportFileDialog = new SaveFileDialog();

                exportFileDialog.InitialDirectory = mainForm.ActProjectDirName;
                exportFileDialog.Filter = "DA54StatikDateien (*.txt)|*.txt";
                exportFileDialog.FileName = mainForm.AdjustPath(mainForm.ActProjectName + "_" + temp + "_" + achsname);

                DialogResult result = exportFileDialog.ShowDialog();

                if (result == DialogResult.OK && exportFileDialog.FileName != "")
                {
                    // The stream is opened, the DA50, DA51 and DA53 blocks are written, then one
                    // block per station, and the stream is closed. This order follows the calls
                    // below.
                    DA54.openExportStream(exportFileDialog.FileName, mainForm.ActProjectName);

                    DA54.exportDA50(dt);

                    // KWRW must parse as an integer. Values above 9 are written as "9", and others
                    // are written as entered.
                    if (int.Parse(exportdlg.KWRW) > 9)
                        kwra = "9";
                    else
                        kwra = exportdlg.KWRW;

                    DA54.exportDA51(exportdlg.KWX, exportdlg.KWY,
                                                exportdlg.KWZ,
                                                exportdlg.KWF,
                                                exportdlg.KOAY,
                                                  kwra,
                                                "");

                    DA54.exportDA53(achsname, lvPosList[0].ShortText);

                    // Every station node in the tree is exported with the ListOfEllingPoints that
                    // its model object holds. Coordinates pass through their string form on the
                    // way into float.
                    foreach (TreeNode tn in treeViewControl.treeViewElling.Nodes)
                    {
                        surfacePointFList = new List<PointF>();
                        foreach (GaussEllingPoint p in ((GEStation)tn.Tag).ListOfEllingPoints)
                        {
                            surfacePointFList.Add(new PointF(float.Parse(p.CurrentPoint.X.ToString()), float.Parse(p.CurrentPoint.Y.ToString())));
                        }
                        DA54.exportSingleStationDA54(surfacePointFList, tn.Text.Trim(), exportFileDialog.FileName.ToString(), achsname, lvPosList[0].ShortText);
                    }
                    DA54.closeExportStream();
                }
            }

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Eine neue Position erfassen
        /// </summary>
        private void toolStripButtonNeu_Click(object sender, EventArgs e)
        {
            //aufrufen des Parameterdialogs für 
            FlaechenEllingNewPosition positionCreationDialog = new FlaechenEllingNewPosition(ds, mainForm.ActProjectDirName, "", "", "", false);
            // The dialog is given the DataSet and the project directory, with empty ordinal,
            // meaning and number and its last flag false. toolStripButtonEdit_Click opens the same
            // dialog with the current values and true.
            positionCreationDialog.ShowDialog();
            if (positionCreationDialog.IsCancelled)
            {
                return;
            }
            this.newPositionCreated = false;
            this.existingPositionSelected = false;

            // A new position starts with every profile station of the axis and no surfaces, and
            // listOfPositions is reset to this single position.
            if (positionCreationDialog.PositionOrdinal != "")
            {
                //neue Position zur Speicherung...
                this.dataGridViewNullStationen.Enabled = true;
                this.treeViewControl.SetNewSurfaceCreationEnableability(true);
                this.treeViewControl.treeViewElling.Enabled = true;
                this.currentPositionOrdinal = positionCreationDialog.PositionOrdinal.Trim();
                this.currentPositionMeaning = positionCreationDialog.PositionMeaning.Trim();
                this.currentPositionNumber = positionCreationDialog.PositionNumber.Trim();

                //anlegen der Temp-Position
                GEPosition tempPosition = new GEPosition(currentPositionOrdinal, currentPositionMeaning, currentPositionNumber, mainForm.ActSelectedAxisID);
                this.listOfPositions.Clear();
                this.listOfPositions.Add(tempPosition);

                //alle Profilstationen verknüpfen
                GEStation tempStation;
                for (int i = 0; i < this.currentStationsTable.Rows.Count; i++)
                {

                    tempStation = new GEStation(string.Format("{0:f3}", double.Parse(this.currentStationsTable.Rows[i]["position"].ToString())));
                    tempStation.StationID = this.currentStationsTable.Rows[i]["zeid"].ToString();
                    //Alle Profilstationen auf dieser Ebene hinzufügen.
                    tempPosition.ListOfStations.Add(tempStation);
                }

                //Den Knotenbaum bedienen
                this.createTreeView();

                //Anzeige reaktualisieren...
                this.treeViewControl.treeViewElling.SelectedNode = this.treeViewControl.treeViewElling.Nodes[0];
                // Selecting Nodes[0] requires the axis to have at least one profile station.
                this.newPositionCreated = true;
                toolStripButtonPositionSave.Enabled = true;
                toolStripButtonPositionDiscard.Enabled = true;
                toolStripButtonNeu.Enabled = true;
                toolStripButtonDelete.Enabled = true;
                toolStripButtonOpen.Enabled = true;
            }

            //Speichern der Position
            saveGEPosition();

            // saveGEPosition just above runs in both cases and writes the current position fields
            // and tree, so a new position reaches the file at once.
            toolStripButtonEdit.Enabled = true;
            toolStripButtonDelete.Enabled = true;

            //das treeLisData im groupBox2 anpassen
            groupBox2.Text = "Flächen: " + currentPositionOrdinal;
        }

        /// <summary>
        /// Opens the position dialog in edit mode with the current values. Only a confirmed dialog
        /// changes the stored row and the form's position fields before the file is stored.
        /// </summary>
        private void toolStripButtonEdit_Click(object sender, EventArgs e)
        {
            //Überprüfung muss stattfinden, ob die Sätze editiert werden können. (eigentlich können Positionen nur aufgrund Positionsaufrufen einmalig gelöscht werden)

            if (mainForm.isOrdinalMaskDefined)
            {
                string itemType = mainForm.isOrdinalMaskDefined ? this.ds.Tables["piktoKD"].Rows[0]["tunnelname"].ToString() : "";
            }

            //ändert die aktuellen Positions-Daten
            FlaechenEllingNewPosition positionCreationDialog = new FlaechenEllingNewPosition(ds, mainForm.ActProjectDirName, this.currentPositionOrdinal, this.currentPositionMeaning, this.currentPositionNumber, true);
            positionCreationDialog.ShowDialog();

            // The stored row is found by the old ordinal and number, then updated together with
            // the in-memory values.
            if (!positionCreationDialog.IsCancelled)
            {
                //nun die jeweiligen Werte im pwx verändern..." (Position muss zwecks Eindeutigkeit per Ordinal und Nummer gesucht werden)
                for (int i = 0; i < this.ds.Tables["ST_POSITIONS"].Rows.Count; i++)
                {
                    if (this.ds.Tables["ST_POSITIONS"].Rows[i]["posoz"].ToString() == this.currentPositionOrdinal.Trim())
                    {
                        if (this.ds.Tables["ST_POSITIONS"].Rows[i]["posnr"].ToString() == this.currentPositionNumber.Trim())
                        {
                            //Positionsdaten für den Filter zurückschreiben
                            this.ds.Tables["ST_POSITIONS"].Rows[i]["posoz"] = positionCreationDialog.PositionOrdinal;
                            this.ds.Tables["ST_POSITIONS"].Rows[i]["posbez"] = positionCreationDialog.PositionMeaning;
                            this.ds.Tables["ST_POSITIONS"].Rows[i]["posnr"] = positionCreationDialog.PositionNumber;

                            //Positionsdaten aktualisieren
                            this.currentPositionOrdinal = positionCreationDialog.PositionOrdinal;
                            this.currentPositionMeaning = positionCreationDialog.PositionMeaning;
                            this.currentPositionNumber = positionCreationDialog.PositionNumber;

                            break;
                        }
                    }
                }

                mainForm.storeXMLFile();
            }
        }

        /// <summary>
        /// Deletes the positions picked in the open dialog, used in delete mode. It then stores the
        /// file, reloads the last parsed ordinal if that position still exists on the axis or
        /// clears the tree otherwise, and finally resets the graphic and the point grid.
        /// </summary>
        private void toolStripButtonDelete_Click(object sender, EventArgs e)
        {
            //öffnet den Positionsdialog des GEPosition-Filters zum Löschen von Positionen
            FlaechenEllingOpenPosition positionOpenDialog = new FlaechenEllingOpenPosition(ds, mainForm.ActSelectedAxisID, true);
            positionOpenDialog.ShowDialog();

            if (positionOpenDialog.IsCancelled)
            {
                //nichts machen...
                return;
            }

            //entfernt die Daten mit der übergebenen Position aus dem pwx und aktualisiert dabei temporäre Variablen...
            if (positionOpenDialog.SelectedItems.Count > 0)
            {
                string currentItem = "";
                for (int i = 0; i < positionOpenDialog.SelectedItems.Count; i++)
                {
                    // Each item text is reduced to its ordinal: first to the part before " - ",
                    // then to the part before ".dra". For example, "01.02.dra - Aushub" gives
                    // "01.02".
                    currentItem = positionOpenDialog.SelectedItems[i].Text.ToString();
                    if (currentItem.Contains(" - "))
                    {
                        int pos = currentItem.IndexOf(" - ");
                        this.currentPositionOrdinal = currentItem.Substring(0, pos).Trim();
                    }
                    else
                    {
                        this.currentPositionOrdinal = currentItem.Trim();
                    }
                    if (this.currentPositionOrdinal.Contains(".dra"))
                    {
                        int pos = this.currentPositionOrdinal.IndexOf(".dra");
                        this.currentPositionOrdinal = this.currentPositionOrdinal.Substring(0, pos).Trim();
                    }

                    DataTable dt = null;
                    // The lookup adds the position number the form currently holds when that
                    // number is not empty. Only the first matching row is deleted.
                    if (this.currentPositionNumber != "")
                    {
                        dt = mainForm.createFilteredSortedDataTable("ST_POSITIONS", "posoz = '" + this.currentPositionOrdinal +
                            "' and posnr = '" + this.currentPositionNumber + "' and achsid  = " + mainForm.ActSelectedAxisID, "", "", null);
                    }
                    else
                    {
                        dt = mainForm.createFilteredSortedDataTable("ST_POSITIONS", "posoz = '" + this.currentPositionOrdinal + "' and achsid  = " + mainForm.ActSelectedAxisID, "", "", null);
                    }
                    if (dt.Rows.Count > 0)
                    {
                        mainForm.TabV.deleteGEPositionFromDataSet(dt.Rows[0]["GUID"].ToString());
                    }
                }
            }

            //temp-Datensätze löschen
            this.listOfPositions.Clear();
            // The model is cleared and the file stored before deciding whether to reload, so the
            // reload reads the DataSet as it is after the deletion.
            mainForm.storeXMLFile();

            //ist die Position weiterhin vorhanden, wird sie wieder geladen
            if (mainForm.TabV.isItemExistingInParent("ST_POSITIONS", "posoz", this.currentPositionOrdinal, "achsid", easyQP.Get().ActSelectedAxisID, "guid") != "")
            {
                //die Graphik wieder aktualiseren...
                loadPosition(this.currentPositionOrdinal, this.currentPositionMeaning, this.currentPositionNumber);
                this.treeViewControl.treeViewElling.SelectedNode = this.treeViewControl.treeViewElling.Nodes[0];
                if (this.treeViewControl.treeViewElling.SelectedNode != null)
                {
                    drawGraphics(this.treeViewControl.treeViewElling.SelectedNode.Tag, true);
                }
            }
            else
            {
                //die Anzeige rausgeworfen, falls die aktuelle Position nicht mehr in der dt ST_POSITIONS enthalten ist...
                this.treeViewControl.treeViewElling.Nodes.Clear();
                // With the position gone, all tree buttons and every position toolbar button
                // except New are switched off, and station navigation is disabled.
                this.treeViewControl.EnableBarButtons("all_deactivate", false);

                toolStripButtonNeu.Enabled = true;
                toolStripButtonEdit.Enabled = false;
                toolStripButtonDelete.Enabled = false;
                toolStripButtonPositionSave.Enabled = false;
                toolStripButtonPositionDiscard.Enabled = false;
                this.treeViewControl.SetStationNavigationEnableability(false);

                this.groupBoxGrafik.Text = "Grafik";
            }

            //Stationsdaten der aktuellen Achse als Navigationselement wieder einblenden...
            DataView viewBudget = new DataView(mainForm.MainDataSet.Tables["ST_POSITIONS"]);
            viewBudget.RowFilter = "achsid like " + mainForm.ActSelectedAxisID + "";

            //wenn minimum Daten vorhanden sind, die Bedienelemenete zum dem PositionenDialog einblenden
            if (viewBudget.Count > 0)
            {
                toolStripButtonOpen.Enabled = true;
                toolStripButtonDelete.Enabled = true;
            }
            else
            {
                toolStripButtonOpen.Enabled = false;
                toolStripButtonDelete.Enabled = false;
            }

            //temporäre Grafik am Schirm löschen
            this.drawGraphics(null, false);
            // With a null object, drawGraphics above clears the display list and redraws it empty,
            // unless no station id is set. refreshDataGridPoints(null) empties the grid.
            this.refreshDataGridPoints(null);
            this.groupBox2.Text = "Flächen";
        }

        private void toolStripButtonOptionen_Click(object sender, EventArgs e)
        {
            FlaechenEllingOptionen fe = new FlaechenEllingOptionen();
            fe.ShowDialog();
        }

        /// <summary>
        /// löscht eine im TreeView-Item selektierte Fläche aus dem PWX
        /// </summary>
        public void PerformDeleteSurface()
        {
            // Removes the selected surface, found by its node text, from the chosen stations. A
            // one-column table of the stations holding it feeds NewEllingSurface in mode 1, the
            // user confirms, the surface is removed, and the tree is rebuilt and saved.
            string selectedSurfaceName = this.treeViewControl.treeViewElling.SelectedNode.Text;

            //öffnen des EditDialogs mit den aktuell selektierten Stationen in der EDIT-Variante
            DataTable dtSelectedStations = new DataTable();
            DataColumn dcont;
            dcont = dtSelectedStations.Columns.Add("position", typeof(string));
            foreach (GEPosition ep in listOfPositions)
            {
                foreach (GEStation es in ep.ListOfStations)
                {
                    foreach (GEFlaeche ef in es.ListOfSurfaces)
                    {
                        if (ef.FlaecheName == selectedSurfaceName)
                        {
                            DataRow dr = dtSelectedStations.NewRow();
                            dr["position"] = es.StationName;
                            dtSelectedStations.Rows.Add(dr);
                        }
                    }
                }
            }

            //den Dialog öffnen...
            NewEllingSurface editSurface = new NewEllingSurface(dtSelectedStations, 1, selectedSurfaceName, Color.Black);
            editSurface.ShowDialog();

            if (editSurface.IsCancelled)
            {
                return;
            }

            //die aktuell im TreeView selektierte Fläche löschen unter Mitnahme der übergebenen Stationen
            TreeNode tempNode = new TreeNode();

            if (MessageBox.Show("Wollen Sie die Fläche in den ausgewählten Stationen wirklich aus der Berechnung entfernen?", "Anwenderfrage: Löschen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this.treeViewControl.EnableBarButtons("undefined", false);
                foreach (TreeNode tn in this.treeViewControl.treeViewElling.Nodes)
                {
                    GEStation tempStation = (GEStation)tn.Tag;
                    for (int i = 0; i < editSurface.SelectedStations.Count; i++)
                    {
                        // Stations are compared numerically. tempNode remembers the node of the
                        // station that matches the first chosen station and is used for the final
                        // selection.
                        if (double.Parse(tempStation.StationName) == double.Parse(editSurface.SelectedStations[i].ToString()))
                        {
                            if (i == 0)
                            {
                                tempNode = tn;
                            }
                            for (int j = 0; j < tempStation.ListOfSurfaces.Count; j++)
                            {
                                GEFlaeche tempSurface = tempStation.ListOfSurfaces[j];
                                if (tempSurface.FlaecheName == selectedSurfaceName)
                                {
                                    tempStation.ListOfSurfaces.Remove(tempSurface);
                                    break;
                                }
                                else
                                {
                                    --i;
                                }
                            }
                            break;
                        }
                    }
                }
            }
            else
            {
                //nichts machen und abbrechen...
                return;
            }

            //anzeigen des gelöschten Stranges entsprechend im Objektbaum
            this.createTreeView();
            // The deletion is saved at once through saveGEPosition.
            this.saveGEPosition();

            this.treeViewControl.treeViewElling.SelectedNode = tempNode;
        }

        /// <summary>
        /// Attaching a handler keeps DataGridView from showing its default error dialog for data
        /// errors in the point grid, so such errors are ignored.
        /// </summary>
        private void dataGridViewPoints_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// Validierung der Stationen
        /// </summary>
        private void dataGridViewNullStationen_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Non-numeric text sets the row error text and is left as typed. Numeric text clears
            // the error and is rewritten with three decimals, for example 12.5 as 12.500, which
            // matches the station name format.
            double value = 0;
            if (e.Value != null)
            {
                if (!double.TryParse(e.Value.ToString(), out value))
                {
                    dataGridViewNullStationen.Rows[e.RowIndex].ErrorText = "Nur Zahlen erlaubt!";
                    return;
                }

                dataGridViewNullStationen.Rows[e.RowIndex].ErrorText = "";
                string tempSt = string.Format("{0:f3}", double.Parse(e.Value.ToString()));
                dataGridViewNullStationen["NullStation", e.RowIndex].Value = tempSt;
            }
        }

        /// <summary>
        /// Löschen/Entfernen von selektierten Stationen
        /// </summary>
        private void dataGridViewNullStationen_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape clears the error texts of the current row and its cells. Delete removes the
            // current row after confirmation, but never the new-row placeholder.
            if (e.KeyCode == Keys.Escape)
            {
                this.dataGridViewNullStationen.CurrentRow.ErrorText = null;

                for (int i = 0; i < this.dataGridViewNullStationen.CurrentRow.Cells.Count; ++i)
                {
                    this.dataGridViewNullStationen.CurrentRow.Cells[i].ErrorText = null;
                }
            }
            else if ((e.KeyCode == Keys.Delete) && (this.dataGridViewNullStationen.CurrentRow != null) && (!this.dataGridViewNullStationen.CurrentRow.IsNewRow))
            {
                if (MessageBox.Show("Soll die aktuell eingegebene Nullstation wirklich gelöscht werden?", "Anwenderfrage: Nullstation löschen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    this.dataGridViewNullStationen.Rows.RemoveAt(this.dataGridViewNullStationen.CurrentRow.Index);
                }
            }
        }

        /// <summary>
        /// ZoomAll der Grafik
        /// </summary>
        private void toolStripButtonZoomAll_Click(object sender, EventArgs e)
        {
            // Redraws the selected node with ZoomAll. Nothing happens without a selection.
            if (this.treeViewControl.treeViewElling.SelectedNode != null)
                this.drawGraphics(this.treeViewControl.treeViewElling.SelectedNode.Tag, true);
        }

        private void FlaechenElling_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The helper table built in Load is removed from mainForm's DataSet when the form
            // closes.
            if (this.ds.Tables.Contains("HO_HORIZONTHELPER"))
            {
                this.ds.Tables.Remove("HO_HORIZONTHELPER");
            }
        }

        /// <summary>
        /// Laden einer abgespeicherten Position
        /// </summary>
        private void toolStripButtonOpen_Click(object sender, EventArgs e)
        {
            // The flags are reset even when the dialog is cancelled. Loading also needs the Load
            // handler to have run (isDataLoaded).
            FlaechenEllingOpenPosition positionOpenDialog = new FlaechenEllingOpenPosition(ds, mainForm.ActSelectedAxisID, false);
            DialogResult dialogResult = positionOpenDialog.ShowDialog();
            this.newPositionCreated = false;
            this.existingPositionSelected = false;

            if (positionOpenDialog.IsCancelled)
            {
                return;
            }

            if (this.isDataLoaded)
            {
                this.loadPosition(positionOpenDialog.CurrentPositionOrdinal, positionOpenDialog.CurrentPositionMeaning, positionOpenDialog.CurrentPositionNumber);
            }
        }

        /// <summary>
        /// Laden einer im PWX abgelegten Position
        /// </summary>
        /// <param name="currentPosOZ"></param>
        /// <param name="currentPosMeaning"></param>
        /// <param name="currentPosNumber"></param>
        private void loadPosition(string currentPosOZ, string currentPosMeaning, string currentPosNumber)
        {
            // Rebuilds listOfPositions from the stored rows. Stations come from ST_STATIONS
            // through posguuid, surfaces through uuid_st, and points through uuid_surf. An empty
            // ordinal, or no matching position row, leaves the current model untouched.
            if (currentPosOZ != "")
            {
                //neue Position zur Speicherung...                
                this.currentPositionOrdinal = currentPosOZ.Trim();
                this.currentPositionMeaning = currentPosMeaning.Trim();
                this.currentPositionNumber = currentPosNumber.Trim();

                GEPosition tempPosition;
                GEStation tempStation;
                GEFlaeche tempSurface;
                Color tempColor;
                GaussEllingPoint tempPoint;
                DataTable positionTable;
                DataTable stationTable;
                DataTable surfaceTable;
                DataTable pointTable;
                bool drawFirstStation = false;

                this.toolStripButtonEdit.Enabled = true;
                this.toolStripButtonDelete.Enabled = true;

                //Positionstabelle einlesen und übertragen
                if (this.currentPositionNumber != "")
                {
                    // The axis is matched by a substring of its name, together with the ordinal
                    // and, when it is not empty, the number. Only the first matching row is used.
                    positionTable = mainForm.createFilteredSortedDataTable("ST_POSITIONS", "achsname like '%" + mainForm.ActSelectedAxisName + "%' and posoz = '" + this.currentPositionOrdinal + "' and posnr = '" + this.currentPositionNumber + "'", "", "", null);
                }
                else
                {
                    positionTable = mainForm.createFilteredSortedDataTable("ST_POSITIONS", "achsname like '%" + mainForm.ActSelectedAxisName + "%' and posoz = '" + this.currentPositionOrdinal + "'", "", "", null);
                }
                if (positionTable.Rows.Count > 0)
                {
                    //Eine Datenstruktur dient als Ablageplatz der gesicherten Daten
                    tempPosition = new GEPosition(positionTable.Rows[0]["posoz"].ToString(), positionTable.Rows[0]["posbez"].ToString(), positionTable.Rows[0]["posnr"].ToString(), positionTable.Rows[0]["achsid"].ToString());
                    this.listOfPositions.Clear();
                    this.listOfPositions.Add(tempPosition);

                    //Stationstabelle einlesen und übertragen
                    stationTable = mainForm.createFilteredSortedDataTable("ST_STATIONS", "posguuid = '" + positionTable.Rows[0]["GUID"].ToString() + "'", "", "", null);

                    for (int i = 0; i < stationTable.Rows.Count; i++)
                    {
                        // A stored station is taken over only if a current profile station has the
                        // same position to three decimals, and it then gets that profile station's
                        // zeid. Stored stations without such a match are dropped. Unlike a new
                        // position, a loaded one holds only the stations that were saved.
                        foreach (DataRow dr in this.currentStationsTable.Rows)
                        {
                            if (string.Format("{0:f3}", double.Parse(dr["position"].ToString())) == string.Format("{0:f3}", double.Parse(stationTable.Rows[i]["station"].ToString())))
                            {
                                tempStation = new GEStation(string.Format("{0:f3}", double.Parse(dr["position"].ToString())));
                                tempStation.StationID = dr["zeid"].ToString();


                                //Flächentabelle einlesen und übertragen
                                surfaceTable = mainForm.createFilteredSortedDataTable("ST_SURFACE", "uuid_st= '" + stationTable.Rows[i]["uuid_st"].ToString() + "'", "", "", null);
                                for (int j = 0; j < surfaceTable.Rows.Count; j++)
                                {
                                    // The colour text is parsed with int.Parse and Color.FromArgb,
                                    // which reverses the ToArgb call in saveGEPosition.
                                    tempColor = Color.FromArgb(int.Parse(surfaceTable.Rows[j]["Color"].ToString()));
                                    tempSurface = new GEFlaeche(surfaceTable.Rows[j]["FlaecheName"].ToString(), tempColor);
                                    tempSurface.StationName = tempStation.StationName;
                                    //Punkttabelle einlesen und übertragen
                                    pointTable = mainForm.createFilteredSortedDataTable("ST_POINTS", "uuid_surf = '" + surfaceTable.Rows[j]["uuid_surf"].ToString() + "'", "", "", null);
                                    // Points are appended in the order the filtered ST_POINTS
                                    // table returns them, and this order becomes the ring order.
                                    for (int k = 0; k < pointTable.Rows.Count; k++)
                                    {
                                        tempPoint = new GaussEllingPoint(
                                            new GeoPoint(double.Parse(pointTable.Rows[k]["X"].ToString()),
                                            double.Parse(pointTable.Rows[k]["Y"].ToString())),
                                            pointTable.Rows[k]["punkt"].ToString(), pointTable.Rows[k]["horizontname"].ToString());
                                        tempSurface.ListOfPoints.Add(tempPoint);
                                    }

                                    tempStation.ListOfSurfaces.Add(tempSurface);
                                }

                                tempPosition.ListOfStations.Add(tempStation);

                                drawFirstStation = true;
                                break;
                            }
                        }
                    }

                    //Treestruktur-Baum aufbauen
                    this.createTreeView();
                    this.treeViewControl.SetNewSurfaceCreationEnableability(true);
                    this.treeViewControl.treeViewElling.Enabled = true;
                    // The first station is selected when any station was loaded.
                    if (this.treeViewControl.treeViewElling.Nodes.Count > 0)
                    {
                        this.treeViewControl.treeViewElling.SelectedNode = this.treeViewControl.treeViewElling.Nodes[0];
                    }
                }
                else
                {
                    return;
                }
            }
            this.existingPositionSelected = true;
        }

        private void dataGridViewPoints_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
        }

        /// <summary>
        /// Elling-Rechenfläche verändern
        /// </summary>
        private void flächeBearbeitenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.PerformEditSurface();
        }

        /// <summary>
        /// Beim ContextMenuClick wird diese Methode aufgerufen...
        /// Editieren der Fläche, Übernehmen der eingegebenen Werte in die Liste, wenn die Station selektiert ist.
        /// </summary>
        public void PerformEditSurface()
        {
            // Edits the selected surface by name across the whole position. Stations not chosen in
            // the mode 2 dialog lose the surface. Chosen stations either have it renamed and
            // recoloured in place, keeping its points, or get a new empty surface. Example:
            // surface S at 10 and 20, and the dialog picks 20 and 30 with the name T; then 10
            // loses S, 20 keeps its points as T, and 30 gets an empty T.
            GEFlaeche tempSurface = (GEFlaeche)this.treeViewControl.SelectedTreeViewNode.Tag;
            List<GaussEllingPoint> tempPoints = ((GEFlaeche)this.treeViewControl.SelectedTreeViewNode.Tag).ListOfPoints;
            string tempSurfaceName = tempSurface.FlaecheName;
            Color tempColor = tempSurface.FlaecheColor;

            NewEllingSurface newSurface = new NewEllingSurface(this.currentStationsTable, 2, tempSurfaceName, tempColor);
            newSurface.ShowDialog();

            if (newSurface.IsCancelled)
            {
                return;
            }

            bool surfaceIsInList = false;
            bool surfaceWasFound = false;

            //Anhängen der ausgewählten Profilstationen an den vorhandenen Positionsknoten
            for (int i = 0; i < this.listOfPositions[0].ListOfStations.Count; i++)
            {
                surfaceIsInList = false;
                for (int j = 0; j < newSurface.SelectedStations.Count; j++)
                {
                    if (double.Parse(newSurface.SelectedStations[j].ToString()) == double.Parse(this.listOfPositions[0].ListOfStations[i].StationName))
                    {
                        surfaceIsInList = true;
                        break;
                    }
                }
                if (!surfaceIsInList)
                {
                    // Only the first surface with the old name is removed from a station that was
                    // not chosen.
                    for (int j = 0; j < this.listOfPositions[0].ListOfStations[i].ListOfSurfaces.Count; j++)
                    {
                        if (this.listOfPositions[0].ListOfStations[i].ListOfSurfaces[j].FlaecheName == tempSurfaceName)
                        {
                            this.listOfPositions[0].ListOfStations[i].ListOfSurfaces.RemoveAt(j);
                            break;
                        }
                    }
                }
                else
                {
                    surfaceWasFound = false;
                    for (int j = 0; j < this.listOfPositions[0].ListOfStations[i].ListOfSurfaces.Count; j++)
                    {
                        //wenn Fläche in selektierten Stationen bereits vorhanden, lediglich Name und Farbe ändern
                        if (this.listOfPositions[0].ListOfStations[i].ListOfSurfaces[j].FlaecheName == tempSurfaceName)
                        {
                            this.listOfPositions[0].ListOfStations[i].ListOfSurfaces[j].FlaecheName = newSurface.SurfaceName;
                            this.listOfPositions[0].ListOfStations[i].ListOfSurfaces[j].FlaecheColor = newSurface.SelectedColor;
                            surfaceWasFound = true;
                            break;
                        }
                    }
                    if (!surfaceWasFound)
                    {
                        //wenn Fläche in selektierten Stationen noch NICHT vorhanden, Erzeugung einer neuen Fläche
                        GEFlaeche tempNewSurface = new GEFlaeche(newSurface.SurfaceName, newSurface.SelectedColor);
                        // A new surface has no points, so it still has to be filled through point
                        // selection before it can take part in a calculation.
                        this.listOfPositions[0].ListOfStations[i].ListOfSurfaces.Add(tempNewSurface);
                    }
                }
            }

            //Baum neu aufbauen und die Bearbeitung starten
            this.createTreeView();
            this.treeViewControl.EnableBarButtons("surface_pointadd_deleteall", false);

            for (int i = 0; i < this.treeViewControl.treeViewElling.Nodes.Count; i++)
            {
                if (this.treeViewControl.treeViewElling.Nodes[i].Nodes.Count > 0)
                {
                    this.treeViewControl.treeViewElling.SelectedNode = this.treeViewControl.treeViewElling.Nodes[i].Nodes[this.treeViewControl.treeViewElling.Nodes[i].Nodes.Count - 1];
                    return;
                }
            }
        }

        private void toolStripButtonPositionSave_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Disposes the designer's component container, which holds the context menu and the image
        /// list, together with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The left split panel stacks the position toolbar, the surface group
        /// (filled at runtime by the tree control), the null-station grid and the horizon list. The
        /// right panel places the graphic and the message label above the read-only point grid.
        /// KeyPreview routes key presses to FlaechenElling_KeyDown first, and the Load,
        /// FormClosing, grid and toolbar events are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FlaechenElling));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            this.splitContainer1 = new SplitContainer();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.groupBoxPositionen = new GroupBox();
            this.toolStrip3 = new ToolStrip();
            this.toolStripButtonNeu = new ToolStripButton();
            this.toolStripButtonOpen = new ToolStripButton();
            this.toolStripButtonEdit = new ToolStripButton();
            this.toolStripButtonDelete = new ToolStripButton();
            this.toolStripButtonOptionen = new ToolStripButton();
            this.toolStripButtonPositionSave = new ToolStripButton();
            this.toolStripButtonPositionDiscard = new ToolStripButton();
            this.toolStripButtonZoomAll = new ToolStripButton();
            this.groupBox2 = new GroupBox();
            this.labelTreeListWarning = new Label();
            this.groupBoxHorizonte = new GroupBox();
            this.checkedListBoxHorizonte = new CheckedListBox();
            this.groupBoxNullStationen = new GroupBox();
            this.dataGridViewNullStationen = new DataGridView();
            this.NullStation = new DataGridViewTextBoxColumn();
            this.splitContainer2 = new SplitContainer();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.groupBox1 = new GroupBox();
            this.labelMessage = new Label();
            this.groupBoxGrafik = new GroupBox();
            this.graphicWindowElling = new lorlaZa.graphicControl2D();
            this.dataGridViewPoints = new DataGridView();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.flächeBearbeitenToolStripMenuItem = new ToolStripMenuItem();
            this.toolStrip2 = new ToolStrip();
            this.toolStripButtonNewSurfaceCreation = new ToolStripButton();
            this.toolStripButtonNewSurfaceCommit = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.toolStripButtonActSurfaceNewPoints = new ToolStripButton();
            this.toolStripButtonActSurfaceNewPointSingle = new ToolStripButton();
            this.toolStripButtonActSurfaceDeletePoint = new ToolStripButton();
            this.toolStripButtonActSurfaceDeleteAllPoints = new ToolStripButton();
            this.toolStripButtonDeleteSurface = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.toolStripButtonFirstStation = new ToolStripButton();
            this.toolStripButtonPreviousStation = new ToolStripButton();
            this.toolStripButtonNextStation = new ToolStripButton();
            this.toolStripButtonLastStation = new ToolStripButton();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.toolStripButtonVolumeCalculation = new ToolStripButton();
            this.imageList1 = new ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBoxPositionen.SuspendLayout();
            this.toolStrip3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBoxHorizonte.SuspendLayout();
            this.groupBoxNullStationen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewNullStationen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBoxGrafik.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPoints)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Location = new Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.tableLayoutPanel1);
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new Size(1175, 729);
            this.splitContainer1.SplitterDistance = 361;
            this.splitContainer1.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.groupBoxPositionen, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.groupBox2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.groupBoxHorizonte, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.groupBoxNullStationen, 0, 2);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 54F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 186F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 178F));
            this.tableLayoutPanel1.Size = new Size(361, 729);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // groupBoxPositionen
            // 
            this.groupBoxPositionen.Controls.Add(this.toolStrip3);
            this.groupBoxPositionen.Dock = DockStyle.Fill;
            this.groupBoxPositionen.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxPositionen.ForeColor = Color.Black;
            this.groupBoxPositionen.Location = new Point(3, 3);
            this.groupBoxPositionen.Name = "groupBoxPositionen";
            this.groupBoxPositionen.Size = new Size(355, 48);
            this.groupBoxPositionen.TabIndex = 1;
            this.groupBoxPositionen.TabStop = false;
            this.groupBoxPositionen.Text = "Positionen";
            // 
            // toolStrip3
            // 
            this.toolStrip3.Items.AddRange(new ToolStripItem[] {
            this.toolStripButtonNeu,
            this.toolStripButtonOpen,
            this.toolStripButtonEdit,
            this.toolStripButtonDelete,
            this.toolStripButtonOptionen,
            this.toolStripButtonPositionSave,
            this.toolStripButtonPositionDiscard,
            this.toolStripButtonZoomAll});
            this.toolStrip3.Location = new Point(3, 18);
            this.toolStrip3.Name = "toolStrip3";
            this.toolStrip3.Size = new Size(349, 25);
            this.toolStrip3.TabIndex = 8;
            this.toolStrip3.Text = "toolStrip3";
            // 
            // toolStripButtonNeu
            // 
            this.toolStripButtonNeu.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButtonNeu.Image = ((Image)(resources.GetObject("toolStripButtonNeu.Image")));
            this.toolStripButtonNeu.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonNeu.Name = "toolStripButtonNeu";
            this.toolStripButtonNeu.Size = new Size(23, 22);
            this.toolStripButtonNeu.Text = "Neue Position anlegen";
            this.toolStripButtonNeu.Click += new EventHandler(this.toolStripButtonNeu_Click);
            // 
            // toolStripButtonOpen
            // 
            this.toolStripButtonOpen.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButtonOpen.Enabled = false;
            this.toolStripButtonOpen.Image = ((Image)(resources.GetObject("toolStripButtonOpen.Image")));
            this.toolStripButtonOpen.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonOpen.Name = "toolStripButtonOpen";
            this.toolStripButtonOpen.Size = new Size(23, 22);
            this.toolStripButtonOpen.Text = "Position öffnen";
            this.toolStripButtonOpen.Click += new EventHandler(this.toolStripButtonOpen_Click);
            // 
            // toolStripButtonEdit
            // 
            this.toolStripButtonEdit.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButtonEdit.Enabled = false;
            this.toolStripButtonEdit.Image = ((Image)(resources.GetObject("toolStripButtonEdit.Image")));
            this.toolStripButtonEdit.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonEdit.Name = "toolStripButtonEdit";
            this.toolStripButtonEdit.Size = new Size(23, 22);
            this.toolStripButtonEdit.Text = "Position bearbeiten";
            this.toolStripButtonEdit.Click += new EventHandler(this.toolStripButtonEdit_Click);
            // 
            // toolStripButtonDelete
            // 
            this.toolStripButtonDelete.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButtonDelete.Enabled = false;
            this.toolStripButtonDelete.Image = ((Image)(resources.GetObject("toolStripButtonDelete.Image")));
            this.toolStripButtonDelete.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonDelete.Name = "toolStripButtonDelete";
            this.toolStripButtonDelete.Size = new Size(23, 22);
            this.toolStripButtonDelete.Text = "Position löschen";
            this.toolStripButtonDelete.Click += new EventHandler(this.toolStripButtonDelete_Click);
            // 
            // toolStripButtonOptionen
            // 
            this.toolStripButtonOptionen.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButtonOptionen.Image = ((Image)(resources.GetObject("toolStripButtonOptionen.Image")));
            this.toolStripButtonOptionen.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonOptionen.Name = "toolStripButtonOptionen";
            this.toolStripButtonOptionen.Size = new Size(23, 22);
            this.toolStripButtonOptionen.Text = "Optionen";
            this.toolStripButtonOptionen.Visible = false;
            this.toolStripButtonOptionen.Click += new EventHandler(this.toolStripButtonOptionen_Click);
            // 
            // toolStripButtonPositionSave
            // 
            this.toolStripButtonPositionSave.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButtonPositionSave.Enabled = false;
            this.toolStripButtonPositionSave.Image = ((Image)(resources.GetObject("toolStripButtonPositionSave.Image")));
            this.toolStripButtonPositionSave.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonPositionSave.Name = "toolStripButtonPositionSave";
            this.toolStripButtonPositionSave.Size = new Size(23, 22);
            this.toolStripButtonPositionSave.Text = "Position speichern";
            this.toolStripButtonPositionSave.Visible = false;
            this.toolStripButtonPositionSave.Click += new EventHandler(this.toolStripButtonPositionSave_Click);
            // 
            // toolStripButtonPositionDiscard
            // 
            this.toolStripButtonPositionDiscard.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButtonPositionDiscard.Enabled = false;
            this.toolStripButtonPositionDiscard.Image = ((Image)(resources.GetObject("toolStripButtonPositionDiscard.Image")));
            this.toolStripButtonPositionDiscard.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonPositionDiscard.Name = "toolStripButtonPositionDiscard";
            this.toolStripButtonPositionDiscard.Size = new Size(23, 22);
            this.toolStripButtonPositionDiscard.Text = "Position verwerfen";
            this.toolStripButtonPositionDiscard.Visible = false;
            // 
            // toolStripButtonZoomAll
            // 
            this.toolStripButtonZoomAll.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButtonZoomAll.Enabled = false;
            this.toolStripButtonZoomAll.Image = ((Image)(resources.GetObject("toolStripButtonZoomAll.Image")));
            this.toolStripButtonZoomAll.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonZoomAll.Name = "toolStripButtonZoomAll";
            this.toolStripButtonZoomAll.Size = new Size(23, 22);
            this.toolStripButtonZoomAll.Text = "Gesamtansicht";
            this.toolStripButtonZoomAll.Click += new EventHandler(this.toolStripButtonZoomAll_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.labelTreeListWarning);
            this.groupBox2.Dock = DockStyle.Fill;
            this.groupBox2.Location = new Point(3, 57);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(355, 305);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Flächen";
            // 
            // labelTreeListWarning
            // 
            this.labelTreeListWarning.ForeColor = Color.IndianRed;
            this.labelTreeListWarning.Location = new Point(0, 16);
            this.labelTreeListWarning.Name = "labelTreeListWarning";
            this.labelTreeListWarning.Size = new Size(358, 44);
            this.labelTreeListWarning.TabIndex = 0;
            this.labelTreeListWarning.Text = "Der Strukturbaum wird zur Laufzeit geladen.";
            // 
            // groupBoxHorizonte
            // 
            this.groupBoxHorizonte.Controls.Add(this.checkedListBoxHorizonte);
            this.groupBoxHorizonte.Dock = DockStyle.Fill;
            this.groupBoxHorizonte.Location = new Point(3, 554);
            this.groupBoxHorizonte.Name = "groupBoxHorizonte";
            this.groupBoxHorizonte.Size = new Size(355, 172);
            this.groupBoxHorizonte.TabIndex = 5;
            this.groupBoxHorizonte.TabStop = false;
            this.groupBoxHorizonte.Text = "Horizonte";
            // 
            // checkedListBoxHorizonte
            // 
            this.checkedListBoxHorizonte.Dock = DockStyle.Fill;
            this.checkedListBoxHorizonte.FormattingEnabled = true;
            this.checkedListBoxHorizonte.Location = new Point(3, 18);
            this.checkedListBoxHorizonte.Name = "checkedListBoxHorizonte";
            this.checkedListBoxHorizonte.Size = new Size(349, 151);
            this.checkedListBoxHorizonte.TabIndex = 0;
            this.checkedListBoxHorizonte.SelectedIndexChanged += new EventHandler(this.checkedListBoxHorizonte_SelectedIndexChanged);
            // 
            // groupBoxNullStationen
            // 
            this.groupBoxNullStationen.Controls.Add(this.dataGridViewNullStationen);
            this.groupBoxNullStationen.Dock = DockStyle.Fill;
            this.groupBoxNullStationen.Location = new Point(3, 368);
            this.groupBoxNullStationen.Name = "groupBoxNullStationen";
            this.groupBoxNullStationen.Size = new Size(355, 180);
            this.groupBoxNullStationen.TabIndex = 6;
            this.groupBoxNullStationen.TabStop = false;
            this.groupBoxNullStationen.Text = "Nullstationen";
            // 
            // dataGridViewNullStationen
            // 
            this.dataGridViewNullStationen.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewNullStationen.Columns.AddRange(new DataGridViewColumn[] {
            this.NullStation});
            this.dataGridViewNullStationen.Dock = DockStyle.Fill;
            this.dataGridViewNullStationen.Enabled = false;
            this.dataGridViewNullStationen.Location = new Point(3, 18);
            this.dataGridViewNullStationen.Name = "dataGridViewNullStationen";
            this.dataGridViewNullStationen.RowTemplate.Height = 24;
            this.dataGridViewNullStationen.Size = new Size(349, 159);
            this.dataGridViewNullStationen.TabIndex = 2;
            this.dataGridViewNullStationen.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dataGridViewNullStationen_CellFormatting);
            this.dataGridViewNullStationen.KeyDown += new KeyEventHandler(this.dataGridViewNullStationen_KeyDown);
            // 
            // NullStation
            // 
            this.NullStation.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.NullStation.FillWeight = 50F;
            this.NullStation.HeaderText = "Nullstationen";
            this.NullStation.Name = "NullStation";
            this.NullStation.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = DockStyle.Fill;
            this.splitContainer2.Location = new Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = Orientation.Horizontal;
            this.splitContainer2.Panel1.Controls.Add(this.tableLayoutPanel3);
            this.splitContainer2.Panel2.Controls.Add(this.dataGridViewPoints);
            this.splitContainer2.Size = new Size(810, 729);
            this.splitContainer2.SplitterDistance = 413;
            this.splitContainer2.TabIndex = 1;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 12.70023F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 87.29977F));
            this.tableLayoutPanel3.Controls.Add(this.groupBox1, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.groupBoxGrafik, 0, 0);
            this.tableLayoutPanel3.Dock = DockStyle.Fill;
            this.tableLayoutPanel3.Location = new Point(0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 48F));
            this.tableLayoutPanel3.Size = new Size(810, 413);
            this.tableLayoutPanel3.TabIndex = 3;
            // 
            // groupBox1
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.groupBox1, 2);
            this.groupBox1.Controls.Add(this.labelMessage);
            this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new Point(3, 368);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(804, 42);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Hinweis";
            // 
            // labelMessage
            // 
            this.labelMessage.Dock = DockStyle.Fill;
            this.labelMessage.Location = new Point(3, 19);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new Size(798, 20);
            this.labelMessage.TabIndex = 0;
            // 
            // groupBoxGrafik
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.groupBoxGrafik, 2);
            this.groupBoxGrafik.Controls.Add(this.graphicWindowElling);
            this.groupBoxGrafik.Dock = DockStyle.Fill;
            this.groupBoxGrafik.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxGrafik.Location = new Point(3, 3);
            this.groupBoxGrafik.Name = "groupBoxGrafik";
            this.groupBoxGrafik.Size = new Size(804, 359);
            this.groupBoxGrafik.TabIndex = 3;
            this.groupBoxGrafik.TabStop = false;
            this.groupBoxGrafik.Text = "Grafik";
            // 
            // graphicWindowElling
            // 
            this.graphicWindowElling.AutoScroll = true;
            this.graphicWindowElling.AutoSize = true;
            this.graphicWindowElling.BackColor = SystemColors.ControlLightLight;
            this.graphicWindowElling.Dock = DockStyle.Fill;
            this.graphicWindowElling.Location = new Point(3, 19);
            this.graphicWindowElling.Margin = new Padding(4);
            this.graphicWindowElling.Name = "graphicWindowElling";
            this.graphicWindowElling.Size = new Size(798, 337);
            this.graphicWindowElling.TabIndex = 2;
            // 
            // dataGridViewPoints
            // 
            this.dataGridViewPoints.AllowUserToAddRows = false;
            this.dataGridViewPoints.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Window;
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = Color.FromArgb(101, 179, 58);
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.Window;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.False;
            this.dataGridViewPoints.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewPoints.Dock = DockStyle.Fill;
            this.dataGridViewPoints.Location = new Point(0, 0);
            this.dataGridViewPoints.Name = "dataGridViewPoints";
            this.dataGridViewPoints.ReadOnly = true;
            this.dataGridViewPoints.RowHeadersVisible = false;
            this.dataGridViewPoints.Size = new Size(810, 312);
            this.dataGridViewPoints.TabIndex = 0;
            this.dataGridViewPoints.DataError += new DataGridViewDataErrorEventHandler(this.dataGridViewPoints_DataError);
            this.dataGridViewPoints.RowsRemoved += new DataGridViewRowsRemovedEventHandler(this.dataGridViewPoints_RowsRemoved);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
            this.flächeBearbeitenToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new Size(168, 26);
            // 
            // flächeBearbeitenToolStripMenuItem
            // 
            this.flächeBearbeitenToolStripMenuItem.Name = "flächeBearbeitenToolStripMenuItem";
            this.flächeBearbeitenToolStripMenuItem.Size = new Size(167, 22);
            this.flächeBearbeitenToolStripMenuItem.Text = "Fläche bearbeiten";
            this.flächeBearbeitenToolStripMenuItem.Click += new EventHandler(this.flächeBearbeitenToolStripMenuItem_Click);
            // 
            // toolStrip2
            // 
            this.toolStrip2.Items.AddRange(new ToolStripItem[] {
            this.toolStripButtonNewSurfaceCreation,
            this.toolStripButtonNewSurfaceCommit,
            this.toolStripSeparator2,
            this.toolStripButtonActSurfaceNewPoints,
            this.toolStripButtonActSurfaceNewPointSingle,
            this.toolStripButtonActSurfaceDeletePoint,
            this.toolStripButtonActSurfaceDeleteAllPoints,
            this.toolStripButtonDeleteSurface,
            this.toolStripSeparator1,
            this.toolStripButtonFirstStation,
            this.toolStripButtonPreviousStation,
            this.toolStripButtonNextStation,
            this.toolStripButtonLastStation,
            this.toolStripSeparator3,
            this.toolStripButtonVolumeCalculation});
            this.toolStrip2.Location = new Point(3, 18);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new Size(349, 25);
            this.toolStrip2.TabIndex = 3;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // toolStripButtonNewSurfaceCreation
            // 
            this.toolStripButtonNewSurfaceCreation.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButtonNewSurfaceCreation.Enabled = false;
            this.toolStripButtonNewSurfaceCreation.Image = ((Image)(resources.GetObject("toolStripButtonNewSurfaceCreation.Image")));
            this.toolStripButtonNewSurfaceCreation.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonNewSurfaceCreation.Name = "toolStripButtonNewSurfaceCreation";
            this.toolStripButtonNewSurfaceCreation.Size = new Size(23, 22);
            this.toolStripButtonNewSurfaceCreation.Text = "Neue Fläche anlegen";
            // 
            // toolStripButtonNewSurfaceCommit
            // 
            this.toolStripButtonNewSurfaceCommit.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButtonNewSurfaceCommit.Enabled = false;
            this.toolStripButtonNewSurfaceCommit.Image = ((Image)(resources.GetObject("toolStripButtonNewSurfaceCommit.Image")));
            this.toolStripButtonNewSurfaceCommit.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonNewSurfaceCommit.Name = "toolStripButtonNewSurfaceCommit";
            this.toolStripButtonNewSurfaceCommit.Size = new Size(23, 22);
            this.toolStripButtonNewSurfaceCommit.Text = "Fläche abschließen";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(6, 25);
            // 
            // toolStripButtonActSurfaceNewPoints
            // 
            this.toolStripButtonActSurfaceNewPoints.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButtonActSurfaceNewPoints.Enabled = false;
            this.toolStripButtonActSurfaceNewPoints.Image = ((Image)(resources.GetObject("toolStripButtonActSurfaceNewPoints.Image")));
            this.toolStripButtonActSurfaceNewPoints.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonActSurfaceNewPoints.Name = "toolStripButtonActSurfaceNewPoints";
            this.toolStripButtonActSurfaceNewPoints.Size = new Size(23, 22);
            this.toolStripButtonActSurfaceNewPoints.Text = "Neue Punkte erfassen";
            // 
            // toolStripButtonActSurfaceNewPointSingle
            // 
            this.toolStripButtonActSurfaceNewPointSingle.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButtonActSurfaceNewPointSingle.Enabled = false;
            this.toolStripButtonActSurfaceNewPointSingle.Image = ((Image)(resources.GetObject("toolStripButtonActSurfaceNewPointSingle.Image")));
            this.toolStripButtonActSurfaceNewPointSingle.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonActSurfaceNewPointSingle.Name = "toolStripButtonActSurfaceNewPointSingle";
            this.toolStripButtonActSurfaceNewPointSingle.Size = new Size(23, 22);
            this.toolStripButtonActSurfaceNewPointSingle.Text = "Punkt einfügen";
            // 
            // toolStripButtonActSurfaceDeletePoint
            // 
            this.toolStripButtonActSurfaceDeletePoint.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButtonActSurfaceDeletePoint.Enabled = false;
            this.toolStripButtonActSurfaceDeletePoint.Image = ((Image)(resources.GetObject("toolStripButtonActSurfaceDeletePoint.Image")));
            this.toolStripButtonActSurfaceDeletePoint.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonActSurfaceDeletePoint.Name = "toolStripButtonActSurfaceDeletePoint";
            this.toolStripButtonActSurfaceDeletePoint.Size = new Size(23, 22);
            this.toolStripButtonActSurfaceDeletePoint.Text = "Punkt löschen";
            // 
            // toolStripButtonActSurfaceDeleteAllPoints
            // 
            this.toolStripButtonActSurfaceDeleteAllPoints.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButtonActSurfaceDeleteAllPoints.Enabled = false;
            this.toolStripButtonActSurfaceDeleteAllPoints.Image = ((Image)(resources.GetObject("toolStripButtonActSurfaceDeleteAllPoints.Image")));
            this.toolStripButtonActSurfaceDeleteAllPoints.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonActSurfaceDeleteAllPoints.Name = "toolStripButtonActSurfaceDeleteAllPoints";
            this.toolStripButtonActSurfaceDeleteAllPoints.Size = new Size(23, 22);
            this.toolStripButtonActSurfaceDeleteAllPoints.Text = "Alle Punkte löschen";
            // 
            // toolStripButtonDeleteSurface
            // 
            this.toolStripButtonDeleteSurface.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButtonDeleteSurface.Enabled = false;
            this.toolStripButtonDeleteSurface.Image = ((Image)(resources.GetObject("toolStripButtonDeleteSurface.Image")));
            this.toolStripButtonDeleteSurface.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonDeleteSurface.Name = "toolStripButtonDeleteSurface";
            this.toolStripButtonDeleteSurface.Size = new Size(23, 22);
            this.toolStripButtonDeleteSurface.Text = "Fläche löschen";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 25);
            // 
            // toolStripButtonFirstStation
            // 
            this.toolStripButtonFirstStation.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButtonFirstStation.Enabled = false;
            this.toolStripButtonFirstStation.Image = ((Image)(resources.GetObject("toolStripButtonFirstStation.Image")));
            this.toolStripButtonFirstStation.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonFirstStation.Name = "toolStripButtonFirstStation";
            this.toolStripButtonFirstStation.Size = new Size(23, 22);
            this.toolStripButtonFirstStation.Text = "Erste Station";
            // 
            // toolStripButtonPreviousStation
            // 
            this.toolStripButtonPreviousStation.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButtonPreviousStation.Enabled = false;
            this.toolStripButtonPreviousStation.Image = ((Image)(resources.GetObject("toolStripButtonPreviousStation.Image")));
            this.toolStripButtonPreviousStation.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonPreviousStation.Name = "toolStripButtonPreviousStation";
            this.toolStripButtonPreviousStation.Size = new Size(23, 22);
            this.toolStripButtonPreviousStation.Text = "Vorherige Station";
            // 
            // toolStripButtonNextStation
            // 
            this.toolStripButtonNextStation.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButtonNextStation.Enabled = false;
            this.toolStripButtonNextStation.Image = ((Image)(resources.GetObject("toolStripButtonNextStation.Image")));
            this.toolStripButtonNextStation.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonNextStation.Name = "toolStripButtonNextStation";
            this.toolStripButtonNextStation.Size = new Size(23, 22);
            this.toolStripButtonNextStation.Text = "Nächste Station";
            // 
            // toolStripButtonLastStation
            // 
            this.toolStripButtonLastStation.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButtonLastStation.Enabled = false;
            this.toolStripButtonLastStation.Image = ((Image)(resources.GetObject("toolStripButtonLastStation.Image")));
            this.toolStripButtonLastStation.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonLastStation.Name = "toolStripButtonLastStation";
            this.toolStripButtonLastStation.Size = new Size(23, 22);
            this.toolStripButtonLastStation.Text = "Letzte Station";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(6, 25);
            // 
            // toolStripButtonVolumeCalculation
            // 
            this.toolStripButtonVolumeCalculation.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButtonVolumeCalculation.Enabled = false;
            this.toolStripButtonVolumeCalculation.Image = ((Image)(resources.GetObject("toolStripButtonVolumeCalculation.Image")));
            this.toolStripButtonVolumeCalculation.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonVolumeCalculation.Name = "toolStripButtonVolumeCalculation";
            this.toolStripButtonVolumeCalculation.Size = new Size(23, 22);
            this.toolStripButtonVolumeCalculation.Text = "Flächenberechnung starten";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "station.ico");
            this.imageList1.Images.SetKeyName(1, "flaeche.ico");
            // 
            // FlaechenElling
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1175, 729);
            this.Controls.Add(this.splitContainer1);
            this.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FlaechenElling";
            this.Text = "Flächenberechnung nach Gauß-Elling";
            this.FormClosing += new FormClosingEventHandler(this.FlaechenElling_FormClosing);
            this.Load += new EventHandler(this.FlaechenElling_Load);
            this.KeyDown += new KeyEventHandler(this.FlaechenElling_KeyDown);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.groupBoxPositionen.ResumeLayout(false);
            this.groupBoxPositionen.PerformLayout();
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBoxHorizonte.ResumeLayout(false);
            this.groupBoxNullStationen.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewNullStationen)).EndInit();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBoxGrafik.ResumeLayout(false);
            this.groupBoxGrafik.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPoints)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
