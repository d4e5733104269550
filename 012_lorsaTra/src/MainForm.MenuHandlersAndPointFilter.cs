/*
 * Handles MainForm's ribbon, keyboard and alert events, and keeps the point filter, the left dock
 * panel width and the project explorer docking in step with the ribbon. The point filter combo
 * feeds its value through SetPointFilter(), which stores it on the current master project, tells
 * the point store control and then runs the filter overload. The module gallery builds a module
 * list, applies licences, updates runtime state and rebuilds the ribbon. The handlers share form
 * state: the two remembered dock widths with the isPunktspeicher flag, the first alert position,
 * and the aac delegate behind DockPanelRightHidden.
 */
using DevExpress.Spreadsheet;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.Gallery;
using DevExpress.XtraBars.Ribbon.ViewInfo;
using DevExpress.XtraEditors;
using easyLC;
using GeometrieManager;
using ixderen;
using zendaZa;
using torvaRel;
using solvino;
using garvotor_icons;
using veltaNia.ModuleController;
using static selneVo.PropertyDataManager;
using caltaBex;
using zalvovex;
using fennoNor;
using zalroRia;
using fenreNo;
using jaldavex;
using talneRa;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using static selneVo.PropertyDataManager.ModuleDefinition;
using static fennoNor.Erweiterungsmethoden;
using BarManager = DevExpress.XtraBars.BarManager;
using WelvaNix;
using selneVo;

namespace lorsaTra
{
    public partial class MainForm : garvotorRibbonBase, solvino.garvotor_common.IMainForm
    {
        #region Private Methods

        #region Tooltippproperties and Behavior

        private void ConfigureToolTipController()
        {
            // DefaultController is shared, so these settings reach every control that uses the
            // default tooltip controller, not just this form.
            var controller = DevExpress.Utils.ToolTipController.DefaultController;

            // Set initial delay before tooltip appears
            controller.InitialDelay = 150;

            // Set delay before subsequent tooltips appear
            controller.ReshowDelay = 100;

            // Set how long tooltip stays visible
            controller.AutoPopDelay = 5000;

            // Keep tooltip visible while hovering
            controller.KeepWhileHovered = true;

            // Configure tooltip appearance
            controller.Appearance.Font = new Font("Arial", 9);
            // DevExpress appearance values only take effect when their matching Use option is set,
            // so the font needs UseFont and the colour below needs UseBackColor.
            controller.Appearance.Options.UseFont = true;

            // Set background color
            controller.Appearance.BackColor = Color.LightYellow;
            controller.Appearance.Options.UseBackColor = true;

            // Enable rich text tooltips
            controller.ToolTipType = ToolTipType.SuperTip;
        }
        #endregion

