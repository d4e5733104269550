using AchsManager;
using static AchsManager.Data;
using DevExpress.Utils;
using DevExpress.Utils.Extensions;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout.Utils;
using ixderen;
using zendaZa;
using torvaRel;
using quanoRel.QP;
using bridaVik;
using bridaVik.DataStructures;
using static lorlaZa.graphicDataSourceModule;
using garvotor_Imagemanagement;
using fennoNor;
using WelvaNix;
using Okstra;
using Oklabi;
using Oklabi_NET;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using quaveNia;

namespace lorsaTra
{
    public class xFormEasyAMExportLandXML : XtraForm
    {
        /// <summary>
        /// Read and written only in listBoxControlHorizonte_DrawItem.
        /// </summary>
        private List<int> indexList = new List<int>();
        List<AxisObject> checkedAxes = new List<AxisObject>();
        /// <summary>
        /// Selection currently shown in the lists. For a checked export row it is the same object
        /// stored in that row's ObjectSelection cell, so edits made through it persist in the row.
        /// In QPNachDGM mode it is a fresh CheckAchse holding the constructor's axis.
        /// </summary>
        public CheckAchse _checkedAchse = new CheckAchse();
        /// <summary>
        /// One row per axis, with the columns named by ColumnNames. It stays null in QPNachDGM
        /// mode, where the grid is hidden and never bound.
        /// </summary>
        DataTable axesTable;
        /// <summary>
        /// Set once in the constructor; every handler branches on it to decide which controls and
        /// which export path apply.
        /// </summary>
        CallingType currentCallingType;
        /// <summary>
        /// The grid column fields are looked up by name in xFormEasyAMExportAxes_Load and stay null
        /// before that. In QPNachDGM mode the Load handler is detached, so they stay null for the
        /// whole life of the form.
        /// </summary>
        GridColumn gridColumnAchse;
        GridColumn gridColumnAchseName;
        GridColumn gridColumnAchseNeu;
        GridColumn gridColumnGewaehlt;
        GridColumn gridColumnObject;
        GridColumn gridColumnObjectSelection;
        /// <summary>
        /// Assigned only when the constructor gets a non-null axis. The QPNachDGM path reads its
        /// AxisID and InternalAxis.
        /// </summary>
        AxisObject currentAxis;
        /// <summary>
        /// Text of the focused row's NewAxisID cell, or "" until a row has been read.
        /// initializeObjectsFromGenericList and FocusedRowChanged pass it to int.Parse, so it must
        /// hold an integer whenever it is not empty.
        /// </summary>
        private string selectedAchse = "";
        bool isCommaSeparated;
        /// <summary>
        /// Window titles keyed by calling type. initializeDictionary fills it with Dictionary.Add,
        /// which throws on a duplicate key, so it can run only once per instance.
        /// </summary>
        Dictionary<CallingType, String> callingTypeDictionary = new Dictionary<CallingType, string>();
        /// <summary>
        /// Querprofil axis matching the current axis ID. fillStationsList reads its stations, so it
        /// must be set before the lists are built.
        /// </summary>
        Querprofil.Achse achse = null;
        /// <summary>
        /// Result of LoadObjectsFromEQP in fillQPControls. It stays null when the project folder
        /// has no matching file or loading fails, and every Querprofil lookup checks it first.
        /// </summary>
        Querprofil querprofilLoaded = null;

        /// <summary>
        /// Designer container, disposed in Dispose. The tool-tip controller is registered with it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton butOK;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewAxesExport;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.SimpleButton butCancel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupQuerprofil;
        private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxControlStationen;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkedListBoxControlStationen;
        private DevExpress.XtraEditors.ListBoxControl listBoxControlHorizonte;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemListboxHorizonte;
        private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxControlPunkte;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.CheckBox checkBoxGRPObjects;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemVisible;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemFachbedeutungsListe;
        private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxControlHorizonte;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCheckedListBoxHotizonte;
        private DevExpress.XtraEditors.CheckEdit checkEditAllStations;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAllStations;
        private DevExpress.XtraEditors.CheckEdit checkEditAllPoints;
        private DevExpress.XtraEditors.CheckEdit checkEditAllHorizons;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAllHorizons;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAllPoints;
        private DevExpress.XtraEditors.CheckEdit checkEditCreate3DLines;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEditCreate3DLines;
        private DevExpress.XtraTreeList.TreeList treeListGradients;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemGradienten;

        public xFormEasyAMExportLandXML(AxisObject currentAxis, CallingType cType)
        {
            // A null argument leaves the field null, so the later ?. on AxisName yields a null
            // axis name and the title of the QPNachDGM mode just omits it.
            if (currentAxis != null)
            {
                this.currentAxis = currentAxis;
            }

            // Must come before either InitializeComponent call, because both branches index
            // callingTypeDictionary with cType right after building the controls.
            initializeDictionary(this.currentAxis?.AxisName);

            currentCallingType = cType;

            // QPNachDGM mode edits the cross-section selection of the single axis passed in. The
            // other modes list every axis in the grid.
            if (currentCallingType == CallingType.QPNachDGM) //neuer Querprofilabschnitt oVSM
            {
                InitializeComponent();
                this.Text = callingTypeDictionary[cType].ToString();

                // Sorting is set before any DataSource is bound, so every later rebinding is shown
                // in ascending order.
                checkedListBoxControlPunkte.SortOrder = System.Windows.Forms.SortOrder.Ascending;
                checkedListBoxControlStationen.SortOrder = System.Windows.Forms.SortOrder.Ascending;
                listBoxControlHorizonte.SortOrder = System.Windows.Forms.SortOrder.Ascending;

                // The axes grid and its spacer are hidden because this mode works on one axis
                // only. The gradient tree is hidden because gradients play no part in the point
                // selection.
                this.layoutControlItem1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                this.emptySpaceItem2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                this.layoutControlItemGradienten.Visibility = LayoutVisibility.Never;

                this.layoutControlItemFachbedeutungsListe.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                this.layoutControlItemVisible.Visibility = LayoutVisibility.Never;
                this.layoutControlItemAllHorizons.Visibility = LayoutVisibility.Never;
                this.layoutControlItemCheckedListBoxHotizonte.Visibility = LayoutVisibility.Never;
                // Only this mode shows the 3D-lines option. Its value goes to
                // calculateHullAndTriangulate in but_Uebernehmen_Click.
                this.lc_checkEditCreate3DLines.Visibility = LayoutVisibility.Always;

                // InitializeComponent wired these handlers. Without a DataSource the grid has no
                // columns, so the Load handler, which looks columns up by name, and the row
                // handlers, which read cells, are detached for this mode.
                this.Load -= new EventHandler(this.xFormEasyAMExportAxes_Load);
                gridViewAxesExport.FocusedRowChanged -= new FocusedRowChangedEventHandler(this.gridViewAxesExport_FocusedRowChanged);
                gridViewAxesExport.CellValueChanging -= new CellValueChangedEventHandler(this.gridViewAxesExport_CellValueChanging);
                // Runs here rather than in Load because Load has just been detached. It sets
                // querprofilLoaded and, in this mode, does not call FocusedRowChanged.
                fillQPControls();
                // Both lists start empty, so when no Querprofil was loaded the form opens with
                // nothing to pick.
                checkedListBoxControlStationen.DataSource = null;
                checkedListBoxControlPunkte.DataSource = null;
                if (querprofilLoaded != null)
                {
                    string id = currentAxis.AxisID.ToString();
                    // The Querprofil axis is matched by the text form of AxisID. The assignment
                    // also stores it in achse, which fillStationsList needs.
                    if ((achse = querprofilLoaded.getAchseByID(id)) != null)
                    {
                        // A new CheckAchse starts with no stations or horizons, so every list
                        // begins unchecked.
                        _checkedAchse = new CheckAchse();
                        _checkedAchse._Achse = achse;
                        initializeObjectsFromGenericList();
                    }
                    else
                    {
                        // The form cannot be closed while it is still being built, so the close is
                        // deferred to the Load event. The form then closes as soon as it is shown.
                        DialogResult result = MessageBox.Show("Für die Achse mit der Achsen-ID \"" + id + "\" ist kein Querprofil vorhanden!");
                        this.Load += new EventHandler(this.Form_CloseOnStart);
                    }
                }
            }

            //LandXML Export
            //LandXML ohne QP
            //OKSTRA Export
            else
            {
                InitializeComponent();
                this.Text = callingTypeDictionary[cType].ToString();

                checkedListBoxControlPunkte.SortOrder = System.Windows.Forms.SortOrder.Ascending;
                checkedListBoxControlStationen.SortOrder = System.Windows.Forms.SortOrder.Ascending;
                listBoxControlHorizonte.SortOrder = System.Windows.Forms.SortOrder.Ascending;

                // The table backs the grid. Object and ObjectSelection hold references, so each
                // row keeps its AxisObject and its own selection for the lifetime of the form.
                axesTable = new DataTable();

                DataColumn cID = axesTable.Columns.Add(ColumnNames.AxisID.ToString(), typeof(string));
                DataColumn cName = axesTable.Columns.Add(ColumnNames.AxisName.ToString(), typeof(string));
                DataColumn cNewID = axesTable.Columns.Add(ColumnNames.NewAxisID.ToString(), typeof(string));
                DataColumn cObject = axesTable.Columns.Add(ColumnNames.Object.ToString(), typeof(AxisObject));
                DataColumn cChecked = axesTable.Columns.Add(ColumnNames.Checked.ToString(), typeof(bool));
                DataColumn cObjSelection = axesTable.Columns.Add(ColumnNames.ObjectSelection.ToString(), typeof(CheckAchse));

                DataRow update;
                foreach (AxisObject obj in _Instance.listOfAxes)
                {
                    // An axis without a matching Querprofil axis is skipped only when
                    // querprofilLoaded is already set at this point. Otherwise every axis gets a
                    // row.
                    if (currentCallingType == CallingType.LandXMLExport || currentCallingType == CallingType.OkstraExport)
                    {
                        if (querprofilLoaded != null)
                        {
                            if ((achse = querprofilLoaded.getAchseByID(obj.AxisID)) == null)
                                continue;
                        }
                    }
                    // NewAxisID starts as a copy of AxisID, and Checked starts true, so every axis
                    // is selected for export until the user unticks it.
                    update = axesTable.NewRow();
                    update[ColumnNames.AxisID.ToString()] = obj.AxisID;
                    update[ColumnNames.AxisName.ToString()] = obj.AidName;
                    update[ColumnNames.NewAxisID.ToString()] = obj.AxisID;
                    update[ColumnNames.Object.ToString()] = obj;
                    // Each row gets its own empty CheckAchse, so the selections of different axes
                    // never share state.
                    update[ColumnNames.ObjectSelection.ToString()] = new CheckAchse();
                    update[ColumnNames.Checked.ToString()] = true;
                    axesTable.Rows.Add(update);
                }

                // Binding generates the grid columns that xFormEasyAMExportAxes_Load later fetches
                // by name.
                gridControl1.DataSource = axesTable;

                //for quick export all checked axes gradients are filled into _Gradienten
                AddGradientsToCheckedAxises();
                // The tree starts with the first axis of listOfAxes. This matches the first grid
                // row as long as no axis was skipped above.
                if (_Instance.listOfAxes.Count > 0)
                {
                    LoadGradientsOfAxis(_Instance.listOfAxes[0]);
                }
                // The focused row's CheckAchse now holds every gradient of its axis, so all leaf
                // nodes start checked and the root becomes Checked too.
                LoadGradientsCheckState();

                layoutControlItemGradienten.Visibility = LayoutVisibility.Always;
                // The mode without Querprofil hides the station, horizon and point controls. Only
                // the grid and the gradient tree remain, and the group caption is changed.
                if (currentCallingType == CallingType.LandXMLExportOhneQP)
                {
                    this.lc_checkedListBoxControlStationen.Visibility = LayoutVisibility.Never;
                    this.layoutControlItemAllStations.Visibility = LayoutVisibility.Never;
                    this.layoutControlItem3.Visibility = LayoutVisibility.Never;
                    this.layoutControlItemCheckedListBoxHotizonte.Visibility = LayoutVisibility.Never;
                    this.layoutControlItemAllHorizons.Visibility = LayoutVisibility.Never;
                    this.layoutControlItemListboxHorizonte.Visibility = LayoutVisibility.Never;
                    this.layoutControlItemAllPoints.Visibility = LayoutVisibility.Never;
                    this.layoutControlItem1.Visibility = LayoutVisibility.Always;

                    this.layoutControlItemVisible.Visibility = LayoutVisibility.Never;
                    this.lc_checkEditCreate3DLines.Visibility = LayoutVisibility.Never;
                    layoutControlGroupQuerprofil.Text = "Export Optionen";
                }
                else if (currentCallingType == CallingType.LandXMLExport)
                {
                    this.layoutControlItemCheckedListBoxHotizonte.Visibility = LayoutVisibility.Never;
                    this.layoutControlItemAllHorizons.Visibility = LayoutVisibility.Never;
                    this.layoutControlItemVisible.Visibility = LayoutVisibility.Never;
                    this.lc_checkEditCreate3DLines.Visibility = LayoutVisibility.Never;
                }
                else if (currentCallingType == CallingType.OkstraExport)
                {
                    // OKSTRA swaps the single horizon list for the checked horizon list and hides
                    // the points, because the OKSTRA export takes horizons from _Horizonte and
                    // writes all points of each one.
                    this.layoutControlItem1.Visibility = LayoutVisibility.Never;
                    this.layoutControlItemListboxHorizonte.Visibility = LayoutVisibility.Never;
                    this.layoutControlItemCheckedListBoxHotizonte.Visibility = LayoutVisibility.Always;
                    this.layoutControlItemAllHorizons.Visibility = LayoutVisibility.Always;
                    this.layoutControlItem3.Visibility = LayoutVisibility.Never;
                    this.layoutControlItemAllPoints.Visibility = LayoutVisibility.Never;
                    this.lc_checkEditCreate3DLines.Visibility = LayoutVisibility.Never;
                }
            }

            // Runs for every mode, after whichever InitializeComponent call has created the
            // buttons.
            setImages();
        }

