/*
 * Shows two tabs of recently used paths: main project folders and project files, both read from
 * the shared Pfade.Recent._Instance lists. On Load, setGridStyle builds three read-only unbound
 * string columns for each grid and binds each grid to its list. The CustomUnboundColumnData
 * handler then fills each cell from the matching RecentPath entry. "Übernehmen" makes the focused
 * folder the current main project folder and switches the main form to the project explorer.
 * "Öffnen" selects the focused project file and starts the application on it.
 * clearMissingFilesAndDirectories prunes entries whose folder or file is gone, and it must run
 * before binding if pruned lists should be shown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList;
using solvino;
using garvotor_Imagemanagement;
using zendaZa;
using static evsaRia.Projektverwaltung;
using WelvaNix;

#pragma warning disable 1591

namespace evsaRia
{
    public class xctrlLetztePfade : XtraUserControl
    {
        private LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraGrid.GridControl gridControlHauptprojektordner;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewHauptprojektordner;
        private DevExpress.XtraGrid.GridControl gridControlProjekte;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewProjekte;
        private LayoutControlItem layoutControlItem2;
        private SimpleButton but_HauptprojektordnerUebernehmen;
        private LayoutControlGroup layoutControlGroup3;
        private EmptySpaceItem emptySpaceItem1;
        private SimpleButton but_ProjektOeffnen;
        private SimpleButton but_Cancel;
        private LayoutControlItem lc_but_ProjektUebernehmen;
        private LayoutControlItem lc_but_Cancel;
        private TabbedControlGroup tabbedControlGroup1;
        private LayoutControlGroup layoutControlGroup2;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem lc_but_HauptprojektordnerUebernehmen;
        private GridColumn _colAuswahl = new GridColumn();
        /// <summary>
        /// These column objects are added directly to the main-folder view; the projects view gets
        /// copies from copyColumn, so each view holds its own column instances.
        /// </summary>
        private GridColumn _colName = new GridColumn();
        private GridColumn _colPfad = new GridColumn();
        private GridColumn _colGeoeffnetAm = new GridColumn();

        private System.ComponentModel.IContainer components = null;
        public xctrlLetztePfade()
        {
            InitializeComponent();
            setIcons();
        }

        private void setIcons()
        {
            but_ProjektOeffnen.ImageOptions.Image = Management._Instance.GetImage("Icons.preferences_system_windows.png", true, 24, 24);
            but_HauptprojektordnerUebernehmen.ImageOptions.Image = Management._Instance.GetImage("Icons.folder_wrench.png", true, 24, 24);
            but_Cancel.ImageOptions.Image = Management._Instance.GetImage("Icons.cancel.png", true, 24, 24);
        }

        /// <summary>
        /// Called on Load and again after a successful accept or open. Clearing both views first
        /// keeps repeated calls from stacking duplicate columns. All columns are unbound, so their
        /// cell values come only from gridViewsRecent_CustomUnboundColumnData.
        /// </summary>
        public void setGridStyle()
        {
            gridViewHauptprojektordner.Columns.Clear();
            gridViewProjekte.Columns.Clear();

            _colName.FieldName = "Name";
            _colName.Name = "Name";
            _colName.Caption = "Name";
            _colName.OptionsColumn.AllowEdit = false;
            _colName.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            _colName.Width = 120;
            _colName.OptionsColumn.FixedWidth = true;
            _colName.VisibleIndex = 1;
            _colName.UnboundType = UnboundColumnType.String;

            _colPfad.FieldName = "Path";
            _colPfad.Name = "Path";
            _colPfad.Caption = "Path";
            _colPfad.OptionsColumn.AllowEdit = false;
            _colPfad.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            _colPfad.Width = 700;
            _colPfad.OptionsColumn.FixedWidth = false;
            _colPfad.VisibleIndex = 2;
            _colPfad.UnboundType = UnboundColumnType.String;

            _colGeoeffnetAm.FieldName = "GeoeffnetAm";
            _colGeoeffnetAm.Name = "GeoeffnetAm";
            _colGeoeffnetAm.Caption = "zuletzt geöffnet am";
            _colGeoeffnetAm.OptionsColumn.AllowEdit = false;
            _colGeoeffnetAm.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            _colGeoeffnetAm.OptionsColumn.FixedWidth = true;
            _colGeoeffnetAm.Width = 300;
            _colGeoeffnetAm.VisibleIndex = 3;
            _colGeoeffnetAm.UnboundType = UnboundColumnType.String;

            // Spaltengruppe
            gridViewHauptprojektordner.Columns.AddRange(new GridColumn[] { _colName, _colPfad, _colGeoeffnetAm });
            // Copies are used here because the originals now belong to gridViewHauptprojektordner.
            gridViewProjekte.Columns.AddRange(new GridColumn[] { copyColumn(_colName), copyColumn(_colPfad), copyColumn(_colGeoeffnetAm) });

            // Datasource
            gridControlHauptprojektordner.DataSource = null;
            // Setting null first makes the next assignment a real change even when the same list
            // instance is bound again, so the grids pick up entries added or removed since the
            // last call.
            gridControlProjekte.DataSource = null;

            gridControlHauptprojektordner.DataSource = Pfade.Recent._Instance._Hauptprojektordner;
            gridControlProjekte.DataSource = Pfade.Recent._Instance._Projekte;

            gridViewHauptprojektordner.OptionsBehavior.AutoPopulateColumns = false;
            gridViewProjekte.OptionsBehavior.AutoPopulateColumns = false;
        }

        /// <summary>
        /// Copies only the properties set in setGridStyle; any other column setting stays at its
        /// default in the copy.
        /// </summary>
        private GridColumn copyColumn(GridColumn src)
        {
            GridColumn c = new GridColumn();
            c.FieldName = src.FieldName;
            c.Name = src.Name;
            c.Caption = src.Caption;
            c.OptionsColumn.AllowEdit = src.OptionsColumn.AllowEdit;
            c.OptionsColumn.AllowGroup = src.OptionsColumn.AllowGroup;
            c.Width = src.Width;
            c.OptionsColumn.FixedWidth = src.OptionsColumn.FixedWidth;
            c.VisibleIndex = src.VisibleIndex;
            c.UnboundType = src.UnboundType;
            return c;
        }

        /// <summary>
        /// ListSourceRowIndex indexes the bound data source, so ListPaths must be the same list
        /// that the sending view is bound to, or cells show the wrong entries. "GeoeffnetAm" shows
        /// the last write time of the directory or file in the current culture's long date format.
        /// It stays empty when the path no longer exists or when a non-directory entry has no
        /// _File. A directory entry's _Directory is used without a null check.
        /// </summary>
        private void ownList_CustomUnboundColumnData(List<WelvaNix.Pfade.Recent.RecentPath> ListPaths, CustomColumnDataEventArgs e)
        {
            switch (e.Column.Name)
            {
                case "Name":
                    if (e.IsGetData)
                    {
                        e.Value = ListPaths[e.ListSourceRowIndex]._Name;
                    }
                    break;
                case "Path":
                    if (e.IsGetData)
                    {
                        e.Value = ListPaths[e.ListSourceRowIndex]._Path;
                    }
                    break;
                case "GeoeffnetAm":
                    if (e.IsGetData)
                    {
                        if (ListPaths[e.ListSourceRowIndex]._Type == WelvaNix.Pfade.Recent.RecentPath.Type.Directory)
                        {
                            if (ListPaths[e.ListSourceRowIndex]._Directory.Exists)
                            {
                                e.Value = ListPaths[e.ListSourceRowIndex]._Directory.LastWriteTime.ToLongDateString();
                            }
                        }
                        else if (ListPaths[e.ListSourceRowIndex]._File != null)
                        {
                            if (ListPaths[e.ListSourceRowIndex]._File.Exists)
                            {
                                e.Value = ListPaths[e.ListSourceRowIndex]._File.LastWriteTime.ToLongDateString();
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Both loops walk backwards so RemoveAt never shifts an entry that is still unvisited.
        /// Example with three entries where indices 0 and 2 are missing: i=2 is removed, i=1 is
        /// kept, i=0 is removed. Only Directory-type entries in the folder list and File-type
        /// entries in the project list are checked; entries of any other type are kept untouched.
        /// </summary>
        public void clearMissingFilesAndDirectories()
        {
            for (int i = Pfade.Recent._Instance._Hauptprojektordner.Count - 1; i > -1; i--)
            {
                if (Pfade.Recent._Instance._Hauptprojektordner[i]._Type == WelvaNix.Pfade.Recent.RecentPath.Type.Directory)
                {
                    if (!Pfade.Recent._Instance._Hauptprojektordner[i]._Directory.Exists)
                    {
                        Pfade.Recent._Instance._Hauptprojektordner.RemoveAt(i);
                    }
                }
            }

            List<WelvaNix.Pfade.Recent.RecentPath> l = Pfade.Recent._Instance._Projekte;
            for (int i = l.Count - 1; i > -1; i--)
            {
                if (l[i]._Type == WelvaNix.Pfade.Recent.RecentPath.Type.File)
                {
                    if (!l[i]._File.Exists)
                    {
                        l.RemoveAt(i);
                    }
                }
            }
        }

        /// <summary>
        /// Both grid views are wired to this handler, so the sender decides which recent list
        /// supplies the row data.
        /// </summary>
        private void gridViewsRecent_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
        {
            if (sender == gridViewHauptprojektordner)
            {
                ownList_CustomUnboundColumnData(Pfade.Recent._Instance._Hauptprojektordner, e);
            }
            else if (sender == gridViewProjekte)
            {
                ownList_CustomUnboundColumnData(Pfade.Recent._Instance._Projekte, e);
            }
        }

        private void xctrlLetztePfade_Load(object sender, EventArgs e)
        {
            setGridStyle();
        }

        /// <summary>
        /// Handles the button and double-clicks on the folder grid. A FocusedRowHandle of 0 or more
        /// means a data row is focused, while negative handles mean no row or a special row. The
        /// path is read through _colPfad, which belongs to this view. Only an existing directory is
        /// accepted. The steps then run in order: set the folder, refresh the explorer tree, switch
        /// controls, record the path in the recent list, clear the selection, focus the first node,
        /// set the network flag, update the ribbon, and rebind the grids.
        /// </summary>
        private void but_HauptprojektordnerUebernehmen_Click(object sender, EventArgs e)
        {
            if (gridViewHauptprojektordner.FocusedRowHandle >= 0)
            {
                string tPath = gridViewHauptprojektordner.GetRowCellValue(gridViewHauptprojektordner.FocusedRowHandle, _colPfad).ToString();
                if (tPath.Length > 0 && Directory.Exists(tPath))
                {
                    // setze den hauptprojektordner 
                    Pfade._Instance._HauptProjektordner = tPath;

                    // aktualisiere den ProjektBrowser
                    XctrlProjectExplorer._Instance.refreshTreeView(Pfade._Instance._HauptProjektordner, false);

                    // schalte das Projetkexplorer anstelle des StartControls
                    MainForm._Instance.setControls(XctrlProjectExplorer._Instance, null);

                    // setze den eintrag in die recent list
                    bool tret = Pfade.Recent._Instance.AddRecentPath(Pfade.Recent._Instance._Hauptprojektordner, tPath, "");

                    // setze die  daten zurueck
                    Data._Instance._SelectedDirectory = null;
                    // The selection is cleared before the first node is focused, so the focus
                    // handler called below starts from an empty selection.
                    Data._Instance._SelectedFile = null;

                    // setze focus im treeview
                    if (XctrlProjectExplorer._Instance.treeListMain.Nodes.Count > 0)
                    {
                        // SetFocusedNode alone is followed here by a direct call to the explorer's
                        // FocusedNodeChanged handler with the new node, so its logic runs for that
                        // node. The returned value is not used.
                        int tfoc = XctrlProjectExplorer._Instance.treeListMain.SetFocusedNode(XctrlProjectExplorer._Instance.treeListMain.Nodes[0]);
                        XctrlProjectExplorer._Instance.treeListMain_FocusedNodeChanged(null, new FocusedNodeChangedEventArgs(null, XctrlProjectExplorer._Instance.treeListMain.FocusedNode));
                    }

                    // teste ob der pfad auf ein netzlaufwerk zeigt
                    if (Pfade._Instance._HauptProjektordner.StartsWith(@"\\") || new DriveInfo(Pfade._Instance._HauptProjektordner).DriveType == DriveType.Network)
                    {
                        Pfade._Instance.IsHauptProjektOrdnerNetwork = true;
                    }
                    else
                    {
                        Pfade._Instance.IsHauptProjektOrdnerNetwork = false;
                    }
                    MainForm._Instance.setRibbonBarButtons();
                    MainForm._Instance.setHauptprojektordner();
                    XctrlProjectExplorer._Instance.buttonEditMainProjectPath_TextChanged(sender, e);
                    // Rebinds the grids so the entry added by AddRecentPath is shown.
                    setGridStyle();
                }
                else
                {
                    DialogResult e1 = garvotorMessageBox.ShowMessage("Das Hauptprojektverzeichnis\nexistiert nicht mehr!", "Hauptprojektverzeichnis", System.Drawing.SystemIcons.Information, null);
                }
            }
            else
            {
                DialogResult e2 = garvotorMessageBox.ShowMessage("Es ist kein Hauptprojektverzeichnis markiert!", "Hauptprojektverzeichnis", System.Drawing.SystemIcons.Information, null);
            }
        }

        private void but_Cancel_Click(object sender, EventArgs e)
        {
            // Returns to the project explorer and changes no path or selection.
            MainForm._Instance.setControls(XctrlProjectExplorer._Instance, null);
        }

        /// <summary>
        /// The path is read by the field name "Path", because this view holds copies of the columns
        /// rather than _colPfad. Any exception in the block, whatever its cause, ends in the "no
        /// longer exists" message. A missing file or empty path does nothing at all. The parent
        /// form is minimized and the grids rebound only when the start call returns true.
        /// </summary>
        private void but_ProjektOeffnen_Click(object sender, EventArgs e)
        {
            try
            {
                if (gridViewProjekte.FocusedRowHandle >= 0)
                {
                    string tPath = gridViewProjekte.GetRowCellValue(gridViewProjekte.FocusedRowHandle, "Path").ToString();
                    if (tPath.Length > 0)
                    {
                        if (File.Exists(tPath))
                        {
                            Data._Instance._SelectedFile = new FileInfo(tPath);
                            // The project path is the folder that contains the chosen file.
                            Projekt._Instance._Projektpfad = Data._Instance._SelectedFile.DirectoryName;
                            if (Projektverwaltung.Functions._Instance.startGARVOTOR_Application("", false, false))
                            {
                                this.ParentForm.WindowState = FormWindowState.Minimized;
                                setGridStyle();
                            }
                        }
                    }
                }
            }
            catch
            {
                DialogResult e1 = garvotorMessageBox.ShowMessage("Das Projekt\nexistiert nicht mehr!", "ISBM Projekt öffnen", (IWin32Window)null);
            }
        }

        /// <summary>
        /// Passes a null EventArgs, which reaches buttonEditMainProjectPath_TextChanged with the
        /// grid as the sender.
        /// </summary>
        private void gridControlHauptprojektordner_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.but_HauptprojektordnerUebernehmen_Click(sender, null);
        }

        /// <summary>
        /// Only data rows (handle above -1) are checked. A row whose directory no longer exists
        /// gets a white-to-red background. Any exception while reading the cell is swallowed, so
        /// row painting goes on.
        /// </summary>
        private void gridViewHauptprojektordner_RowStyle(object sender, RowStyleEventArgs e)
        {
            try
            {
                if (e.RowHandle > -1)
                {
                    string tpath = gridViewHauptprojektordner.GetRowCellValue(e.RowHandle, "Path").ToString();
                    if (!Directory.Exists(tpath))
                    {
                        e.Appearance.BackColor = System.Drawing.Color.White;
                        e.Appearance.BackColor2 = System.Drawing.Color.Red;
                    }
                }
            }
            catch
            {

            }
        }

        private void gridControlProjekte_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Opens the project in the focused row, the same as the "Öffnen" button.
            this.but_ProjektOeffnen_Click(sender, null);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.but_ProjektOeffnen = new DevExpress.XtraEditors.SimpleButton();
            this.but_Cancel = new DevExpress.XtraEditors.SimpleButton();
            this.but_HauptprojektordnerUebernehmen = new DevExpress.XtraEditors.SimpleButton();
            this.gridControlHauptprojektordner = new DevExpress.XtraGrid.GridControl();
            this.gridViewHauptprojektordner = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridControlProjekte = new DevExpress.XtraGrid.GridControl();
            this.gridViewProjekte = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.tabbedControlGroup1 = new DevExpress.XtraLayout.TabbedControlGroup();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_but_ProjektUebernehmen = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lc_but_HauptprojektordnerUebernehmen = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_but_Cancel = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlHauptprojektordner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewHauptprojektordner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlProjekte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewProjekte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_ProjektUebernehmen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_HauptprojektordnerUebernehmen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_Cancel)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.but_ProjektOeffnen);
            this.layoutControl1.Controls.Add(this.but_Cancel);
            this.layoutControl1.Controls.Add(this.but_HauptprojektordnerUebernehmen);
            this.layoutControl1.Controls.Add(this.gridControlHauptprojektordner);
            this.layoutControl1.Controls.Add(this.gridControlProjekte);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(777, -1038, 812, 500);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(847, 661);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // but_ProjektOeffnen
            // 
            this.but_ProjektOeffnen.Location = new System.Drawing.Point(16, 590);
            this.but_ProjektOeffnen.Name = "but_ProjektOeffnen";
            this.but_ProjektOeffnen.Size = new System.Drawing.Size(815, 27);
            this.but_ProjektOeffnen.StyleController = this.layoutControl1;
            this.but_ProjektOeffnen.TabIndex = 8;
            this.but_ProjektOeffnen.Text = "Öffnen";
            this.but_ProjektOeffnen.Click += new System.EventHandler(this.but_ProjektOeffnen_Click);
            // 
            // but_Cancel
            // 
            this.but_Cancel.Location = new System.Drawing.Point(8, 627);
            this.but_Cancel.Name = "but_Cancel";
            this.but_Cancel.Size = new System.Drawing.Size(831, 27);
            this.but_Cancel.StyleController = this.layoutControl1;
            this.but_Cancel.TabIndex = 7;
            this.but_Cancel.Text = "Abbrechen";
            this.but_Cancel.Click += new System.EventHandler(this.but_Cancel_Click);
            // 
            // but_HauptprojektordnerUebernehmen
            // 
            this.but_HauptprojektordnerUebernehmen.Location = new System.Drawing.Point(16, 590);
            this.but_HauptprojektordnerUebernehmen.Name = "but_HauptprojektordnerUebernehmen";
            this.but_HauptprojektordnerUebernehmen.Size = new System.Drawing.Size(815, 27);
            this.but_HauptprojektordnerUebernehmen.StyleController = this.layoutControl1;
            this.but_HauptprojektordnerUebernehmen.TabIndex = 6;
            this.but_HauptprojektordnerUebernehmen.Text = "Übernehmen";
            this.but_HauptprojektordnerUebernehmen.Click += new System.EventHandler(this.but_HauptprojektordnerUebernehmen_Click);
            // 
            // gridControlHauptprojektordner
            // 
            this.gridControlHauptprojektordner.Location = new System.Drawing.Point(16, 56);
            this.gridControlHauptprojektordner.MainView = this.gridViewHauptprojektordner;
            this.gridControlHauptprojektordner.Name = "gridControlHauptprojektordner";
            this.gridControlHauptprojektordner.Size = new System.Drawing.Size(815, 532);
            this.gridControlHauptprojektordner.TabIndex = 4;
            this.gridControlHauptprojektordner.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewHauptprojektordner});
            this.gridControlHauptprojektordner.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.gridControlHauptprojektordner_MouseDoubleClick);
            // 
            // gridViewHauptprojektordner
            // 
            this.gridViewHauptprojektordner.DetailHeight = 431;
            this.gridViewHauptprojektordner.GridControl = this.gridControlHauptprojektordner;
            this.gridViewHauptprojektordner.Name = "gridViewHauptprojektordner";
            this.gridViewHauptprojektordner.OptionsBehavior.Editable = false;
            this.gridViewHauptprojektordner.OptionsView.ShowGroupPanel = false;
            this.gridViewHauptprojektordner.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gridViewHauptprojektordner_RowStyle);
            this.gridViewHauptprojektordner.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.gridViewsRecent_CustomUnboundColumnData);
            // 
            // gridControlProjekte
            // 
            this.gridControlProjekte.Location = new System.Drawing.Point(16, 43);
            this.gridControlProjekte.MainView = this.gridViewProjekte;
            this.gridControlProjekte.Name = "gridControlProjekte";
            this.gridControlProjekte.Size = new System.Drawing.Size(815, 545);
            this.gridControlProjekte.TabIndex = 5;
            this.gridControlProjekte.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewProjekte});
            this.gridControlProjekte.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.gridControlProjekte_MouseDoubleClick);
            // 
            // gridViewProjekte
            // 
            this.gridViewProjekte.DetailHeight = 431;
            this.gridViewProjekte.GridControl = this.gridControlProjekte;
            this.gridViewProjekte.Name = "gridViewProjekte";
            this.gridViewProjekte.OptionsBehavior.AllowIncrementalSearch = true;
            this.gridViewProjekte.OptionsBehavior.Editable = false;
            this.gridViewProjekte.OptionsView.ShowAutoFilterRow = true;
            this.gridViewProjekte.OptionsView.ShowGroupPanel = false;
            this.gridViewProjekte.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.gridViewsRecent_CustomUnboundColumnData);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.tabbedControlGroup1,
            this.lc_but_Cancel});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(847, 661);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // tabbedControlGroup1
            // 
            this.tabbedControlGroup1.CustomizationFormText = "tabbedControlGroup1";
            this.tabbedControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.tabbedControlGroup1.Name = "tabbedControlGroup1";
            this.tabbedControlGroup1.SelectedTabPage = this.layoutControlGroup3;
            this.tabbedControlGroup1.Size = new System.Drawing.Size(833, 620);
            this.tabbedControlGroup1.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup2,
            this.layoutControlGroup3});
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.CustomizationFormText = "Projekte";
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.lc_but_ProjektUebernehmen});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup3.Size = new System.Drawing.Size(817, 576);
            this.layoutControlGroup3.Text = "Projekte";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.gridControlProjekte;
            this.layoutControlItem2.CustomizationFormText = "Projekte";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "gridControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(817, 547);
            this.layoutControlItem2.Text = "Projekte";
            this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // lc_but_ProjektUebernehmen
            // 
            this.lc_but_ProjektUebernehmen.Control = this.but_ProjektOeffnen;
            this.lc_but_ProjektUebernehmen.CustomizationFormText = "lc_but_ProjektUebernehmen";
            this.lc_but_ProjektUebernehmen.Location = new System.Drawing.Point(0, 547);
            this.lc_but_ProjektUebernehmen.Name = "lc_but_ProjektUebernehmen";
            this.lc_but_ProjektUebernehmen.Size = new System.Drawing.Size(817, 29);
            this.lc_but_ProjektUebernehmen.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_ProjektUebernehmen.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "Hauptprojektverzeichnisse";
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.emptySpaceItem1,
            this.lc_but_HauptprojektordnerUebernehmen});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Size = new System.Drawing.Size(817, 576);
            this.layoutControlGroup2.Text = "Hauptprojektordner";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.gridControlHauptprojektordner;
            this.layoutControlItem1.CustomizationFormText = "Hauptprojektordner";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 13);
            this.layoutControlItem1.Name = "gridControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(817, 534);
            this.layoutControlItem1.Text = "Hauptprojektordner";
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItem1.MaxSize = new System.Drawing.Size(0, 13);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(12, 13);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(817, 13);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lc_but_HauptprojektordnerUebernehmen
            // 
            this.lc_but_HauptprojektordnerUebernehmen.Control = this.but_HauptprojektordnerUebernehmen;
            this.lc_but_HauptprojektordnerUebernehmen.CustomizationFormText = "Übernehmen";
            this.lc_but_HauptprojektordnerUebernehmen.Location = new System.Drawing.Point(0, 547);
            this.lc_but_HauptprojektordnerUebernehmen.Name = "Button_HauptprojektordnerUebernehmen";
            this.lc_but_HauptprojektordnerUebernehmen.Size = new System.Drawing.Size(817, 29);
            this.lc_but_HauptprojektordnerUebernehmen.Text = "Übernehmen";
            this.lc_but_HauptprojektordnerUebernehmen.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_HauptprojektordnerUebernehmen.TextVisible = false;
            // 
            // lc_but_Cancel
            // 
            this.lc_but_Cancel.Control = this.but_Cancel;
            this.lc_but_Cancel.CustomizationFormText = "lc_but_Cancel";
            this.lc_but_Cancel.Location = new System.Drawing.Point(0, 620);
            this.lc_but_Cancel.Name = "lc_but_Cancel";
            this.lc_but_Cancel.Size = new System.Drawing.Size(833, 29);
            this.lc_but_Cancel.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_Cancel.TextVisible = false;
            // 
            // xctrlLetztePfade
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "xctrlLetztePfade";
            this.Size = new System.Drawing.Size(847, 661);
            this.Load += new System.EventHandler(this.xctrlLetztePfade_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlHauptprojektordner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewHauptprojektordner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlProjekte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewProjekte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_ProjektUebernehmen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_HauptprojektordnerUebernehmen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_Cancel)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
#pragma warning restore 1591