        #region PointFilter
        /// <summary>
        /// Keeps two widths for the left dock: a wide one while the point store base control is
        /// shown on the BUILDING or TUNNELBAU page, and a narrow one otherwise. The width the user
        /// drags the panel to is saved back into whichever size is current before switching. For
        /// example, with small 300 and big 600, a user who widens the point store view to 650 and
        /// then leaves it gets big set to 650 and the panel put back to 300.
        /// </summary>
        private void setPanelWidth()
        {
            // With no page selected there is no page text to compare, so the width stays
            // unchanged.
            if (ribbonControl.SelectedPage == null) return;
            bool isPunktspeicher = isPunktspeicherActiv();

            if (ribbonControl.SelectedPage.Text.ToUpper() == "BUILDING" || ribbonControl.SelectedPage.Text.ToUpper() == "TUNNELBAU")
            {
                if (isPunktspeicher)
                {
                    // Only on the first switch into point store mode: the current narrow width is
                    // saved and the wide one applied; later calls in the same mode leave the width
                    // alone.
                    if (!this.isPunktspeicher)
                    {
                        smallDockPanelSize = dockPanelLeft.Width;
                        dockPanelLeft.Width = bigDockPanelSize;
                        this.isPunktspeicher = true;
                    }
                    return;
                }
            }

            // Leaving point store mode saves the current width as the wide size; when it was not
            // active, the current width becomes the narrow size, so the assignment below keeps the
            // user's width.
            if (this.isPunktspeicher)
            {
                bigDockPanelSize = dockPanelLeft.Width;
                this.isPunktspeicher = false;
            }
            else
            {
                smallDockPanelSize = dockPanelLeft.Width;
            }

            dockPanelLeft.Width = smallDockPanelSize;

        }
        /// <summary>
        /// Any exception while reading the surface management instance counts as "not active", so
        /// setPanelWidth falls back to the narrow width.
        /// </summary>
        private bool isPunktspeicherActiv()
        {
            try
            {
                if (SurfaceManagement._Instance._BasisControlPosition == SurfaceManagement.BasisControlPositions.BasisPunktspeicher)
                    return true;
                return false;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region Tests

        /// <summary>
        /// Test sample that builds a closed five-point 2D outline as a cross-section shape and a 3D
        /// axis from 0 to 60 with extra points 0.001 apart after station 30. It then places
        /// cross-sections at stations 0, 30, 30.0015, 30.0025, 30.003 and 60 and triangulates. The
        /// resulting volume object gets a fixed volume of 111.1, is stored, and the node tree and
        /// graphics are refreshed.
        /// </summary>
        private void barButtonItem6_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            #region Basic Sample

            var geodetCsPart1 = new GeoObjectPolyline();
            GeoPoint point1 = geodetCsPart1.AddPoint(0, 0);
            GeoPoint point2 = geodetCsPart1.AddPoint(10.0, 0);
            GeoPoint point3 = geodetCsPart1.AddPoint(15.0, 5.0);
            GeoPoint point4 = geodetCsPart1.AddPoint(10.0, 10.0);
            GeoPoint point5 = geodetCsPart1.AddPoint(0.0, 10.0);
            // Close() turns the five points into a closed outline before it is used as a
            // cross-section profile below.
            var success = geodetCsPart1.Close();


            var volumeWiederlager = new VolumeWiederlagerTool();
            volumeWiederlager.StartObjectCreation("Test", Color.Green);

            var geodetAxis = new GeoObjectPolyline3D();
            var point0 = geodetAxis.AddPoint(0, 0, 0);
            var point1Axis = geodetAxis.AddPoint(30, 0, 0);
            var point11Axis = geodetAxis.AddPoint(30.001, 0, 0);
            var point11Axis2 = geodetAxis.AddPoint(30.002, 0, 0);
            var point11Axis3 = geodetAxis.AddPoint(30.003, 0, 0);
            var point2Axis = geodetAxis.AddPoint(60.0, 10, 0);
            volumeWiederlager.CreateAxisDataByPolyline3D(geodetAxis);


            var result = volumeWiederlager.CreateCrossSectionCreationByPolyline(geodetCsPart1, new GeoPoint(2, 2), "Test1", 1.0);
            var cross0Creation = volumeWiederlager.CreateCrossSectionAtStationValue(0, 0, VolumeWiederlagerTool.crossSectionType.axispoint, 2, 2);
            var cross30NULDifCreation = volumeWiederlager.CreateCrossSectionAtStationValue(0, 30.0015, VolumeWiederlagerTool.crossSectionType.axispoint, 2, 2);
            var cross30Creation = volumeWiederlager.CreateCrossSectionAtStationValue(0, 30, VolumeWiederlagerTool.crossSectionType.axispoint, 2, 2);
            var cross30NULDif2Creation = volumeWiederlager.CreateCrossSectionAtStationValue(0, 30.003, VolumeWiederlagerTool.crossSectionType.axispoint, 2, 2);
            var cross30NULDif3Creation = volumeWiederlager.CreateCrossSectionAtStationValue(0, 30.0025, VolumeWiederlagerTool.crossSectionType.axispoint, 2, 2);
            var cross60Creation = volumeWiederlager.CreateCrossSectionAtStationValue(0, 60, VolumeWiederlagerTool.crossSectionType.axispoint, 2, 2);

            // Triangulation runs only after the axis and all cross-sections exist, because it
            // works on the tool's current volume object.
            var success123 = volumeWiederlager.CreateTriangulation(false);

            var volumeObject = volumeWiederlager.CurrentVolumeObject;
            volumeObject._Volumen = 111.1;

            // Registering the object in storage comes before the refresh calls, so the refreshed
            // nodes and graphics include it.
            VolumeObjectStorage.Default.AddVolumeObject(volumeObject);

            baseModuleInterface._Instance.RefreshCompleteNodes();
            baseModuleInterface._Instance.RefreshCompleteGraphic();

            #endregion
        }

        #endregion

        #region Menu Event-Handler


        private void barButtonItem_MODULEOPTIONS_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            xRibbonBasisEbenenverwaltung._Instance.startModuleOptions();
        }