        /// <summary>
        /// Closes without exporting. The selection objects are simply dropped with the form.
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Only the QPNachDGM title includes the axis name. The other three titles are fixed.
        /// </summary>
        public void initializeDictionary(string axisName)
        {
            callingTypeDictionary.Add(CallingType.QPNachDGM, "Neuer Querprofil-Abschnitt am DGM erzeugen für Achse " + axisName + " bei Station");
            callingTypeDictionary.Add(CallingType.LandXMLExport, "Achse und zugehöriges Querprofil exportieren als LandXML");
            callingTypeDictionary.Add(CallingType.LandXMLExportOhneQP, "Achse exportieren als LandXML");
            callingTypeDictionary.Add(CallingType.OkstraExport, "Achse und zugehöriges Querprofil exportieren als OKSTRA");
        }

        /// <summary>
        /// Replaces each row's gradient selection with the full gradient list of its axis. An axis
        /// with no gradients therefore leaves an empty selection. Every row must hold a CheckAchse
        /// and an AxisObject, which the constructor guarantees.
        /// </summary>
        private void AddGradientsToCheckedAxises()
        {
            foreach (DataRow row in axesTable.Rows)
            {
                var checkAxis = row[ColumnNames.ObjectSelection.ToString()] as CheckAchse;

                var obj = row[ColumnNames.Object.ToString()] as AxisObject;
                // Clear before AddRange keeps a second call from doubling the entries.
                checkAxis._Gradienten.Clear();
                checkAxis._Gradienten.AddRange(obj.axisGradients);
            }
        }

        /// <summary>
        /// Both images are fetched at 24 by 24 pixels from the shared image store.
        /// </summary>
        public void setImages()
        {
            this.butOK.ImageOptions.Image = Management._Instance.GetImage("accept1", true, 24, 24);
            this.butCancel.ImageOptions.Image = Management._Instance.GetImage("Delete", true, 24, 24);
        }

        /// <summary>
        /// Attached only when the constructor found no Querprofil for the axis.
        /// </summary>
        private void Form_CloseOnStart(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Runs only in the export modes. The columns exist only after the DataTable was bound in
        /// the constructor.
        /// </summary>
        private void xFormEasyAMExportAxes_Load(object sender, EventArgs e)
        {
            // GridColumnAchse
            gridColumnAchse = gridViewAxesExport.Columns[ColumnNames.AxisID.ToString()];
            // The ID, object and selection columns hold data the handlers read, so they are hidden
            // rather than removed.
            gridColumnAchse.Visible = false;
            // object column
            gridColumnObject = gridViewAxesExport.Columns[ColumnNames.Object.ToString()];
            gridColumnObject.Visible = false;
            gridColumnObjectSelection = gridViewAxesExport.Columns[ColumnNames.ObjectSelection.ToString()];
            gridColumnObjectSelection.Visible = false;

            // GridColumnAchseName
            gridColumnAchseName = gridViewAxesExport.Columns[ColumnNames.AxisName.ToString()];
            gridColumnAchseName.Caption = ColumnNames.AxisName.GetDescription();
            gridColumnAchseName.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            gridColumnAchseName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;

            // GridColumnAchseNeu
            gridColumnAchseNeu = gridViewAxesExport.Columns[ColumnNames.NewAxisID.ToString()];
            gridColumnAchseNeu.Caption = ColumnNames.NewAxisID.GetDescription();
            // NewAxisID is stored as a string. The numeric format with "f0" shows a whole number
            // with no decimals.
            gridColumnAchseNeu.DisplayFormat.FormatType = FormatType.Numeric;
            gridColumnAchseNeu.DisplayFormat.FormatString = "f0";
            gridColumnAchseNeu.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            gridColumnAchseNeu.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            gridColumnAchseNeu.MinWidth = 60;
            gridColumnAchseNeu.MaxWidth = 60;

            // _gridColumnGewaehlt
            gridColumnGewaehlt = gridViewAxesExport.Columns[ColumnNames.Checked.ToString()];
            gridColumnGewaehlt.Caption = ColumnNames.Checked.GetDescription();
            gridColumnGewaehlt.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            gridColumnGewaehlt.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            gridColumnGewaehlt.MinWidth = 60;
            gridColumnGewaehlt.MaxWidth = 60;

            // Only the OKSTRA mode shows the combo box item and the checkbox.
            if (currentCallingType == CallingType.OkstraExport)
            {
                layoutControlItemFachbedeutungsListe.Visibility = LayoutVisibility.Always;
                checkBoxGRPObjects.Visible = true;
            }
            else
            {
                layoutControlItemFachbedeutungsListe.Visibility = LayoutVisibility.Never;
                checkBoxGRPObjects.Visible = false;
            }

            // Runs last so that the column fields set above are ready when it calls
            // FocusedRowChanged for the initially focused row.
            fillQPControls();
        }

        /// <summary>
        /// Only the first file returned for the pattern in the project folder is used, and an empty
        /// folder returns quietly with querprofilLoaded left null.
        /// </summary>
        private void fillQPControls()
        {
            string[] files = Directory.GetFiles(Projekt._Instance._Projektpfad, "*.e" + "qp");

            if (files.Length == 0) return;

            // On success the lists are rebuilt for the focused row. The null arguments are
            // harmless, because FocusedRowChanged never reads sender or e.
            if (quanoRel.QP.Functions._Instance.LoadObjectsFromEQP(files[0].ToString(), out querprofilLoaded))
            {
                if (currentCallingType == CallingType.LandXMLExport || currentCallingType == CallingType.OkstraExport ||
                    currentCallingType == CallingType.LandXMLExportOhneQP)
                {
                    gridViewAxesExport_FocusedRowChanged(null, null);
                }
            }
            else
            {
                // A load failure only produces a message in LandXML mode. In OKSTRA mode the whole
                // cross-section group is hidden instead, so only axes and gradients can be
                // exported.
                if (currentCallingType == CallingType.LandXMLExport)
                {
                    DialogResult result = MessageBox.Show("Es ist kein Querprofil zum Export vorhanden!");
                }

                if (currentCallingType == CallingType.OkstraExport)
                {
                    this.layoutControlGroupQuerprofil.Visibility = LayoutVisibility.Never;
                }

                return;
            }
        }

        /// <summary>
        /// Checked rows with a blank NewAxisID get a cell error. The method returns nothing, so its
        /// callers go on with the export either way.
        /// </summary>
        private void checkForInvalidAxesIDs()
        {
            foreach (DataRow row in this.axesTable.Rows)
            {
                // The Checked cell holds a bool set at construction, so its text is "True" or
                // "False" and bool.Parse can read it.
                if (bool.Parse(row[ColumnNames.Checked.ToString()].ToString()))
                {
                    if (string.IsNullOrWhiteSpace(row[ColumnNames.NewAxisID.ToString()].ToString()))
                    {
                        row.SetColumnError(ColumnNames.NewAxisID.ToString(), "neue AchsenID muss angegeben werden!");
                    }
                }
            }
        }

        /// <summary>
        /// Ticks every currently selected item. The same logic as the three SelectedIndexChanged
        /// handlers, for any checked list.
        /// </summary>
        private void checkSelectedItems(CheckedListBoxControl control)
        {
            for (int i = 0; i < control.SelectedIndices.Count; i++)
            {
                control.SetItemChecked(control.SelectedIndices[i], true);
            }
        }

        /// <summary>
        /// The order matters. Horizons are collected from the checked stations, so stations must be
        /// bound and checked first. Points come from the horizon selected in the list, so
        /// checkHorizonsList must run before fillPointsList. Each fill rebinds its control, which
        /// clears the checks before the matching check step restores them from _checkedAchse.
        /// </summary>
        private void initializeObjectsFromGenericList()
        {
            fillStationsList();
            checkStationsList();
            fillHorizonsList();
            checkHorizonsList();
            fillHorizonListChecked();
            checkHorizonList();
            fillPointsList();
            checkPointsList();

            // In QPNachDGM mode selectedAchse is still "", so the gradient tree is skipped.
            // Otherwise the ID must parse as an int.
            if (selectedAchse != "")
            {
                var selectedAxis = _Instance.getAxisObjectByID(int.Parse(selectedAchse));
                LoadGradientsOfAxis(selectedAxis);
                LoadGradientsCheckState();
            }
        }

        /// <summary>
        /// Name and NewAxisID can't be edited; of the visible columns only Checked accepts input.
        /// </summary>
        private void gridViewAxesExport_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (gridViewAxesExport.FocusedColumn == this.gridColumnAchseName || gridViewAxesExport.FocusedColumn == this.gridColumnAchseNeu)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Reset clears any style left from another cell, and the grey background marks the
        /// read-only name column.
        /// </summary>
        private void gridViewAxesExport_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            e.Appearance.Reset();
            if (e.Column == this.gridColumnAchseName)
            {
                e.Appearance.BackColor = Color.LightGray;
            }
        }

