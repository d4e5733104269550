/*
 * Provides a docked panel for building a stationed area on a gm object. The user either links an
 * existing axis or builds a middle axis from two picked edge lines, then edits that line, adds
 * stations and applies them. The constructor runs InitializeComponent, sets the static Instance,
 * opens the connection and sets the first creation mode without a refresh. Load fills the axis
 * list and the station operations panel, refreshes, and registers the edit-line callback.
 * ParentChanged removes that callback when the panel is taken off its parent and adds it back when
 * it is re-parented. The nested connection class reaches the panel only through Instance.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using ixderen.LineDataFunctions;
using solsaBex;
using calvaTec;
using fennoNor;
using talneRa;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using calvaTec.DataStructures;

namespace lorsaTra.easyGM
{
    public partial class xctrlEasyGMStationiertesAufmassBerechnen : XtraUserControl
    {
        /// <summary>
        /// Each constructor sets this through InitializeObject, so the most recently created panel
        /// wins. While two panels exist, the forwarding overrides of the older panel's connection
        /// reach the newer panel.
        /// </summary>
        private static xctrlEasyGMStationiertesAufmassBerechnen _instance;

        /// <summary>
        /// This is created in InitializeObject and stays null until then, which is why
        /// ParentChanged checks it.
        /// </summary>
        private localStationedAreaFunctions _uiConnection;
        /// <summary>
        /// This overload always starts a new, empty area because edit is false. It is the only
        /// constructor that calls SetIcons, so the edit overload leaves the buttons without images.
        /// </summary>
        public xctrlEasyGMStationiertesAufmassBerechnen(gmObjectBase gmObject)
        {
            InitializeObject(gmObject, false);
            SetIcons();
        }

        /// <summary>
        /// When edit is true, the panel works on gmObject.InternalStationedArea instead of a new
        /// area, and the EditMode flag later hides the axis selection group.
        /// </summary>
        public xctrlEasyGMStationiertesAufmassBerechnen(gmObjectBase gmObject, bool edit)
        {
            InitializeObject(gmObject, edit);
        }
        /// <summary>
        /// The overrides forward to the static Instance, not to a stored reference. They work only
        /// while Instance is the panel that owns this connection.
        /// </summary>
        public class localStationedAreaFunctions : gmStationedAreaFunctions
        {
            public localStationedAreaFunctions()
            {
            }
            public override IEnumerable<IAxisStation> GetSelectedStations()
            {
                return xctrlEasyGMStationiertesAufmassBerechnen.Instance.GetSelectedStations();
            }

            public override void RefreshAxisEditingData()
            {
                xctrlEasyGMStationiertesAufmassBerechnen.Instance.RefreshAxisEditingData();
            }

            /// <summary>
            /// Passing true rebinds the grid to the current AxisStationList before the redraw, so a
            /// replaced list is picked up. Passing false only refreshes the existing binding.
            /// </summary>
            public override void RefreshDataTable(bool useNewDataSource = false)
            {
                if (useNewDataSource)
                {
                    xctrlEasyGMStationiertesAufmassBerechnen.Instance.InitializeGrid();
                }

                xctrlEasyGMStationiertesAufmassBerechnen.Instance.RefreshDataTable();
            }
        }
        
        public static xctrlEasyGMStationiertesAufmassBerechnen Instance
        {
            get { return _instance; }
            set { _instance = value; }
        }

        /// <summary>
        /// This can be read only after InitializeObject has created _uiConnection.
        /// </summary>
        public gmStationedArea CurrentStationedArea
        {
            get { return _uiConnection.CurrentStationedArea; }
        }

        /// <summary>
        /// Maps the selected construction tab to a creation mode. An unknown or null page falls
        /// back to Selection, the same mode as the first tab.
        /// </summary>
        private gmStationedAreaFunctions.CreationModes CurrentCreationMode
        {
            get
            {
                if (tabPaneConstruction.SelectedPage == tabNavigationPageSelection)
                {
                    return gmStationedAreaFunctions.CreationModes.Selection;
                }

                if (tabPaneConstruction.SelectedPage == tabNavigationPageCalculation)
                { 
                    return gmStationedAreaFunctions.CreationModes.Calculation;
                }

                if (tabPaneConstruction.SelectedPage == tabNavigationPageByEdgeLine)
                {
                    return gmStationedAreaFunctions.CreationModes.ByEdgeLine;
                }

                return gmStationedAreaFunctions.CreationModes.Selection;
            }
        }

        /// <summary>
        /// InitializeComponent must run first because CurrentCreationMode reads
        /// tabPaneConstruction. Instance is set before EstablishConnection, so any forwarding call
        /// made from then on already reaches this panel.
        /// </summary>
        private void InitializeObject(gmObjectBase gmObject, bool edit)
        {
            InitializeComponent();

            Instance = this;

            gmStationedArea stationedArea = edit ? gmObject.InternalStationedArea : new gmStationedArea();

            _uiConnection = new localStationedAreaFunctions();
            _uiConnection.EstablishConnection(gmObject, stationedArea, edit);

            // The designer preselects the Selection page, so the starting mode is Selection.
            // Passing false skips the refresh while the panel is not yet loaded.
            SwitchCreationMode(CurrentCreationMode, false);
        }

        private void SetIcons()
        {
            simpleButtonSelectAxis.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("objektname.png", true, 24, 24);
            simpleButtonSelectEdgeLine1Page1.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("cm_PunktPunktPunkt.png", true, 24, 24);
            simpleButtonSelectEdgeLine2Page1.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("cm_PunktPunktPunkt.png", true, 24, 24);
            simpleButtonSelectEdgeLine1Page2.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("cm_PunktPunktPunkt.png", true, 24, 24);
            simpleButtonSelectEdgeLine2Page2.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("cm_PunktPunktPunkt.png", true, 24, 24);
            simpleButtonCreateAxisPage2.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("linien_mitteln.png", true, 24, 24);
            simpleButtonSelectEdgeLine1Page3.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("cm_PunktPunktPunkt.png", true, 24, 24);
            simpleButtonSelectEdgeLine2Page3.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("cm_PunktPunktPunkt.png", true, 24, 24);
            simpleButtonCreateAxisPage3.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("linien_mitteln.png", true, 24, 24);
            simpleButtonOK.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("cm_APPLY.png", true, 24, 24);
        }

        /// <summary>
        /// In the designer, data loading is skipped. InitializeData must run before
        /// RefreshCurrentData so the combo box and station panel are filled before the refresh
        /// runs.
        /// </summary>
        private void xctrlEasyGMStationiertesAufmassBerechnen_Load(object sender, EventArgs e)
        {
            if (DesignMode)
            {
                return;
            }

            InitializeData();

            _uiConnection.RefreshCurrentData(false);
            _uiConnection.SetEditLineCallback();
        }

        private void InitializeData()
        {
            comboBoxEditAxis.Properties.Items.AddRange(AchsManager.Data._Instance.listOfAxes);
            // Setting EditValue raises comboBoxEditAxis_EditValueChanged. Outside edit mode, that
            // handler relinks the area to this same axis whenever the value is an AxisObject.
            comboBoxEditAxis.EditValue = CurrentStationedArea.GetAxisObject();

            // Station adding goes through the parameterless AddStations, which validates input
            // first; the other actions go straight to the connection. The format is "f" followed
            // by the decimal-place description, so a description of 3 gives "f3" and 12.3456
            // displays as 12.346.
            var stationSelectionSettings = new StationSelectionSettings
            {
                StationAdding = AddStations,
                StationMoving = _uiConnection.MoveStationes,
                StationRemoving = _uiConnection.RemoveStation,
                SelectionChanged = _uiConnection.DrawCurrentData,
                HeightChanged = ChangeStationProcessingHeight,
                StationSelecting = _uiConnection.SelectStation,
                DecimalFormat = "f" + gmModuleInterface._Instance._InternalOptions.StationaryDecimalPlaces.GetDescription(),
                ShowAxisName = false
            };

            xctrlStationOperations1.SetData(CurrentStationedArea, stationSelectionSettings);
        }

        /// <summary>
        /// ForceInitialize makes the grid build its columns from the new data source now. Without
        /// it, InitializeGridValues could find no columns to format.
        /// </summary>
        private void InitializeGrid()
        {
            gridControlStations.DataSource = CurrentStationedArea.AxisStationList;
            gridControlStations.ForceInitialize();
            InitializeGridValues();
        }

        /// <summary>
        /// Every column gets the same numeric format string, whatever its content.
        /// </summary>
        private void InitializeGridValues()
        {
            string stationFormatString = "f" + gmModuleInterface._Instance._InternalOptions.StationaryDecimalPlaces.GetDescription();
            foreach (GridColumn column in gridViewStations.Columns)
            {
                column.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                column.DisplayFormat.FormatString = stationFormatString;
            }
        }

        /// <summary>
        /// The line editor is pointed at MiddleAxisLine only for an area without an axis link that
        /// already has an internal axis. The settings are redefined in every case.
        /// </summary>
        private void InitializeEditAxis()
        {
            if (!CurrentStationedArea.HasAxisLink)
            {
                if (CurrentStationedArea.InternalAxis != null)
                {
                    baseModuleLineEdit._Instance.Init();
                    baseModuleLineEdit._Instance.SetCurrentLine(CurrentStationedArea.MiddleAxisLine);
                    xctrlKonstruktionLinienzugAendern1.CurrentLine = CurrentStationedArea.MiddleAxisLine;
                }
            }

            DefineEditAxisSettings();
        }

        private void DefineEditAxisSettings()
        {
            // Temporary line editing is used when creating a new area and switched off when
            // editing an existing one.
            var settings = new EditLineSettings(CurrentStationedArea.MiddleAxisLine)
            {
                ShowArcFunctions = true,
                UseTempMode = !_uiConnection.EditMode
            };

            xctrlKonstruktionLinienzugAendern1.SetSettings(settings);
        }

        /// <summary>
        /// An axis counts as present only if the internal axis and both edge lines are set. The
        /// axis editing group additionally needs the area to have no axis link. In edit mode the
        /// axis selection group is hidden and the editing group is expanded. Without an axis, the
        /// method returns before the station tab height is adjusted.
        /// </summary>
        private void RefreshVisibility()
        {
            bool hasAxis = CurrentStationedArea.InternalAxis != null && CurrentStationedArea.EdgeLine1 != null && CurrentStationedArea.EdgeLine2 != null;
            lcg_AchseBearbeiten.Visibility = hasAxis && !CurrentStationedArea.HasAxisLink ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            if (_uiConnection.EditMode)
            {
                lcg_Achse.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lcg_AchseBearbeiten.Expanded = true;
            }
            else
            {
                lcg_Achse.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                lcg_AchseBearbeiten.Expanded = false;
            }

            lcg_StationOperations.Visibility = hasAxis ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lcg_StationOperations.Visibility = hasAxis ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            if (!hasAxis)
            {
                return;
            }
            xctrlStationOperations1.ChangeTabControlHeight();			
        }

        /// <summary>
        /// The page is mapped to a mode through CurrentCreationMode and switched with a refresh,
        /// unlike the first switch made in InitializeObject.
        /// </summary>
        private void tabPaneConstruction_SelectedPageChanged(object sender, DevExpress.XtraBars.Navigation.SelectedPageChangedEventArgs e)
        {
            SwitchCreationMode(CurrentCreationMode);
        }

        private void SwitchCreationMode(gmStationedAreaFunctions.CreationModes creationMode, bool doRefresh = true)
        {
            _uiConnection.SwitchCreationMode(creationMode, doRefresh);
        }

        private void simpleButtonSelectAxis_Click(object sender, EventArgs e)
        {
            // A null result means no axis was chosen, and the current value is kept. Setting
            // EditValue runs the same relink path as picking from the list.
            var axisObject = AchsManager.Fachkonzept._Instance.SelectAxis();
            if (axisObject == null)
            {
                return;
            }

            comboBoxEditAxis.EditValue = axisObject;
        }

        private void comboBoxEditAxis_EditValueChanged(object sender, EventArgs e)
        {
            var comboBox = sender as ComboBoxEdit;
            // In edit mode, axis changes are ignored, so the initial assignment in InitializeData
            // does not relink an area that is being edited.
            if (_uiConnection.EditMode)
            {
                return;
            }

            // Values that are not an AxisObject, null included, leave the link unchanged.
            var selectedAxis = comboBox.EditValue as AchsManager.Data.AxisObject;
            if (selectedAxis == null)
            {
                return;
            }

            _uiConnection.SetAxisLink(selectedAxis);
        }

        /// <summary>
        /// This handler is shared by the first edge-line button on all three tabs.
        /// SelectEdgeLine2_Click is wired the same way.
        /// </summary>
        private void SelectEdgeLine1_Click(object sender, EventArgs e)
        {
            _uiConnection.SelectSideLine1();
        }

        private void SelectEdgeLine2_Click(object sender, EventArgs e)
        {
            _uiConnection.SelectSideLine2();
        }

        /// <summary>
        /// The line editor is prepared before the station panel and the default stations are
        /// refreshed. Visibility is set last so it reflects the resulting axis and edge lines.
        /// </summary>
        public void RefreshAxisEditingData()
        {
            InitializeEditAxis();
            xctrlStationOperations1.RefreshByAxisObject(CurrentStationedArea);

            _uiConnection.CreateDefaultStations();
            RefreshVisibility();
        }

        /// <summary>
        /// Both the Calculation and ByEdgeLine tabs use this handler, and the current tab decides
        /// the construction mode. A refresh follows only when CreateMiddleAxis reports success.
        /// </summary>
        private void CreateAxis_Click(object sender, EventArgs e)
        {
            if (CurrentStationedArea.EdgeLine1 == null || CurrentStationedArea.EdgeLine2 == null)
            {
                garvotorMessageBox.ShowMessage("Linie nicht definiert!", "Zum Erstellen der Achse müssen zuerst beide Gleispunktreihen ausgewählt werden.",
                    new DialogResult[] { DialogResult.OK }, fenreNo.IconTypes.Warnung);
                return;
            }

            if (!_uiConnection.CreateMiddleAxis(CurrentCreationMode))
            {
                return;
            }

            _uiConnection.RefreshCurrentData(true);
        }

        /// <summary>
        /// This overload serves as the StationAdding delegate and adds nothing unless the station
        /// panel exists and CheckInput passes.
        /// </summary>
        private void AddStations()
        {
            if (xctrlStationOperations1 == null || !xctrlStationOperations1.CheckInput())
            {
                return;
            }

            AddStations(true);
        }

        /// <summary>
        /// The stations are added to the area, then a refresh with true is requested. callError is
        /// only passed on to the station panel's selection query.
        /// </summary>
        private void AddStations(bool callError)
        {
            CurrentStationedArea.AddStations(GetSelectedStations(callError));
            _uiConnection.RefreshCurrentData(true);
        }

        /// <summary>
        /// Returns an empty list when the station panel is missing, so callers can enumerate the
        /// result without a null check.
        /// </summary>
        private IEnumerable<IAxisStation> GetSelectedStations(bool callError = false)
        {
            if (xctrlStationOperations1 == null)
            {
                return new List<IAxisStation>();
            }

            return xctrlStationOperations1.GetSelectedStations(callError);
        }

        private void ChangeStationProcessingHeight(int height)
        {
            lci_xctrlStationOperations1.SetHeight(height);
        }

        public void RefreshDataTable()
        {
            gridControlStations.RefreshDataSource();
        }

        /// <summary>
        /// Only the Delete key acts. ToList captures the selected row objects before any are
        /// removed, so removing stations from the bound list cannot shift the row handles that are
        /// still being read.
        /// </summary>
        private void gridViewStations_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode != System.Windows.Forms.Keys.Delete)
            {
                return;
            }

            var gridView = sender as GridView;
            foreach (var gmStationaryObject in gridView.GetSelectedRows().Select(i => gridView.GetRow(i)).OfType<gmStationaryObject>().ToList())
            {
                CurrentStationedArea.RemoveStation(gmStationaryObject);
            }

            _uiConnection.RefreshCurrentData();
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // OK needs an area with an internal axis and at least one station. Otherwise a warning
            // is shown and nothing is applied.
            if (CurrentStationedArea == null || CurrentStationedArea.InternalAxis == null || CurrentStationedArea.AxisStationList.Count <= 0)
            {
                garvotorMessageBox.ShowMessage("Noch keine valide Achse gewählt", "Bevor die gewählten Werte übernommen werden können muss mindestens ein valide Achse gewählt werden.",
                    new DialogResult[] { DialogResult.OK }, fenreNo.IconTypes.Warnung);

                return;
            }

            // The prompt appears when at least one currently selected station has no match by
            // value in AxisStationList. Yes adds the selection, No applies without adding, and
            // Cancel keeps the panel open. An empty selection never prompts, because All over no
            // items is true.
            if (!GetSelectedStations(false).All(s => CurrentStationedArea.AxisStationList.Any(aS => aS.EqualsStationValue(s))))
            {
                DialogResult result = garvotorMessageBox.ShowMessage("Stationen bereits vorhanden. Sollen die aktuell gewählten Stationen hinzugefügt werden?"
                    + Environment.NewLine + "Ja/Nein: Bereits vorhandene Stationen überschreiben/Stationen nicht überschreiben.",
                                                                         "Stationen bereits vorhanden", new DialogResult[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel }, fenreNo.IconTypes.Frage);
                if (result == DialogResult.Yes)
                {
                    AddStations(false);
                }
                else if (result == DialogResult.Cancel)
                {
                    return;
                }
            }

            // The data is applied before the dock panel is cleared, so closing never discards an
            // accepted result.
            _uiConnection.ApplyData();
            CloseControl();
        }

        public void CloseControl()
        {
            MainForm._Instance.clearControlsDockPanel(false);
        }

        /// <summary>
        /// A null Parent means the panel was taken off its container, so the edit-line callback is
        /// removed. A new parent registers it again, in addition to the registration made in Load.
        /// </summary>
        private void xctrlEasyGMStationiertesAufmassBerechnen_ParentChanged(object sender, EventArgs e)
        {
            if (_uiConnection == null)
            {
                return;
            }

            if (Parent == null)
            {
                _uiConnection.RemoveEditLineCallback();

            }
            else
            {
                _uiConnection.SetEditLineCallback();
            }
        }

        /// <summary>
        /// This handler is wired to the axis editing group's CustomButtonUnchecked event and
        /// resizes the station operations tab when that event fires.
        /// </summary>
        private void layoutControlGroupAchseBearbeiten_CustomButtonUnchecked(object sender, DevExpress.XtraBars.Docking2010.BaseButtonEventArgs e)
        {
            xctrlStationOperations1.ChangeTabControlHeight();
        }
    }
}