        private void barButtonItem_TEAMVIEWER_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The file path is built by plain string concatenation, so _InstallationsPfad must end
            // with a directory separator for the check and the start to find the file.
            if (File.Exists(Pfade._Instance._InstallationsPfad + "TeamViewerQS.exe"))
            {
                Process startTeamviewer = Process.Start(Pfade._Instance._InstallationsPfad + "TeamViewerQS.exe");
            }
            else
            {
                DialogResult teamviewerInfo = MessageBox.Show(
                    "TeamViewerQS.exe wurde im Installationspfad (C:/Users/Public/Documents/SurfaceCommand/VermessungsbüroVeldanix) nicht gefunden! Um auf eine andere TeamViewerQS.exe zuzugreifen, benutzen sie den 'All Access'-Button am Startbildschirm.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void barListItem_UNDO_ListItemClick(object sender, ListItemClickEventArgs e)
        {
            // Undoes only the most recent action, whichever entry of the undo list was clicked.
            UndoBaseSolution.ActionBase action = UndoBaseSolution._Instance.UndoLast();
        }

        private void barListItem_UNDO_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        /// <summary>
        /// Exposes the undo list item so code outside the form can reach it.
        /// </summary>
        public BarListItem GetItemUNDO()
        {
            return barListItem_UNDO;
        }

        private void barButtonItem7_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ModuleDefinition _module = null;
            ObjectDefinition _object = null;
            var x = PropertyDataManager._Instance;
            var x2 = PropertyDataManager._Instance.ListOfModules;
            var x4 = _module.ListOfObjects;

            foreach (var x3 in _object.PropertyDefinitionList.ListOfProperties)
            {
                var ss = x3.Name;
            }
        }
        #endregion

        #region IMainFrom

        /// <summary>
        /// Always reports a local point filter.
        /// </summary>
        public bool IsLocalPointFilter()
        {
            return true;
        }

        /// <summary>
        /// A null or empty filter selects the first combo entry instead; any other filter becomes
        /// the combo's value, and barEditItemComboBoxPunktfilter_EditValueChanged passes edits on
        /// to SetPointFilter.
        /// </summary>
        public void SelectPointFilter(CommonDataPointFilter pointFilter)
        {
            if (pointFilter == null || pointFilter.IsEmptyFilter)
            {
                barEditItemComboBoxPunktfilter.EditValue = repositoryItemComboBoxPunktfilter.Items[0];
                return;
            }
            barEditItemComboBoxPunktfilter.EditValue = pointFilter;
        }

        private void barEditItemComboBoxPunktfilter_EditValueChanged(object sender, EventArgs e)
        {
            SetPointFilter();
        }
        /// <summary>
        /// Any combo value that is not a CommonDataPointFilter, including null, is treated as no
        /// filter. The result is stored on the master project's point source and handed to the
        /// point store control before the overload runs.
        /// </summary>
        public void SetPointFilter()
        {
            CommonDataPointFilter pointFilter = null;
            if (barEditItemComboBoxPunktfilter.EditValue != null)
            {
                if (barEditItemComboBoxPunktfilter.EditValue is CommonDataPointFilter)
                {
                    pointFilter = (CommonDataPointFilter)barEditItemComboBoxPunktfilter.EditValue;
                }
            }

            projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.CurrentPointFilter = pointFilter;

            if (xctrlPunktspeicher._Instance != null)
            {
                xctrlPunktspeicher._Instance.SelectFilter(pointFilter);
            }

            // For a null filter the overload does nothing, so clearing the filter updates the
            // stored filter and the point store selection but runs no filter and refreshes no
            // nodes.
            this.SetPointFilter(pointFilter);

        }

        /// <summary>
        /// Runs the filter first, then reloads the point store's data source and the project's
        /// buffered nodes, so both show the filtered points. Null input is ignored.
        /// </summary>
        public void SetPointFilter(CommonDataPointFilter pointfilter)
        {
            if (pointfilter != null)
            {
                CommonDataPointFilter.PerformFilter(pointfilter);

                if (xctrlPunktspeicher._Instance != null)
                {
                    xctrlPunktspeicher._Instance.SetDataSource();
                }

                projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();


            }
        }

        #endregion

        /// <summary>
        /// Customization menu entries are addressed by position. On the status bar, entries 0, 1
        /// and 3 are hidden; anywhere else, entries 0, 1 and 2 are made visible. A
        /// NullReferenceException, for example from missing hit info, is silently ignored.
        /// </summary>
        private void ribbonControl_ShowCustomizationMenu(object sender, RibbonCustomizationMenuEventArgs e)
        {
            try
            {
                if (e.HitInfo.HitTest == RibbonHitTest.StatusBar)
                {
                    e.CustomizationMenu.ItemLinks[0].Visible = false;
                    e.CustomizationMenu.ItemLinks[1].Visible = false;
                    e.CustomizationMenu.ItemLinks[3].Visible = false;
                    return;
                }
                e.CustomizationMenu.ItemLinks[0].Visible = true;
                e.CustomizationMenu.ItemLinks[1].Visible = true;
                e.CustomizationMenu.ItemLinks[2].Visible = true;
            }
            catch (NullReferenceException)
            {
            }
        }

        /// <summary>
        /// Each checked gallery item is matched to a registered module by caption text. Captions
        /// with no match are dropped, and easyGR is always put first in the list. Licences are
        /// applied to that list and failures are reported. Runtime state, the ribbon and the dock
        /// panel are then updated even when licensing failed.
        /// </summary>
        private void galleryDropDown1_Gallery_ItemCheckedChanged(object sender, GalleryItemEventArgs e)
        {
            ModuleBase mb;
            IEnumerable<ModuleInfo> selectedModules = galleryDropDown1.Gallery
                .GetCheckedItems()
                .Select(item => ModuleRegistry.All.FirstOrDefault(m => m.Text == item.Caption))
                .Where(m => m != null);

            List<ModuleInfo> modulesToApply = selectedModules.ToList();
            if (!modulesToApply.Contains(ModuleRegistry.easyGR))
            {
                modulesToApply.Insert(0, ModuleRegistry.easyGR);
            }

            LicenceAcquisitionResult result = LicenceManager.Instance.ApplyModuleLicenses(modulesToApply);
            // If some modules report failure, each failing name and message is listed on its own
            // line. A failure with no failed module results shows only the overall error message.
            if (!result.Success && result.ModuleResults.Any(m => !m.Success))
            {
                var errors = result.ModuleResults
                            .Where(m => !m.Success)
                            .Select(m => $"{m.ModuleName} - {m.Message}");

                DialogResult moduleResult = garvotorMessageBox.ShowMessage($"Could not start all modules:{Environment.NewLine}{String.Join(Environment.NewLine, errors)}", "Information");
            }
            else if (!result.Success)
            {
                garvotorMessageBox.ShowMessage($"Application could not apply module license:\r\n{result.ErrorMessage}", "Information", IconTypes.Error);
            }
            // Only modules that ModuleManager can resolve to a ModuleBase get their runtime state
            // updated; the others are skipped without a message.
            foreach (var module in modulesToApply)
            {
                if (ModuleManager.Instance.TryGetModuleBase(module, out mb))
                {
                    projectManagermentInterface._Instance.UpdateModuleRuntimeState(mb);
                }
            }
            // The ribbon is rebuilt from the modules the licence manager reports as active, not
            // from the requested list, so modules that failed licensing do not appear.
            var activeModules = LicenceManager.Instance.GetActiveModules();

            RibbonManagement.Instance.UpdateRibbonForModules(activeModules);
          
            clearControlsDockPanel(false);

            isModuleChanged = true;

            // Super tooltips are applied last, after the ribbon has been updated for the active
            // modules.
            SuperToolTipConfiguration.ApplyToRibbon(this.ribbonControl);
        }

        private void barButtonItemProjektSpeichern_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Saves first, then resets the save button state and the timer, so both reflect the
            // completed save.
            projectManagermentInterface._Instance.CallSaveCompleteProjects(true);
            _Instance.updateButton(false);
            _Instance.resetTimer();
        }