        /// <summary>
        /// For a NewAxisID edit, every checked row whose ID already equals the typed value gets an
        /// error and every other row is cleared. For example, with checked rows "1" and "2", typing
        /// "2" into the first row flags the second row. During Changing the edited row still holds
        /// its old value, so it is not flagged.
        /// </summary>
        private void gridViewAxesExport_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            string val = e.Value.ToString();
            if (e.Column == this.gridColumnAchseNeu)
            {
                foreach (DataRow row in axesTable.Rows)
                {
                    if (!string.IsNullOrWhiteSpace(val) && row[ColumnNames.NewAxisID.ToString()].ToString() == val && bool.Parse(row[ColumnNames.Checked.ToString()].ToString()))
                    {
                        row.SetColumnError(ColumnNames.NewAxisID.ToString(), "Achsen ID ist bereits vorhanden und fuer uebernahme ausgewaehlt!");
                    }
                    else
                    {
                        row.SetColumnError(ColumnNames.NewAxisID.ToString(), "");
                    }
                }
            }
        }

        /// <summary>
        /// Calls must come in pairs of false then true. += does not check for duplicates, so
        /// enabling twice would run every handler twice per event. The designer already attaches
        /// these handlers, so the first call must be false. The handlers of
        /// checkedListBoxControlHorizonte are not part of the set.
        /// </summary>
        private void enableDisableControlEvents(bool enabled)
        {
            if (enabled)
            {
                checkedListBoxControlStationen.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(checkedListBoxControlStationen_ItemCheck);
                checkedListBoxControlStationen.SelectedIndexChanged += new EventHandler(checkedListBoxControlStationen_SelectedIndexChanged);

                listBoxControlHorizonte.SelectedValueChanged += new EventHandler(listBoxControlHorizonte_SelectedValueChanged);
                checkedListBoxControlPunkte.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(checkedListBoxControlPunkte_ItemCheck);
                checkedListBoxControlPunkte.SelectedIndexChanged += new EventHandler(checkedListBoxControlPunkte_SelectedIndexChanged);
                treeListGradients.AfterCheckNode += treeListGradients_AfterCheckNode;
            }
            else
            {
                checkedListBoxControlStationen.ItemCheck -= new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(checkedListBoxControlStationen_ItemCheck);
                checkedListBoxControlStationen.SelectedIndexChanged -= new EventHandler(checkedListBoxControlStationen_SelectedIndexChanged);
                listBoxControlHorizonte.SelectedValueChanged -= new EventHandler(listBoxControlHorizonte_SelectedValueChanged);
                checkedListBoxControlPunkte.ItemCheck -= new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(checkedListBoxControlPunkte_ItemCheck);
                checkedListBoxControlPunkte.SelectedIndexChanged -= new EventHandler(checkedListBoxControlPunkte_SelectedIndexChanged);
                treeListGradients.AfterCheckNode -= treeListGradients_AfterCheckNode;
            }
        }

        /// <summary>
        /// Handlers are detached first, so that clearing and rebinding the lists does not write the
        /// empty states back into the selection of the row that lost focus.
        /// </summary>
        private void gridViewAxesExport_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            enableDisableControlEvents(false);
            checkedListBoxControlStationen.DataSource = null;
            listBoxControlHorizonte.DataSource = null;
            checkedListBoxControlHorizonte.DataSource = null;
            checkedListBoxControlPunkte.DataSource = null;

