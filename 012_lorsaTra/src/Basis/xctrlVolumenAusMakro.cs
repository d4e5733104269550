/*
 * Lets the user pick a line, choose one of its leading volume containers and edit that container's
 * macro stations and variable stations before applying them. Choosing a container in the volume
 * combo box deep-clones it into currentLeadingContainer, and every add, edit and delete changes
 * only that copy. The stored container, originalLeadingContainer, is put into edit mode and
 * receives the copy's construction properties only when Apply is clicked. The macro region and the
 * variable region each run a small mode machine (none, add, edit): it opens an input group,
 * disables the other regions, and OK or Cancel closes it again. After each change the macro range
 * grid, the variable grid and the station overview are rebuilt from the working copy, and the copy
 * is redrawn as a temporary graphic; edits made in the overview grid flow back through its
 * DataChanged event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ixderen;
using ixderen.Koerper3DFunctions;
using zendaZa.torvaRel;
using torvaRel;
using solsaBex;
using lorlaZa;
using zendeRa;
using caltaBex;
using caldero;
using fenreNo;
using garvotor_Imagemanagement;
using static lorsaTra.Basis.xctrlVolumenStationenUebersicht;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using DevExpress.Utils;
using dalnoRix;
using GeometrieManager;
using ixderen.LineDataFunctions;

namespace lorsaTra.Basis
{
    public partial class xctrlVolumenAusMakro : XtraUserControl
    {
        /// <summary>
        /// Records whether the macro input group was opened to add a new macro station or to edit
        /// the one held in editMakroStation; none means the group is closed.
        /// but_MacroInputAddEdit_Click reads it to decide whether to remove the edited entry before
        /// adding.
        /// </summary>
        enum MakrostationMode
        {
            none, AddMode, EditMode
        }
        MakrostationMode makrostationMode;
        /// <summary>
        /// Macro station of the working container chosen in but_EditStationMacro_Click. In edit
        /// mode OK removes it from MakroStations and then adds the new values, so an edit is
        /// carried out as remove plus add.
        /// </summary>
        VolumeObjectMakroStationContainer editMakroStation;
        /// <summary>
        /// Same three states as the macro mode, for the variable input group;
        /// but_VariableInputAddEdit_Click deletes the edited value first when the mode is EditMode.
        /// </summary>
        enum VariablestationMode
        {
            none, AddMode, EditMode
        }
        VariablestationMode variablestationMode;
        /// <summary>
        /// The station container whose variable value is being edited. It is set only when the
        /// focused grid row matches exactly one leading station, and it is paired with the value
        /// container in the next field.
        /// </summary>
        VolumeObjectStationContainer editVaraibleStation;
        /// <summary>
        /// Value entry inside editVaraibleStation that matches the focused row's variable and
        /// value. Its Variable is what the edit-mode OK passes to DeleteVariable before the new
        /// value is added.
        /// </summary>
        VolumeObjectVariableValueContainer editVariableValueContainer;
        /// <summary>
        /// Names the three layout groups that activModifyModeAt can leave enabled on their own
        /// while the other two are disabled.
        /// </summary>
        enum ControlRegion
        {
            Marcostation, VaraibleValue, Overview
        }

        /// <summary>
        /// First entry of the variable macro combo box. Choosing it makes loadVariables and
        /// VariableStationUpdate take every macro in currentRangeMacro instead of a single one.
        /// </summary>
        private string noSelectionVariableRangeMacro = "Gesamter Bereich";
        /// <summary>
        /// Macros offered in the macro selection combo box, keyed by the text shown there. Keys are
        /// file names from the standard path, plus the keys of externally loaded macros, which get
        /// _1, _2 ... suffixes when a key is already taken.
        /// </summary>
        private Dictionary<string, garvotorProfileMacro> allLoadedMacros = new Dictionary<string, garvotorProfileMacro>();
        /// <summary>
        /// Line the control works on, set by SetLine. Its axis turns picked points into stations,
        /// and its length bounds the till station.
        /// </summary>
        private CommonDataNamedLine currentLine = new CommonDataNamedLine();
        /// <summary>
        /// Working copy that every add, edit and delete changes. It is rebuilt from the selected
        /// entry of currentRangeContainers each time the selection changes, so edits do not reach
        /// the stored container before Apply.
        /// </summary>
        private VolumeObjectConstructionContainer currentLeadingContainer = new VolumeObjectConstructionContainer();
        /// <summary>
        /// Stored container behind the selected combo entry. StartEdit is called when it is
        /// selected; EndEdit is called when another entry is selected or Abort is clicked. Apply
        /// passes the working copy to its SwapConstructionProperties.
        /// </summary>
        private VolumeObjectConstructionContainer originalLeadingContainer = new VolumeObjectConstructionContainer();
        garvotorProfileMacro selectedProfileMacro_Variable = new garvotorProfileMacro();
        /// <summary>
        /// Macros in use by the working container, keyed by the names GetAllInUseMakros returns.
        /// They fill the variable macro combo box and decide which macros variables are gathered
        /// from and which station range the variable grid is filtered to.
        /// </summary>
        Dictionary<string, garvotorProfileMacro> currentRangeMacro = new Dictionary<string, garvotorProfileMacro>();
        /// <summary>
        /// Variables offered in the variable combo box. Each key maps back to its userVariable
        /// object; a name defined by several macros gets _1, _2 ... suffixes so that each object
        /// stays selectable.
        /// </summary>
        Dictionary<string, userVariable> possibleVaribles = new Dictionary<string, userVariable>();
        /// <summary>
        /// Display-name-to-container map for the current line's leading containers; the volume
        /// combo box holds the same keys. Repeated display names are stored with numeric suffixes
        /// by addcurrentRangeContainerAdd.
        /// </summary>
        private Dictionary<string, VolumeObjectConstructionContainer> currentRangeContainers = new Dictionary<string, VolumeObjectConstructionContainer>();
        /// <summary>
        /// Last station set through setCurrentStation; double.MinValue means no station has been
        /// picked yet.
        /// </summary>
        private double CurrentStation = double.MinValue;

        /// <summary>
        /// This gives "F2". It is used for rounding stations to two decimals and is also passed, as
        /// "{0:F2}", to the macro range overview for display.
        /// </summary>
        private string formatString = "F" + 2;

        /// <summary>
        /// Macros loaded through the external macro button. Each one is also added to
        /// allLoadedMacros, and both maps are checked together when a free key is chosen.
        /// </summary>
        private Dictionary<string, garvotorProfileMacro> externalMacros = new Dictionary<string, garvotorProfileMacro>();

        /// <summary>
        /// The variable key, station and value from the last closed variable input, saved by
        /// saveLastUsedVariableInput. They are written back into the fields when a new variable
        /// station is added; string.Empty and double.MinValue mean there is nothing to restore.
        /// </summary>
        private string lastusedVariableKey = string.Empty;
        private double lastUsedStation = double.MinValue;
        private double lastUsedVariableValue = double.MinValue;

        /// <summary>
        /// Loads the standard-path macros into the macro selection before any line is set. It also
        /// subscribes to the overview grid's DataChanged event, so grid edits are written back into
        /// currentLeadingContainer as they happen.
        /// </summary>
        public xctrlVolumenAusMakro()
        {
            InitializeComponent();
            loadMacros();
            xctrlVolumenStationenUebersicht1.DataChanged += DataChangedStationOverview;
        }

        /// <summary>
        /// Opens the editor already on the line and container of preSelectedConstructionContainer.
        /// The chained constructor runs first; SetLine then fills currentRangeContainers and
        /// selects its first entry. If the given container is one of the gathered values, its key
        /// is looked up and selected, which raises SelectedIndexChanged and loads that container.
        /// When the line is not found, SetLine is skipped and nothing is selected.
        /// </summary>
        public xctrlVolumenAusMakro(VolumeObjectConstructionContainer preSelectedConstructionContainer) : this()
        {
            Guid currentGuidVolume = preSelectedConstructionContainer.GetLinieID();
            var newLine = projectManagermentInterface._Instance.CurrentMasterProject.LineSource.GetLineByGuid(currentGuidVolume);
            if (newLine != null)
            {
                SetLine(newLine);
            }

            if (currentRangeContainers.ContainsValue(preSelectedConstructionContainer))
            {
                var key = currentRangeContainers.FirstOrDefault(x => x.Value == preSelectedConstructionContainer).Key;
                // The combo items hold the same strings as the map keys, so IndexOf gives the
                // position of the key. Setting SelectedIndex runs the selection handler, which
                // clones the container.
                var equalVolumeInput = comboBoxEdit_VolumeKoerperAuswahl.Properties.Items.IndexOf(key);
                comboBoxEdit_VolumeKoerperAuswahl.SelectedIndex = equalVolumeInput;
            }
        }

        /// <summary>
        /// Icons are set on Load, after InitializeComponent has created every button.
        /// </summary>
        private void xctrlVolumenAusMakro_Load(object sender, EventArgs e)
        {
            setIcons();
        }

        /// <summary>
        /// Gives every button a 24x24 toolbar image from the image management singleton. Any
        /// exception is caught and dropped, so the control still loads, possibly with some buttons
        /// left without an icon.
        /// </summary>
        private void setIcons()
        {
            try
            {
                //设置标志坐标图标
                but_LineSelection.ImageOptions.Image = Management._Instance.GetImage("Toolbar.Defaults.selectPoint.Image", true, 24, 24);

                //设置立体按图标
                but_NewVolume.ImageOptions.Image = Management._Instance.GetImage("Toolbar.Defaults.New.Image", true, 24, 24);

                //设置添加makro图标
                but_AddStationMacro.ImageOptions.Image = Management._Instance.GetImage("Toolbar.Defaults.New.Image", true, 24, 24);
                //设置编辑makro图标
                but_EditStationMacro.ImageOptions.Image = Management._Instance.GetImage("Toolbar.Defaults.edit.Image", true, 24, 24);
                //设置删除makro图标
                but_DeleteStationMacro.ImageOptions.Image = Management._Instance.GetImage("Toolbar.Defaults.delete.Image", true, 24, 24);
                //设置点到makro的开始标志图标
                but_StationMacroStationPicker.ImageOptions.Image = Management._Instance.GetImage("Toolbar.Defaults.selectPoint.Image", true, 24, 24);
                //设置点到makro的结束标志图标
                but_StationMacroTillStationPicker.ImageOptions.Image = Management._Instance.GetImage("Toolbar.Defaults.selectPoint.Image", true, 24, 24);
                //设置makro的外部数据加载图标
                but_LoadExternalMacro.ImageOptions.Image = Management._Instance.GetImage("Toolbar.Defaults.insertLayount.Image", true, 24, 24);
                //设置makro添加编辑确定图标
                but_MacroInputAddEdit.ImageOptions.Image = Management._Instance.GetImage("Toolbar.Defaults.add.Image", true, 24, 24);
                //设置makro终止图标
                but_MacroInputAbbort.ImageOptions.Image = Management._Instance.GetImage("Toolbar.Defaults.dismiss.Image", true, 24, 24);

                //设置添加variable图标
                but_AddStationVariable.ImageOptions.Image = Management._Instance.GetImage("Toolbar.Defaults.New.Image", true, 24, 24);
                //设置编辑variable图标
                but_EditStationVariable.ImageOptions.Image = Management._Instance.GetImage("Toolbar.Defaults.edit.Image", true, 24, 24);
                //设置删除variable图标
                but_DeleteStationVariable.ImageOptions.Image = Management._Instance.GetImage("Toolbar.Defaults.delete.Image", true, 24, 24);
                //设置点选工点的开始标志图标
                but_StationVariableStationPicker.ImageOptions.Image = Management._Instance.GetImage("Toolbar.Defaults.selectPoint.Image", true, 24, 24);
                //设置variable添加编辑确定图标
                but_VariableInputAddEdit.ImageOptions.Image = Management._Instance.GetImage("Toolbar.Defaults.add.Image", true, 24, 24);
                //设置variable添加终止图标
                but_VariableInputAbbort.ImageOptions.Image = Management._Instance.GetImage("Toolbar.Defaults.dismiss.Image", true, 24, 24);

                //设置确认更新图标
                but_Apply.ImageOptions.Image = Management._Instance.GetImage("Toolbar.Defaults.add.Image", true, 24, 24);
                //设置舍弃更新图标
                but_Abort.ImageOptions.Image = Management._Instance.GetImage("Toolbar.Defaults.dismiss.Image", true, 24, 24);

            }
            catch (Exception exception)
            {

            }
        }

        /// <summary>
        /// Asks the main form to clear its dock panel controls, passing false; but_Abort_Click
        /// calls it last.
        /// </summary>
        private void clearPanel()
        {
            MainForm._Instance.clearControlsDockPanel(false);
        }

        /// <summary>
        /// Only a confirmed pick (true return) replaces the line; a cancelled pick keeps the
        /// current line and all current data.
        /// </summary>
        private void but_LineSelection_Click(object sender, EventArgs e)
        {
            CommonDataNamedLine selectedLine;
            if(ToolMacroGatherer.SelectLineSourceLine(out selectedLine))
            {
                SetLine(selectedLine);
            }
            
        }

        /// <summary>
        /// Switches to a new line. It resets every list and grid, keeps the macro buttons disabled,
        /// and then gathers the line's leading containers. When at least one container exists,
        /// fillVolumekoeperSelection selects it; the selection handler then clones it and calls
        /// enableModifyMacroStationButtons.
        /// </summary>
        private void SetLine(CommonDataNamedLine selectedLine)
        {
            currentLine = selectedLine;
            textEdit_SelectedLine.Text = selectedLine.Name;
            ClearAllDataInControl();

            //***verhindern, dass die Makros sofort beim Starten veraendert werden koennen ***
            disableModifyMacroStationButtons();
            fillVolumekoeperSelection(selectedLine);

        }

        /// <summary>
        /// Full reset used on a line change. Because it passes explicit true arguments, it also
        /// empties the macro range grid, the variable macro list and the variable station grid.
        /// </summary>
        private void ClearAllDataInControl()
        {
            ClearDataVolumeSelection();
            ClearDataStationMakro(clearLoadedMakro: true);
            ClearDataStationVariable(clearLoadedVariableView: true);
            ClearDataOverviewGridControl();
        }

        /// <summary>
        /// Clears the volume list, the station fields and the overview but keeps the macro range
        /// grid. The call without an argument binds to the parameterless ClearDataStationVariable
        /// overload, so the variable macro list and the variable grid are kept as well.
        /// </summary>
        private void ClearDataInControl()
        {
            ClearDataVolumeSelection();
            ClearDataStationMakro(clearLoadedMakro: false);
            ClearDataStationVariable();
            ClearDataOverviewGridControl();
        }

        /// <summary>
        /// Reset used when another container is selected. The macro range grid is emptied, while
        /// the volume list stays as it is. The parameterless overload keeps the variable macro
        /// list, which loadVariableRangeMacros rebuilds right after.
        /// </summary>
        private void ClearDataVolumeChange()
        {
            ClearDataStationMakro(clearLoadedMakro: true);
            ClearDataStationVariable();
            ClearDataOverviewGridControl();
        }

        private void ClearDataOverviewGridControl()
        {
            xctrlVolumenStationenUebersicht1.ClearDataSource();
        }

        /// <summary>
        /// C# picks this parameterless overload for a call written ClearDataStationVariable(),
        /// because it needs no default argument. It clears the station and value fields and the
        /// variable list, but not the variable macro list or the variable grid.
        /// </summary>
        private void ClearDataStationVariable()
        {
            txt_StationVariableStationValue.Text = string.Empty;
            ClearVariables();
            txt_NewVariableValue.Text = string.Empty;
        }

        /// <summary>
        /// Reached only with an explicit argument, as from ClearAllDataInControl. Unlike the other
        /// overload it also clears the variable macro list, and with true it empties and refreshes
        /// the variable station grid.
        /// </summary>
        private void ClearDataStationVariable(bool clearLoadedVariableView = false)
        {
            txt_StationVariableStationValue.Text = string.Empty;
            ClearRangeMacros();
            ClearVariables();
            txt_NewVariableValue.Text = string.Empty;
            if (clearLoadedVariableView)
            {
                xctrlVolumeMacroStationVariable1.ClearVariableStationData();
                xctrlVolumeMacroStationVariable1.RefreshGrid();
            }
        }

        private void ClearRangeMacros()
        {
            // The dictionary and the combo items are cleared together; the reset index and empty
            // text make sure no stale macro name stays on display.
            currentRangeMacro.Clear();
            comboBoxEdit_VariableMacro.Properties.Items.Clear();
            comboBoxEdit_VariableMacro.SelectedIndex = -1;
            comboBoxEdit_VariableMacro.Text = String.Empty;
        }

        private void ClearVariables()
        {
            possibleVaribles.Clear();
            comboBoxEdit_Variables.Properties.Items.Clear();
            comboBoxEdit_Variables.Text = String.Empty;
        }

        /// <summary>
        /// Empties the from and till station fields. The macro range grid is cleared only when
        /// clearLoadedMakro is true, so endStationMacroInput, which passes nothing, keeps the grid.
        /// </summary>
        private void ClearDataStationMakro(bool clearLoadedMakro = false)
        {
            txt_StationMacroStationValue.Text = string.Empty;
            txt_StationMacroTillStationValue.Text = string.Empty;
            if (clearLoadedMakro)
            {
                xctrlVolumeMacroStationRange_MacroOverview.ClearStationRangeData();
                xctrlVolumeMacroStationRange_MacroOverview.RefreshGrid();
            }
        }

        private void ClearDataVolumeSelection()
        {
            // Items and the key map are emptied together, keeping the combo strings and
            // currentRangeContainers in step.
            comboBoxEdit_VolumeKoerperAuswahl.Properties.Items.Clear();
            currentRangeContainers.Clear();
            comboBoxEdit_VolumeKoerperAuswahl.SelectedIndex = -1;
        }

        private void ClearMacroData()
        {
            allLoadedMacros.Clear();
            comboBoxEdit_MacroSelection.Properties.Items.Clear();
            comboBoxEdit_MacroSelection.Text = String.Empty;
        }

        /// <summary>
        /// Gathers the line's leading containers with ToolVolumeContainerUpdate and fills the
        /// volume combo box. With zero containers the group stays hidden and nothing is selected.
        /// With one it stays hidden and that container is selected. With two or more the group is
        /// shown and the first is selected. A given newVolume is appended to the gathered list
        /// first, and the last item is selected at the end. Example: A, B plus a new C gives three
        /// items, and index 2 is selected.
        /// </summary>
        private void fillVolumekoeperSelection(CommonDataNamedLine selectedLine,VolumeObjectConstructionContainer newVolume = null)
        {

            ClearDataVolumeSelection();

            var newVolToolContainer = new ToolVolumeContainerUpdate();

            newVolToolContainer.GatherAllContainer(selectedLine);
            var availableVol = newVolToolContainer.InternalLeadingContainerList;

            if (newVolume != null)
            {
                availableVol.Add(newVolume);
            }

            if(availableVol.Count == 0)
            {
                lcg_VolumenkoerperAuswahl.Visibility = LayoutVisibility.Never;
                comboBoxEdit_VolumeKoerperAuswahl.SelectedIndex = -1;

            }
            else if (availableVol.Count == 1)
            {
                lcg_VolumenkoerperAuswahl.Visibility = LayoutVisibility.Never;
                // The map was just cleared, so the lone display name cannot clash and is added
                // without a suffix.
                currentRangeContainers.Add(availableVol[0].GetDisplayName(), availableVol[0]);
                comboBoxEdit_VolumeKoerperAuswahl.Properties.Items.Add(availableVol[0].GetDisplayName());
                comboBoxEdit_VolumeKoerperAuswahl.SelectedIndex = 0;
            }
            else
            {
                lcg_VolumenkoerperAuswahl.Visibility = LayoutVisibility.Always;
                foreach (var leadingContainer in availableVol)
                {
                    // Each container goes through addcurrentRangeContainerAdd, so a repeated
                    // display name gets a suffix; the returned key is not needed here because the
                    // items are taken from the map's keys below.
                    var key = addcurrentRangeContainerAdd(leadingContainer);
                }

                comboBoxEdit_VolumeKoerperAuswahl.Properties.Items.AddRange(currentRangeContainers.Keys);
                comboBoxEdit_VolumeKoerperAuswahl.SelectedIndex = 0;
            }

            if (newVolume != null)
            {
                // Moving the selection to the last item raises SelectedIndexChanged again, so the
                // handler runs for that item.
                comboBoxEdit_VolumeKoerperAuswahl.SelectedIndex = comboBoxEdit_VolumeKoerperAuswahl.Properties.Items.Count - 1;
            }
        }

        /// <summary>
        /// Stores the container under its display name or, if that name is taken, under the first
        /// free name of the form name_n, and returns the key used. Example: with V and V_1 already
        /// present, another V tries V_1 (taken), then V_2, and is stored as V_2.
        /// </summary>
        private string addcurrentRangeContainerAdd(VolumeObjectConstructionContainer leadingContainer)
        {
            string key = string.Empty;
            if (currentRangeContainers.ContainsKey(leadingContainer.GetDisplayName()))
            {
                int countDisplayName = 1;
                while (currentRangeContainers.ContainsKey(leadingContainer.GetDisplayName() + string.Format("_{0}", countDisplayName)))
                {
                    countDisplayName++;
                }

              key = leadingContainer.GetDisplayName() + string.Format("_{0}", countDisplayName);
              currentRangeContainers.Add(key, leadingContainer);

            }
            else
            {
                key = leadingContainer.GetDisplayName();
              currentRangeContainers.Add(key, leadingContainer);
            }

            return key;
        }

        /// <summary>
        /// Reloads the macros from the standard path. When a file name repeats, only its first
        /// macro goes into allLoadedMacros, but every file name, repeats included, is added to the
        /// combo box, so repeated entries resolve to that first macro.
        /// </summary>
        private void loadMacros()
        {
            ClearMacroData();
            var loadedMakros = new ToolMacroGatherer().GetLoadedStandardPathMacros();
            for (int i = 0; i < loadedMakros.Count; i++)
            {
                if (!allLoadedMacros.ContainsKey(loadedMakros[i].FileName))
                {
                    allLoadedMacros.Add(loadedMakros[i].FileName, loadedMakros[i].Macro);
                }
            }
            comboBoxEdit_MacroSelection.Properties.Items.AddRange((loadedMakros.Select(f => f.FileName).ToList()));
        }

        /// <summary>
        /// Stores the picked station and writes its two-decimal form into both the variable and the
        /// macro from-station fields, whichever picker was used. Example: 123.456 is shown as
        /// 123.46, with the current culture's decimal separator.
        /// </summary>
        private void setCurrentStation(double station)
        {
            CurrentStation = station;
            double formatedStation;
            if (formatDoubleValue(station, out formatedStation))
            {
                txt_StationVariableStationValue.Text = formatedStation.ToString();
                txt_StationMacroStationValue.Text = formatedStation.ToString();
            }
        }

        /// <summary>
        /// Opens an interactive graphic context with a prompt and a live station preview, then
        /// waits for one coordinate. That coordinate is turned into a station on currentLine's
        /// axis. If the input ends in any other way, the method returns false and stationValue
        /// stays 0. The prompt is cleared and the context closed after the input returns.
        /// </summary>
        private bool pickStation(out double stationValue)
        {
            bool sucessfulPickOnGraphic = false;
            stationValue = new double();
            var interactiveContext = baseModuleInterface._Instance.graphicConnection.CreateInteractiveContext();
            interactiveContext.SetDraggingFunction(CallDraggingMoveStation);
            interactiveContext.DisplayText("Stationspunkt wählen:");

            var inputResult = interactiveContext.InputCoord(false);
            if (inputResult == InputKind.InputCoord)
            {
                GeoPoint pickPoint = new GeoPoint(interactiveContext.SelectedCoordX,interactiveContext.SelectedCoordY);
                EQPAxisTool.EQPTAxisDef axis = baseModuleLineTool._Instance.GetAxisDef(currentLine);

                stationValue = baseModuleLineTool._Instance.GetStation(axis, pickPoint);
                sucessfulPickOnGraphic = true;
            }
            interactiveContext.ClearText();
            interactiveContext.CloseContext();
            return sucessfulPickOnGraphic;
        }

        /// <summary>
        /// Rounds to the decimals set by formatString by formatting to text and parsing it back in
        /// the same culture. Example: 12.3456 gives "12.35", which parses to 12.35. It returns
        /// false only when that text does not parse, and formatedValue is then 0.
        /// </summary>
        private bool formatDoubleValue(double value, out double formatedValue)
        {
            formatedValue = new double();

            if (double.TryParse(value.ToString(formatString), out formatedValue))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The interactive context calls this while the cursor moves. It turns the cursor's world
        /// point into a station and, when the axis can build a line at that station, clears the
        /// drag list and draws that line in magenta. When the line cannot be built, the drag list
        /// is left as it was.
        /// </summary>
        private void CallDraggingMoveStation(graphicInteractiveContext.DraggingData dragging)
        {
            //***Live-Anzeige der Station an der Cursorposition im 2D-Grafikfenster***
            EQPAxisTool.EQPTAxisDef axis = baseModuleLineTool._Instance.GetAxisDef(currentLine);
            var station = baseModuleLineTool._Instance.GetStation(axis, dragging.World);

            GeoLine line = new GeoLine();
            GeoPoint point = new GeoPoint();
            if (axis.CreateLineAtStation(station, 2, 2, ref line, ref point))
            {
                dragging.DGL.Clear();
                dragging.DGL.AddColorDef(Color.Magenta);
                dragging.DGL.AddLine2D(line, 0.03);
            }
        }

        /// <summary>
        /// Goes through setCurrentStation, so the variable station field receives the same value as
        /// the macro from field.
        /// </summary>
        private void but_StationMacroStationPicker_Click(object sender, EventArgs e)
        {
            double pickedStation;
            if (pickStation(out pickedStation))
            {
                setCurrentStation(pickedStation);
            }
        }

        /// <summary>
        /// Writes only the till field; CurrentStation and the from fields keep their values.
        /// </summary>
        private void but_StationMacroTillStationPicker_Click(object sender, EventArgs e)
        {
            //***Station auf dem Grafikscreen abfragen***
            double pickedStation;
            if (pickStation(out pickedStation))
            {
                double formatedStation;
                if (formatDoubleValue(pickedStation, out formatedStation))
                {
                    txt_StationMacroTillStationValue.Text = formatedStation.ToString();
                }
            }

        }

        /// <summary>
        /// Runs whenever the selected container changes. The previous stored container first leaves
        /// edit mode. The selected one is then cloned into the working copy, and the stored one
        /// enters edit mode. Grids and lists are rebuilt in a fixed order: macro stations first,
        /// then the variable macro list, which needs the copy's in-use macros, then the button
        /// states and the overview. If the item is not in the map, an empty working container is
        /// used. In every case the project nodes and the temporary graphic are refreshed.
        /// </summary>
        private void comboBoxEdit_VolumeKoerperAuswahl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // On the first selection this ends edit on the empty container created by the field
            // initializer.
            originalLeadingContainer?.EndEdit();

            if (comboBoxEdit_VolumeKoerperAuswahl.SelectedItem != null)
            {
                if (currentRangeContainers.ContainsKey(comboBoxEdit_VolumeKoerperAuswahl.SelectedItem.ToString()))
                {
                    // SerializationTool.DeepClone builds the working copy from the stored entry;
                    // every later edit until Apply goes to this copy.
                    currentLeadingContainer = SerializationTool.DeepClone<VolumeObjectConstructionContainer>(currentRangeContainers[comboBoxEdit_VolumeKoerperAuswahl.SelectedItem.ToString()]);
                    //***Nach dem Klonen der ConstructionContainer muessen die internen Referenzen der Makros neu erzeugt werden***
                    foreach (var makro in currentLeadingContainer.MakroStations)
                    {
                        if (makro.Macro != null)
                        {
                            macroManager.createInternalReferences(makro.Macro);
                        }
                    }

                    // The stored object itself, not the clone, is kept as the original: Apply
                    // copies into it and Abort ends its edit.
                    originalLeadingContainer = currentRangeContainers[comboBoxEdit_VolumeKoerperAuswahl.SelectedItem.ToString()];
                    originalLeadingContainer.StartEdit();
                    ClearDataVolumeChange();
                    MakroStationUpdate();
                    enableModifyMacroStationButtons();
                    // After this the variable macro combo has no selection, so no variables are
                    // gathered and Add stays disabled until a macro entry is chosen.
                    loadVariableRangeMacros();
                    enableModifyVariableStationButtons();
                    RefreshDataBindingGridView();
                }
                else
                {
                    currentLeadingContainer = new VolumeObjectConstructionContainer();
                }   
            }

            baseModuleInterface._Instance.RefreshBufferedNodes();
            drawTempGraphic();
        }

        /// <summary>
        /// Rebuilds the variable macro combo box, with the all-range entry first and then the names
        /// of the macros in use. The result of GetAllInUseMakros is copied into a new dictionary,
        /// and the combo items are the keys of that copy.
        /// </summary>
        private void loadVariableRangeMacros()
        {
            ClearRangeMacros();
            currentRangeMacro = new Dictionary<string, garvotorProfileMacro>(currentLeadingContainer.GetAllInUseMakros());

            //***Auswahl fuer alle Makros wird angeboten***
            var key = comboBoxEdit_VariableMacro.Properties.Items.Add(noSelectionVariableRangeMacro);

            comboBoxEdit_VariableMacro.Properties.Items.AddRange(currentRangeMacro.Keys);
        }

        /// <summary>
        /// Fills the variable combo box from the choice in the variable macro combo box. A single
        /// macro gives its own variables; the all-range entry gives the variables of every macro in
        /// use; any other state gives none. Example: two macros that both define H give the keys H
        /// and H_1.
        /// </summary>
        private void loadVariables()
        {
            ClearVariables();
            List<garvotorProfileMacro> usedMakroToGatherVariables = new List<garvotorProfileMacro>();
            // When nothing is selected, no macro is used to gather variables.
            if (comboBoxEdit_VariableMacro.SelectedItem != null && currentRangeMacro.ContainsKey(comboBoxEdit_VariableMacro.SelectedItem.ToString()))
            {
                //***Wenn nur ein Makro ausgewaehlt wurde, kann man die Werte direkt uebernehmen***
                usedMakroToGatherVariables.Add(currentRangeMacro[comboBoxEdit_VariableMacro.SelectedItem.ToString()]);
            }
            else if (comboBoxEdit_VariableMacro.SelectedItem?.ToString() == noSelectionVariableRangeMacro)
            {
                // All macros in use contribute, in dictionary order, which decides which
                // same-named variable keeps the plain name.
                usedMakroToGatherVariables.AddRange(currentRangeMacro.Values);

            }

            foreach (var macro in usedMakroToGatherVariables)
            {
                foreach (var variable in macro._Variables)
                {
                    var userVariable = variable.Value;
                    // The first free suffix is searched the same way as for container names, so a
                    // third H becomes H_2.
                    if (possibleVaribles.ContainsKey(userVariable._Name))
                    {
                        int countKey = 1;
                        while (possibleVaribles.ContainsKey(userVariable._Name + string.Format("_{0}", countKey)))
                        {
                            countKey++;
                        }
                        possibleVaribles.Add(userVariable._Name + string.Format("_{0}", countKey), userVariable);
                    }
                    else
                    {
                        possibleVaribles.Add(userVariable._Name, userVariable);
                    }

                }
            }
            comboBoxEdit_Variables.Properties.Items.AddRange(possibleVaribles.Keys);
        }

        /// <summary>
        /// Disables all three groups and then enables only the one being edited, so no edit can be
        /// started in another region while an input group is open. endStationMacroInput and
        /// endStationVariableInput undo this with enableAllRegions.
        /// </summary>
        private void activModifyModeAt(ControlRegion region)
        {
            disableAllRegions();
            switch (region)
            {
                case ControlRegion.Marcostation:
                    lcg_StationMacro.Enabled = true;
                    break;
                case ControlRegion.VaraibleValue:
                    lcg_StationVariable.Enabled = true;
                    break;
                case ControlRegion.Overview:
                    lcg_Overview.Enabled = true;
                    break;
            }
        }

        private void disableAllRegions()
        {
            lcg_StationMacro.Enabled = false;
            lcg_StationVariable.Enabled = false;
            lcg_Overview.Enabled = false;
        }

        private void enableAllRegions()
        {
            lcg_StationMacro.Enabled = true;
            lcg_StationVariable.Enabled = true;
            lcg_Overview.Enabled = true;
        }

        #region StationMacro

        private void changeMakroStationMode(MakrostationMode mode)
        {
            makrostationMode = mode;
        }

        /// <summary>
        /// Opens the macro input group for a new entry. Add, Edit, Delete and the macro grid stay
        /// disabled until OK or Cancel calls endStationMacroInput.
        /// </summary>
        private void but_AddStationMacro_Click(object sender, EventArgs e)
        {
            //***Makrostationsbereich: Bearbeitungsfunktionen freischalten***
            string groupBoxName = "Inputbereich für Makrostation";
            changeVisibilityCaptionTextInputMacroGroup(LayoutVisibility.Always, groupBoxName);
            disableModifyMacroStationButtons();
            changeMakroStationMode(MakrostationMode.AddMode);
            activModifyModeAt(ControlRegion.Marcostation);
        }

        /// <summary>
        /// Looks for the working container's macro station that matches the focused grid row by
        /// start station and macro. The input group is opened before the match is checked. If there
        /// is not exactly one match, the group is closed again through endStationMacroInput and
        /// nothing is changed.
        /// </summary>
        private void but_EditStationMacro_Click(object sender, EventArgs e)
        {
            StationRange focusedStation = xctrlVolumeMacroStationRange_MacroOverview.GetFocusedStationRange();
            if(focusedStation == null)
            {
                MessageInterface.Instance.ShowMessageBox("Auswahl bearbeiten", "Warnung", IconTypes.Warnung);
                return;
            }
            //***Makrostationsbereich: Bearbeitungsfunktionen freischalten***
            string groupBoxName = "Bearbeitung Makro";
            changeVisibilityCaptionTextInputMacroGroup(LayoutVisibility.Always, groupBoxName);
            disableModifyMacroStationButtons();
            changeMakroStationMode(MakrostationMode.EditMode);
            activModifyModeAt(ControlRegion.Marcostation);
            // The station is compared with exact double equality, so the row's StartStation has to
            // equal the stored value exactly.
            var selectedMakroSationsRange = currentLeadingContainer.MakroStations.FindAll(x => x.Station == focusedStation.StartStation && x.Macro == focusedStation.ProfileMacro);
            if (selectedMakroSationsRange.Count != 1)
            {
                endStationMacroInput();
                return;
            }
            editMakroStation = selectedMakroSationsRange[0];
            
            fillMakroStationInputControls(focusedStation, editMakroStation);
        }

        /// <summary>
        /// Finds the loaded macro that equals the entry's macro, first by GUID and otherwise by
        /// display name, and fills the from field and the macro selection. The till field is
        /// cleared because a till station is stored as a separate entry with no macro. If no loaded
        /// macro matches, the fields are left unchanged.
        /// </summary>
        private void fillMakroStationInputControls(StationRange focusedStation, VolumeObjectMakroStationContainer orginalContainer)
        {
            var equalMacro = allLoadedMacros.Values.FirstOrDefault(x => x.GetID().GetGUID() == orginalContainer.MacroGuid || x.GetDisplayName() == orginalContainer.Macro?.GetDisplayName());
            if (equalMacro != null)
            {
                txt_StationMacroStationValue.Text = orginalContainer.Station.ToString();
                txt_StationMacroTillStationValue.Text = string.Empty;
                // First cannot fail here, because equalMacro is itself one of the values. With
                // repeated file names, the first key holding that macro is selected.
                comboBoxEdit_MacroSelection.SelectedItem = allLoadedMacros.First(x => x.Value.GetID().GetGUID().CompareTo(equalMacro.GetID().GetGUID()) == 0).Key;

            }

        }

        /// <summary>
        /// Removes every macro station that has the focused row's start station and macro, usually
        /// exactly one. It then rebuilds the macro grid, the variable macro list and the overview,
        /// and redraws. SaveMasterViewInfo and LoadMasterViewInfo bracket the grid rebuild so the
        /// grid can restore its view state.
        /// </summary>
        private void but_DeleteStationMacro_Click(object sender, EventArgs e)
        {
            StationRange focusedStation = xctrlVolumeMacroStationRange_MacroOverview.GetFocusedStationRange();
            if (focusedStation == null)
            {
             DialogResult result = garvotorMessageBox.ShowMessage("Bitte Den richtigen Datensatz eingeben", "Warnung", new DialogResult[] { DialogResult.OK }, IconTypes.Warnung, null);
                return;
            }
            xctrlVolumeMacroStationRange_MacroOverview.SaveMasterViewInfo();
            var selectedMakroSationsRange = currentLeadingContainer.MakroStations.FindAll(x => x.Station == focusedStation.StartStation && x.Macro == focusedStation.ProfileMacro);
            int countDelete = selectedMakroSationsRange.Count;
            foreach (var range in selectedMakroSationsRange)
            {
                var deletedRange = currentLeadingContainer.MakroStations.Remove(range);
            }

            MakroStationUpdate();
            xctrlVolumeMacroStationRange_MacroOverview.LoadMasterViewInfo();
            loadVariableRangeMacros();
            RefreshVolumeStationenUbersicht();
            drawTempGraphic();
        }

        /// <summary>
        /// Needs a from station and a chosen macro; otherwise it returns without any change. In
        /// edit mode the edited entry is removed first. The macro is then added at the from
        /// station. If a till station was entered and lies below the rounded line length, an entry
        /// with a null macro is added there to end the range. Afterwards the lists and grids are
        /// rebuilt, the input closed, and the volume recalculated and redrawn.
        /// </summary>
        private void but_MacroInputAddEdit_Click(object sender, EventArgs e)
        {
            if (txt_StationMacroStationValue.Text == string.Empty
                || string.IsNullOrEmpty(comboBoxEdit_MacroSelection.SelectedItem?.ToString())
                || txt_StationMacroStationValue.EditValue.ToString() == string.Empty)
            {
                return;
            }
         
            xctrlVolumenStationenUebersicht1.SaveMasterViewInfo();
            // The mask allows an optional minus sign, digits and up to three decimals with either
            // . or ,; double.Parse reads the text in the current culture.
            double station = double.Parse((string)txt_StationMacroStationValue.EditValue);
            bool addTillStation = false;
            double tillStation = 0;
            if (txt_StationMacroTillStationValue.Text != string.Empty)
            {
                tillStation = double.Parse(txt_StationMacroTillStationValue.Text);
                addTillStation = true;
            }
                

            var selectedMacro = allLoadedMacros[comboBoxEdit_MacroSelection.SelectedItem.ToString()];
            if (makrostationMode == MakrostationMode.EditMode)
            {
                var deletdOriginalContainer = currentLeadingContainer.MakroStations.Remove(editMakroStation);
            }
            var added = currentLeadingContainer.AddMakroStation(station, selectedMacro);
            if (addTillStation)
            {
                var len = currentLine.CalculateLength();
                double formatedLen;
                if(formatDoubleValue(len, out formatedLen))
                {

                }
                if (tillStation < formatedLen)
                {
                    var addedTill = currentLeadingContainer.AddMakroStation(tillStation, null);

                }
            }

            loadVariableRangeMacros();
            
            RefreshDataBindingGridView();
            MakroStationUpdate();
            xctrlVolumenStationenUebersicht1.LoadMasterViewInfo();
            endStationMacroInput();
            // The volume is rebuilt on the working copy only; the stored container is recalculated
            // on Apply.
            calculateVolume(currentLeadingContainer);
            drawTempGraphic();
        }

        /// <summary>
        /// Clears the shared temporary display list and draws only the working container into it,
        /// so the preview shows the unapplied edits.
        /// </summary>
        private void drawTempGraphic()
        {

            //***Zeichnen der temporaeren LocalDisplayList***
            localDisplayList tempLDL = baseModuleInterface.GI.TGL;
            tempLDL.Clear();
            bool drawCompleted = currentLeadingContainer.drawObject(tempLDL);
            baseModuleInterface.GI.RedrawTemp();
        }

        private void but_MacroInputAbort_Click(object sender, EventArgs e)
        {
            endStationMacroInput();
        }

        private void changeVisibilityCaptionTextInputMacroGroup(LayoutVisibility visibility, string captionText)
        {
            changeVisibilityCaptionTextInputGroup(lcg_MacroStationInput, visibility, captionText);
        }

        /// <summary>
        /// Common exit for OK, Cancel and a failed edit lookup. It clears the station fields but
        /// not the macro grid, hides the input group, enables the buttons and all regions again,
        /// and resets the mode to none.
        /// </summary>
        private void endStationMacroInput()
        {
            ClearDataStationMakro(); 
            changeVisibilityCaptionTextInputMacroGroup(LayoutVisibility.Never, string.Empty);
            enableModifyMacroStationButtons();
            changeMakroStationMode(MakrostationMode.none);
            enableAllRegions();
        }

        /// <summary>
        /// Also disables the macro range grid, so its focused row cannot change while an input is
        /// open.
        /// </summary>
        private void disableModifyMacroStationButtons()
        {
            bool value = false;
            modifyMacroStationButtonsEnabled(value);
            xctrlVolumeMacroStationRange_MacroOverview.Enabled = false;
        }

        /// <summary>
        /// Disabling turns off all three buttons. Enabling always turns on Add, but turns on Edit
        /// and Delete only when the working container has at least one macro station.
        /// </summary>
        private void modifyMacroStationButtonsEnabled(bool value)
        {
            if (!value)
            {
                but_AddStationMacro.Enabled = value;
                but_EditStationMacro.Enabled = value;
                but_DeleteStationMacro.Enabled = value;
            }
            else
            {
                but_AddStationMacro.Enabled = value;
                if (currentLeadingContainer.MakroStations.Count != 0)
                {
                    but_EditStationMacro.Enabled = value;
                    but_DeleteStationMacro.Enabled = value;
                }
                else
                {
                    but_EditStationMacro.Enabled = false;
                    but_DeleteStationMacro.Enabled = false;
                }
            }
        }

        private void enableModifyMacroStationButtons()
        {
            bool value = true;
            modifyMacroStationButtonsEnabled(value);
            xctrlVolumeMacroStationRange_MacroOverview.Enabled = true;
        }

        /// <summary>
        /// Rebinds the overview between SaveMasterViewInfo and LoadMasterViewInfo, so the grid can
        /// restore its view state after the new binding.
        /// </summary>
        private void RefreshVolumeStationenUbersicht()
        {
            xctrlVolumenStationenUebersicht1.SaveMasterViewInfo();
            RefreshDataBindingGridView();
            xctrlVolumenStationenUebersicht1.LoadMasterViewInfo();
        }

        /// <summary>
        /// The Daten laden button starts hidden; lci_MakroAuswahl_DoubleClick shows it.
        /// </summary>
        private void but_MarkoStationRangeFillData_Click(object sender, EventArgs e)
        {
            MakroStationUpdate();
        }

        /// <summary>
        /// Rebuilds the macro range grid from scratch. The line is passed as a 3D polyline together
        /// with the display format, and then one row is added per macro station in list order,
        /// including till entries whose macro is null. It ends by enabling the macro buttons and
        /// the grid.
        /// </summary>
        private void MakroStationUpdate()
        {
            xctrlVolumeMacroStationRange_MacroOverview.ClearStationRangeData();
            xctrlVolumeMacroStationRange_MacroOverview.SetPickedLine(currentLine.CreateArcPolyline3D(5, 0.02), "{0:" + formatString + "}");
            xctrlVolumeMacroStationRange_MacroOverview.SetDataSource();
            for (int i = 0; i < currentLeadingContainer.MakroStations.Count; i++)
            {
                xctrlVolumeMacroStationRange_MacroOverview.AddStationRangeAt(currentLeadingContainer.MakroStations[i].Station, currentLeadingContainer.MakroStations[i].Macro);
            }
            xctrlVolumeMacroStationRange_MacroOverview.Refresh();
            enableModifyMacroStationButtons();
        }
        #endregion StaionsMacro

        /// <summary>
        /// Double-clicking the macro selection label shows or hides the load button together with
        /// the spacer above it.
        /// </summary>
        private void lci_MakroAuswahl_DoubleClick(object sender, EventArgs e)
        {
            if(lci_but_MarkoStationRangeFillData.Visibility == LayoutVisibility.Always)
            {
                lci_but_MarkoStationRangeFillData.Visibility = LayoutVisibility.Never;
                emptySpaceItem1.Visibility = LayoutVisibility.Never;
            }
            else
            {
                lci_but_MarkoStationRangeFillData.Visibility = LayoutVisibility.Always;
                emptySpaceItem1.Visibility = LayoutVisibility.Always;
            }

        }

        //***Externes Makro laden***
        private void but_LoadExternalMacro_Click(object sender, EventArgs e)
        {
            // Lets the user choose a macro, which comes back together with its key; a null macro
            // ends the method without changes. If the key is taken in either map, the first _n
            // suffix free in both maps is used. Example: loading the same file twice gives key and
            // key_1.
            string key;
            garvotorProfileMacro newMacro = new ToolMacroGatherer().SelectMakro(out key);
            if (newMacro == null)
            {
                return;
            }
            if (allLoadedMacros.ContainsKey(key) || externalMacros.ContainsKey(key))
            {
                int countKey = 1;
                while (allLoadedMacros.ContainsKey(key + string.Format("_{0}", countKey)) || externalMacros.ContainsKey(key + string.Format("_{0}", countKey)))
                {
                    countKey++;
                }

                key = key + string.Format("_{0}", countKey);

                allLoadedMacros.Add(key, newMacro);
                externalMacros.Add(key, newMacro);
            }
            else
            {
                allLoadedMacros.Add(key, newMacro);
                externalMacros.Add(key, newMacro);
            }
            addExternalMacro(key, newMacro);
        }

        //***Externes Makro laden***
        private void addExternalMacro(string filename, garvotorProfileMacro selectedMacro)
        {
            // New external macros are inserted at the top of the combo box and selected at once.
            comboBoxEdit_MacroSelection.Properties.Items.Insert(0,(filename));
            comboBoxEdit_MacroSelection.SelectedIndex = 0;
        }


        #region StationVariable

        private void changeVariableStationMode(VariablestationMode mode)
        {
            variablestationMode = mode;
        }

        /// <summary>
        /// Saves the inputs before clearing them. The parameterless ClearDataStationVariable
        /// empties the variable list, so loadVariables refills it from the macro still chosen in
        /// the variable macro combo box.
        /// </summary>
        private void endStationVariableInput()
        {
            saveLastUsedVariableInput();
            ClearDataStationVariable();
            loadVariables();
            changeVisibilityCaptionTextInputVariableGroup(LayoutVisibility.Never, string.Empty);
            enableModifyVariableStationButtons();
            changeVariableStationMode(VariablestationMode.none);
            enableAllRegions();
        }

        /// <summary>
        /// A field whose text does not parse as a number is stored as double.MinValue, which
        /// loadLastUsedVariableInput treats as nothing to restore.
        /// </summary>
        private void saveLastUsedVariableInput()
        {
            lastusedVariableKey = comboBoxEdit_Variables.SelectedItem?.ToString();
            double lastUsedStationValue;
            if (double.TryParse(txt_StationVariableStationValue.EditValue?.ToString(),out lastUsedStationValue))
            {
                lastUsedStation = lastUsedStationValue;
            }
            else
            {
                lastUsedStation = double.MinValue;
            }
            double lastUsedVariableVolumeValue;
            if (double.TryParse(txt_NewVariableValue.EditValue?.ToString(), out lastUsedVariableVolumeValue))
            {
                lastUsedVariableValue = lastUsedVariableVolumeValue;
            }
            else
            {
                lastUsedVariableValue = double.MinValue;
            }
        }

        /// <summary>
        /// Opens the variable input group for a new entry and fills it with the last used inputs.
        /// The Add button is enabled only when a single macro is chosen, so a variable list exists
        /// at this point.
        /// </summary>
        private void but_AddStationVariable_Click(object sender, EventArgs e)
        {
            //***Variablenstationsbereich: Bearbeitungsfunktionen freischalten***
            string groupBoxName = "Inputbereich für Variable Station";
            changeVisibilityCaptionTextInputVariableGroup(LayoutVisibility.Always, groupBoxName);
            disableModifyVariableStationButtons();
            changeVariableStationMode(VariablestationMode.AddMode);
            activModifyModeAt(ControlRegion.VaraibleValue);
            loadLastUsedVariableInput();
        }

        private void loadLastUsedVariableInput()
        {
            // The saved key is applied again only if the current variable list still holds it, for
            // example when the same macro is chosen.
            if (!string.IsNullOrEmpty(lastusedVariableKey) && possibleVaribles.ContainsKey(lastusedVariableKey))
            {
                comboBoxEdit_Variables.SelectedItem = lastusedVariableKey;
            }

            if (lastUsedStation != double.MinValue)
            {
                // Station and value are written into EditValue as doubles.
                txt_StationVariableStationValue.EditValue = lastUsedStation;
            }
            if (lastUsedVariableValue != double.MinValue)
            {
                txt_NewVariableValue.EditValue = lastUsedVariableValue;
            }
        }

        /// <summary>
        /// Finds the one leading station at the focused row's station and, inside it, the one value
        /// entry with the same variable and value. Both lookups use exact equality and must match
        /// exactly once; otherwise the input group that was just opened is closed again.
        /// </summary>
        private void but_EditStationVariable_Click(object sender, EventArgs e)
        {
            StationVariable focusedVariableStation = xctrlVolumeMacroStationVariable1.GetFocusedStationVariable();
            if (focusedVariableStation == null)
            {
                MessageInterface.Instance.ShowMessageBox("Auswahl bearbeiten", "Warnung", IconTypes.Warnung);
                return;
            }
            //***Variablenstationsbereich: Bearbeitungsfunktionen freischalten***
            string groupBoxName = "Bearbeitung Variable";
            changeVisibilityCaptionTextInputVariableGroup(LayoutVisibility.Always, groupBoxName);
            disableModifyVariableStationButtons();
            changeVariableStationMode(VariablestationMode.EditMode);
            activModifyModeAt(ControlRegion.VaraibleValue);
            var selectedVariableStationsRange = currentLeadingContainer.LeadingStations.FindAll(x => x.Station == focusedVariableStation.Station);
            if (selectedVariableStationsRange.Count != 1)
            {
                endStationVariableInput();
                return;
            }
            editVaraibleStation = selectedVariableStationsRange[0];
            var usedStationVariables = editVaraibleStation.Variables.FindAll(x => x.Variable == focusedVariableStation.UserVariable && x.NewValueAtStation == focusedVariableStation.NewValue);
            if (usedStationVariables.Count == 1)
            {
                editVariableValueContainer = usedStationVariables[0];
            }
            else
            {
                endStationVariableInput();
                return;
            }


            fillVariableStationInputControls(editVariableValueContainer, editVaraibleStation);
        }

        /// <summary>
        /// Matches the entry's variable against the current variable list, by object or by name,
        /// and fills all three fields. If names repeat, the first entry that meets either test is
        /// selected. If the variable is not in the list at all, the fields stay as they are.
        /// </summary>
        private void fillVariableStationInputControls(VolumeObjectVariableValueContainer editVariableValueContainer, VolumeObjectStationContainer editVaraibleStation)
        {
            var equalVariable = possibleVaribles.Values.FirstOrDefault(x => x == editVariableValueContainer.Variable || x._Name == editVariableValueContainer.Variable._Name);
            if (equalVariable != null)
            {
                comboBoxEdit_Variables.SelectedItem = possibleVaribles.First(x => x.Value == equalVariable).Key;
                txt_StationVariableStationValue.Text = editVaraibleStation.Station.ToString();
                txt_NewVariableValue.Text = editVariableValueContainer.NewValueAtStation.ToString();
            }

        }

        /// <summary>
        /// Deletes through the container by station and variable object, then rebuilds the variable
        /// grid inside SaveMasterViewInfo and LoadMasterViewInfo and rebinds the overview.
        /// </summary>
        private void but_DeleteStationVariable_Click(object sender, EventArgs e)
        {
            StationVariable focusedVariableStation = xctrlVolumeMacroStationVariable1.GetFocusedStationVariable();
            if (focusedVariableStation == null)
            {
                MessageInterface.Instance.ShowMessageBox("Auswahl bearbeiten", "Warnung", IconTypes.Warnung);
                return;
            }
            xctrlVolumeMacroStationVariable1.SaveMasterViewInfo();
            var stationIsDeleted = currentLeadingContainer.DeleteVariable(focusedVariableStation.Station, focusedVariableStation.UserVariable);
            VariableStationUpdate();
            xctrlVolumeMacroStationVariable1.LoadMasterViewInfo();
            RefreshVolumeStationenUbersicht();
        }

        private void disableModifyVariableStationButtons()
        {
            bool value = false;
            modifyVariableStationButtonsEnabled(value);
        }

        /// <summary>
        /// Rebuilds the variable grid with one row per variable value of every leading station,
        /// then sets the grid's station filter for the chosen macro. The filter narrows only when
        /// exactly one macro is chosen and it occurs in exactly one macro station. That station is
        /// passed as tillStation, and the next macro station in station order as fromStation, or
        /// double.MaxValue if it is the last. Example: stations 0 (A), 120 (B), 300 (null), with B
        /// chosen, give SetFilter(120, 300). Otherwise SetFilter(0, double.MaxValue) is used.
        /// </summary>
        private void VariableStationUpdate()
        {
            xctrlVolumeMacroStationVariable1.ClearStationData();
            for (int i = 0; i < currentLeadingContainer.LeadingStations.Count; i++)
            {

                if (currentLeadingContainer.LeadingStations[i].Variables.Count == 1)
                {
                    xctrlVolumeMacroStationVariable1.AddVariableAt(currentLeadingContainer.LeadingStations[i].Station, currentLeadingContainer.LeadingStations[i].Variables[0].Variable, currentLeadingContainer.LeadingStations[i].Variables[0].NewValueAtStation);
                }
                else if (currentLeadingContainer.LeadingStations[i].Variables.Count > 1)
                {
                    for (int variableStation = 0; variableStation < currentLeadingContainer.LeadingStations[i].Variables.Count; variableStation++)
                    {
                        xctrlVolumeMacroStationVariable1.AddVariableAt(currentLeadingContainer.LeadingStations[i].Station, currentLeadingContainer.LeadingStations[i].Variables[variableStation].Variable, currentLeadingContainer.LeadingStations[i].Variables[variableStation].NewValueAtStation);
                    }
                }
            }

            List<garvotorProfileMacro> usedMakros = new List<garvotorProfileMacro>();
            double tillStation = 0;
            double fromStation = double.MaxValue;
            //***Methode wird auch aufgerufen, wenn die Makrocombobox noch keinen Wert hat***
            if (comboBoxEdit_VariableMacro.SelectedItem != null && currentRangeMacro.ContainsKey(comboBoxEdit_VariableMacro.SelectedItem.ToString()))
            {
                usedMakros.Add(currentRangeMacro[comboBoxEdit_VariableMacro.SelectedItem.ToString()]);
            }
            else if (comboBoxEdit_VariableMacro.SelectedItem?.ToString() == noSelectionVariableRangeMacro)
            {
                usedMakros.AddRange(currentRangeMacro.Values);
            }

            // The all-range entry also narrows the filter when only one macro is in use, because
            // usedMakros then holds one element.
            if (usedMakros.Count == 1)
            {
                // The macro stations are sorted by station, so the next index is the following
                // station along the line.
                var currentMacroRange = currentLeadingContainer.MakroStations.OrderBy(o => o.Station).ToList();
                var selectedMacro = currentMacroRange.FindAll(x => x.Macro == usedMakros[0]);
                if (selectedMacro.Count == 1)
                {
                    tillStation = selectedMacro[0].Station;
                    if (currentMacroRange.IndexOf(selectedMacro[0]) < currentMacroRange.Count - 1)
                    {
                        fromStation = currentMacroRange[currentMacroRange.IndexOf(selectedMacro[0]) + 1].Station;
                    }
                }
            }

            xctrlVolumeMacroStationVariable1.SetFilter(tillStation, fromStation);
            xctrlVolumeMacroStationVariable1.RefreshGrid();
            enableModifyVariableStationButtons();
        }

        /// <summary>
        /// Disabling turns off all three buttons. Enabling turns on Edit and Delete only when the
        /// variable grid has data.
        /// </summary>
        private void modifyVariableStationButtonsEnabled(bool value)
        {
            if (!value)
            {
                but_AddStationVariable.Enabled = value;
                but_EditStationVariable.Enabled = value;
                but_DeleteStationVariable.Enabled = value;
            }
            else
            {
                //***Wenn das Makro nicht allgemein gueltig ist, kann man keine weiteren Variablen einfuegen***
                if (comboBoxEdit_VariableMacro.SelectedItem != null && currentRangeMacro.ContainsKey(comboBoxEdit_VariableMacro.SelectedItem.ToString()))
                {
                    but_AddStationVariable.Enabled = value;
                }
                else
                {
                    but_AddStationVariable.Enabled = false;
                }
                if (xctrlVolumeMacroStationVariable1.HasData())
                {
                    but_EditStationVariable.Enabled = value;
                    but_DeleteStationVariable.Enabled = value;
                }
                else
                {
                    but_EditStationVariable.Enabled = false;
                    but_DeleteStationVariable.Enabled = false;
                }
            }
        }

        private void enableModifyVariableStationButtons()
        {
            bool value = true;
            modifyVariableStationButtonsEnabled(value);
        }

        private void changeVisibilityCaptionTextInputVariableGroup(LayoutVisibility visibility, string captionText)
        {
            changeVisibilityCaptionTextInputGroup(lcg_VariableStationInput, visibility, captionText);
        }

        /// <summary>
        /// Needs a chosen variable. It first reads pending overview edits into the working
        /// container, so they survive the rebind below. Station and value are parsed from the text
        /// fields with double.Parse. In edit mode the old value is deleted before the new one is
        /// added. If AddVariableStation returns false, the method returns at once and the input
        /// group stays open. On success the grids are rebuilt, the input closed, and the volume
        /// recalculated and redrawn.
        /// </summary>
        private void but_VariableInputAddEdit_Click(object sender, EventArgs e)
        {
            if (comboBoxEdit_Variables.SelectedItem == null || comboBoxEdit_Variables.SelectedIndex == -1)
            {
                return;
            }
            GetDataFromGridView();
            xctrlVolumenStationenUebersicht1.SaveMasterViewInfo();
            double station = double.Parse(txt_StationVariableStationValue.Text);
            var selectedVariable = possibleVaribles[comboBoxEdit_Variables.SelectedItem.ToString()];
            double value = double.Parse(txt_NewVariableValue.Text);

            if (variablestationMode == VariablestationMode.EditMode)
            {
                var stationIsDeleted = currentLeadingContainer.DeleteVariable(editVaraibleStation.Station, editVariableValueContainer.Variable);
            }
            var added = currentLeadingContainer.AddVariableStation(station, selectedVariable, value);
            if (added == false)
            {
                return;
            }

            RefreshDataBindingGridView();
            VariableStationUpdate();
            xctrlVolumeMacroStationVariable1.RefreshGrid();
            xctrlVolumenStationenUebersicht1.LoadMasterViewInfo();
            endStationVariableInput();
            calculateVolume(currentLeadingContainer);
            drawTempGraphic();
        }

        private void but_VariableInputAbbort_Click(object sender, EventArgs e)
        {
            endStationVariableInput();
        }

        /// <summary>
        /// Reloads the variables for the new choice and resets the grid filter.
        /// VariableStationUpdate then sets the new filter and the button states.
        /// </summary>
        private void comboBoxEdit_VariableMacro_SelectedIndexChanged(object sender, EventArgs e)
        {
            loadVariables();
            xctrlVolumeMacroStationVariable1.ResetFilter();
            VariableStationUpdate();
        }

        /// <summary>
        /// Also writes the picked station into the macro from field, through setCurrentStation.
        /// </summary>
        private void but_StationVariableStationPicker_Click(object sender, EventArgs e)
        {
            double pickedStation;
            if (pickStation(out pickedStation))
            {
                setCurrentStation(pickedStation);
            }
        }

        /// <summary>
        /// An empty caption keeps the group's current title, which lets the closing calls hide a
        /// group without renaming it.
        /// </summary>
        private void changeVisibilityCaptionTextInputGroup(LayoutControlGroup group, LayoutVisibility visibility, string captionText)
        {
            group.Visibility = visibility;
            if(captionText != string.Empty)
            {
                group.Text = captionText;
            }
        }
        #endregion StationVariable

        /// <summary>
        /// Reads both station maps from the overview grid. The working container's macro stations
        /// and leading stations are replaced by the map values in ascending station order, the
        /// order of SortedDictionary. This runs on every DataChanged event and before a variable is
        /// added.
        /// </summary>
        private void GetDataFromGridView()
        {
            SortedDictionary<double, VolumeObjectMakroStationContainer> objectMacroStationRange;
            SortedDictionary<double, VolumeObjectStationContainer> TopStationRanges;
            var dataSourceRead = new bool();
            dataSourceRead = xctrlVolumenStationenUebersicht1.GetDataSource(out objectMacroStationRange, out TopStationRanges);
            var macroSationSeted = currentLeadingContainer.SetMakroStations(objectMacroStationRange.Values.ToList());
            var stationSeted = currentLeadingContainer.SetStations(TopStationRanges.Values.ToList());
        }

        /// <summary>
        /// Passes the working copy to the stored container's SwapConstructionProperties,
        /// recalculates the stored container's volume, and refreshes the project nodes and the
        /// graphics. EndEdit is not called here, so the stored container stays in edit mode until
        /// another container is selected or Abort is clicked.
        /// </summary>
        private void but_Apply_Click(object sender, EventArgs e)
        {
            xctrlVolumenStationenUebersicht1.SaveMasterViewInfo();
            var volAdded = originalLeadingContainer.SwapConstructionProperties(currentLeadingContainer);
            calculateVolume(originalLeadingContainer);
            var volumes = new List<VolumeObjectConstructionContainer>();
            volumes.Add(originalLeadingContainer);
            RefreshNodesAndGrafic();
            drawTempGraphic();
        }

        /// <summary>
        /// ToolVolumeObjectOutOfMakroCreate rebuilds the geometry of the given container from its
        /// curve.
        /// </summary>
        private void calculateVolume(VolumeObjectConstructionContainer volumeObject)
        {
            new ToolVolumeObjectOutOfMakroCreate().createVolumeFromGeometricCurve(volumeObject);
        }

        /// <summary>
        /// Each change the overview grid reports is written back into the working container
        /// straight away; the string argument is not read.
        /// </summary>
        private void DataChangedStationOverview(string data)
        {
            GetDataFromGridView();
        }

        /// <summary>
        /// Ends edit on the stored container without passing the working copy to it, refreshes the
        /// nodes and graphics, and clears the dock panel. Edits not yet applied are left only in
        /// the working copy.
        /// </summary>
        private void but_Abort_Click(object sender, EventArgs e)
        {
            originalLeadingContainer.EndEdit();
            RefreshNodesAndGrafic();
            clearPanel();
        }

        /// <summary>
        /// Adds a sub node to mainrootnode for each container that is not already the
        /// InternalObject of a direct sub node, and names it after the container.
        /// </summary>
        private void addConstructionContainerToMainnode(List<VolumeObjectConstructionContainer> volumeObjectConstructionContainer, CommonDataObjectNode mainrootnode)
        {
            for (int i = 0; i < volumeObjectConstructionContainer.Count; i++)
            {
                var leadVolumeContainer = volumeObjectConstructionContainer[i];
                bool found = false;
                foreach (var mainNode in mainrootnode.SubObjectList)
                {
                    if (mainNode.InternalObject == leadVolumeContainer)
                    {
                        found = true;
                    }
                }
                if (found == false)
                {
                    var leadContainerNode = addLeadVolumeContainerToNodes(leadVolumeContainer);
                }
            }

            CommonDataObjectNode addLeadVolumeContainerToNodes(VolumeObjectConstructionContainer myLeadVolumeContainer)
            {

                var LinieContainerNode = mainrootnode.AddSubNodeByObject(myLeadVolumeContainer);
                LinieContainerNode.DisplayName = myLeadVolumeContainer.Name;

                return LinieContainerNode;
            }
        }

        /// <summary>
        /// For each persistent container, an existing sub node has its children cleared and rebuilt
        /// from GetAllVolumes; a missing one is created and filled the same way. The children
        /// therefore follow the container's current volume list.
        /// </summary>
        private void addAllVolumeToMainNode(List<VolumeObjectPersistentVolumeContainer> volumeObjectSegmentContainer, CommonDataObjectNode mainrootnode)
        {
            for (int i = 0; i < volumeObjectSegmentContainer.Count; i++)
            {
                var leadVolumeContainer = volumeObjectSegmentContainer[i];
                bool found = false;
                foreach (var mainNode in mainrootnode.SubObjectList)
                {
                    if (mainNode.InternalObject == leadVolumeContainer)
                    {
                        found = true;
                        mainNode.SubObjectList.Clear();
                        List<VolumeObjectContainer> allIncludedVolumes = leadVolumeContainer.GetAllVolumes();
                        for (int s = 0; s < allIncludedVolumes.Count; s++)
                        {
                            addVolumeToParentNodes(allIncludedVolumes[s], mainNode);
                        }
                    }
                }
                if (found == false)
                {
                    var leadContainerNode = addLeadVolumeContainerToNodes(leadVolumeContainer);
                    List<VolumeObjectContainer> allIncludedVolumes = leadVolumeContainer.GetAllVolumes();
                    for (int s = 0; s < allIncludedVolumes.Count; s++)
                    {
                        addVolumeToParentNodes(allIncludedVolumes[s], leadContainerNode);
                    }
                }
            }

            CommonDataObjectNode addLeadVolumeContainerToNodes(VolumeObjectPersistentVolumeContainer myLeadVolumeContainer)
            {
                var LinieContainerNode = mainrootnode.AddSubNodeByObject(myLeadVolumeContainer);
                LinieContainerNode.DisplayName = myLeadVolumeContainer.Name;
                return LinieContainerNode;
            }
        }

        /// <summary>
        /// Adds one child node for the volume, named with GetVolumeName.
        /// </summary>
        private void addVolumeToParentNodes(VolumeObjectContainer myVolumeContainer, CommonDataObjectNode LeadVolumeContainerNode)
        {
            var volumeContainerNode = LeadVolumeContainerNode.AddSubNodeByObject(myVolumeContainer);
            volumeContainerNode.DisplayName = myVolumeContainer.GetVolumeName();
        }

        /// <summary>
        /// Refreshes the complete and the buffered project nodes, then redraws the graphics.
        /// </summary>
        private void RefreshNodesAndGrafic()
        {
            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteNodes();
            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
            projectManagermentInterface.PerformGraphicRefresh();
        }

        private void but_RefreshDatsaBindingVolumenStationen_Click(object sender, EventArgs e)
        {
            RefreshDataBindingGridView();
        }

        /// <summary>
        /// Binds the overview grid to the working container's leading station and macro station
        /// lists. Callers that need the grid's view state kept wrap this call in SaveMasterViewInfo
        /// and LoadMasterViewInfo.
        /// </summary>
        private void RefreshDataBindingGridView()
        {
            xctrlVolumenStationenUebersicht1.SetDataSource(currentLeadingContainer.LeadingStations, currentLeadingContainer.MakroStations);

        }

        /// <summary>
        /// Creates a construction container with no stations on the current line and appends it to
        /// the volume selection. That selection makes it the item loaded into the working copy.
        /// </summary>
        private void but_NewVolume_Click(object sender, EventArgs e)
        {
            if (currentLine == null)
                return;

            var newMacro = new VolumeObjectConstructionContainer(currentLine, new List<VolumeObjectStationContainer>());
            fillVolumekoeperSelection(currentLine, newMacro);
        }

        private void txt_StationMacroStationValue_Validated(object sender, EventArgs e)
        {
        }

        private void txt_StationMacroStationValue_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
        }

        private void txt_StationMacroStationValue_Leave(object sender, EventArgs e)
        {
        }
    }
}