        private void barButtonItem_PROJEKTBEREINIGUNG_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Project check and repair runs only when the user answers Yes.
            if (MessageBox.Show("ACHTUNG:\r\nHaben sie Sicherungskopien?\r\nSind sie sicher die Bereinigung zu starten?", "Achtung!", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                projectManagermentInterface._Instance.CallPerformProjectCheckAndRepair();
            }
        }


        #endregion

        #region IMainForm
        /// <summary>
        /// The add and remove accessors change aac without a lock. Each reads the current delegate,
        /// builds a combined or reduced delegate, and swaps it in only if aac still holds the value
        /// read. If another thread changed it meanwhile, the loop retries with the new value, so no
        /// subscription is lost.
        /// </summary>
        public event Action DockPanelRightHidden
        {
            add
            {
                Action locAac; Action tmpDelegate;
                locAac = this.aac;

                do
                {
                    tmpDelegate = locAac;
                    System.Action combDelegate = (System.Action)Delegate.Combine(tmpDelegate, value);
                    locAac = System.Threading.Interlocked.CompareExchange<System.Action>(ref this.aac, combDelegate, tmpDelegate);
                } while (locAac != tmpDelegate);
            }
            remove
            {
                Action locAac; Action tmpDelegate;
                locAac = this.aac;

                do
                {
                    tmpDelegate = locAac;
                    System.Action removeDelegate = (System.Action)Delegate.Remove(tmpDelegate, value);
                    locAac = System.Threading.Interlocked.CompareExchange<System.Action>(ref this.aac, removeDelegate, tmpDelegate);
                } while (locAac != tmpDelegate);
            }
        }

