/*
 * Builds and drives the line factory's panel. InitializeLayout creates a collapsible flow group of
 * tool buttons for each option category, plus a hidden property grid, and adds a create button
 * that runs StartConstructionClick. On the point-group page, the user picks a group, start and end
 * points, point codes and height bounds. Changes to these re-run CreateLineFromGroup and show its
 * line as a preview through DrawTemp and ClearTempGraphics. The quick-corridor editors write their
 * settings into _corridorLineFactory, and its buttons forward single calls to it. Hovering a
 * collapsed category group opens it through MouseMoveGroup, and lines from the point group,
 * extraction and the module connection all leave through LineCreated.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using zendaZa;
using zendaZa.Interactive;
using torvaRel;
using solsaBex;
using lorlaZa;
using gardeZo.Extensions.DevEx;
using gardeZo.Interactive;
using gardeZo.PolyCreation;
using fennoNor.garvotor_Extensions.Generic;
using fennoNor.garvotor_customComparer;
using zalroRia;
using zendaZa.ixderen.LineDataFunctions;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Events;
using gardeZo.Extensions;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;

namespace LineConstructionProto
{
    using LocalizationBase = Localization.LineConstruction_De;

    public partial class LineFactory
        : XtraUserControl
        , ILineFactoryEvents
        , ILineFactory
        , ILineCreationToolModuleConnection
        , ILineCreationToolPointProvider
    {
        /// <summary>
        /// Lays out the given controls grouped by their option category and returns, per category,
        /// the layout item holding that category's property grid, which starts hidden. The margin
        /// widens every button item and its caption area. All changes happen between BeginUpdate
        /// and EndUpdate so the layout is recalculated once.
        /// </summary>
        public IReadOnlyDictionary<ControlCategories, LayoutControlItem> InitializeLayout(
            IEnumerable<ILineFactoryControl<IOptions>> controls,
            int margin = 0)
        {
            layoutControl1.BeginUpdate();

            var baseItems = layoutControlGroupFreeRoot;

            // Keys are the distinct categories from the grouping, so Add below cannot meet a
            // duplicate key.
            var buttonGroups = new Dictionary<ControlCategories, LayoutControlItem>();

            foreach (var categoryGroup in controls.GroupBy(c => c.Options.Category))
            {
                // The outer group is borderless and captionless; it only stacks the button group
                // above the property grid of the same category.
                var category = baseItems.AddGroup();
                ((LayoutGroup)category).LayoutMode = LayoutMode.Regular;
                ((LayoutItemContainer)category).AppearanceGroup.FontSizeDelta = -2;
                ((LayoutGroup)category).GroupBordersVisible = false;
                ((BaseLayoutItem)category).TextVisible = false;

                // The button group's caption is the category's Description attribute followed by
                // its localized switch hotkey in parentheses, and its buttons flow left to right.
                var buttonsGroup = category.AddGroup();
                ((BaseLayoutItem)buttonsGroup).Text = categoryGroup.Key.GetAttribute<DescriptionAttribute>().Description + 
                    " " + "(+" + GetSwitchHotkey(categoryGroup.Key).Localize() +")";
                ((LayoutGroup)buttonsGroup).ExpandButtonVisible = true;
                ((LayoutGroup)buttonsGroup).LayoutMode = LayoutMode.Flow;
                ((LayoutGroup)buttonsGroup).FlowDirection =
                    System.Windows.Forms.FlowDirection.LeftToRight;
                ((LayoutGroup)buttonsGroup).GroupStyle = DevExpress.Utils.GroupStyle.Light;
                // Each category adds its own handler, so a hover over any group reaches all
                // handlers and only the one owning the hovered group reacts. An already expanded
                // group is left alone. A group that was collapsed is opened and remembered as
                // auto-opened, which layoutControl1_GroupExpandChanged clears again when that
                // group is collapsed.
                MouseMoveGroup += (control) =>
                {
                    if (control != buttonsGroup || buttonsGroup.Expanded)
                        return;
                    buttonsGroup.Expanded = true;
                    this._lastAutoOpenedGroup = buttonsGroup;
                };
                 
                foreach (var control in categoryGroup)
                {
                    LayoutControlItem baseItem = buttonsGroup.AddItem();
                    baseItem.Control = control.Control;
                    // A button asking to be selected is routed to FactoryButtonRequestSelection,
                    // so selection is decided in one place for all buttons.
                    control.SelectRequested += FactoryButtonRequestSelection;
                    ((BaseLayoutItem)baseItem).Text = control.Text;
                    ((BaseLayoutItem)baseItem).TextVisible = false;
                    ((BaseLayoutItem)baseItem).TextLocation = DevExpress.Utils.Locations.Right;
                    ((BaseLayoutItem)baseItem).AppearanceItemCaption.FontSizeDelta = -2;
                    ((BaseLayoutItem)baseItem).AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
                    ((BaseLayoutItem)baseItem).AppearanceItemCaption.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;

                    // The item is fixed to the control's size plus the margin in width, and
                    // MaxSize keeps the layout from stretching it.
                    var hintSize = control.Control.Size + new Size(margin, 0);

                    baseItem.TextAlignMode = TextAlignModeItem.CustomSize;
                    ((BaseLayoutItem)baseItem).Size = hintSize;
                    ((BaseLayoutItem)baseItem).MaxSize = hintSize;

                    // The caption area is sized for two wrapped lines of the caption font with no
                    // extra vertical margin. For example, a line height of 13.6 pixels gives 27.2
                    // and so a height of 28 after rounding up. The width is the item width plus
                    // the margin again, so a 32-pixel control with margin 4 gives a 36-pixel item
                    // and a 40-pixel caption area.
                    var captionFont = ((BaseLayoutItem)baseItem).AppearanceItemCaption.Font;
                    int verticalMargins = 0;
                    // A screen device context, from the zero window handle, is enough to measure
                    // the font height, and it is disposed right after.
                    using (var g = Graphics.FromHwnd(IntPtr.Zero))
                    {
                        var lineHeight = captionFont.GetHeight(g);
                        var lineCount = 2f;
                        var minHeight = lineCount * lineHeight + verticalMargins;
                        ((BaseLayoutItem)baseItem).TextSize =
                            new Size(((BaseLayoutItem)baseItem).Size.Width + margin,(int) Math.Ceiling(minHeight));
                    }
                }

                // Each category gets its own property grid with a unique name made from a new
                // GUID.
                var propertyGridControl = new PropertyGridControl() { Name = Guid.NewGuid().ToString() };
                ((DevExpress.XtraVerticalGrid.VGridControlBase)propertyGridControl).ShowButtonMode = DevExpress.XtraVerticalGrid.ShowButtonModeEnum.Default;

                // Boolean rows get a check editor by default. The template kept here is cloned for
                // each cell in the handler below.
                var repoBaseCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
                int repoIndex = propertyGridControl.DefaultEditors.Add(typeof(Boolean),
                    repoBaseCheckEdit );
                propertyGridControl.CustomRecordCellEdit += ChangeOptionsVisibility;
                // Whenever a cell's editor is a check editor, it is replaced by a fresh clone of
                // the template, and the grid's default Boolean editor is set to that clone when
                // the two differ.
                void ChangeOptionsVisibility(object sender, GetCustomRowCellEditEventArgs e)
                {
                    var boolRep = e.RepositoryItem as DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit;
                    if (boolRep != null)
                    {
                        DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit boolBackup =
                            (DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)repoBaseCheckEdit.CloneComponent();
                        if (((PropertyGridControl)sender).DefaultEditors[typeof(bool)] != (DevExpress.XtraEditors.Repository.RepositoryItem)boolBackup)
                        {
                            ((PropertyGridControl)sender).DefaultEditors[typeof(bool)] = boolBackup;
                        }
                        e.RepositoryItem = (DevExpress.XtraEditors.Repository.RepositoryItem)boolBackup;
                    }
                }

                // The property grid goes below the button group inside the same category group, on
                // its own line and hidden until made visible through the returned item.
                LayoutControlItem propertyBorderItem = category.AddItem(
                        buttonsGroup,
                        InsertType.Bottom);
                propertyBorderItem.Control = (System.Windows.Forms.Control)propertyGridControl;
                ((BaseLayoutItem)propertyBorderItem).TextVisible = false;
                ((BaseLayoutItem)propertyBorderItem).StartNewLine = true;
                ((BaseLayoutItem)propertyBorderItem).Visibility = LayoutVisibility.Never;


                buttonGroups.Add(categoryGroup.Key, propertyBorderItem);
                
                
            }

            // The create button is added after all categories, on a new line at the bottom of the
            // free root group.
            var createButton = new DevExpress.XtraEditors.SimpleButton()
            {
                Text = LocalizationBase.LineFactoryCreateLine_Text,
                Name = Guid.NewGuid().ToString()
            };
            // The button is disabled while StartConstructionClick runs and re-enabled in the
            // finally block even when it throws, so clicks during the construction are not taken.
            createButton.Click += (s, e) =>
            {
                ((DevExpress.XtraEditors.SimpleButton)s).Enabled = false;
                try
                {
                    StartConstructionClick();
                }
                finally
                {
                    ((DevExpress.XtraEditors.SimpleButton)s).Enabled = true;
                }
            };

            LayoutControlItem addButton = baseItems.AddItem();
            addButton.Control = (System.Windows.Forms.Control)createButton;
            ((BaseLayoutItem)addButton).TextVisible = false;
            ((BaseLayoutItem)addButton).StartNewLine = true;

            layoutControl1.EndUpdate();

            return buttonGroups.
                AsReadOnly();
        }

        /// <summary>
        /// Every page change removes the preview; only the from-points page draws its line again.
        /// </summary>
        private void tabbedControlGroup1_SelectedPageChanged(object sender, LayoutTabPageChangedEventArgs e)
        {
            this.ClearTempGraphics();

            if (e.Page == this.layoutControlGroupFromPointsRoot)
            {
                this.DrawLineFromGroup();
            }
        }

        /// <summary>
        /// Without a graphic data source there is nothing to clear. Otherwise the temporary display
        /// list TGL is emptied and redrawn, so the preview disappears from view.
        /// </summary>
        public void ClearTempGraphics()
        {
            if (this._graphicDataSource == null)
                return;
            this._graphicDataSource.TGL.Clear();
            this._graphicDataSource.RedrawTemp();
        }

        /// <summary>
        /// Passes the temporary display list TGL to draw and then redraws it. With clear left true,
        /// the previous preview is replaced; with false, the new drawing is added to it. A null
        /// draw with clear true acts like ClearTempGraphics. Nothing happens without a graphic data
        /// source.
        /// </summary>
        public void DrawTemp(Action<localDisplayList> draw, bool clear = true)
        {
            if (this._graphicDataSource == null)
                return;
            if (clear)
            {
                this._graphicDataSource.TGL.Clear();
            }

            if (draw != null)
            {
                draw(this._graphicDataSource.TGL);
            }

            this._graphicDataSource.RedrawTemp();
        }

        private void LineFactory_Load(object sender, EventArgs e)
        {
            // Without interactive mode the whole free root group, including the category buttons
            // and the create button, is hidden.
            if (!AllowInteractive)
            {
                ((LayoutControlGroup)layoutControlGroupFreeRoot).Visibility = LayoutVisibility.Never;
            }

            this.Disposed += LineFactory_Disposed;
        }

        /// <summary>
        /// Any group change resets the start, end and code selections, because they refer to points
        /// of the old group.
        /// </summary>
        private void comboBoxEditPointGroup_EditValueChanged(object sender, 
            EventArgs e)
        {
            var selectedPointGroup = comboBoxEditPointGroup.EditValue as CommonDataPointGroupBase;

            comboBoxEditPointStart.Properties.Items.Clear();
            comboBoxEditToPoint.Properties.Items.Clear();
            checkedComboBoxEditPointCode.Properties.Items.Clear();
            
            comboBoxEditPointStart.EditValue = null;
            comboBoxEditToPoint.EditValue = null;
            checkedComboBoxEditPointCode.EditValue = null;

            // With no group chosen, the three selectors stay empty and disabled; the create button
            // keeps its state.
            if (selectedPointGroup == null)
            {
                comboBoxEditPointStart.Enabled = false;
                comboBoxEditToPoint.Enabled = false;
                checkedComboBoxEditPointCode.Enabled = false;
                return;
            }

            // Start and end offer the same points, in the group's order, which CreateLineFromGroup
            // relies on for its index range. An empty group disables both selectors and the create
            // button.
            var pointList = selectedPointGroup.GetPointList();
            this.comboBoxEditPointStart.Properties.Items.AddRange(pointList);
            this.comboBoxEditToPoint.Properties.Items.AddRange(pointList);
            this.simpleButtonCreateFromPoints.Enabled = pointList.Count > 0;
            this.comboBoxEditPointStart.Enabled = pointList.Count > 0;
            this.comboBoxEditToPoint.Enabled = pointList.Count > 0;

            // The code list holds each code once, sorted. For example, codes B, A, B give A, B,
            // because Distinct keeps the order of first occurrence after the sort.
            checkedComboBoxEditPointCode.Properties.Items.AddRange(
                selectedPointGroup.GetPointList().
                    Select(p => p.Code).
                    OrderBy(x => x).
                    Distinct().
                    ToArray());

            this.checkedComboBoxEditPointCode.Enabled = 
                this.checkedComboBoxEditPointCode.Properties.Items.Count > 0;

            this.DrawLineFromGroup();
        }

        /// <summary>
        /// Rebuilds the start and end lists from the group's points. When codes are checked, only
        /// points with those codes stay, and a start or end point whose code is no longer checked
        /// is deselected. With no code checked, all points are offered again.
        /// </summary>
        private void checkedComboBoxEditPointCode_EditValueChanged(object sender, EventArgs e)
        {
            comboBoxEditPointStart.Properties.Items.Clear();
            comboBoxEditToPoint.Properties.Items.Clear();

            var currentPointGroup = comboBoxEditPointGroup.EditValue as CommonDataPointGroupBase;
            if (currentPointGroup == null)
                return;

            List<CommonDataNamedPoint> pointList = currentPointGroup.GetPointList().ToList();

            HashSet<string> checkedItems = checkedComboBoxEditPointCode.Properties.GetCheckedValues<string>().ToHashSet();
            
            if(checkedItems.Count > 0)
            {
                pointList.RemoveAll(p => !checkedItems.Contains(p.Code));
                var pointStart = comboBoxEditPointStart.EditValue as CommonDataNamedPoint;
                if(pointStart != null)
                {
                    if(!checkedItems.Contains(pointStart.Code))
                    {
                        comboBoxEditPointStart.EditValue = null; 
                    }
                }

                var pointEnd = comboBoxEditToPoint.EditValue as CommonDataNamedPoint;
                if (pointEnd != null)
                {
                    if (!checkedItems.Contains(pointEnd.Code))
                    {
                        comboBoxEditToPoint.EditValue = null;
                    }
                }
            }
            this.comboBoxEditPointStart.Properties.Items.AddRange(pointList);
            this.comboBoxEditToPoint.Properties.Items.AddRange(pointList);

            this.DrawLineFromGroup();
        }

        /// <summary>
        /// The preview is drawn only on the point-group page and only after initialization, so
        /// events raised while the form is being set up draw nothing.
        /// </summary>
        private void DrawLineFromGroup()
        {
            if (this.CurrentMode != FactoryModes.PointGroup || !this.Initialized)
                return;

            // No message is shown here, because this runs on every edit; an invalid range or too
            // few points just removes the preview.
            var line = this.CreateLineFromGroup(false);
            if (line == null)
            {
                ClearTempGraphics();
                return;
            }
            // DrawTemp clears the previous preview first, then the line and its vertices are drawn
            // into the temporary list.
            this.DrawTemp(l =>
            {
                line.drawObject(l);
                line.drawVertices(l);
            });
        }

        private void LineFactory_Disposed(object sender, EventArgs e)
        {
            // The preview of the point-group line is removed with the control.
            ClearTempGraphics();
        }

        /// <summary>
        /// The line through the points of the selected group from the start to the end point, in
        /// the group's order, keeping only the checked codes and the heights within the bounds.
        /// Null when the selection is incomplete or fewer than two points remain.
        /// </summary>
        private CommonDataNamedLine CreateLineFromGroup(bool showMessage)
        {
            var group = comboBoxEditPointGroup.EditValue as CommonDataPointGroupBase;
            var start = comboBoxEditPointStart.EditValue as CommonDataNamedPoint;
            var end = comboBoxEditToPoint.EditValue as CommonDataNamedPoint;
            if (group == null || start == null || end == null || !this.PointGroupBoundsValid(start, end, showMessage))
                return null;

            var allPoints = group.GetPointList();
            HashSet<string> codes = checkedComboBoxEditPointCode.Properties.GetCheckedValues<string>().ToHashSet();
            double? min = buttonEditPointHeightMin.EditValue == null ? (double?)null : Convert.ToDouble(buttonEditPointHeightMin.EditValue);
            double? max = buttonEditPointHeightMax.EditValue == null ? (double?)null : Convert.ToDouble(buttonEditPointHeightMax.EditValue);

            CommonDataNamedLine line = new CommonDataNamedLine();
            // Both ends are inclusive and, after PointGroupBoundsValid, the end index is never
            // below the start index. For example, with points P0 to P4, start P1, end P3, only
            // code A checked and P2 coded B, the line gets P1 and P3. If P3 were also coded B, a
            // single vertex would remain and null would be returned.
            for (int i = allPoints.IndexOf(start); i <= allPoints.IndexOf(end); i++)
            {
                var p = allPoints[i];
                // A null height bound does not filter on that side; a point exactly on a bound is
                // kept.
                if ((codes.Count > 0 && !codes.Contains(p.Code)) || (min.HasValue && p.Z < min) || (max.HasValue && p.Z > max))
                    continue;
                line.AddVertex(p, p.X, p.Y, p.Z);
            }
            return line.GetVertexCount() < 2 ? null : line;
        }

        private void comboBoxEditQuickFromGroup_EditValueChanged(object sender, EventArgs e)
        {
            this.DrawLineFromGroup();
        }

        /// <summary>
        /// With messages on, an inverted range shows the range warning from PointGroupBoundsValid
        /// and then this failure message. Any other null result shows only the failure message.
        /// </summary>
        private void simpleButtonCreateFromPoints_Click(object sender, EventArgs e)
        {
            var line = this.CreateLineFromGroup(true);
            if (line == null)
            {
                DialogResult dr = garvotorMessageBox.ShowMessage(LocalizationBase.LineFactoryWarning_LineCreationFailed, LocalizationBase.LineFactoryWarning_LineCreationFailed_Caption, this);
                return;
            }
            this.LineCreated?.Invoke(this, new LineCreatedEventArgs(line));
        }

        /// <summary>
        /// The order is taken from the index of each point in the currently selected group. Equal
        /// indices count as valid, and then only one point lies in the range. The warning is shown
        /// only when showMessage is true.
        /// </summary>
        private bool PointGroupBoundsValid(CommonDataNamedPoint start, CommonDataNamedPoint end, bool showMessage = true)
        {
            var allPoints = ((CommonDataPointGroupBase)comboBoxEditPointGroup.EditValue).GetPointList();
            var endIndex = allPoints.IndexOf(end);
            var startIndex = allPoints.IndexOf(start);
            var valid = endIndex >= startIndex;
            if (!valid)
            {
                if (!showMessage)
                    return false;
                var dr = garvotorMessageBox.ShowMessage(LocalizationBase.LineFactoryWarning_InvalidPointRange, LocalizationBase.LineFactoryWarning_InvalidPointRange_Caption, this);
            }
            return valid;
        }
        /// <summary>
        /// Rejects a new start point that would come after the current end point, showing the range
        /// warning. Clearing the start, or having no end chosen yet, is always accepted.
        /// </summary>
        private void comboBoxEditPointStart_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            var newPoint = e.NewValue as CommonDataNamedPoint;
            if (newPoint == null)
                return;
            var currentEndPoint = this.comboBoxEditToPoint.EditValue as CommonDataNamedPoint;
            if (currentEndPoint == null)
                return;

            if (!this.PointGroupBoundsValid(newPoint, currentEndPoint, true))
                e.Cancel = true;

        }

        /// <summary>
        /// Same check for the end point: it may not come before the current start point. Clearing
        /// it, or having no start chosen, is accepted.
        /// </summary>
        private void comboBoxEditToPoint_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            var newPoint = e.NewValue as CommonDataNamedPoint;
            if (newPoint == null)
                return;
            var starPoint = this.comboBoxEditPointStart.EditValue as CommonDataNamedPoint;
            if (starPoint == null)
                return;

            if (!this.PointGroupBoundsValid(starPoint, newPoint, true))
                e.Cancel = true;
        }

        /// <summary>
        /// The delete button of the min or max height editor clears that bound, which leaves that
        /// side unbounded in CreateLineFromGroup. Any other sender or button kind throws.
        /// </summary>
        private void buttonEditPointHeightMinMax_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (!(sender is DevExpress.XtraEditors.ButtonEdit buttonEdit))
                throw new ArgumentException(nameof(sender));

            if (e.Button.Kind != DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
                throw new ArgumentException("kind error");

            buttonEdit.EditValue = null;
        }

        /// <summary>
        /// Lines from the creation tool are passed on as LineCreated; a null line or a line without
        /// vertices is ignored.
        /// </summary>
        void ILineCreationToolModuleConnection.AddCreationLineToModule(CommonDataNamedLine line)
        {
            if (line == null || line.GetVertexCount() == 0)
                return;
            this.LineCreated?.Invoke(this, new LineCreatedEventArgs(line));
        }

        /// <summary>
        /// Flattens the valid points of every entry in _points into one sequence; SelectMany
        /// evaluates this only when it is enumerated.
        /// </summary>
        IEnumerable<InterfacePointBase> ILineCreationToolPointProvider.GetValidPoints() =>
            _points.SelectMany(p => p.GetValidPointlist());

        /// <summary>
        /// Enum values in the corridor box are shown by their Description attribute; any other
        /// value keeps its default text.
        /// </summary>
        private void comboBoxEditQuickCorridor_Properties_CustomDisplayText(object sender,
            DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            if (e.Value is Enum enumVal)
            {
                e.DisplayText = enumVal.GetAttribute<DescriptionAttribute>()
                    .Description;
            }
        }

        /// <summary>
        /// Same Description text for the items in the drop-down list, so the list matches the edit
        /// box.
        /// </summary>
        private void comboBoxEditQuickCorridor_Properties_CustomItemDisplayText(object sender, DevExpress.XtraEditors.CustomItemDisplayTextEventArgs e)
        {
            if (e.Value is Enum enumVal)
            {
                e.DisplayText = enumVal.GetAttribute<DescriptionAttribute>()
                    .Description;
            }
        }

        /// <summary>
        /// The selected enum value is cast straight to the corridor orientation and stored in the
        /// corridor line factory.
        /// </summary>
        private void comboBoxEditQuickCorridor_EditValueChanged(object sender, EventArgs e)
        {
            this._corridorLineFactory.OrientationsearchCorridor =
                (BaseModuleLineCreation.SearchCorridorOrientation)this.comboBoxEditQuickCorridor.EditValue;

        }

        /// <summary>
        /// A negative width set as a double is replaced by its absolute value, for example -2.5
        /// becomes 2.5.
        /// </summary>
        private void textEditQuickCorridorWidth_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (e.NewValue is double d)
            {
                e.NewValue = Math.Abs(d);
            }
        }

        private void textEditQuickCorridorWidth_EditValueChanged(object sender, EventArgs e)
        {
            // Typed text comes as a string; an empty or unreadable value leaves the stored width
            // unchanged. Typed widths are made non-negative like the values set in code.
            if (double.TryParse(Convert.ToString(this.textEditQuickCorridorWidth.EditValue), out double width))
                this._corridorLineFactory.SearchCorridorDistance = Math.Abs(width);
        }

        /// <summary>
        /// The corridor line is closed exactly when the radio check is checked.
        /// </summary>
        private void radioCheckEditQuickClose_EditValueChanged(object sender, EventArgs e)
        {
            this._corridorLineFactory.CloseLine = this.radioCheckEditQuickClose.Checked;
        }

        /// <summary>
        /// Each quick button below forwards a single call to the corridor line factory, which uses
        /// the axis, orientation, width and close settings set by the editors above.
        /// </summary>
        private void simpleButtonQuickChooseAxis_Click(object sender, EventArgs e)
        {
            this._corridorLineFactory.SelectAxisLine();
        }

        private void simpleButtonQuickDrawAxis_Click(object sender, EventArgs e)
        {
            this._corridorLineFactory.PickAxisLine();
        }

        private void simpleButtonQuickEditCorridor_Click(object sender, EventArgs e)
        {
            this._corridorLineFactory.ChangeOutlinePerGrip();
        }

        private void simpleButtonQuickPreview_Click(object sender, EventArgs e)
        {
            this._corridorLineFactory.Preview();
        }

        private void simpleButtonQuickConstruct_Click(object sender, EventArgs e)
        {
            this._corridorLineFactory.SaveNewLine();
        }

        /// <summary>
        /// The hit test uses the current cursor position converted to layout client coordinates.
        /// Only hits on a layout group raise MouseMoveGroup with that group.
        /// </summary>
        private void layoutControl1_MouseMove(object sender, MouseEventArgs e)
        {
            var hitInfo = this.layoutControl1.CalcHitInfo(this.layoutControl1.PointToClient(Cursor.Position));
            if (!hitInfo.IsGroup)
                return;
            if (hitInfo.Item is LayoutControlGroup control)
            {
                this.MouseMoveGroup?.Invoke(control);
            }
        }

        /// <summary>
        /// When the group that was auto-opened by hovering is collapsed, it is forgotten. Expanding
        /// it, or changes to any other group, leave the remembered group as it is.
        /// </summary>
        private void layoutControl1_GroupExpandChanged(object sender, DevExpress.XtraLayout.Utils.LayoutGroupEventArgs e)
        {
            if (e.Group != this._lastAutoOpenedGroup)
                return;
            if (e.Group.Expanded)
                return;
            this._lastAutoOpenedGroup = null;
        }

        /// <summary>
        /// Shows a height marker at the picked position and lets AlternativeHeight.GetHeight choose
        /// among the alternative height options. The same marker drawing is passed to GetHeight so
        /// it can draw the marker again. The chosen option's index is returned through chosenIndex.
        /// </summary>
        public double? GetAlternativeHeight(IReadOnlyList<ILineFactoryControl<IHeightOptions>> alternativeOptions,
            VertexHeightEventArgs baseArgs, string caption, int defaultIndex, out int? chosenIndex)
        {
            // The height marker is drawn as a white point of a temporary line at the picked
            // position and the current height.
            void overrideDrawTemp(localDisplayList l)
            {
                CommonDataNamedLine line = new CommonDataNamedLine();
                line.AddVertex(baseArgs.X, baseArgs.Y, baseArgs.Height);
                l.AddPoint3D(line.VertexList[0], 0.0001f, Color.White, line);
            }

            // immer mit globalem Punkt-Layer arbeiten, somit erscheint die Höhenlinie auch in
            // allen Lageplänen
            overrideDrawTemp(this._graphicDataSource.DGL);

            return AlternativeHeight.GetHeight(alternativeOptions, baseArgs, caption, defaultIndex, this,
                this._graphicDataSource, out chosenIndex, overrideDrawTemp);
        }

        /// <summary>
        /// Lets the user pick a point in the graphics and accepts only points of the selected
        /// group, compared by reference rather than by value. It returns null when no group is
        /// chosen or when the picked element is not one of the group's points. It throws when there
        /// is no graphic data source, even before the group is checked.
        /// </summary>
        private CommonDataNamedPoint PickCommonDataPoint()
        {
            if (this._graphicDataSource == null)
                throw new InvalidOperationException();
            ElementPicker elementPicker = new ElementPicker(this._graphicDataSource);
            CommonDataPointGroupBase group = this.comboBoxEditPointGroup.EditValue as CommonDataPointGroupBase;
            if (group == null)
                return null;
            HashSet<object> allPointsOnGroup = group.GetPointList().Cast<object>().ToHashSet(new ReferenceEquality<object>());
            // The group's Contains method is the picker's filter, so only the group's points can
            // be picked, and only CommonDataNamedPoint is offered as the element type.
            object obj = elementPicker.PickElement("garvotor_LineConstructionProto.LineFactory_PickStartPoint", null, allPointsOnGroup.Contains, new Type[] {
                typeof (CommonDataNamedPoint)
            }, null);
            return allPointsOnGroup.Contains(obj) ? obj as CommonDataNamedPoint : null;
        }

        /// <summary>
        /// Disables the control while the action runs, and the finally block enables it again
        /// whatever the action does, so the picker cannot be started twice from the same editor.
        /// </summary>
        private static void WrapEnabled<TControl>(TControl control, Action<TControl> action)
            where TControl : System.Windows.Forms.Control
        {
            try
            {
                control.Enabled = false;
                action?.Invoke(control);
            }
            catch (Exception)
            {
            }
            finally
            {
                control.Enabled = true;
            }
        }

        /// <summary>
        /// Only the ellipsis button starts picking. The picked point, or null, becomes the start
        /// point.
        /// </summary>
        private void comboBoxEditPointStart_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind != DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)
                return;

            WrapEnabled(this.comboBoxEditPointStart, c => 
                c.EditValue = this.PickCommonDataPoint());
        }

        /// <summary>
        /// Same for the end point: the ellipsis button picks, and the result, or null, is set as
        /// the end point.
        /// </summary>
        private void comboBoxEditToPoint_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind != DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)
                return;

            WrapEnabled(this.comboBoxEditToPoint, c =>
                c.EditValue = this.PickCommonDataPoint());
        }

        /// <summary>
        /// Keeps extracting lines with a new picker and the chosen source filter until
        /// TryExtractLine returns false. Each line with vertices is raised as LineCreated.
        /// </summary>
        private void simpleButtonQuickExtract_Click(object sender, EventArgs e)
        {
            while (LineExtractor.TryExtractLine(
                new ElementPicker(_graphicDataSource),
                (GuidingLineSources)checkedComboBoxEditQuickExtractFilter.EditValue,
                out CommonDataNamedLine line,
                out var isOpen))
            {
                if (line.GetVertexCount() == 0)
                    continue;

                // A new line is built from the extracted vertices, keeping each vertex's radius;
                // empty results were skipped above.
                CommonDataNamedLine extractedLine = new CommonDataNamedLine();
                foreach (var v in line.VertexList)
                    extractedLine.AddPoint(v, v.Radius);

                // When the extracted line is not open, all point links are removed from the copy.
                if (!isOpen)
                    extractedLine.RemoveAllPointLinks();

                this.LineCreated?.Invoke(this, new LineCreatedEventArgs(extractedLine));
            }
        }
    }
}
