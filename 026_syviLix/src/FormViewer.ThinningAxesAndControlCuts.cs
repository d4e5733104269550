/*
 * Ribbon and dock event handlers for the viewer form forward user actions to the shared
 * PointCloudApplication singleton and its current Project. They cover thinning (reduce) areas,
 * layer visibility, cross-section axes, control cuts, triangulation, height colouring, display and
 * filter settings, and secondary windows. Nearly every handler first calls NoProjectLoaded and
 * returns early when no project data exists. Selections are kept in project state
 * (CurrentReduceData, CurrentAxisDefinition, CurrentControlCutDefinition), which the combo box
 * handlers write and the action buttons read. Cut views and 3D windows are created fresh on each
 * click and handed the axis, cut or line they should display.
 */
namespace syviLix
{
    using DevExpress.XtraBars.Docking;
    using DevExpress.XtraBars.Ribbon;
    using renreTra.DataStructures;
    using renreTra.Export;
    using renreTra.Functions;
    using renreTra.TEST;
    using renreTra.UserInterface;
    using static renreTra.UserInterface.GraphicControlSkiaPointCloud;
    using fenreNo;
    using Message = fenreNo.Message;
    using System;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// Anwendungsobjekt
    /// </summary>
    public partial class FormViewer : RibbonForm, IGraphicWindow
    {
        /// <summary>
        /// Ausdünnung anlegen oder bearbeiten
        /// </summary>
        /// <param name="sender">sendet das Signal</param>
        /// <param name="e">wird nicht genutzt</param>
        #region User Interface EVENT
        private void barButtonItem_AusduennenBearbeiten_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.NoProjectLoaded())
            {
                return;
            }