        /// <summary>
        /// Limits how many alerts are open at once. The maximum comes from the description text of
        /// the AlertControlNumber option, which must parse as an integer. When the list already
        /// holds at least max minus one forms, forms 1 and 2 move down by the height of form 0 and
        /// form 0 is disposed. For example, with a maximum of 3 and three forms open, 3 &gt; 2, so
        /// the oldest form is removed before the new one appears.
        /// </summary>
        private void customAlertControl1_BeforeFormShow(object sender, DevExpress.XtraBars.Alerter.AlertFormEventArgs e)
        {
            CustomAlertControl customAlertControl1 = (CustomAlertControl)sender;
            int maxAlertCount = int.Parse(baseModuleInterface._Instance._InternalOptions.AlertControlNumber.GetDescription());
            if (customAlertControl1.AlertFormList.Count > 0)
            {
                if (customAlertControl1.AlertFormList.Count > maxAlertCount - 1)
                {
                    int height = customAlertControl1.AlertFormList[0].Height;
                    if (customAlertControl1.AlertFormList.Count > 1)
                    {
                        Point p = new Point(customAlertControl1.AlertFormList[1].Location.X, customAlertControl1.AlertFormList[1].Location.Y + height);
                        customAlertControl1.AlertFormList[1].Location = p;
                    }
                    if (customAlertControl1.AlertFormList.Count > 2)
                    {
                        Point p = new Point(customAlertControl1.AlertFormList[2].Location.X, customAlertControl1.AlertFormList[2].Location.Y + height);
                        customAlertControl1.AlertFormList[2].Location = p;
                    }
                    customAlertControl1.AlertFormList[0].Dispose();
                }
            }
            // A stick border length of 0 stops the new alert from snapping to screen edges.
            e.AlertForm.StickBorderLength = 0;
            // The position of the first alert is stored once, the first time a form is already in
            // the list. FormClosing uses it to put the remaining alert back in that place.
            if (initFirstAlertLocation)
            {
                if (customAlertControl1.AlertFormList.Count > 0)
                {
                    initFirstAlertLocation = false;
                    firstAlertLocation = new Point(customAlertControl1.AlertFormList[0].Location.X, customAlertControl1.AlertFormList[0].Location.Y);
                }
            }
        }

