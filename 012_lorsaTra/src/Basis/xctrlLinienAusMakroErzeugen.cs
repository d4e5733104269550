/*
 * Builds new lines in the current project by applying a chosen profile macro along a base line,
 * between optional start and end stations. On Load it fills the line group and macro pickers and
 * binds a local 2D view that previews the selected macro. The user marks macro points in that
 * preview, optionally picks an insertion point, and picks stations on the project view. Selected
 * points are kept in a set that the blue highlight and the apply step both read. Apply checks the
 * inputs, finds or creates the target line group, and hands the base line, stations, insertion
 * point and selected points to TC_LinesFromMacro, which creates the lines.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using DevExpress.XtraVerticalGrid;
using GeometrieManager;
using dalnoRix;
using ixderen;
using ixderen.Koerper3DFunctions;
using ixderen.LineDataFunctions;
using zendaZa;
using torvaRel;
using solsaBex;
using lorlaZa;
using garvotor_Imagemanagement;
using zendeRa;
using gardeZo;
using caltaBex;

namespace lorsaTra.Basis
{
    public partial class xctrlLinienAusMakroErzeugen : XtraUserControl
    {
        public xctrlLinienAusMakroErzeugen()
        {
            // The icons must be set after InitializeComponent, because the buttons they go on are
            // created there.
            InitializeComponent();
            setIcons();
        }

        private void setIcons()
        {
            // All icons come from the shared image manager at 24x24; the line, start station, end
            // station and single point pick buttons all use the same pick image.
            but_MacroSearch.ImageOptions.Image = Management._Instance.GetImage("Format_Bold", true, 24, 24);
            but_SelectLine.ImageOptions.Image = Management._Instance.GetImage("Pick_Area", true, 24, 24);
            but_PickStartStation.ImageOptions.Image = Management._Instance.GetImage("Pick_Area", true, 24, 24);
            but_PickEndStation.ImageOptions.Image = Management._Instance.GetImage("Pick_Area", true, 24, 24);
            but_SinglePointPick.ImageOptions.Image = Management._Instance.GetImage("Pick_Area", true, 24, 24);
            but_ClearSelectedMacroPoints.ImageOptions.Image = Management._Instance.GetImage("Delete", true, 24, 24);
            but_Anwenden.ImageOptions.Image = Management._Instance.GetImage("Check_All", true, 24, 24);
            but_Abbrechen.ImageOptions.Image = Management._Instance.GetImage("Delete_All", true, 24, 24);


        }

        /// <summary>
        /// Keyed by group name, filled in the same order as both line group combos, so a combo
        /// item's text looks up its group here.
        /// </summary>
        private readonly Dictionary<string, CommonDataLineGroupInternal> lineGroups = new Dictionary<string, CommonDataLineGroupInternal>();
        /// <summary>
        /// Holds the lines of the selected group by name; when names repeat, the first line with
        /// that name wins.
        /// </summary>
        private readonly Dictionary<string, CommonDataNamedLine> baseLines = new Dictionary<string, CommonDataNamedLine>();
        /// <summary>
        /// Macros loaded through the search button; each one is also added to allMacros, which is
        /// what the selection combo looks names up in.
        /// </summary>
        private readonly Dictionary<string, garvotorProfileMacro> externalMacros = new Dictionary<string, garvotorProfileMacro>();
        private readonly Dictionary<string, garvotorProfileMacro> allMacros = new Dictionary<string, garvotorProfileMacro>();
        /// <summary>
        /// Macro points that the apply step turns into lines; pick actions toggle membership, and
        /// the set is emptied whenever another macro is selected.
        /// </summary>
        private readonly HashSet<macroPoint> selectedMacroPoints = new HashSet<macroPoint>();

        private CommonDataNamedLine currentBaseLine = null;
        private garvotorProfileMacro currentMacro = null;
        private CommonDataLineGroupInternal currentLineGroup = null;
        /// <summary>
        /// When null, apply falls back to the macro's own insertion point (einfuegePunkt).
        /// </summary>
        private macroPoint macroInsertPoint = null;
        /// <summary>
        /// Three decimals, used to round picked station values before they are written into the
        /// text fields.
        /// </summary>
        private const string FORMAT_STRING = "{0:0.000}";
        /// <summary>
        /// Display module of the embedded preview control; it is null until iniGrafic runs, so
        /// refreshGrafic and highLightPoints depend on Load having finished.
        /// </summary>
        private graphicDataSourceModule GI_Macro;
        /// <summary>
        /// Shared with VisualizationSettings, which writes it directly; new values are only seen on
        /// the next redraw.
        /// </summary>
        private double pointSize = 5;
        private bool useAdaptiveMode = true;

        private void xctrlLinienAusMakroErzeugen_Load(object sender, System.EventArgs e)
        {
            // Selecting a line group inside loadLinegroups fires its SelectedIndexChanged handler,
            // which loads base lines and selects the first one. loadMacros selects nothing, so no
            // macro is drawn before iniGrafic has set up GI_Macro.
            loadLinegroups();
            loadMacros();
            iniGrafic();
        }

        private void refreshGrafic()
        {
            // Rebuilds the permanent display list from scratch each time. Needs currentMacro to be
            // non-null and GI_Macro to be bound.
            GI_Macro.GL.Clear();

            AddAdaptiveModesOn(
                 GI_Macro.GL,
                 true,
                 true);

            // useAdaptiveMode is passed to the macro's own drawing as well, so the macro and the
            // highlight points follow the same size mode.
            currentMacro.drawGrafic(GI_Macro.GL, pointSize, 0, false, useAdaptiveMode, useAdaptiveMode);
            // Highlights go into the temporary list (TGL), which has its own adaptive on/off pair,
            // so they can be redrawn alone when only the selection changes.
            highLightPoints();

            AddAdaptiveModesOff(
                 GI_Macro.GL);

            // After the redraw the view zooms to fit the macro and then zooms out one step, which
            // leaves a margin around it.
            GI_Macro.RedrawNew();
            GI_Macro.ZoomAll();
            GI_Macro.ZoomOut();
        }

        private void AddAdaptiveModesOn(localDisplayList displayList, bool adaptiveSizeMode = true, bool adaptiveTextMode = true)
        {
            // The on and off records are only written in adaptive mode, so callers can always call
            // both of them as a pair.
            if (!useAdaptiveMode) return;

            displayList.AddAdaptiveModes(adaptiveSizeMode,
                                         adaptiveTextMode);
        }

        private void AddAdaptiveModesOff(localDisplayList displayList)
        {
            if (!useAdaptiveMode) return;

            displayList.AddAdaptiveModesOff();
        }

        private void highLightPoints()
        {
            // Only the temporary list is rebuilt here. The macro drawing stays as it is, which
            // keeps point toggling cheap.
            GI_Macro.TGL.Clear();

            AddAdaptiveModesOn(
                 GI_Macro.TGL,
                 true,
                 true);

            // Selected points are drawn blue and filled. Any other color change has to come before
            // the loop, because each point uses the most recent color definition.
            GI_Macro.TGL.AddColorDef(Color.Blue, Color.Blue);
            GI_Macro.TGL.AddBorderFillModes(true, true);
            foreach (macroPoint mp in selectedMacroPoints)
                GI_Macro.TGL.AddPoint2D(mp._Y, mp._Z, pointSize, 0.01);

            if (macroInsertPoint != null)
            {
                // The insertion point is drawn after the selected points, so if it is also
                // selected, its aquamarine mark is drawn over the blue one.
                GI_Macro.TGL.AddColorDef(Color.Aquamarine, Color.Aquamarine);
                GI_Macro.TGL.AddPoint2D(macroInsertPoint._Y, macroInsertPoint._Z, pointSize, 0.01);
            }

            AddAdaptiveModesOff(
                 GI_Macro.TGL);

            GI_Macro.RedrawAll();
            GI_Macro.RedrawTemp();
        }

        public void iniGrafic()
        {
            // Binds the embedded 2D control and keeps its module for all later preview drawing and
            // picking.
            GI_Macro = graphicControl2D1.InitLocalGraphicModule();
        }

        private void comboBoxEdit_MacroSelection_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The indexer throws when the name is missing, so every combo entry needs a key in
            // allMacros. loadMacroPoints then resets the point selection and the insertion point,
            // so nothing carries over from the old macro.
            currentMacro = allMacros[combo_MacroSelection.SelectedItem.ToString()];
            loadMacroPoints();

            if (currentMacro != null)
            {
                // Clears the error that but_PickMacroPoints_Click sets when no macro was chosen.
                combo_MacroSelection.ErrorText = "";
                refreshGrafic();
            }
        }

        private void comboBoxEdit_BaseLine_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // A new base line can be shorter than the one before, so the station texts are checked
            // again right away.
            currentBaseLine = baseLines[comboBoxEdit_BaseLine.SelectedItem.ToString()];
            validateStationValues();
        }

        /// <summary>
        /// Blanks any station longer than the new base line; for example, with length 120, a start
        /// of "150" is cleared and an end of "80" stays. An empty field reads as 0 and is never
        /// cleared.
        /// </summary>
        private void validateStationValues()
        {
            double length = currentBaseLine.CalculateLength();

            double startStation = parseStationValue(txt_StartStation);
            double endStation = parseStationValue(txt_EndStation);

            if (length < startStation)
            {
                txt_StartStation.Text = string.Empty;
            }
            if (length < endStation)
            {
                txt_EndStation.Text = string.Empty;
            }
        }

        /// <summary>
        /// Resets the macro list, point selection, insertion point, line groups and base lines; the
        /// add-to combo and externalMacros are left as they are.
        /// </summary>
        private void clearAllData()
        {
            clearMacroData();
            clearMacroPointData();
            clearMacroInsertPoint();
            clearLineGroupData();
            clearBaseLineData();
        }

        private void clearBaseLineData()
        {
            baseLines.Clear();
            comboBoxEdit_BaseLine.Properties.Items.Clear();
            comboBoxEdit_BaseLine.Text = string.Empty;
            // Without a base line, apply stops with a message, and picking a station has no line
            // to measure against.
            currentBaseLine = null;
        }

        private void clearLineGroupData()
        {
            // currentLineGroup is not reset here; apply sets it again each time it runs.
            lineGroups.Clear();
            comboBoxEdit_LineGroup.Properties.Items.Clear();
            comboBoxEdit_LineGroup.Text = string.Empty;
        }

        private void clearLineGroupAddToData()
        {
            comboBoxEdit_LinegroupAddTo.Properties.Items.Clear();
            comboBoxEdit_LinegroupAddTo.Text = string.Empty;
        }

        private void clearMacroData()
        {
            allMacros.Clear();
            combo_MacroSelection.Properties.Items.Clear();
            combo_MacroSelection.Text = string.Empty;
        }

        private void clearMacroPointData()
        {
            selectedMacroPoints.Clear();
        }

        private void clearMacroInsertPoint()
        {
            macroInsertPoint = null;
        }

        private void loadLinegroups()
        {
            clearLineGroupData();
            clearLineGroupAddToData();
            // Dictionary.Add throws on a repeated group name; each name goes into both combos so
            // the same groups can be chosen as source and as target.
            foreach (CommonDataLineGroupInternal lg in projectManagermentInterface._Instance.CurrentMasterProject.LineSource.LineGroupList)
            {
                lineGroups.Add(lg.Name, lg);
                comboBoxEdit_LineGroup.Properties.Items.Add(lg.Name);
                comboBoxEdit_LinegroupAddTo.Properties.Items.Add(lg.Name);
            }
            if (projectManagermentInterface._Instance.CurrentMasterProject.LineSource.CurrentLineGroup != null)
            {
                // The position in LineGroupList equals the combo index because both were filled in
                // the same loop. A current group that is not in the list gives -1, so nothing is
                // selected.
                comboBoxEdit_LineGroup.SelectedIndex = projectManagermentInterface._Instance.CurrentMasterProject.LineSource.LineGroupList.ToList().IndexOf(
                                                                                projectManagermentInterface._Instance.CurrentMasterProject.LineSource.CurrentLineGroup);
            }
            else if (comboBoxEdit_LineGroup.Properties.Items.Count > 0)
            {
                comboBoxEdit_LineGroup.SelectedIndex = 0;
            }
        }

        private void loadBaseLines(CommonDataLineGroupInternal lineGroup)
        {
            clearBaseLineData();
            // An empty group leaves the base line combo empty and currentBaseLine null, because
            // clearBaseLineData already ran.
            if (lineGroup.GetLineCount() == 0) return;
            foreach (CommonDataNamedLine dataLine in lineGroup.LineList)
            {
                if (baseLines.ContainsKey(dataLine.Name)) continue;
                baseLines.Add(dataLine.Name, dataLine);
                comboBoxEdit_BaseLine.Properties.Items.Add(dataLine.Name);
            }
            // Selecting the first entry fires comboBoxEdit_BaseLine_SelectedIndexChanged, which
            // sets currentBaseLine and checks the stations again.
            comboBoxEdit_BaseLine.SelectedIndex = 0;
        }

        /// <summary>
        /// Points are not preloaded; the macro's points are read from currentMacro when the user
        /// picks them.
        /// </summary>
        private void loadMacroPoints()
        {
            clearMacroPointData();
            clearMacroInsertPoint();


        }

        private void setCurrentStartStation(double station)
        {
            double formatedValue;
            // Rounds through the format string: 12.34567 becomes "12.346", which parses to 12.346.
            // Both steps use the current culture, so the round trip stays consistent; if parsing
            // fails, the field keeps its old text.
            if (formatDoubleValue(station, out formatedValue)) txt_StartStation.Text = formatedValue.ToString();
        }

        private void setCurrentEndStation(double station)
        {
            double formatedValue;
            if (formatDoubleValue(station, out formatedValue)) txt_EndStation.Text = formatedValue.ToString();
        }

        /// <summary>
        /// Called on each mouse move while a station is being picked. It projects the cursor onto
        /// the base line as a station and draws a magenta cross line there as a preview. When
        /// CreateLineAtStation fails, the previous preview stays on screen.
        /// </summary>
        private void CallDraggingMoveStation(graphicInteractiveContext.DraggingData dragging)
        {
            EQPAxisTool.EQPTAxisDef axisDef = ixderen.LineDataFunctions.baseModuleLineTool._Instance.GetAxisDef(currentBaseLine);
            double station = ixderen.LineDataFunctions.baseModuleLineTool._Instance.GetStation(axisDef, dragging.World);
            GeoLine parallel = new GeoLine();
            GeoPoint normal = new GeoPoint();
            if (axisDef.CreateLineAtStation(station, 2, 2, ref parallel, ref normal))
            {
                // The dragging list is cleared first, so only one preview line shows at a time.
                dragging.DGL.Clear();
                dragging.DGL.AddColorDef(Color.Magenta);
                dragging.DGL.AddLine2D(parallel, 0.03);
            }
        }

        /// <summary>
        /// Runs in the main project view rather than the macro preview, and measures against
        /// currentBaseLine. It returns false, with a station of 0, when the user does anything
        /// other than enter a coordinate.
        /// </summary>
        private bool pickStation(out double stationValue)
        {
            bool getValidStation = false;
            stationValue = 0;

            graphicInteractiveContext GC =
            baseModuleInterface._Instance.graphicConnection.CreateInteractiveContext();
            GC.SetDraggingFunction(new graphicInteractiveContext.CallDraggingMouseMove(CallDraggingMoveStation));
            GC.DisplayText("Stationswert auswählen");
            if (GC.InputCoord(false) == InputKind.InputCoord)
            {
                GeoPoint newPoint = new GeoPoint(GC.SelectedCoordX, GC.SelectedCoordY);

                EQPAxisTool.EQPTAxisDef axisDef = ixderen.LineDataFunctions.baseModuleLineTool._Instance.GetAxisDef(currentBaseLine);
                stationValue = ixderen.LineDataFunctions.baseModuleLineTool._Instance.GetStation(axisDef, newPoint);
                getValidStation = true;
            }
            // The prompt is cleared and the context closed on both paths, so a cancelled pick
            // leaves no interaction open.
            GC.ClearText();
            GC.CloseContext();

            return getValidStation;
        }

        private bool formatDoubleValue(double value, out double formatedValue)
        {
            formatedValue = 0;
            if (!double.TryParse(string.Format(FORMAT_STRING, value), out formatedValue))
                return false;

            return true;
        }

        private void loadMacros()
        {
            clearMacroData();
            // When file names repeat, the first macro is kept in allMacros, but every file name is
            // still added to the combo below, so a repeated name opens that first macro.
            List<ToolMacroGatherer.ToolClassLoadedMacro> stdMacros = new ToolMacroGatherer().GetLoadedStandardPathMacros();
            for (int i = 0; i < stdMacros.Count; i++)
            {
                if (allMacros.ContainsKey(stdMacros[i].FileName)) continue;
                allMacros.Add(stdMacros[i].FileName, stdMacros[i].Macro);
            }
            // External macros are listed ahead of the standard ones, in line with
            // addExternalMacro, which puts new ones at the top.
            combo_MacroSelection.Properties.Items.AddRange(externalMacros.Keys);
            combo_MacroSelection.Properties.Items.AddRange(stdMacros.Select(f => f.FileName).ToList());
        }

        private void comboBoxEdit_LineGroup_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            CommonDataLineGroupInternal lineGroup;
            // A group name that is not in lineGroups empties the base line list instead of loading
            // one.
            if (!lineGroups.TryGetValue(comboBoxEdit_LineGroup.SelectedItem.ToString(), out lineGroup))
            {
                clearBaseLineData();
                return;
            }

            // The selected source group becomes the default target, and the user can still type a
            // different or new name.
            comboBoxEdit_LinegroupAddTo.Text = lineGroup.Name;

            loadBaseLines(lineGroup);
        }

        private void but_MacroSearch_Click(object sender, System.EventArgs e)
        {
            string filename;
            // Returns null when the user cancels, and then nothing changes.
            garvotorProfileMacro selectedMacro = new ToolMacroGatherer().SelectMakro(out filename);
            if (selectedMacro == null) return;

            if (allMacros.ContainsKey(filename) || externalMacros.ContainsKey(filename))
            {
                // A name that is already taken gets the first free numeric suffix; for example,
                // with "A" and "A_1" taken, the new macro is stored as "A_2".
                int count = 1;
                while (allMacros.ContainsKey(filename + $"_{count}") || externalMacros.ContainsKey(filename + $"_{count}")) count++;
                filename += $"_{count}";
                allMacros.Add(filename, selectedMacro);
                externalMacros.Add(filename, selectedMacro);
            }
            else
            {
                allMacros.Add(filename, selectedMacro);
                externalMacros.Add(filename, selectedMacro);
            }

            // Inserting at index 0 and selecting it fires the macro selection handler, which
            // clears the old point selection and draws the new macro.
            addExternalMacro(filename, selectedMacro);
        }

        private void addExternalMacro(string filename, garvotorProfileMacro selectedMacro)
        {
            combo_MacroSelection.Properties.Items.Insert(0, filename);
            combo_MacroSelection.SelectedIndex = 0;
        }

        private void but_Anwenden_Click(object sender, System.EventArgs e)
        {
            // Checks run in order: macro, target name, then at least one selected point. The first
            // one that fails shows its message and ends the click.
            if (currentMacro == null)
            {
                DialogResult result = garvotorMessageBox.ShowMessage("Bitte Schablone auswählen", "Hinweis", null);
                return;
            }

            string newLinegroupName = comboBoxEdit_LinegroupAddTo.Text;
            if (newLinegroupName == "")
            {
                // The error text stays until the add-to combo's value changes.
                comboBoxEdit_LinegroupAddTo.ErrorText = "Bitte geben sie einen Namen für die neue Linienkette ein!";
                return;
            }

            if (selectedMacroPoints.Count == 0)
            {
                garvotorMessageBox.ShowMessage("Bitte wählen sie mindestens einen Punkt aus der Schablone aus!", "Hinweis", null);
                return;
            }

            // An existing group with the typed name is reused. Any other name is created through
            // the line source and the group views are reloaded. The group is created before
            // addParallel checks the stations, so it remains even when those checks fail.
            if (lineGroups.ContainsKey(newLinegroupName))
            {
                currentLineGroup = lineGroups[newLinegroupName];
            }
            else
            {
                currentLineGroup = projectManagermentInterface._Instance.CurrentMasterProject.LineSource.GetOrCreateLineGroupByName(newLinegroupName);
                projectManagermentUI._Instance.CallReloadLinegroup();
                CommonDataLineTool.UpdateProjectDataNodes();
            }

            if (addParallel())
            {
                // The nested if is the body of the outer if: the panel closes only when no start
                // (empty or "0") and no end were given. With a station range it stays open for
                // further lines.
                if (txt_StartStation.Text == string.Empty ||
                    txt_StartStation.Text.Trim() == "0")
                    if (txt_EndStation.Text == string.Empty)
                        MainForm._Instance.clearControlsDockPanel(false);
                // Buffered nodes are refreshed after every successful creation, whether or not the
                // panel closed.
                baseModuleInterface._Instance.RefreshBufferedNodes();
            }
        }

        private bool addParallel()
        {
            bool startStationSet = false;
            bool endStationSet = false;
            double startStationValue = 0;
            double endStationValue = 0;

            double parsedStation;
            // Non-empty text that does not parse is rejected here; past this point,
            // parseStationValue only needs to clamp negative values.
            if ((txt_StartStation.Text != string.Empty && !double.TryParse(txt_StartStation.Text, out parsedStation)) ||
                (txt_EndStation.Text != string.Empty && !double.TryParse(txt_EndStation.Text, out parsedStation)))
            {
                garvotorMessageBox.ShowMessage("Bitte geben sie gültige Stationswerte ein!", "Hinweis", null);
                return false;
            }

            if (txt_StartStation.Text != string.Empty)
            {
                startStationValue = getStartStationValue();
                startStationSet = true;
            }
            if (txt_EndStation.Text != string.Empty)
            {
                endStationValue = getEndStationValue(startStationValue);
                endStationSet = true;
            }
            // An end of 0, which is also what an empty or negative end reads as, skips the order
            // check: start 10 and end 5 fail, while start 10 and end 0 pass.
            if (startStationSet && endStationValue > 0 && endStationValue <= startStationValue)
            {
                garvotorMessageBox.ShowMessage("Der Endstationswert muss größer als der Startstationswert sein!", "Hinweis", null);
                return false;
            }

            if (currentBaseLine == null)
            {
                DialogResult result = garvotorMessageBox.ShowMessage("Bitte wählen sie eine Basislinie aus", "Hinweis", null);
                return false;
            }
            else
            {
                // Stations are compared with the 2D length, and each must be strictly less than
                // it; with length 100, a start of 100 is rejected.
                double lineLength = currentBaseLine.CalculateLength2D();

                if (startStationValue >= lineLength)
                {
                    DialogResult result = garvotorMessageBox.ShowMessage("Der Startstationswert muss kleiner als die Länge der Basislinie sein", "Hinweis", null);
                    return false;
                }
                if (endStationValue >= lineLength)
                {
                    DialogResult result = garvotorMessageBox.ShowMessage("Der Endstationswert muss kleiner als die Länge der Basislinie sein", "Hinweis", null);
                    return false;
                }
            }


            // The selected point set itself is handed over, not a copy. The user's insertion point
            // takes precedence over the macro's own one. A null result means no lines were
            // created, and the caller then does nothing more.
            ParallelLineMakroPoint linesFromMacro = new TC_LinesFromMacro()
                                                        {
                                                            SelectedOrigin = currentBaseLine,
                                                            StartStation = startStationValue,
                                                            EndStation = endStationValue,
                                                            StartStationSet = startStationSet,
                                                            EndStationSet = endStationSet,
                                                            MacroInsertPoint = macroInsertPoint ?? currentMacro.einfuegePunkt,
                                                            SelectedMacroPoints = selectedMacroPoints
                                                        }
                                                        .CreateLines(currentBaseLine.IsClosed());
            if (linesFromMacro == null) return false;

            // The group is assigned only after creation, and only then are the lines added to the
            // line source.
            linesFromMacro.LineGroup = currentLineGroup;
            linesFromMacro.AddCreatedLiniesToLineSource();
            return true;
        }

        private double getEndStationValue(double startStationValue)
        {
            double endStationValue = parseStationValue(txt_EndStation);


            return endStationValue;
        }

        private double getStartStationValue()
        {

            return parseStationValue(txt_StartStation);
        }

        /// <summary>
        /// An empty field reads as 0 and negative input is clamped to 0, so a station below the
        /// start of the line is treated as the start. double.TryParse uses the current culture, so
        /// text with the other decimal separator either reads as 0 or parses to a different number.
        /// </summary>
        private double parseStationValue(TextEdit txt_Station)
        {
            double stationValue = 0;
            if (txt_Station.Text != string.Empty)
            {
                if (!double.TryParse(txt_Station.Text, out stationValue)) stationValue = 0;
                if (stationValue < 0) stationValue = 0;
            }
            return stationValue;
        }

        private void but_Abbrechen_Click(object sender, System.EventArgs e)
        {
            // Closes the panel without changing the project; nothing is created by this control
            // until apply succeeds.
            MainForm._Instance.clearControlsDockPanel(false);
        }

        private void but_SelectLine_Click(object sender, System.EventArgs e)
        {
            graphicInteractiveContext GC = null;
            // Picks in the current module of the main project view, not in the macro preview.
            graphicDataSourceModule GI = projectManagermentInterface._Instance.GraphicConnection.CurrentModule;
            CommonDataNamedLine selectedLine = new CommonDataNamedLine();
            GC = GI.CreateInteractiveContext();
            if (!SelectLine(GC, out selectedLine))
            {
                GC.CloseContextOnly();
                return;
            }
            GC.CloseContextOnly();

            CommonDataLineGroupInternal lineGroup = null;
            // Finds the group that holds the picked line by comparing with ==, and stops at the
            // first match. If no group holds the line, lineGroup stays null and the Name access
            // that follows throws.
            foreach (CommonDataLineGroupInternal lg in projectManagermentInterface._Instance.CurrentMasterProject.LineSource.LineGroupList)
            {
                for (int i = 0; i < lg.LineList.Count; i++)
                {
                    if (selectedLine == lg.LineList[i])
                    {
                        lineGroup = lg;
                        break;
                    }
                }
                if (lineGroup != null) break;
            }
            if (lineGroups.ContainsKey(lineGroup.Name))
            {
                // Setting the group fires loadBaseLines, which resets the base line list and
                // selects its first entry. Only after that can the picked line be selected, so
                // these two steps must stay in this order.
                comboBoxEdit_LineGroup.SelectedIndex = comboBoxEdit_LineGroup.Properties.Items.IndexOf(lineGroup.Name);
                if (baseLines.ContainsKey(selectedLine.Name))
                {
                    comboBoxEdit_BaseLine.SelectedIndex = comboBoxEdit_BaseLine.Properties.Items.IndexOf(selectedLine.Name);
                }
            }
        }

        private bool SelectLine(graphicInteractiveContext GC, out CommonDataNamedLine selectedLine)
        {
            string prompt = "Linie wählen";
            GC.DisplayText(prompt);
            // Limits the pick to named lines, so the cast after a successful selection matches the
            // type.
            GC.AddSelectionByType(typeof(CommonDataNamedLine));
            if (GC.SelectObject() == InputKind.InputSelect)
            {
                selectedLine = (CommonDataNamedLine)GC.SelectedObject;
                GC.DisplayText("Ausgewählte Linie: " + selectedLine.Name + "\n");
                return true;
            }
            selectedLine = null;
            return false;
        }

        private void but_PickEndStation_Click(object sender, System.EventArgs e)
        {
            double stationValue;
            if (pickStation(out stationValue))
            {
                // The value is written only when a station was actually picked; a cancel leaves
                // the field as it was.
                setCurrentEndStation(stationValue);
            }
        }

        private void but_PickStartStation_Click(object sender, System.EventArgs e)
        {
            double stationValue;
            if (pickStation(out stationValue))
            {
                setCurrentStartStation(stationValue);
            }
        }

        private void but_PickMacroPoints_Click(object sender, System.EventArgs e)
        {
            if (currentMacro == null)
            {
                combo_MacroSelection.ErrorText = "Bitte wählen sie eine Schablone aus!";
                return;
            }

            // Selects by a drawn polygon in the preview among all points of the current macro, and
            // then toggles each hit in or out of the selection.
            List<macroPoint> selectedPoints = garvotorProfileMacroTools.selectMacroPointsByPolygon(GI_Macro, new macroPoint(), currentMacro._MacroPoints.Values.ToList());
            ChangeStatus(selectedPoints);
            highLightPoints();
        }

        /// <summary>
        /// Toggles each point: with {P1} selected, picking [P1, P2] leaves {P2}. A point listed
        /// twice is toggled twice and ends up unchanged. Membership follows macroPoint's equality.
        /// </summary>
        private void ChangeStatus(List<macroPoint> selectedPoints)
        {
            macroPoint tempMacroPoint = new macroPoint();
            for (int i = 0; i < selectedPoints.Count; i++)
            {
                tempMacroPoint = selectedPoints[i];
                if (selectedMacroPoints.Contains(tempMacroPoint))
                {
                    bool succesfulRemoval = selectedMacroPoints.Remove(tempMacroPoint);
                }
                else selectedMacroPoints.Add(tempMacroPoint);
            }
        }

        private void but_InsertPoint_Click(object sender, System.EventArgs e)
        {
            macroPoint selectedPoint = new macroPoint();
            // Picks from the macro preview. A cancel leaves the existing insertion point in place.
            if (!GraphicPointPick(out selectedPoint))
                return;
            macroInsertPoint = selectedPoint;
            highLightPoints();
        }

        private bool PickPoint(graphicInteractiveContext GC, out macroPoint selectedPoint)
        {
            string prompt = "Punkt auswählen";
            GC.DisplayText(prompt);
            // Only macro points can be picked, so the cast to macroPoint after a successful
            // selection matches the type.
            GC.AddSelectionByType(typeof(macroPoint));
            if (GC.SelectObject() == InputKind.InputSelect)
            {
                selectedPoint = (macroPoint)GC.SelectedObject;
                GC.DisplayText("Ausgewählter Punkt: " + selectedPoint._PointName + "\n");
                return true;
            }
            selectedPoint = null;
            return false;
        }

        private void but_SinglePointPick_Click(object sender, System.EventArgs e)
        {
            macroPoint selectedPoint = new macroPoint();
            // The highlight is redrawn even when the pick was cancelled, which leaves the view
            // unchanged.
            if (GraphicPointPick(out selectedPoint))
                ChangeStatus(new List<macroPoint>() { selectedPoint });
            highLightPoints();
        }

        private bool GraphicPointPick(out macroPoint selectedPoint)
        {
            graphicInteractiveContext GC = null;
            // Works on the preview module, so the points picked are those of the drawn macro.
            graphicDataSourceModule GI = GI_Macro;
            selectedPoint = new macroPoint();
            GC = GI.CreateInteractiveContext();
            if (!PickPoint(GC, out selectedPoint))
            {
                GC.CloseContextOnly();
                return false;
            }
            GC.CloseContextOnly();
            return true;
        }

        private void but_ClearSelectedMacroPoints_Click(object sender, System.EventArgs e)
        {
            // Clears only the selected points; the insertion point stays until another macro is
            // selected.
            clearMacroPointData();
            highLightPoints();
        }
        /// <summary>
        /// Property grid adapter: its properties read and write the owning control's fields
        /// directly, so edits take effect without any copy step.
        /// </summary>
        internal class VisualizationSettings
        {
            private readonly xctrlLinienAusMakroErzeugen xctrl;

            public VisualizationSettings(xctrlLinienAusMakroErzeugen xctrl)
            {
                this.xctrl = xctrl;
            }

            [DisplayName("Punktgröße")]
            [Category("Visualisierung")]
            public double PointSize
            {
                get => xctrl.pointSize;
                set => xctrl.pointSize = value;
            }

            [DisplayName("Adaptiver Modus")]
            [Category("Visualisierung")]
            [Description("Im adaptiven Modus wird die Punktgröße in Pixeln angegeben. Diese Pixelgröße bleibt auch beim Zoomen bestehen.")]
            public bool AdaptiveMode
            {
                get => xctrl.useAdaptiveMode;
                set => xctrl.useAdaptiveMode = value;
            }
        }

        private void comboBoxEdit_LinegroupAddTo_EditValueChanged(object sender, System.EventArgs e)
        {
            // Clears the error that apply sets when the target name is empty.
            comboBoxEdit_LinegroupAddTo.ErrorText = "";
        }

        private void lci_MacroSelection_DoubleClick(object sender, System.EventArgs e)
        {
            // Double-clicking the macro selection row opens the visualization settings.
            ShowVisualizationSettings();
        }

        private void ShowVisualizationSettings()
        {
            PropertyGridControl pgc = new PropertyGridControl()
            {
                SelectedObject = new VisualizationSettings(this),
                Dock = DockStyle.Fill
            };
            XtraUserControl content = new XtraUserControl();
            content.Controls.Add(pgc);
            // The dialog is modal, and its result is not checked, so any edit made in the grid is
            // kept.
            DialogResult result = new garvotorForm("Visualisierung", true, true, content).ShowDialog(this);


            // Redraws right away with the new size and mode when a macro is shown; otherwise the
            // settings apply on the next macro selection.
            if (currentMacro != null)
            {
                refreshGrafic();
            }
        }
    }
}