            // Clearing the static reference first makes the following check take the creation
            // path, so each click builds a new editor bound to whatever reduce area is current at
            // that moment.
            DataEdit_ReduceArea.AreaEditControl = null;
            if (DataEdit_ReduceArea.AreaEditControl == null)
            {
                // The editor receives the project's current reduce data at construction and fills
                // the dock panel it is placed in.
                DataEdit_ReduceArea.AreaEditControl = new DataEdit_ReduceArea(PointCloudApplication.Instance.Project.CurrentReduceData)
                {
                    Dock = DockStyle.Fill
                };
                // Wires the editor's events to this form before it is shown, so its actions can
                // reach the viewer.
                DataEdit_ReduceArea.AreaEditControl.AddEvents(this);
                var panel_Reduction = dockPanel_CloudData;
                // Reuses the cloud data dock panel; its closing handler below only hides it, so
                // the panel object stays available to be shown again here.
                this.ShowDockPanelWithControl(DataEdit_ReduceArea.AreaEditControl, panel_Reduction, "Ausdünnung", true);
            }
            else
            {
                DataEdit_ReduceArea.AreaEditControl.SetCurrentArea(PointCloudApplication.Instance.Project.CurrentReduceData);
            }
        }

        private void barButtonItem_AusduennenMovePoints_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.NoProjectLoaded())
            {
                return;
            }

            // Moves the points of the current thinning area into the point list; the application
            // object decides which area and list are involved.
            PointCloudApplication.Instance.ReducePointsTransferToPointlist();
        }

        private void barButtonItem_AusduennenBereichLoeschen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.NoProjectLoaded())
            {
                return;
            }

            // Removes the current thinning area itself, whereas the handler below removes only the
            // points inside it.
            PointCloudApplication.Instance.ReducePointsRemoveCurrentArea();
        }

        private void barButtonItem_AusduennenRemovePoints_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.NoProjectLoaded())
            {
                return;
            }

            PointCloudApplication.Instance.ReducePointsRemoveCurrentAreaPoints();
        }

        private void barCheckItem_VISIBILITY_POINTS_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.NoProjectLoaded())
            {
                return;
            }

            // Each visibility toggle passes the check item's new Checked state straight to the
            // application, so the ribbon state and the drawn layers stay in step.
            PointCloudApplication.Instance.SetVisibilityPoints(barCheckItem_VISIBILITY_POINTS.Checked);
        }

        private void barCheckItem_VISIBILITY_LINES_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.NoProjectLoaded())
            {
                return;
            }

            PointCloudApplication.Instance.SetVisibilityLines(barCheckItem_VISIBILITY_LINES.Checked);
        }

        private void barCheckItem_VISIBILITY_AREAS_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.NoProjectLoaded())
            {
                return;
            }

            PointCloudApplication.Instance.SetVisibilityAreas(barCheckItem_VISIBILITY_AREAS.Checked);
        }

        private void barCheckItem_VISIBILITY_TRIANGLES_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.NoProjectLoaded())
            {
                return;
            }

            PointCloudApplication.Instance.SetVisibilityTriangles(barCheckItem_VISIBILITY_TRIANGLES.Checked);
        }

        private void barButtonItem_AusduennenBereichUmbenennen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.NoProjectLoaded())
            {
                return;
            }

            // Without a current reduce area there is nothing to rename, so the click does nothing.
            if (PointCloudApplication.Instance.Project.CurrentReduceData != null)
            {
                // The current name seeds the prompt text; txt is then reused as the out target
                // that receives the new name.
                string txt = PointCloudApplication.Instance.Project.CurrentReduceData.Name;
                // InputName returns false when the input is not confirmed, in which case the area
                // keeps its old name.
                if (InputInterface.Instance.InputName("Bitte den neuen Namen des Bereiches \"" + txt + "\" eingeben!", out txt))
                {
                    PointCloudApplication.Instance.Project.CurrentReduceData.Name = txt;
                    // Refills the reduce area combo box so it shows the renamed entry.
                    InputHandlerInteractive.ConnectionUI.ReduceAreaFillCombobox();
                }
            }
        }

        /// <summary>
        /// Dieses Dock-Fenster sschließen ist nicht erlaubt (nur ausblenden)
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">wird nicht genutzt</param>
        private void dockPanel_CloudData_ClosingPanel(object sender, DockPanelCancelEventArgs e)
        {
            // Cancelling the close and hiding the panel keeps the panel alive, so later calls can
            // show it again instead of needing a new one.
            e.Cancel = true;
            e.Panel.Visibility = DockVisibility.Hidden;
        }

        private void barButtonItem_Pointclouds_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.NoProjectLoaded())
            {
                return;
            }

            // Opens the point cloud data editor; the meaning of the two true flags is defined by
            // ShowCloudDataEdit.
            ShowCloudDataEdit(true, true);
        }

        /// <summary>
        /// Alle Punkte löschen (abfrage vorher)
        /// </summary>
        /// <param name="sender">wird nicht genutzt</param>
        /// <param name="e">wird nicht genutzt</param>
        private void barButtonItem_Point_DeleteAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.NoProjectLoaded())
            {
                return;
            }

            // The confirmation is asked only when digitized points exist; with a count of zero the
            // user gets an information message instead and nothing is deleted.
            if (PointCloudApplication.Instance.GetDigitalizedPointCount() > 0)
            {
                // Deletion runs only on an explicit Yes; any other answer leaves the points
                // untouched.
                if (Message.ShowMessageBoxYesNo("Sollen alle Punkte gelöscht werden (der Vorgang kann nicht rückgängig gemacht werden)?", "GARVOTOR Bestätigung") == Message.DialogResult.Yes)
                {
                    PointCloudApplication.Instance.DeleteAllPoints();
                }
            }
            else
            {
                Message.ShowMessageBox("Es sind keine Punkte zum löschen vorhanden.", "Punkte", IconTypes.Information);
            }
        }

        private void barButtonItem_AusduennenPolygonBearbeiten_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void barButtonItem_querprofil_anlegen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.NoProjectLoaded())
            {
                return;
            }

            // AddAxis returns null when no axis was created, and then no redraw is done.
            var axis = PointCloudApplication.Instance.AddAxis();
            if (axis == null)
            {
                return;
            }

            // Redraws every main control so the new axis appears in all views.
            PointCloudApplication.Instance.RedrawAllMainControl();
        }

        private void barEditItem_AxisSelect_EditValueChanged(object sender, EventArgs e)
        {
            // The combo value is cast to ICloudAxis and stored as the project's current axis
            // before anything else, so the other axis buttons act on this selection.
            PointCloudApplication.Instance.Project.CurrentAxisDefinition = (ICloudAxis)barEditItem_AxisSelect.EditValue;
            if (PointCloudApplication.Instance.Project.CurrentAxisDefinition == null)
            {
                // A null selection, such as a cleared combo, only clears the current axis and
                // skips zooming.
                return;
            }

            // The zoom data object is created empty here and filled by the axis; SetViewExtents
            // returns true when it supplied extents, and only then does the view zoom to them.
            var zoomToObjectData = PointCloudApplication.Instance.CreateZoomToObjectExtentsData();
            if (PointCloudApplication.Instance.Project.CurrentAxisDefinition.SetViewExtents(zoomToObjectData))
            {
                PointCloudApplication.Instance.ZoomToExtents(zoomToObjectData);
            }
        }

        private void barButtonItem_AchseBearbeiten_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Editing needs a selected axis; without one the click does nothing.
            if (PointCloudApplication.Instance.Project.CurrentAxisDefinition == null)
            {
                return;
            }

            // An axis with zero stations cannot be shown as station cuts, so the user is told and
            // no cut view opens.
            if (PointCloudApplication.Instance.Project.CurrentAxisDefinition.GetStationCount() == 0)
            {
                garvotorMessageBox.ShowMessage("Die Achsdefinition besitzt keine Stationen, Bearbeitung nicht möglich!", "GARVOTOR Hinweis", null);
                return;
            }

            // A new cut view is created per click, switched to axis station mode and given the
            // axis before it is shown with this form as owner.
            FormCutView frmCutView = new FormCutView();
            frmCutView.SetDisplayMode(AxisLineCut.DisplayMode.AxisStationCut);
            frmCutView.SetAxis(PointCloudApplication.Instance.Project.CurrentAxisDefinition);
            frmCutView.ShowForm(this);
        }

        public DockPanel GetDockPanel()
        {
            // Returns the axis data dock panel as the dock panel of this window.
            return dockPanel_AxisData;
        }

        private void barButtonItem_AchseLoeschen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (PointCloudApplication.Instance.Project.CurrentAxisDefinition == null)
            {
                return;
            }

            // Removes the current axis from the application, then redraws every main control so it
            // disappears from all views.
            PointCloudApplication.Instance.RemoveAxis((Cloud_Axis)PointCloudApplication.Instance.Project.CurrentAxisDefinition);
            PointCloudApplication.Instance.RedrawAllMainControl();
        }

        private void barButtonItem_Triangulieren_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.NoProjectLoaded())
            {
                return;
            }

            // Triangulation works on the current reduce area; without one nothing happens.
            if (PointCloudApplication.Instance.Project.CurrentReduceData == null)
            {
                return;
            }

            // The mesh comes from the current reduce area's points and is added to the project as
            // a separate triangulation, then all main controls are redrawn to show it.
            var triangleMesh = PointCloudApplication.Instance.Project.CurrentReduceData.Triangulate();
            PointCloudApplication.Instance.Project.AddTriangulation(triangleMesh);

            PointCloudApplication.Instance.RedrawAllMainControl();
        }

        private void barButtonItemHoehenVergleich_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.NoProjectLoaded())
            {
                return;
            }

            // A new height colouring tool is created per click; PerformHeightCheck does the
            // comparison and the redraw shows the resulting colours.
            var toolColorizeByHeight = new ToolColorizeByHeight();
            toolColorizeByHeight.PerformHeightCheck();
            PointCloudApplication.Instance.RedrawAllMainControl();
        }

        private void barButtonItemKontrollSchnitt_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.NoProjectLoaded())
            {
                return;
            }

            ToolInputLine tool = new ToolInputLine();
            // The user digitizes a single line; a null result opens no window.
            ICloudLine cutLine = tool.CreateNewSingleLine();
            if (cutLine != null)
            {
                // The digitized line becomes the control cut line of a new cut view in control cut
                // mode, owned by this form.
                FormCutView frmCutView = new FormCutView();
                frmCutView.SetDisplayMode(AxisLineCut.DisplayMode.ControlCut);
                frmCutView.SetControlCutLine(cutLine);
                frmCutView.ShowForm(this);
            }
        }

        private void barCheckItem_VISIBILITY_RENDERING_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.NoProjectLoaded())
            {
                return;
            }

            // Switches rendering on or off from the check item's new state.
            PointCloudApplication.Instance.SetRenderingActive(barCheckItem_VISIBILITY_RENDERING.Checked);
        }

        private void barButtonItemKontrollSchnitt3D_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.NoProjectLoaded())
            {
                return;
            }

            ToolInputLine tool = new ToolInputLine();
            ICloudLine cutLine = tool.CreateNewSingleLine();
            if (cutLine != null)
            {
                // Same line input as the 2D control cut, but the line is passed to a new 3D
                // graphic window instead of a cut view.
                FormGraphicWindowRibbon frm3dWindow = new FormGraphicWindowRibbon();
                frm3dWindow.SetControlCutLine(cutLine);
                frm3dWindow.ShowForm();
            }
        }
        #endregion

        #region Actions
        private void barButtonItem_ANSICHTSFENSTER_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.NoProjectLoaded())
            {
                return;
            }

            // Opens an additional graphic window; each click creates another independent window.
            FormGraphicWindowRibbon windowFrom = new FormGraphicWindowRibbon();
            windowFrom.ShowForm();
        }

        /// <summary>
        /// Diese Fenster Wird registriert, das heißt die Verbindungen werden für die Benutzeroberfäche registriert
        /// </summary>
        public void RegisterWindow()
        {
            // Registers this form's point cloud graphic control with the shared control
            // management, so actions handled there reach this control as well.
            GraphicControlAndWindowManagement.RegisterControl(graphicPanel_PointCloud.GraphicControl);
        }

        public void UnregisterWindow()
        {
        }

        #endregion

        private void repositoryItemComboBox_POINTDISPLAY_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.NoProjectLoaded())
            {
                return;
            }

            // The mode is picked by substring match on the combo text: a value containing "alle"
            // shows all points, one containing "hervor" shows filtered points with shadow, and any
            // other text falls through to filtered only.
            if (barEditItem_POINTDISPLAY.EditValue.ToString().Contains("alle"))
            {
                graphicPanel_PointCloud.GetDisplaySettings().PointDisplayMode = DisplaySettings.PointDisplayModeDef.DisplayAll;
            }
            else if (barEditItem_POINTDISPLAY.EditValue.ToString().Contains("hervor"))
            {
                graphicPanel_PointCloud.GetDisplaySettings().PointDisplayMode = DisplaySettings.PointDisplayModeDef.DisplayFilteredWithShadow;
            }
            else
            {
                graphicPanel_PointCloud.GetDisplaySettings().PointDisplayMode = DisplaySettings.PointDisplayModeDef.DisplayFiltered;
            }

            // Refresh applies the changed display settings to the view.
            graphicPanel_PointCloud.GetDisplaySettings().Refresh();
        }

        private void repositoryItemComboBox_POINTSELECTION_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.NoProjectLoaded())
            {
                return;
            }

            // Text containing "alle" selects among all points; anything else limits selection to
            // filtered points.
            if (barEditItem_POINTSELECTION.EditValue.ToString().Contains("alle"))
            {
                graphicPanel_PointCloud.GetDisplaySettings().PointSelectionMode = DisplaySettings.PointSelectionModeDef.SelectAll;
            }
            else
            {
                graphicPanel_PointCloud.GetDisplaySettings().PointSelectionMode = DisplaySettings.PointSelectionModeDef.SelectFiltered;
            }
        }

        private void barButtonItem_ResetFilter_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.NoProjectLoaded())
            {
                return;
            }

            // Clears the filter indices held by the application, so no filter result remains.
            PointCloudApplication.Instance.ResetFilterIndices();
        }

        private void repositoryItemComboBox_FILTEREDCOLOR_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.NoProjectLoaded())
            {
                return;
            }

            // Text containing "eigene" keeps the points' own colour for filtered points; any other
            // text uses the highlight colour. The view is refreshed afterwards.
            if (barEditItem_FILTEREDCOLOR.EditValue.ToString().Contains("eigene"))
            {
                graphicPanel_PointCloud.GetDisplaySettings().FilteredPointColor = DisplaySettings.FilteredPointColorDef.OwnColor;
            }
            else
            {
                graphicPanel_PointCloud.GetDisplaySettings().FilteredPointColor = DisplaySettings.FilteredPointColorDef.HighlightColor;
            }

            graphicPanel_PointCloud.GetDisplaySettings().Refresh();
        }

        private void barButtonItem_TEST_HISTINTENS_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.NoProjectLoaded())
            {
                return;
            }

            // Shows the histogram modeless with this form as owner; the filter histogram button
            // below opens the same form.
            FormHistogram frmHistogram = new FormHistogram();
            frmHistogram.Show(this);
        }

        private void barButtonItem_COLORTABLE_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.NoProjectLoaded())
            {
                return;
            }

            // The colour table manager opens modeless and without an owner.
            ColorManagerForm colorManagerForm = new ColorManagerForm();
            colorManagerForm.Show();
        }

        private void barButtonItem_FILTER_HISTOGRAMM_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.NoProjectLoaded())
            {
                return;
            }

            FormHistogram frmHistogram = new FormHistogram();
            frmHistogram.Show(this);
        }

        private void barButtonItem_COLORTABLE_ASSIGN_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.NoProjectLoaded())
            {
                return;
            }

            FormColorTableAssign dlg = new FormColorTableAssign();
            // Colour table assignment runs as a modal dialog owned by this form, so the viewer
            // waits until it is closed.
            dlg.ShowDialog(this);
        }

        /// <summary>
        /// Prüft ob ein Projekt geladen ist.
        /// </summary>
        private bool NoProjectLoaded()
        {
            // Returns the inverse of HasProjectData, so a true result means handlers must stop
            // before touching Project.
            if (!PointCloudApplication.Instance.HasProjectData())
            {
                return true;
            }

            return false;
        }

        private void barButtonItem_NewWindow_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.NoProjectLoaded())
            {
                return;
            }

            FormGraphicWindowRibbon windowFrom = new FormGraphicWindowRibbon();
            windowFrom.ShowForm();
        }

        internal void AxisSetCurrent(ICloudAxis axis)
        {
            // Sets the current axis directly, without the zoom to extents that the axis combo
            // handler performs.
            PointCloudApplication.Instance.Project.CurrentAxisDefinition = axis;
        }

        private void barButtonItem_LASEXPORTDIRECT_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Starts a LAS export through a file dialog owned by this form; no project check is
            // made here.
            ExportTool_LAS.ExportWithFileDialog(this);
        }

        /// <summary>
        /// Füllt die Combobox mit allen Kontrollschnitten
        /// </summary>
        public void ControlCutFillCombobox()
        {
            // The selection and items are cleared first, so a stale entry from an earlier project
            // cannot stay selected.
            barEditItem_ControlCutSelect.EditValue = null;
            // BeginInit and EndInit bracket the item changes, so the combo is updated in one step;
            // the early return below also calls EndInit to keep the pair balanced.
            this.repositoryItemComboBox_ControlCutSelect.BeginInit();
            repositoryItemComboBox_ControlCutSelect.Items.Clear();

            // With no control cuts the combo stays empty with no selection.
            if (!PointCloudApplication.Instance.Project.CloudControlCutData.Any())
            {
                barEditItem_ControlCutSelect.EditValue = null;
                this.repositoryItemComboBox_ControlCutSelect.EndInit();
                return;
            }

            foreach (var controlCut in PointCloudApplication.Instance.Project.CloudControlCutData)
            {
                repositoryItemComboBox_ControlCutSelect.Items.Add(controlCut);
            }

            this.repositoryItemComboBox_ControlCutSelect.EndInit();

            // Letzter Eintrag ist bei Projekt laden bzw. für Kontrollschnitte anlegen automatisch aktiv.
            if (PointCloudApplication.Instance.Project.CurrentControlCutDefinition == null)
            {
                // Example: with cuts A, B and C and no current cut, C is selected; the
                // EditValueChanged handler below then stores the selection in the project as the
                // current cut.
                barEditItem_ControlCutSelect.EditValue = PointCloudApplication.Instance.Project.CloudControlCutData.Last();
            }
            else
            {
                // An existing current cut is selected again, which keeps the user's choice across
                // a refill.
                barEditItem_ControlCutSelect.EditValue = PointCloudApplication.Instance.Project.CurrentControlCutDefinition;
            }
        }

        /// <summary>
        /// Wechselt den aktuell sichtbaren Kontrollschnitt
        /// </summary>
        /// <param name="controlCut">neuer aktueller Kontrollschnitt</param>
        public void ControlCutSetCurrent(ICloudControlCut controlCut)
        {
            // Only updates project state; the combo box selection is not changed here.
            PointCloudApplication.Instance.Project.CurrentControlCutDefinition = controlCut;
        }

        private void barButtonItem_ControlCutOpen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.NoProjectLoaded())
            {
                return;
            }

            // Opening needs a current control cut; without one the click does nothing.
            if (PointCloudApplication.Instance.Project.CurrentControlCutDefinition == null)
            {
                return;
            }

            // A new cut view in control cut mode is given the stored cut, not a new line, and is
            // shown with this form as owner.
            FormCutView frmCutView = new FormCutView();
            frmCutView.SetDisplayMode(AxisLineCut.DisplayMode.ControlCut);
            frmCutView.SetControlCut(PointCloudApplication.Instance.Project.CurrentControlCutDefinition);
            frmCutView.ShowForm(this);
        }

        private void barButtonItem_ControlCutDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (PointCloudApplication.Instance.Project.CurrentControlCutDefinition == null)
            {
                return;
            }

            // Passes the current cut to the application for removal; any follow-up updates are
            // left to RemoveControlCut.
            PointCloudApplication.Instance.RemoveControlCut(PointCloudApplication.Instance.Project.CurrentControlCutDefinition);
        }

        private void barEditItem_ControlCutSelect_EditValueChanged(object sender, EventArgs e)
        {
            // Copies the combo value into the project as the current control cut; a null value
            // clears it, and the open and delete buttons then do nothing.
            PointCloudApplication.Instance.Project.CurrentControlCutDefinition = (ICloudControlCut)barEditItem_ControlCutSelect.EditValue;
        }

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container only on explicit disposal, and only when
            // it was created.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            // The base form still has to release its own resources, so this call runs in every
            // case.
            base.Dispose(disposing);
        }
        #endregion
    }
}