        private void customAlertControl1_GetDesiredAlertFormWidth(object sender, DevExpress.XtraBars.Alerter.AlertFormWidthEventArgs e)
        {
            // Alerts are twice as wide as the left dock panel; for example, a 300-pixel panel
            // gives 600-pixel alerts.
            e.Width = (dockPanelLeft.Width * 2);
        }

        /// <summary>
        /// When the count equals max minus one, the form at index max minus 2 (the last one) moves
        /// to the stored first position. With a maximum of 3 and two forms open, index 1 goes
        /// there. The closing form is disposed in every case.
        /// </summary>
        private void customAlertControl1_FormClosing(object sender, DevExpress.XtraBars.Alerter.AlertFormClosingEventArgs e)
        {
            CustomAlertControl customAlertControl1 = (CustomAlertControl)sender;
            int maxAlertCount = int.Parse(baseModuleInterface._Instance._InternalOptions.AlertControlNumber.GetDescription());
            if (customAlertControl1.AlertFormList.Count > 0)
            {
                if (customAlertControl1.AlertFormList.Count == maxAlertCount - 1)
                {
                    customAlertControl1.AlertFormList[maxAlertCount - 2].Location = firstAlertLocation;
                }
            }
            e.AlertForm.Dispose();
        }

        private void customAlertControl1_FormLoad(object sender, DevExpress.XtraBars.Alerter.AlertFormLoadEventArgs e)
        {
            CustomAlertControl customAlertControl1 = (CustomAlertControl)sender;
            // Only the newest alert, at the last index, has its pin button shown as pressed; all
            // earlier ones are released.
            for (int i = 0; i < customAlertControl1.AlertFormList.Count; i++)
            {
                bool isDown = false;
                if (i == customAlertControl1.AlertFormList.Count - 1)
                {
                    isDown = true;
                }
                customAlertControl1.AlertFormList[i].Buttons.PinButton.SetDown(isDown);
            }
        }
        #endregion

        #region Event Handler and Action