            // Path for the export modes that have a Querprofil. The focused row's NewAxisID text
            // selects the Querprofil axis.
            if ((currentCallingType == CallingType.LandXMLExport || currentCallingType == CallingType.OkstraExport) && querprofilLoaded != null) //LandXML/Okstra Export
            {
                selectedAchse = gridViewAxesExport.GetFocusedRowCellValue(gridColumnAchseNeu).ToString();
                if ((achse = querprofilLoaded.getAchseByID(selectedAchse)) != null)
                {
                    // For an unchecked row the lists stay empty and _checkedAchse is left
                    // unchanged.
                    if ((bool)gridViewAxesExport.GetFocusedRowCellValue(gridColumnGewaehlt))
                    {
                        _checkedAchse = gridViewAxesExport.GetFocusedRowCellValue(gridColumnObjectSelection) as CheckAchse;
                        // A CheckAchse with no axis, or with an axis without a name, belongs to a
                        // row shown for the first time. It gets the Querprofil axis attached. On
                        // later visits the stored axis and its picks are kept.
                        if ((_checkedAchse._Achse == null) || (_checkedAchse._Achse._Name.Length == 0))
                        {
                            _checkedAchse._Achse = achse;
                        }
                        initializeObjectsFromGenericList();
                    }
                }
                else
                {
                    // An axis missing from the Querprofil shows no gradients, because the tree is
                    // cleared instead of loaded.
                    treeListGradients.DataSource = null;
                }
            }
            else if (this.gridColumnAchseNeu != null)
            {
                selectedAchse = gridViewAxesExport.GetFocusedRowCellValue(gridColumnAchseNeu).ToString();
                // Without a Querprofil only the gradient tree is refreshed. Its check state comes
                // from the focused row's CheckAchse whether or not the row is checked.
                if (selectedAchse != "")
                {
                    if ((bool)gridViewAxesExport.GetFocusedRowCellValue(gridColumnGewaehlt))
                    {
                        _checkedAchse = gridViewAxesExport.GetFocusedRowCellValue(gridColumnObjectSelection) as CheckAchse;
                    }

                    var selectedAxis = _Instance.getAxisObjectByID(int.Parse(selectedAchse));
                    LoadGradientsOfAxis(selectedAxis);
                    LoadGradientsCheckState();
                }
            }
            enableDisableControlEvents(true);
        }

        /// <summary>
        /// e.State is the new state of the item at e.Index. The wrapper holds the station object,
        /// and matching below compares with == on _Station.
        /// </summary>
        private void checkedListBoxControlStationen_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            CheckAchse.CheckStation chkStation = new CheckAchse.CheckStation();
            chkStation._Station = checkedListBoxControlStationen.GetItem(e.Index) as Querprofil.Station;

            if (e.State == System.Windows.Forms.CheckState.Checked)
            {
                bool exists = false;
                // The scan runs over the full list and then adds only if no entry matched, so a
                // station is never stored twice.
                foreach (CheckAchse.CheckStation chk in _checkedAchse._Stationen)
                {
                    if (chk._Station == chkStation._Station)
                    {
                        exists = true;
                    }
                }

                if (!exists)
                {
                    _checkedAchse._Stationen.Add(chkStation);
                }
            }
            else
            {
                // break ends the loop right after Remove. Letting a foreach continue over a List
                // it has just changed would throw InvalidOperationException.
                foreach (CheckAchse.CheckStation chk in _checkedAchse._Stationen)
                {
                    if (chk._Station == chkStation._Station)
                    {
                        bool removed = _checkedAchse._Stationen.Remove(chk);
                        break;
                    }
                }
            }

            // Both horizon lists depend on which stations are checked, so they are rebuilt after
            // every station click.
            fillHorizonListChecked();
            fillHorizonsList();
        }

        /// <summary>
        /// The stations are copied into a new list before sorting, so achse._Stationen keeps its
        /// own order. achse must not be null here.
        /// </summary>
        private void fillStationsList()
        {
            List<Querprofil.Station> sList = new List<Querprofil.Station>();

            foreach (Querprofil.Station s in achse._Stationen)
            {
                sList.Add(s);
            }

            sList.Sort(Querprofil.Station.CompareByStationName);
            checkedListBoxControlStationen.DataSource = sList;
        }

        /// <summary>
        /// Each item is first unchecked and then checked again if _checkedAchse holds a station
        /// with the same _Station value. control_itemsCount runs in step with item, so both index
        /// the same entry.
        /// </summary>
        private void checkStationsList()
        {
            int control_itemsCount = 0;
            for (int item = 0; item < checkedListBoxControlStationen.ItemCount; item++)
            {
                Querprofil.Station s = checkedListBoxControlStationen.GetItem(item) as Querprofil.Station;

                checkedListBoxControlStationen.SetItemChecked(control_itemsCount, false);
                foreach (CheckAchse.CheckStation chk in _checkedAchse._Stationen)
                {
                    if (s._Station == chk._Station._Station)
                    {
                        checkedListBoxControlStationen.SetItemChecked(control_itemsCount, true);
                        break;
                    }
                }
                control_itemsCount++;
            }
        }

        /// <summary>
        /// Reads the hidden Object cell of the focused grid row.
        /// </summary>
        private AxisObject GetSelectedAxis()
        {
            return gridViewAxesExport.GetFocusedDataRow()[ColumnNames.Object.ToString()] as AxisObject;
        }

        /// <summary>
        /// The focused row's CheckAchse. The gradient tree reads and writes through this, not
        /// through _checkedAchse.
        /// </summary>
        private CheckAchse GetSelectedCheckAxis()
        {
            return gridViewAxesExport.GetFocusedDataRow()[ColumnNames.ObjectSelection.ToString()] as CheckAchse;
        }

        /// <summary>
        /// Yields an empty sequence when the focused row's cell holds no CheckAchse, so callers can
        /// test membership without a null check.
        /// </summary>
        private IEnumerable<AxisGradient> GetCurrentCheckedGradients()
        {
            return GetSelectedCheckAxis()?._Gradienten ?? Enumerable.Empty<AxisGradient>();
        }

        /// <summary>
        /// The tree always has a single root, a CheckGradient with no gradient, whose Children list
        /// the axis's gradients. ChildListFieldName tells the tree where the children are. A null
        /// axis or one with no gradients clears the tree instead.
        /// </summary>
        void LoadGradientsOfAxis(AxisObject axis)
        {
            if (axis == null || axis.axisGradients.Count == 0)
            {
                treeListGradients.DataSource = null;
            }
            else
            {
                var gradients = new CheckGradient(null, axis.axisGradients).Yield().ToList();
                treeListGradients.ChildListFieldName = nameof(CheckGradient.Children);
                treeListGradients.DataSource = gradients;
                treeListGradients.ExpandAll();

            }
        }

        /// <summary>
        /// Nodes are visited in reverse iterator order, so the children listed after the root are
        /// set before the root computes its state from them.
        /// </summary>
        void LoadGradientsCheckState()
        {
            foreach (var node in treeListGradients.NodesIterator.All.Reverse())
            {
                AxisGradient gradient = (treeListGradients.GetDataRecordByNode(node) as CheckGradient).Gradient;
                CheckState state;

                // Gradient is Parent
                if (gradient == null)
                {
                    state = node.Nodes.All(n => n.Checked)
                        ? CheckState.Checked
                        : node.Nodes.Any(n => n.Checked || n.CheckState == CheckState.Indeterminate)
                            ? CheckState.Indeterminate
                            : CheckState.Unchecked;
                }
                else
                {
                    // A leaf is checked exactly when its gradient is in the focused row's
                    // selection.
                    state = GetCurrentCheckedGradients().Contains(gradient) ? CheckState.Checked : CheckState.Unchecked;
                }

                treeListGradients.SetNodeCheckState(node, state);
            }
        }

        /// <summary>
        /// The points list is cleared first, so it never shows points of the previous horizon. Any
        /// exception inside the try is discarded.
        /// </summary>
        private void listBoxControlHorizonte_SelectedValueChanged(object sender, EventArgs e)
        {
            checkedListBoxControlPunkte.Items.Clear();

            try
            {
                if (listBoxControlHorizonte.SelectedValue != null)
                {
                    if (listBoxControlHorizonte.SelectedValue is Querprofil.Horizont)
                    {
                        Querprofil.Horizont horizont = listBoxControlHorizonte.SelectedValue as Querprofil.Horizont;
                        // Choosing a horizon always creates a new CheckHorizont, so points checked
                        // under the horizon chosen before are dropped from the selection.
                        _checkedAchse._SelectedHorizont = new CheckAchse.CheckHorizont();
                        _checkedAchse._SelectedHorizont._Horizont = horizont;
                    }
                }
                fillPointsList();
            }
            catch { }
        }

        /// <summary>
        /// Collects the horizons of every checked station, keeping one per _KZ. For example,
        /// stations with _KZ 1 and 2 and with _KZ 2 and 3 yield three horizons, and the _KZ 2 entry
        /// comes from the station earlier in the list. The result is sorted by name before binding.
        /// </summary>
        private void fillHorizonsList()
        {
            bool found = false;
            listBoxControlHorizonte.Items.Clear();
            checkedListBoxControlPunkte.Items.Clear();

            List<Querprofil.Horizont> allHorizonte = new List<Querprofil.Horizont>();

            for (int itemStNo = 0; itemStNo < checkedListBoxControlStationen.ItemCount; itemStNo++)
            {
                if (checkedListBoxControlStationen.GetItemChecked(itemStNo))
                {
                    Querprofil.Station station = checkedListBoxControlStationen.GetItem(itemStNo) as Querprofil.Station;
                    foreach (Querprofil.Horizont horizont in station._AllocatedHorizonte)
                    {
                        found = false;

                        // An exception while comparing is discarded and the horizon is skipped.
                        // The loop continues with the next one.
                        try
                        {
                            foreach (Querprofil.Horizont h in allHorizonte)
                            {
                                if (h._KZ == horizont._KZ)
                                {
                                    found = true;
                                    break;
                                }
                            }

                            if (!found)
                            {
                                allHorizonte.Add(horizont);
                            }
                        }
                        catch (Exception ex) { }
                    }
                }
            }

            allHorizonte.Sort(Querprofil.Horizont.CompareByHorizontnName);
            listBoxControlHorizonte.DataSource = allHorizonte;

            // With no horizons the points list is unbound as well, so no stale points stay
            // visible.
            if (allHorizonte.Count == 0)
            {
                checkedListBoxControlPunkte.DataSource = null;
            }
        }

        /// <summary>
        /// Restores the horizon that the selection last recorded, but only when at least one
        /// station is selected. When called from gridViewAxesExport_FocusedRowChanged the
        /// SelectedValueChanged handler is detached, so setting SelectedItem does not replace
        /// _SelectedHorizont with a fresh empty one.
        /// </summary>
        private void checkHorizonsList()
        {
            Querprofil.Horizont _selectedHorizont = null;
            if (_checkedAchse._Stationen.Count > 0 && _checkedAchse._SelectedHorizont != null)
                _selectedHorizont = _checkedAchse._SelectedHorizont._Horizont;
            else
                return;

            listBoxControlHorizonte.SelectedItem = _selectedHorizont;

        }

        /// <summary>
        /// Keeps _checkedAchse._Horizonte in step with the checked horizon list. The OKSTRA export
        /// filters horizons by it through getHorizont.
        /// </summary>
        private void checkedListBoxControlHorizonte_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            CheckAchse.CheckHorizont chkHorizont = new CheckAchse.CheckHorizont();
            chkHorizont._Horizont = checkedListBoxControlHorizonte.GetItem(e.Index) as Querprofil.Horizont;

            if (e.State == System.Windows.Forms.CheckState.Checked)
            {
                bool exists = false;
                // Scans the full list; the horizon is added only if no entry holds the same
                // object, so there are no duplicates.
                foreach (CheckAchse.CheckHorizont chk in _checkedAchse._Horizonte)
                {
                    if (chk._Horizont == chkHorizont._Horizont)
                    {
                        exists = true;
                    }
                }

                if (!exists)
                {
                    _checkedAchse._Horizonte.Add(chkHorizont);
                }
            }
            else
            {
                // break ends the loop right after Remove, so the foreach never steps on past the
                // change to the list.
                foreach (CheckAchse.CheckHorizont chk in _checkedAchse._Horizonte)
                {
                    if (chk._Horizont == chkHorizont._Horizont)
                    {
                        _checkedAchse._Horizonte.Remove(chk);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Same union by _KZ as fillHorizonsList, but fills the multi-check list used in OKSTRA
        /// mode and leaves the points list alone.
        /// </summary>
        private void fillHorizonListChecked()
        {
            bool found = false;
            checkedListBoxControlHorizonte.Items.Clear();

            List<Querprofil.Horizont> allHorizonte = new List<Querprofil.Horizont>();

            for (int itemStNo = 0; itemStNo < checkedListBoxControlStationen.ItemCount; itemStNo++)
            {
                if (checkedListBoxControlStationen.GetItemChecked(itemStNo))
                {
                    Querprofil.Station station = checkedListBoxControlStationen.GetItem(itemStNo) as Querprofil.Station;
                    foreach (Querprofil.Horizont horizont in station._AllocatedHorizonte)
                    {
                        found = false;

                        try
                        {
                            foreach (Querprofil.Horizont h in allHorizonte)
                            {
                                if (h._KZ == horizont._KZ)
                                {
                                    found = true;
                                    break;
                                }
                            }

                            if (!found)
                                allHorizonte.Add(horizont);
                        }
                        catch (Exception ex) { }
                    }
                }
            }

            allHorizonte.Sort(Querprofil.Horizont.CompareByHorizontnName);
            checkedListBoxControlHorizonte.DataSource = allHorizonte;
        }

        /// <summary>
        /// Items are checked by _KZ match against _checkedAchse._Horizonte, so a horizon counts as
        /// selected whichever station it came from.
        /// </summary>
        private void checkHorizonList()
        {
            int control_itemsCount = 0;
            for (int item = 0; item < checkedListBoxControlHorizonte.ItemCount; item++)
            {
                Querprofil.Horizont h = checkedListBoxControlHorizonte.GetItem(item) as Querprofil.Horizont;

                checkedListBoxControlHorizonte.SetItemChecked(control_itemsCount, false);
                foreach (CheckAchse.CheckHorizont chk in _checkedAchse._Horizonte)
                {
                    if (h._KZ == chk._Horizont._KZ)
                    {
                        checkedListBoxControlHorizonte.SetItemChecked(control_itemsCount, true);
                        break;
                    }
                }
                control_itemsCount++;
            }
        }

        /// <summary>
        /// GetItemValue returns the bound Punkt. Items that are not a Punkt are ignored. Both
        /// branches change _checkedAchse._SelectedHorizont, so a horizon must have been selected
        /// before points can be ticked.
        /// </summary>
        private void checkedListBoxControlPunkte_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            CheckAchse.CheckPunkt chkPunkt = new CheckAchse.CheckPunkt();
            Querprofil.Punkt punkt = checkedListBoxControlPunkte.GetItemValue(e.Index) as Querprofil.Punkt;
            if (punkt != null)
            {
                chkPunkt._Punkt = punkt;

                if (e.State == System.Windows.Forms.CheckState.Unchecked)
                {
                    chkPunkt._Checked = false;
                    bool removedPunkt = _checkedAchse._SelectedHorizont.removeCheckedPunkt(chkPunkt);
                }
                else
                {
                    chkPunkt._Checked = true;
                    _checkedAchse._SelectedHorizont.addCheckPunkt(punkt);
                }
            }
        }

        /// <summary>
        /// The ItemCheck handler is detached while the list is rebuilt and every item is unchecked.
        /// Otherwise each SetItemChecked(false) would remove that point from the selection.
        /// </summary>
        private void fillPointsList()
        {
            checkedListBoxControlPunkte.ItemCheck -= checkedListBoxControlPunkte_ItemCheck;
            checkedListBoxControlPunkte.Items.Clear();

            List<Querprofil.Punkt> allPoints = new List<Querprofil.Punkt>();
            bool found = false;

            if (listBoxControlHorizonte.SelectedItem == null)
                return;

            // Points are gathered from every station in the list, checked or not. Each station
            // uses only its first horizon whose _KZ matches the selection, hence the break, and
            // points with a name already seen are skipped. For example, names A,B at one station
            // and B,C at another give A, B and C.
            for (int itemStNo = 0; itemStNo < checkedListBoxControlStationen.ItemCount; itemStNo++)
            {
                Querprofil.Station station = checkedListBoxControlStationen.GetItem(itemStNo) as Querprofil.Station;
                foreach (Querprofil.Horizont horizont in station._AllocatedHorizonte)
                {
                    if (horizont._KZ == (listBoxControlHorizonte.SelectedItem as Querprofil.Horizont)._KZ)
                    {
                        foreach (Querprofil.Punkt punkte in horizont._Punkte)
                        {
                            found = false;

                            try
                            {
                                foreach (Querprofil.Punkt p in allPoints)
                                {
                                    if (p._Bezeichnung == punkte._Bezeichnung)
                                    {
                                        found = true;
                                        break;
                                    }
                                }

                                if (!found)
                                    allPoints.Add(punkte);
                            }
                            catch (Exception ex) { }
                        }
                        break;
                    }
                }
            }

            checkedListBoxControlPunkte.DataSource = allPoints;

            // Every point starts unchecked. checkPointsList restores the stored picks afterwards
            // when it is called.
            for (int i = 0; i < checkedListBoxControlPunkte.ItemCount; i++)
            {
                checkedListBoxControlPunkte.SetItemChecked(i, false);
            }

            checkedListBoxControlPunkte.ItemCheck += checkedListBoxControlPunkte_ItemCheck;
        }

        /// <summary>
        /// With no selected horizon there is nothing to restore and every point stays unchecked.
        /// Points are matched on _Nummer. Every matching entry checks the item again, and the
        /// result is the same.
        /// </summary>
        private void checkPointsList()
        {
            Querprofil.Punkt punkt = null;
            int control_itemsCount = 0;

            if (_checkedAchse._SelectedHorizont == null)
                return;
            for (int item = 0; item < checkedListBoxControlPunkte.ItemCount; item++)
            {
                punkt = checkedListBoxControlPunkte.GetItem(item) as Querprofil.Punkt;

                checkedListBoxControlPunkte.SetItemChecked(control_itemsCount, false);

                for (int punktNo = 0; punktNo < _checkedAchse._SelectedHorizont._CheckPunkte.Count; punktNo++)
                {
                    CheckAchse.CheckPunkt p = _checkedAchse._SelectedHorizont._CheckPunkte[punktNo];
                    if (punkt._Nummer == p._Punkt._Nummer)
                    {
                        checkedListBoxControlPunkte.SetItemChecked(control_itemsCount, true);
                    }
                }
                control_itemsCount++;
            }
        }

        /// <summary>
        /// Eventhandler for button OK click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void but_Uebernehmen_Click(object sender, EventArgs e)
        {
            // Both LandXML modes share this path. In the mode without Querprofil no CheckAchse
            // gets a selected horizon, so only axes and gradients go out.
            if (currentCallingType == CallingType.LandXMLExport || currentCallingType == CallingType.LandXMLExportOhneQP)
            {
                checkForInvalidAxesIDs();
                SaveFileDialog cmd = new SaveFileDialog();
                cmd.InitialDirectory = Projekt._Instance._Projektpfad;
                cmd.Filter = "LandXML (*.xml)|*.xml|All files (*.*)|*.*";
                DialogResult result = cmd.ShowDialog();
                // When the dialog is cancelled FileName stays empty, so nothing is exported and
                // the form stays open.
                if (cmd.FileName != "")
                {
                    // q collects only the trimmed Querprofil axes of checked rows that have a
                    // selected horizon.
                    Querprofil q = new Querprofil();
                    Querprofil.Horizont h = listBoxControlHorizonte.SelectedItem as Querprofil.Horizont;

                    List<CheckAchse> allCheckedAchsen = new List<CheckAchse>();
                    List<AxisObject> allAchsen = new List<AxisObject>();
                    List<string> allCheckedNames = new List<string>();
                    List<string> allPointNames = new List<string>();

                    isCommaSeparated = true;

                    // allPointNames is declared outside the loop and keeps growing, so each row's
                    // points are filtered against the names picked in that row and in every row
                    // before it.
                    foreach (DataRow row in this.axesTable.Rows)
                    {
                        if (bool.Parse(row[ColumnNames.Checked.ToString()].ToString()))
                        {
                            CheckAchse check = row[ColumnNames.ObjectSelection.ToString()] as CheckAchse;
                            allCheckedAchsen.Add(check);
                            // A checked row whose CheckAchse has no selected horizon adds no point
                            // names and is exported without cross-section.
                            if (check._SelectedHorizont != null)
                            foreach (CheckAchse.CheckPunkt point in check._SelectedHorizont._CheckPunkte)
                            {
                                allPointNames.Add(point._Punkt._Bezeichnung);
                            }

                            // The trimming below removes entries from check._Achse itself. All
                            // loops run from the last index down, so RemoveAt never shifts an
                            // entry that is still to be visited.
                            if (check._Achse != null && check._SelectedHorizont != null)
                            {
                                for (int j = check._Achse._Stationen.Count - 1; j > -1; j--)
                                {
                                    // A station not in the row's CheckAchse is dropped together
                                    // with all its horizons.
                                    if (check.getStation(check._Achse._Stationen[j]._Station) == null)
                                    {
                                        check._Achse._Stationen.RemoveAt(j);
                                        continue;
                                    }

                                    for (int k = check._Achse._Stationen[j]._AllocatedHorizonte.Count - 1; k > -1; k--)
                                    {
                                        // Only horizons with the selected _KZ survive. For
                                        // example, a station with horizons _KZ 1 and _KZ 5 keeps
                                        // only _KZ 5 when 5 is selected.
                                        if (check._Achse._Stationen[j]._AllocatedHorizonte[k]._KZ != check._SelectedHorizont._Horizont._KZ)
                                        {
                                            check._Achse._Stationen[j]._AllocatedHorizonte.RemoveAt(k);
                                            continue;
                                        }

                                        // Points whose name was not picked are removed from the
                                        // surviving horizon.
                                        for (int l = check._Achse._Stationen[j]._AllocatedHorizonte[k]._Punkte.Count - 1; l > -1; l--)
                                        {
                                            if (!allPointNames.Contains(check._Achse._Stationen[j]._AllocatedHorizonte[k]._Punkte[l]._Bezeichnung))
                                            {
                                                check._Achse._Stationen[j]._AllocatedHorizonte[k]._Punkte.RemoveAt(l);
                                            }
                                        }
                                    }
                                }
                                q._Achsen.Add(check._Achse);
                            }

                            // The cloned object's gradient list is replaced by the row's selected
                            // gradients, so only ticked gradients are exported with this axis.
                            var obj = (row[ColumnNames.Object.ToString()] as AxisObject).Clone();
                            obj.axisGradients = check._Gradienten;
                            if (obj != null)
                            {
                                allAchsen.Add(obj);
                            }
                        }
                    }

                    // One call writes all chosen axes and the trimmed Querprofil to the chosen
                    // file. The dialog then closes.
                    _Instance.exportXMLData(cmd.FileName, allAchsen, q);
                    this.Close();
                }
            }
            else if (currentCallingType == CallingType.OkstraExport)
            {
                // OKSTRA path. Unlike the LandXML path it leaves the Querprofil axes unchanged and
                // filters while it writes.
                checkForInvalidAxesIDs();
                SaveFileDialog cmd = new SaveFileDialog();
                cmd.InitialDirectory = Projekt._Instance._Projektpfad;
                cmd.Filter = "OKSTRA (*.zip)|*.zip|All files (*.*)|*.*";
                cmd.ShowDialog();
                if (cmd.FileName != "")
                {
                    Querprofil q = new Querprofil();
                    Querprofil.Horizont h = listBoxControlHorizonte.SelectedItem as Querprofil.Horizont;


                    List<CheckAchse> allCheckedAchsen = new List<CheckAchse>();
                    List<AxisObject> allAchsen = new List<AxisObject>();
                    List<string> allCheckedNames = new List<string>();
                    List<string> allPointNames = new List<string>();

                    // The OKSTRA singleton is set up again before each export, before any object
                    // is created.
                    Okstra.OKSTRA.Instance.Initialize(2, 22, 3, 3, "");

                    foreach (DataRow row in this.axesTable.Rows)
                    {
                        if (bool.Parse(row[ColumnNames.Checked.ToString()].ToString()))
                        {
                            CheckAchse check = row[ColumnNames.ObjectSelection.ToString()] as CheckAchse;
                            AxisObject obj = row[ColumnNames.Object.ToString()] as AxisObject;

                            // Each checked axis becomes an OKSTRA axis named by AxisName. The
                            // geometry table gives one row per main point.
                            Oklabi_NET.Fachobjekt okstraAchse = OKSTRA.Instance.CreateAxis(obj.AxisName);
                            DataTable geometry = obj.initializeGeometry();
                            for (int i = 0; i < geometry.Rows.Count; i++)
                            {
                                SchlüsselWertPaarOkstra curveType;
                                // "line" and "arc" map to their element types. Any other curveType
                                // text is written as AchsElementTypKlothoide.
                                if (geometry.Rows[i]["curveType"].ToString() == "line")
                                {
                                    curveType = OKSTRA.Instance.AchsElementTypGerade;
                                }
                                else if (geometry.Rows[i]["curveType"].ToString() == "arc")
                                {
                                    curveType = OKSTRA.Instance.AchsElementTypKreis;
                                }
                                else
                                {
                                    curveType = OKSTRA.Instance.AchsElementTypKlothoide;
                                }

                                // Each element runs from row i to row i+1, taking its end radius
                                // and end point from the next row, so the last row only closes the
                                // previous element. A table of 4 rows gives 3 elements.
                                if (i < geometry.Rows.Count - 1)
                                {
                                    AxisSegment segment =
                                    new AxisSegmentBuilder()
                                    .SetStation(double.Parse(geometry.Rows[i]["stationStart"].ToString()))
                                    .SetLaenge(double.Parse(geometry.Rows[i]["length"].ToString()))
                                    .SetWinkel(double.Parse(geometry.Rows[i]["headingStart"].ToString()) * Math.PI / 200)
                                    .SetParameter(double.Parse(geometry.Rows[i]["dRoh"].ToString()))
                                    .SetRadiusAnfang(double.Parse(geometry.Rows[i]["radiusStart"].ToString()))
                                    .SetRadiusEnde(double.Parse(geometry.Rows[i + 1]["radiusStart"].ToString()))
                                    .SetHauptPunktBeginX(double.Parse(geometry.Rows[i]["X"].ToString()))
                                    .SetHauptPunktBeginY(double.Parse(geometry.Rows[i]["Y"].ToString()))
                                    .SetHauptPunktEndeX(double.Parse(geometry.Rows[i + 1]["X"].ToString()))
                                    .SetHauptPunktEndeY(double.Parse(geometry.Rows[i + 1]["Y"].ToString()))
                                    .Build();

                                    OkstraExtentions.AddOkstraRelation(okstraAchse, OkstraElement.AchsElement, OKSTRA.Instance.CreateAxisElement(curveType, segment));
                                }
                            }

                            // Every selected gradient is written with its point list. Its name
                            // joins ID and name with no separator, so ID 3 with name "G" becomes
                            // "3G".
                            foreach (var gradient in check._Gradienten)
                            {
                                var okstraGradient = OKSTRA.Instance.CreateGradient(gradient.GradientID.ToString() + gradient.GradientName, gradient.GradientDescription);
                                OkstraExtentions.AddOkstraRelation(okstraAchse, OkstraElement.Gradiente, okstraGradient);

                                foreach (var punkt in gradient.PointList)
                                {
                                    OkstraExtentions.AddOkstraRelation(okstraGradient, OkstraElement.GradientenKoordinate, OKSTRA.Instance.CreateGradientSegment(punkt.station, punkt.height, punkt.radius));
                                }
                            }

                            // Only stations in the row's CheckAchse get a cross-section, and only
                            // horizons whose _KZ is in _Horizonte. Every point of such a horizon
                            // is written, because this mode has no point list. Stations and
                            // horizons are visited from the last index down.
                            if (check._Achse != null)
                            {
                                for (int i = check._Achse._Stationen.Count - 1; i > -1; i--)
                                {
                                    if (check.getStation(check._Achse._Stationen[i]._Station) != null)
                                    {
                                        var okstraStation = OKSTRA.Instance.CreateCrossSection(check._Achse._Stationen[i]._Station);
                                        OkstraExtentions.AddOkstraRelation(okstraAchse, OkstraElement.Querprofil, okstraStation);

                                        for (int j = check._Achse._Stationen[i]._AllocatedHorizonte.Count - 1; j > -1; j--)
                                        {
                                            if (check.getHorizont(check._Achse._Stationen[i]._AllocatedHorizonte[j]._KZ) != null)
                                            {
                                                var okstraHorizont = OKSTRA.Instance.CreateCrossSectionLine(check._Achse._Stationen[i]._AllocatedHorizonte[j]._KZ.ToString(), check._Achse._Stationen[i]._AllocatedHorizonte[j]._Name);
                                                OkstraExtentions.AddOkstraRelation(okstraStation, OkstraElement.Profillinie, okstraHorizont);

                                                for (int k = 0; k < check._Achse._Stationen[i]._AllocatedHorizonte[j]._Punkte.Count; k++)
                                                {
                                                    OkstraExtentions.AddOkstraRelation(okstraHorizont, OkstraElement.Querprofilpunkt, OKSTRA.Instance.CreateCrossSectionPoint(check._Achse._Stationen[i]._AllocatedHorizonte[j]._Punkte[k]._Bezeichnung, check._Achse._Stationen[i]._AllocatedHorizonte[j]._Punkte[k]._Y, check._Achse._Stationen[i]._AllocatedHorizonte[j]._Punkte[k]._Z));
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Runs after all axes are built. The result of Export is kept in a local, and
                    // in this mode the form stays open afterwards.
                    Trassierungsobjekte trassierungsobjekte = OKSTRA.Instance.GetObjectsFromLagemodell();
                    int success = Okstra.OKSTRA.Instance.Export(cmd.FileName);
                }
            }
            else
            {
                // Only the horizon selected in the list box is used. If no horizon was ever
                // selected, _SelectedHorizont is null and nothing is created.
                if (_checkedAchse._SelectedHorizont == null)
                    return;
                // maxKZ starts as the selected horizon's _KZ and becomes the number under which
                // the new horizon is created.
                string maxKZ = _checkedAchse._SelectedHorizont._Horizont._KZ.ToString();
                try
                {
                    // If a horizon with this number already exists, xFormExportToDGM decides.
                    // Cancel aborts. A new number of 0 removes the existing horizon so the number
                    // can be reused. Any other value becomes the new number.
                    dgmHorizon chkHorizon = dgmModuleInterface._Instance.GetHorizonByKennziffer(maxKZ);
                    if (chkHorizon != null)
                    {
                        xFormExportToDGM frm = new xFormExportToDGM(chkHorizon);
                        frm.ShowDialog();

                        if (frm.IsCancelled)
                            return;

                        if (frm.NewHorizonNumber == 0)
                        {
                            dgmModuleInterface._Instance.RemoveHorizon(chkHorizon);
                        }
                        else
                        {
                            maxKZ = frm.NewHorizonNumber.ToString();
                        }
                    }

                    // The progress bar is stopped on both the success path and in the catch, so it
                    // never stays open after an exception.
                    if (currentCallingType == CallingType.QPNachDGM) //neuer Querprofilabschnitt oVSM
                        baseModuleInterface.GI.StartProgressBar("DGM Wird erstellt", null, null, null);

                    List<string> allPointNames = new List<string>();
                    // Sorting stations by name descending and then walking from the last index
                    // visits them in ascending name order, so pointGroups ends up in ascending
                    // station order.
                    _checkedAchse._Achse._Stationen.Sort(Querprofil.Station.CompareByStationNameDesc);

                    foreach (CheckAchse.CheckPunkt points in _checkedAchse._SelectedHorizont._CheckPunkte)
                    {
                        allPointNames.Add(points._Punkt._Bezeichnung);
                    }

                    // Same trimming as the LandXML path, applied in place to _checkedAchse._Achse:
                    // stations not selected, horizons other than the selected _KZ and points not
                    // picked are removed.
                    for (int i = _checkedAchse._Achse._Stationen.Count - 1; i > -1; i--)
                    {
                        if (_checkedAchse.getStation(_checkedAchse._Achse._Stationen[i]._Station) == null)
                        {
                            _checkedAchse._Achse._Stationen.RemoveAt(i);
                            continue;
                        }

                        for (int j = _checkedAchse._Achse._Stationen[i]._AllocatedHorizonte.Count - 1; j > -1; j--)
                        {
                            if (_checkedAchse._Achse._Stationen[i]._AllocatedHorizonte[j]._KZ != _checkedAchse._SelectedHorizont._Horizont._KZ)
                            {
                                _checkedAchse._Achse._Stationen[i]._AllocatedHorizonte.RemoveAt(j);
                                continue;
                            }

                            for (int k = _checkedAchse._Achse._Stationen[i]._AllocatedHorizonte[j]._Punkte.Count - 1; k > -1; k--)
                            {
                                if (!allPointNames.Contains(_checkedAchse._Achse._Stationen[i]._AllocatedHorizonte[j]._Punkte[k]._Bezeichnung))
                                {
                                    _checkedAchse._Achse._Stationen[i]._AllocatedHorizonte[j]._Punkte.RemoveAt(k);
                                }
                            }
                        }
                    }
                    
                    // axisLine and axisPoint are reused for every point. CreateLineAtStation fills
                    // them through ref.
                    GeometrieManager.GeoLine axisLine = new GeometrieManager.GeoLine();
                    GeometrieManager.GeoPoint axisPoint = new GeometrieManager.GeoPoint();
                    List<List<RQCutPoint>> pointGroups = new List<List<RQCutPoint>>();
                    List<RQCutPoint> allRQCutPoints = new List<RQCutPoint>();
                    Dictionary<string, string> selectedPoints = new Dictionary<string, string>();
                    // After trimming, a station keeps at most the horizon with the selected _KZ,
                    // so index 0 is that horizon. Stations with no horizon left add no group,
                    // while a station whose horizon has no picked point adds an empty group.
                    for (int i = _checkedAchse._Achse._Stationen.Count - 1; i > -1; i--)
                    {
                        allRQCutPoints = new List<RQCutPoint>();
                        if (_checkedAchse._Achse._Stationen[i]._AllocatedHorizonte.Count != 0)
                        {
                            foreach (Querprofil.Punkt p in _checkedAchse._Achse._Stationen[i]._AllocatedHorizonte[0]._Punkte)
                            {
                                foreach (string selectedPoint in allPointNames)
                                {
                                    if (p._Bezeichnung == selectedPoint)
                                    {
                                        // selectedPoints works as a set of picked names. Add
                                        // throws on a name already present and the catch discards
                                        // that.
                                        try { selectedPoints.Add(selectedPoint, selectedPoint); } catch (Exception ex) { }
                                        // The line is built at the station with the point's offset
                                        // magnitude on both sides. The sign of _Y then picks the
                                        // end. For example, _Y = -3.5 gives a 3.5 line on each
                                        // side and uses SP, +3.5 uses EP, and 0 uses the station
                                        // point itself.
                                        currentAxis.InternalAxis.CreateLineAtStation(_checkedAchse._Achse._Stationen[i]._Station, Math.Abs(p._Y), Math.Abs(p._Y), ref axisLine, ref axisPoint);
                                        if (p._Y < 0.0)
                                        {
                                            allRQCutPoints.Add(new RQCutPoint(selectedPoint, axisLine.SP.X, axisLine.SP.Y, p._Z, p._Y));
                                        }
                                        else if (p._Y == 0.0)
                                        {
                                            allRQCutPoints.Add(new RQCutPoint(selectedPoint, axisPoint.X, axisPoint.Y, p._Z, p._Y));
                                        }
                                        else
                                        {
                                            allRQCutPoints.Add(new RQCutPoint(selectedPoint, axisLine.EP.X, axisLine.EP.Y, p._Z, p._Y));
                                        }
                                        // break stops after the first matching name, so each point
                                        // is added once.
                                        break;
                                    }
                                }
                            }
                            // Points of a station are ordered by their distance to the axis before
                            // the group is stored.
                            allRQCutPoints.Sort(new Comparison<RQCutPoint>(RQCutPoint.CompareByPointAxisDistance));
                            pointGroups.Add(allRQCutPoints);
                        }
                    }

                    // All point groups, the set of picked names and the target number go to the
                    // triangulation in one call. checkEditCreate3DLines decides one flag.
                    Fachkonzept._Instance.calculateHullAndTriangulate(null, pointGroups, selectedPoints, maxKZ, false, true, checkEditCreate3DLines.Checked, "");

                    baseModuleInterface.GI.StopProgressBar();
                    // Project data nodes are refreshed, then the form closes. In the catch the
                    // exception is discarded and the form stays open.
                    CommonDataLineTool.UpdateProjectDataNodes();
                    this.Close();
                }
                catch (Exception ex)
                {
                    baseModuleInterface.GI.StopProgressBar();
                }
            }
        }

        /// <summary>
        /// Selecting items ticks them but never unticks. With MultiExtended selection,
        /// shift-selecting a range of stations ticks the whole range.
        /// </summary>
        private void checkedListBoxControlStationen_SelectedIndexChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < checkedListBoxControlStationen.SelectedIndices.Count; i++)
            {
                checkedListBoxControlStationen.SetItemChecked(checkedListBoxControlStationen.SelectedIndices[i], true);
            }
        }

        /// <summary>
        /// Same rule for the OKSTRA horizon list: selection only ever adds ticks.
        /// </summary>
        private void checkedListBoxControlHorizonte_SelectedIndexChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < checkedListBoxControlHorizonte.SelectedIndices.Count; i++)
            {
                checkedListBoxControlHorizonte.SetItemChecked(checkedListBoxControlHorizonte.SelectedIndices[i], true);
            }
        }

        /// <summary>
        /// Same rule for points. Each tick reaches the selection through the ItemCheck handler when
        /// it is attached.
        /// </summary>
        private void checkedListBoxControlPunkte_SelectedIndexChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < checkedListBoxControlPunkte.SelectedIndices.Count; i++)
            {
                checkedListBoxControlPunkte.SetItemChecked(checkedListBoxControlPunkte.SelectedIndices[i], true);
            }
        }

        /// <summary>
        /// Changes go to the focused row's CheckAchse. The root node stands for all gradients,
        /// leaves for single ones.
        /// </summary>
        void treeListGradients_AfterCheckNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
            var teeList = sender as DevExpress.XtraTreeList.TreeList;
            var @object = teeList.GetDataRecordByNode(e.Node) as CheckGradient;

            // Root click: the selection is emptied. When the root is now checked every leaf
            // gradient is added. AllowRecursiveNodeChecking, set in InitializeComponent, makes the
            // tree tick or untick the children to match.
            if (@object.Gradient == null)
            {
                var checkAxis = GetSelectedCheckAxis();
                checkAxis._Gradienten.Clear();

                if (e.Node.CheckState == CheckState.Checked)
                {
                    var gradientObjects = teeList.NodesIterator.All.Select(x => teeList.GetDataRecordByNode(x)).ToList();
                    var gradients = gradientObjects.OfType<CheckGradient>().Select(g => g.Gradient).Where(g => g != null);
                    checkAxis._Gradienten.AddRange(gradients);
                }
            }
            else
            {
                // add
                if (e.Node.CheckState == CheckState.Checked)
                {
                    if (!GetSelectedCheckAxis()._Gradienten.Contains(@object.Gradient))
                    {
                        GetSelectedCheckAxis()._Gradienten.Add(@object.Gradient);
                    }
                }
                // remove
                if (e.Node.CheckState != CheckState.Checked)
                {
                    if (GetSelectedCheckAxis()._Gradienten.Contains(@object.Gradient))
                    {
                        GetSelectedCheckAxis()._Gradienten.Remove(@object.Gradient);
                    }
                }
            }
        }

        /// <summary>
        /// DrawItemhandler for changing color of listbox if quarprofil already exists
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listBoxControlHorizonte_DrawItem(object sender, ListBoxDrawItemEventArgs e)
        {
            // Items whose text starts with the Kennziffer of an existing horizon are painted red.
            // The loop returns at the first match, so later horizons are not tested.
            foreach (dgmHorizon horizonCahsed in dgmModuleInterface._Instance.GetHorizonList())
            {
                if (e.Item.ToString().StartsWith(horizonCahsed.InternalPropertyData.Kennziffer))
                {
                    if (indexList.Contains(e.Index))
                        indexList.Add(e.Index);

                    e.Appearance.BackColor = Color.Red;
                    return;
                }
            }
        }

        private void listBoxControlHorizonte_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void listBoxControlHorizonte_MouseLeave(object sender, EventArgs e)
        {
            // Hides any hint shown for the horizon list when the mouse leaves it.
            this.toolTipController1.HideHint();
        }

        /// <summary>
        /// Handlers are detached so each SetItemChecked does not fire ItemCheck on its own. The
        /// handler is instead called once per item with the CheckEdit's state, which rebuilds both
        /// horizon lists each time.
        /// </summary>
        private void checkEditAllStations_CheckedChanged_1(object sender, EventArgs e)
        {
            enableDisableControlEvents(false);

            for (int i = 0; i < checkedListBoxControlStationen.ItemCount; i++)
            {
                checkedListBoxControlStationen.SetItemChecked(i, (sender as CheckEdit).Checked);
                checkedListBoxControlStationen_ItemCheck(checkedListBoxControlStationen, new DevExpress.XtraEditors.Controls.ItemCheckEventArgs(i, ((CheckEdit)sender).CheckState));
            }

            enableDisableControlEvents(true);

            // After a bulk change the first horizon is selected and the handler called directly.
            // This creates a new, empty horizon selection and refills the points for it.
            if (listBoxControlHorizonte.ItemCount > 0)
            {
                listBoxControlHorizonte.SelectedValue = listBoxControlHorizonte.GetItem(0);
                listBoxControlHorizonte_SelectedValueChanged(listBoxControlHorizonte, new EventArgs());
            }
        }

        /// <summary>
        /// Same pattern for the OKSTRA horizon list. Each call updates _Horizonte.
        /// </summary>
        private void checkEditAllHorizons_CheckedChanged(object sender, EventArgs e)
        {
            enableDisableControlEvents(false);

            for (int i = 0; i < checkedListBoxControlHorizonte.ItemCount; i++)
            {
                checkedListBoxControlHorizonte.SetItemChecked(i, (sender as CheckEdit).Checked);
                checkedListBoxControlHorizonte_ItemCheck(checkedListBoxControlHorizonte, new DevExpress.XtraEditors.Controls.ItemCheckEventArgs(i, ((CheckEdit)sender).CheckState));
            }

            enableDisableControlEvents(true);
        }

        /// <summary>
        /// Same pattern for points. Each call adds or removes through _SelectedHorizont, so a
        /// horizon must be selected.
        /// </summary>
        private void checkEditAllPoints_CheckedChanged(object sender, EventArgs e)
        {
            enableDisableControlEvents(false);

            for (int i = 0; i < checkedListBoxControlPunkte.ItemCount; i++)
            {
                checkedListBoxControlPunkte.SetItemChecked(i, (sender as CheckEdit).Checked);
                checkedListBoxControlPunkte_ItemCheck(checkedListBoxControlPunkte, new DevExpress.XtraEditors.Controls.ItemCheckEventArgs(i, ((CheckEdit)sender).CheckState));
            }

            enableDisableControlEvents(true);
        }

        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here, and with it the tool-tip controller.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It wires the handlers that enableDisableControlEvents later detaches
        /// and reattaches, attaches xFormEasyAMExportAxes_Load, turns on recursive node checking in
        /// the gradient tree, gives stations and points MultiExtended selection and starts the
        /// 3D-lines option checked. The constructor overwrites the title set here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xFormEasyAMExportLandXML));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.treeListGradients = new DevExpress.XtraTreeList.TreeList();
            this.checkEditCreate3DLines = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditAllPoints = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditAllHorizons = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditAllStations = new DevExpress.XtraEditors.CheckEdit();
            this.checkedListBoxControlHorizonte = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.checkBoxGRPObjects = new System.Windows.Forms.CheckBox();
            this.checkedListBoxControlPunkte = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.listBoxControlHorizonte = new DevExpress.XtraEditors.ListBoxControl();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.checkedListBoxControlStationen = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.butCancel = new DevExpress.XtraEditors.SimpleButton();
            this.butOK = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridViewAxesExport = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupQuerprofil = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_checkedListBoxControlStationen = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemListboxHorizonte = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemCheckedListBoxHotizonte = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemAllStations = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemAllHorizons = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemAllPoints = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_checkEditCreate3DLines = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemGradienten = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItemVisible = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemFachbedeutungsListe = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListGradients)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditCreate3DLines.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAllPoints.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAllHorizons.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAllStations.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControlHorizonte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControlPunkte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControlHorizonte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControlStationen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewAxesExport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupQuerprofil)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkedListBoxControlStationen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemListboxHorizonte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCheckedListBoxHotizonte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAllStations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAllHorizons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAllPoints)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditCreate3DLines)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemGradienten)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemVisible)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFachbedeutungsListe)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.treeListGradients);
            this.layoutControl1.Controls.Add(this.checkEditCreate3DLines);
            this.layoutControl1.Controls.Add(this.checkEditAllPoints);
            this.layoutControl1.Controls.Add(this.checkEditAllHorizons);
            this.layoutControl1.Controls.Add(this.checkEditAllStations);
            this.layoutControl1.Controls.Add(this.checkedListBoxControlHorizonte);
            this.layoutControl1.Controls.Add(this.comboBox1);
            this.layoutControl1.Controls.Add(this.checkBoxGRPObjects);
            this.layoutControl1.Controls.Add(this.checkedListBoxControlPunkte);
            this.layoutControl1.Controls.Add(this.listBoxControlHorizonte);
            this.layoutControl1.Controls.Add(this.checkedListBoxControlStationen);
            this.layoutControl1.Controls.Add(this.butCancel);
            this.layoutControl1.Controls.Add(this.butOK);
            this.layoutControl1.Controls.Add(this.gridControl1);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(906, -773, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(818, 575);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // treeListGradients
            // 
            this.treeListGradients.Location = new System.Drawing.Point(602, 253);
            this.treeListGradients.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.treeListGradients.MinWidth = 23;
            this.treeListGradients.Name = "treeListGradients";
            this.treeListGradients.OptionsBehavior.AllowRecursiveNodeChecking = true;
            this.treeListGradients.OptionsBehavior.Editable = false;
            this.treeListGradients.OptionsCustomization.AllowFilter = false;
            this.treeListGradients.OptionsFind.AllowFindPanel = false;
            this.treeListGradients.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeListGradients.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.treeListGradients.OptionsView.CheckBoxStyle = DevExpress.XtraTreeList.DefaultNodeCheckBoxStyle.Check;
            this.treeListGradients.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.RowFullFocus;
            this.treeListGradients.OptionsView.ShowColumns = false;
            this.treeListGradients.OptionsView.ShowHorzLines = false;
            this.treeListGradients.OptionsView.ShowIndicator = false;
            this.treeListGradients.Size = new System.Drawing.Size(189, 156);
            this.treeListGradients.TabIndex = 28;
            this.treeListGradients.TreeLevelWidth = 21;
            this.treeListGradients.AfterCheckNode += new DevExpress.XtraTreeList.NodeEventHandler(this.treeListGradients_AfterCheckNode);
            // 
            // checkEditCreate3DLines
            // 
            this.checkEditCreate3DLines.EditValue = true;
            this.checkEditCreate3DLines.Location = new System.Drawing.Point(27, 413);
            this.checkEditCreate3DLines.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.checkEditCreate3DLines.Name = "checkEditCreate3DLines";
            this.checkEditCreate3DLines.Properties.Caption = "";
            this.checkEditCreate3DLines.Size = new System.Drawing.Size(764, 24);
            this.checkEditCreate3DLines.StyleController = this.layoutControl1;
            this.checkEditCreate3DLines.TabIndex = 27;
            // 
            // checkEditAllPoints
            // 
            this.checkEditAllPoints.Location = new System.Drawing.Point(410, 385);
            this.checkEditAllPoints.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.checkEditAllPoints.Name = "checkEditAllPoints";
            this.checkEditAllPoints.Properties.Caption = "";
            this.checkEditAllPoints.Size = new System.Drawing.Size(188, 24);
            this.checkEditAllPoints.StyleController = this.layoutControl1;
            this.checkEditAllPoints.TabIndex = 25;
            this.checkEditAllPoints.CheckedChanged += new System.EventHandler(this.checkEditAllPoints_CheckedChanged);
            // 
            // checkEditAllHorizons
            // 
            this.checkEditAllHorizons.Location = new System.Drawing.Point(219, 385);
            this.checkEditAllHorizons.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.checkEditAllHorizons.Name = "checkEditAllHorizons";
            this.checkEditAllHorizons.Properties.Caption = "";
            this.checkEditAllHorizons.Size = new System.Drawing.Size(187, 24);
            this.checkEditAllHorizons.StyleController = this.layoutControl1;
            this.checkEditAllHorizons.TabIndex = 24;
            this.checkEditAllHorizons.CheckedChanged += new System.EventHandler(this.checkEditAllHorizons_CheckedChanged);
            // 
            // checkEditAllStations
            // 
            this.checkEditAllStations.Location = new System.Drawing.Point(27, 385);
            this.checkEditAllStations.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.checkEditAllStations.Name = "checkEditAllStations";
            this.checkEditAllStations.Properties.Caption = "";
            this.checkEditAllStations.Size = new System.Drawing.Size(188, 24);
            this.checkEditAllStations.StyleController = this.layoutControl1;
            this.checkEditAllStations.TabIndex = 23;
            this.checkEditAllStations.CheckedChanged += new System.EventHandler(this.checkEditAllStations_CheckedChanged_1);
            // 
            // checkedListBoxControlHorizonte
            // 
            this.checkedListBoxControlHorizonte.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkedListBoxControlHorizonte.Location = new System.Drawing.Point(219, 339);
            this.checkedListBoxControlHorizonte.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.checkedListBoxControlHorizonte.Name = "checkedListBoxControlHorizonte";
            this.checkedListBoxControlHorizonte.Size = new System.Drawing.Size(187, 42);
            this.checkedListBoxControlHorizonte.StyleController = this.layoutControl1;
            this.checkedListBoxControlHorizonte.TabIndex = 22;
            this.checkedListBoxControlHorizonte.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.checkedListBoxControlHorizonte_ItemCheck);
            this.checkedListBoxControlHorizonte.SelectedIndexChanged += new System.EventHandler(this.checkedListBoxControlHorizonte_SelectedIndexChanged);
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(14, 475);
            this.comboBox1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(790, 24);
            this.comboBox1.TabIndex = 21;
            // 
            // checkBoxGRPObjects
            // 
            this.checkBoxGRPObjects.Location = new System.Drawing.Point(14, 505);
            this.checkBoxGRPObjects.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.checkBoxGRPObjects.Name = "checkBoxGRPObjects";
            this.checkBoxGRPObjects.Size = new System.Drawing.Size(790, 25);
            this.checkBoxGRPObjects.TabIndex = 20;
            this.checkBoxGRPObjects.Text = "";
            this.checkBoxGRPObjects.UseVisualStyleBackColor = true;
            // 
            // checkedListBoxControlPunkte
            // 
            this.checkedListBoxControlPunkte.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkedListBoxControlPunkte.Location = new System.Drawing.Point(410, 273);
            this.checkedListBoxControlPunkte.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.checkedListBoxControlPunkte.Name = "checkedListBoxControlPunkte";
            this.checkedListBoxControlPunkte.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.checkedListBoxControlPunkte.Size = new System.Drawing.Size(188, 108);
            this.checkedListBoxControlPunkte.StyleController = this.layoutControl1;
            this.checkedListBoxControlPunkte.TabIndex = 17;
            this.checkedListBoxControlPunkte.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.checkedListBoxControlPunkte_ItemCheck);
            this.checkedListBoxControlPunkte.SelectedIndexChanged += new System.EventHandler(this.checkedListBoxControlPunkte_SelectedIndexChanged);
            // 
            // listBoxControlHorizonte
            // 
            this.listBoxControlHorizonte.Location = new System.Drawing.Point(219, 273);
            this.listBoxControlHorizonte.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.listBoxControlHorizonte.Name = "listBoxControlHorizonte";
            this.listBoxControlHorizonte.Size = new System.Drawing.Size(187, 42);
            this.listBoxControlHorizonte.StyleController = this.layoutControl1;
            this.listBoxControlHorizonte.TabIndex = 16;
            this.listBoxControlHorizonte.ToolTipController = this.toolTipController1;
            this.listBoxControlHorizonte.SelectedValueChanged += new System.EventHandler(this.listBoxControlHorizonte_SelectedValueChanged);
            this.listBoxControlHorizonte.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.listBoxControlHorizonte_DrawItem);
            this.listBoxControlHorizonte.MouseLeave += new System.EventHandler(this.listBoxControlHorizonte_MouseLeave);
            this.listBoxControlHorizonte.MouseMove += new System.Windows.Forms.MouseEventHandler(this.listBoxControlHorizonte_MouseMove);
            // 
            // checkedListBoxControlStationen
            // 
            this.checkedListBoxControlStationen.Cursor = System.Windows.Forms.Cursors.Default;
            this.checkedListBoxControlStationen.HotTrackItems = true;
            this.checkedListBoxControlStationen.HotTrackSelectMode = DevExpress.XtraEditors.HotTrackSelectMode.SelectItemOnClick;
            this.checkedListBoxControlStationen.Location = new System.Drawing.Point(27, 273);
            this.checkedListBoxControlStationen.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.checkedListBoxControlStationen.Name = "checkedListBoxControlStationen";
            this.checkedListBoxControlStationen.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.checkedListBoxControlStationen.Size = new System.Drawing.Size(188, 108);
            this.checkedListBoxControlStationen.StyleController = this.layoutControl1;
            this.checkedListBoxControlStationen.TabIndex = 15;
            this.checkedListBoxControlStationen.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.checkedListBoxControlStationen_ItemCheck);
            this.checkedListBoxControlStationen.SelectedIndexChanged += new System.EventHandler(this.checkedListBoxControlStationen_SelectedIndexChanged);
            // 
            // butCancel
            // 
            this.butCancel.Location = new System.Drawing.Point(410, 534);
            this.butCancel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(394, 27);
            this.butCancel.StyleController = this.layoutControl1;
            this.butCancel.TabIndex = 8;
            this.butCancel.Text = "";
            this.butCancel.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // butOK
            // 
            this.butOK.Location = new System.Drawing.Point(14, 534);
            this.butOK.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.butOK.Name = "butOK";
            this.butOK.Size = new System.Drawing.Size(392, 27);
            this.butOK.StyleController = this.layoutControl1;
            this.butOK.TabIndex = 7;
            this.butOK.Text = "";
            this.butOK.Click += new System.EventHandler(this.but_Uebernehmen_Click);
            // 
            // gridControl1
            // 
            this.gridControl1.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.gridControl1.Location = new System.Drawing.Point(14, 14);
            this.gridControl1.MainView = this.gridViewAxesExport;
            this.gridControl1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(790, 165);
            this.gridControl1.TabIndex = 4;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewAxesExport});
            // 
            // gridViewAxesExport
            // 
            this.gridViewAxesExport.DetailHeight = 431;
            this.gridViewAxesExport.GridControl = this.gridControl1;
            this.gridViewAxesExport.Name = "gridViewAxesExport";
            this.gridViewAxesExport.OptionsEditForm.PopupEditFormWidth = 933;
            this.gridViewAxesExport.OptionsView.ShowGroupedColumns = true;
            this.gridViewAxesExport.OptionsView.ShowGroupPanel = false;
            this.gridViewAxesExport.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridViewAxesExport_RowCellStyle);
            this.gridViewAxesExport.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gridViewAxesExport_ShowingEditor);
            this.gridViewAxesExport.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewAxesExport_FocusedRowChanged);
            this.gridViewAxesExport.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridViewAxesExport_CellValueChanging);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlGroupQuerprofil,
            this.emptySpaceItem2,
            this.layoutControlItemVisible,
            this.layoutControlItemFachbedeutungsListe});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(818, 575);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.gridControl1;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(794, 169);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.butOK;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 520);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(396, 31);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.butCancel;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(396, 520);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(398, 31);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlGroupQuerprofil
            // 
            this.layoutControlGroupQuerprofil.CustomizationFormText = "";
            this.layoutControlGroupQuerprofil.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_checkedListBoxControlStationen,
            this.layoutControlItemListboxHorizonte,
            this.layoutControlItem3,
            this.layoutControlItemCheckedListBoxHotizonte,
            this.layoutControlItemAllStations,
            this.layoutControlItemAllHorizons,
            this.layoutControlItemAllPoints,
            this.lc_checkEditCreate3DLines,
            this.layoutControlItemGradienten});
            this.layoutControlGroupQuerprofil.Location = new System.Drawing.Point(0, 199);
            this.layoutControlGroupQuerprofil.Name = "layoutControlGroupQuerprofil";
            this.layoutControlGroupQuerprofil.Size = new System.Drawing.Size(794, 242);
            this.layoutControlGroupQuerprofil.Text = "";
            // 
            // lc_checkedListBoxControlStationen
            // 
            this.lc_checkedListBoxControlStationen.Control = this.checkedListBoxControlStationen;
            this.lc_checkedListBoxControlStationen.CustomizationFormText = "";
            this.lc_checkedListBoxControlStationen.Location = new System.Drawing.Point(0, 0);
            this.lc_checkedListBoxControlStationen.Name = "lc_checkedListBoxControlStationen";
            this.lc_checkedListBoxControlStationen.Size = new System.Drawing.Size(192, 132);
            this.lc_checkedListBoxControlStationen.Text = "";
            this.lc_checkedListBoxControlStationen.TextLocation = DevExpress.Utils.Locations.Top;
            this.lc_checkedListBoxControlStationen.TextSize = new System.Drawing.Size(119, 16);
            // 
            // layoutControlItemListboxHorizonte
            // 
            this.layoutControlItemListboxHorizonte.Control = this.listBoxControlHorizonte;
            this.layoutControlItemListboxHorizonte.CustomizationFormText = "";
            this.layoutControlItemListboxHorizonte.Location = new System.Drawing.Point(192, 0);
            this.layoutControlItemListboxHorizonte.Name = "layoutControlItemListboxHorizonte";
            this.layoutControlItemListboxHorizonte.Size = new System.Drawing.Size(191, 66);
            this.layoutControlItemListboxHorizonte.Text = "";
            this.layoutControlItemListboxHorizonte.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemListboxHorizonte.TextSize = new System.Drawing.Size(119, 16);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.checkedListBoxControlPunkte;
            this.layoutControlItem3.CustomizationFormText = "";
            this.layoutControlItem3.Location = new System.Drawing.Point(383, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(192, 132);
            this.layoutControlItem3.Text = "";
            this.layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(119, 16);
            // 
            // layoutControlItemCheckedListBoxHotizonte
            // 
            this.layoutControlItemCheckedListBoxHotizonte.Control = this.checkedListBoxControlHorizonte;
            this.layoutControlItemCheckedListBoxHotizonte.Location = new System.Drawing.Point(192, 66);
            this.layoutControlItemCheckedListBoxHotizonte.Name = "layoutControlItemCheckedListBoxHotizonte";
            this.layoutControlItemCheckedListBoxHotizonte.Size = new System.Drawing.Size(191, 66);
            this.layoutControlItemCheckedListBoxHotizonte.Text = "";
            this.layoutControlItemCheckedListBoxHotizonte.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemCheckedListBoxHotizonte.TextSize = new System.Drawing.Size(119, 16);
            // 
            // layoutControlItemAllStations
            // 
            this.layoutControlItemAllStations.Control = this.checkEditAllStations;
            this.layoutControlItemAllStations.Location = new System.Drawing.Point(0, 132);
            this.layoutControlItemAllStations.Name = "layoutControlItemAllStations";
            this.layoutControlItemAllStations.Size = new System.Drawing.Size(192, 28);
            this.layoutControlItemAllStations.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemAllStations.TextVisible = false;
            // 
            // layoutControlItemAllHorizons
            // 
            this.layoutControlItemAllHorizons.Control = this.checkEditAllHorizons;
            this.layoutControlItemAllHorizons.Location = new System.Drawing.Point(192, 132);
            this.layoutControlItemAllHorizons.Name = "layoutControlItemAllHorizons";
            this.layoutControlItemAllHorizons.Size = new System.Drawing.Size(191, 28);
            this.layoutControlItemAllHorizons.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemAllHorizons.TextVisible = false;
            // 
            // layoutControlItemAllPoints
            // 
            this.layoutControlItemAllPoints.Control = this.checkEditAllPoints;
            this.layoutControlItemAllPoints.Location = new System.Drawing.Point(383, 132);
            this.layoutControlItemAllPoints.Name = "layoutControlItemAllPoints";
            this.layoutControlItemAllPoints.Size = new System.Drawing.Size(192, 28);
            this.layoutControlItemAllPoints.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemAllPoints.TextVisible = false;
            // 
            // lc_checkEditCreate3DLines
            // 
            this.lc_checkEditCreate3DLines.Control = this.checkEditCreate3DLines;
            this.lc_checkEditCreate3DLines.Location = new System.Drawing.Point(0, 160);
            this.lc_checkEditCreate3DLines.Name = "lc_checkEditCreate3DLines";
            this.lc_checkEditCreate3DLines.Size = new System.Drawing.Size(768, 28);
            this.lc_checkEditCreate3DLines.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEditCreate3DLines.TextVisible = false;
            // 
            // layoutControlItemGradienten
            // 
            this.layoutControlItemGradienten.Control = this.treeListGradients;
            this.layoutControlItemGradienten.Location = new System.Drawing.Point(575, 0);
            this.layoutControlItemGradienten.Name = "layoutControlItemGradienten";
            this.layoutControlItemGradienten.Size = new System.Drawing.Size(193, 160);
            this.layoutControlItemGradienten.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemGradienten.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 169);
            this.emptySpaceItem2.MaxSize = new System.Drawing.Size(0, 30);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(121, 30);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(794, 30);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItemVisible
            // 
            this.layoutControlItemVisible.Control = this.checkBoxGRPObjects;
            this.layoutControlItemVisible.Location = new System.Drawing.Point(0, 491);
            this.layoutControlItemVisible.Name = "layoutControlItemVisible";
            this.layoutControlItemVisible.Size = new System.Drawing.Size(794, 29);
            this.layoutControlItemVisible.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemVisible.TextVisible = false;
            // 
            // layoutControlItemFachbedeutungsListe
            // 
            this.layoutControlItemFachbedeutungsListe.Control = this.comboBox1;
            this.layoutControlItemFachbedeutungsListe.Location = new System.Drawing.Point(0, 441);
            this.layoutControlItemFachbedeutungsListe.Name = "layoutControlItemFachbedeutungsListe";
            this.layoutControlItemFachbedeutungsListe.Size = new System.Drawing.Size(794, 50);
            this.layoutControlItemFachbedeutungsListe.Text = "";
            this.layoutControlItemFachbedeutungsListe.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemFachbedeutungsListe.TextSize = new System.Drawing.Size(119, 16);
            // 
            // xFormEasyAMExportLandXML
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(818, 575);
            this.Controls.Add(this.layoutControl1);
            this.IconOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("$this.IconOptions.SvgImage")));
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "xFormEasyAMExportLandXML";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Achse und zugehöriges Querprofil exportieren als LandXML";
            this.Load += new System.EventHandler(this.xFormEasyAMExportAxes_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeListGradients)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditCreate3DLines.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAllPoints.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAllHorizons.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditAllStations.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControlHorizonte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControlPunkte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControlHorizonte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControlStationen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewAxesExport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupQuerprofil)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkedListBoxControlStationen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemListboxHorizonte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCheckedListBoxHotizonte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAllStations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAllHorizons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemAllPoints)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditCreate3DLines)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemGradienten)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemVisible)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFachbedeutungsListe)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