        /// <summary>
        /// Shows or hides the project explorer ribbon page within it's own dockpanel,
        /// which can be placed independent from the leftDock.
        /// </summary>
        public void ShowProjectExplorerInOwnDock()
        {
            xctrlBasisEbenenverwaltung baseProjectExplorer = xctrlBasisEbenenverwaltung.Instance;
            // Toggles between the two states. Moving out adds the explorer to its own panel only
            // if it is not already there, then hides the left dock. Moving back hides the own
            // panel and returns the explorer to the left dock only while the module state is
            // activated.
            if (baseProjectExplorer.IsOutsourced == false)
            {
                //enable outsourced functionality
                baseProjectExplorer.IsOutsourced = true;

                //add control to own dockPanel
                if (!(dockPanelProjectExplorer.ControlContainer.Controls.Contains(baseProjectExplorer)))
                {
                    dockPanelProjectExplorer.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;
                    dockPanelProjectExplorer.ControlContainer.Controls.Add(baseProjectExplorer);
                }

                //clear leftdock
                dockPanelLeft.HideImmediately();

            }
            else
            {
                //disable outsourced state
                baseProjectExplorer.IsOutsourced = false;

                //hide panel
                dockPanelProjectExplorer.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;

                if (projectManagermentInterface._Instance.CurrentModuleState == projectManagermentInterface.CurrentModuleStateDefinition.IsActivated)
                {
                    addControlToDockPanel(PBasisEbenenverwaltung.BASE_PROJEKTVERWALTUNG_KEY_DEF, true, baseProjectExplorer);
                }
            }
        }
        /// <summary>
        /// Closing the own panel is turned into a toggle back to the left dock plus
        /// closeOutsourced. The close itself is cancelled, so the panel stays and is only hidden
        /// through its visibility.
        /// </summary>
        private void dockPanelProjectExplorer_ClosingPanel(object sender, DevExpress.XtraBars.Docking.DockPanelCancelEventArgs e)
        {
            ShowProjectExplorerInOwnDock();
            xctrlBasisEbenenverwaltung.Instance.closeOutsourced();
            e.Cancel = true;

        }

        private void barButtonItem_SELECTION_ACTIVE_ItemClick(object sender, ItemClickEventArgs e)
        {

        }

        /// <summary>
        /// Forwards the request straight to the 2D graphic window.
        /// </summary>
        public void ObjectSelectionEnable(bool isactive)
        {
            xctrlGraphicWindow2D._Instance.ObjectSelectionEnable(isactive);
        }

        public void ObjectSelectionDisable()
        {
            // Never hides the selection button for good; ObjectSelectionSetState below only
            // changes its pressed state.
            this.barButtonItem_SELECTION_ACTIVE.Visibility = BarItemVisibility.Never;
        }

        public void ObjectSelectionSetState(bool isactive)
        {
            this.barButtonItem_SELECTION_ACTIVE.Down = isactive;
        }

        /// <summary>
        /// Attaches the handler to the control and all its current descendants, depth first.
        /// Controls added later are not covered, and calling this twice attaches the handler twice.
        /// </summary>
        private void SetupNestedClickEvents(Control control, EventHandler handler)
        {
            // Add the click event handler to the current control
            control.Click += handler;

            // Recursively check and attach the event handler for child controls
            foreach (Control child in control.Controls)
            {
                SetupNestedClickEvents(child, handler);
            }
        }
        #endregion

        private void ribbonControl_MouseClick(object sender, MouseEventArgs e)
        {
            // Only clicks on a page header count; the page text is compared in upper case.
            var hitInfo = (sender as RibbonControl).CalcHitInfo(e.Location);
            if (hitInfo.HitTest == RibbonHitTest.PageHeader)
            {
                // The BUILDING flag is cleared only when a BM licence is already known. The tunnel
                // page instead checks licences here: the easyBC licence is checked only if easyBAP
                // fails, and either success clears the flag.
                if (hitInfo.Page.Text.ToString().ToUpper() == "BUILDING" && _Instance.bmNotAvailable && hasBMLicence)
                {
                    _Instance.bmNotAvailable = false;
                }
                if (hitInfo.Page.Text.ToString().ToUpper() == "TUNNELBAU")
                {
                    if (_Instance.bapNotAvailable)
                    {
                        string info = "";
                        if (LicenceManager.Instance.ValidateAndEnsureModuleLicense(ModuleRegistry.easyBAP).Success || LicenceManager.Instance.ValidateAndEnsureModuleLicense(ModuleRegistry.easyBC).Success)
                        {
                            _Instance.bapNotAvailable = false;
                            return;
                        }
                        else
                        {
                            DialogResult moduleResult = garvotorMessageBox.ShowMessage(info, "Information", IconTypes.Error);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// F1–F3 only switch ribbon pages; a missing category or page is ignored. F4–F9 pick a
        /// module. Alt+F opens point search. Any other key returns before module activation. F1–F3
        /// and Alt+F also return before module activation.
        /// </summary>
        private void MainForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Only F4 to F9 reach the activation step with a module of their own; every other
            // branch returns first.
            ModuleInfo itemToActivate = ModuleRegistry.easyGR;
            if (e.KeyCode == Keys.F1)
            {
                try
                {
                    // Pages are looked up by category and page caption; the lookup throws when
                    // either is missing, and the catch ignores that.
                    this.ribbonControl.SelectedPage = this.ribbonControl.PageCategories["BAUPROTOKOLL"].Pages["VERMESSUNGSDATEIEN"];
                }
                catch (Exception) { }
                return;
            }
            else if (e.KeyCode == Keys.F2)
            {
                try
                {
                    this.ribbonControl.SelectedPage = this.ribbonControl.PageCategories["BAUPROTOKOLL"].Pages["BASIS"];
                }
                catch (Exception) { }
                return;
            }
            else if (e.KeyCode == Keys.F3)
            {
                try
                {
                    this.ribbonControl.SelectedPage = this.ribbonControl.PageCategories["BAUPROTOKOLL"].Pages["AUFMAßMANAGER"];
                }
                catch (Exception) { }
                return;
            }
            else if (e.KeyCode == Keys.F4)
            {
                itemToActivate = ModuleRegistry.easyGM;
            }
            else if (e.KeyCode == Keys.F5)
            {
                itemToActivate = ModuleRegistry.easyDGM;
            }
            else if (e.KeyCode == Keys.F6)
            {
                itemToActivate = ModuleRegistry.easyAM;
            }
            else if (e.KeyCode == Keys.F7)
            {
                itemToActivate = ModuleRegistry.easyKM;
            }
            else if (e.KeyCode == Keys.F8)
            {
                itemToActivate = ModuleRegistry.easyBA;
            }
            else if (e.KeyCode == Keys.F9)
            {
                itemToActivate = ModuleRegistry.easyBM;
            }
            else if (e.KeyData == (Keys.Alt | Keys.F))
            {
                xfrmPunktSuche._Instance.Show();
                return;
            }
            else
            {
                return;
            }
            // After the chosen module is activated, the dock panel is cleared, the module change
            // flag is set and the ribbon is rebuilt, the same steps that follow a gallery change.
            var success = AppController.Instance.ActivateModules(new List<ModuleInfo>() { itemToActivate });
            this.clearControlsDockPanel(false);
            this.isModuleChanged = true;
            setRibbon(false);
        }

        private void barManager1_HighlightedLinkChanged(object sender, HighlightedLinkChangedEventArgs e)
        {
            // Get the highlighted link
            var link = e.Link;
            // A null link, such as when the pointer leaves all bar items, or an item with no
            // SuperTip both hide any shown hint.
            if (link?.Item?.SuperTip == null)
            {
                // Hide the tooltip associated with the ToolTipController
                this.toolTipController.HideHint();
                return;
            }
            // The hint is placed at the current screen mouse position and shows the item's own
            // SuperTip, with an empty plain text.
            var toolTipInfo = new ToolTipControlInfo(Control.MousePosition, "");
            toolTipInfo.SuperTip = e.Link.Item.SuperTip;
            this.toolTipController.ShowHint(toolTipInfo);
        }

        private void ribbonControl_ApplicationButtonClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Explicit interface method that puts a control into the side dock, passing the caption
        /// text where the project explorer passes its key constant and always passing false.
        /// </summary>
        void solvino.garvotor_common.IMainForm.AddToSidePanelRight(XtraUserControl control, string text)
        {
            addControlToDockPanel(text, false, control);
        }
    }
}
