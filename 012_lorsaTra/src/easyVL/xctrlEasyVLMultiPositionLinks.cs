namespace lorsaTra.easyVL
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using DevExpress.Skins;
    using zendaZa;
    using callator;
    using static solvino.Einheiten;
    using garvotor_Imagemanagement;
    using sytaTec;
    using braleVex;
    using fennoNor.Extensions.Generic;
    using brisaVia;
    using talneRa;

    public partial class xctrlEasyVLMultiPositionLinks : DevExpress.XtraEditors.XtraUserControl, garvotorFormShownInterface
    {
        #region classMembers

        private static readonly List<xctrlEasyVLMultiPositionLinks> _activeInstances = new List<xctrlEasyVLMultiPositionLinks>();

        /// <summary>Stores the selected object datasource.</summary>
        private IReadOnlyList<ISupplyObject> _selectedObjects;

        /// <summary>Stores the selected position datasource.</summary>
        private IReadOnlyList<DisplayPositionContainerLink> _selectedPositions;

        /// <summary>Stores the position link list of each object.</summary>
        private Dictionary<ISupplyObject, List<DisplayPositionContainerLink>> _lastSelectedPositions;

        /// <summary>Stored the recently added positions.</summary>
        private List<PositionContainer> _addedPositions;

        /// <summary>Value to indicate if the position grid data has been loaded already.</summary>
        private bool _positionsAlreadyLoaded;

        /// <summary>Stores the formula flyout shown by the status bar switch.</summary>
        private FlyoutInfoPanel _flyoutInfoFormula;

        /// <summary>Stores the formula control added to the flyout.</summary>
        private xctrlEditFormula _formulaControl;

        /// <summary>Stores the button of the flyout for closing the popup.</summary>
        private DevExpress.Utils.PeekFormButton _flyoutHideButton;

        /// <summary>Keeps the current point of the flyout control for updating the position.</summary>
        private Point _currentFlyoutLocation;

        /// <summary>Value to indicate if the flyout location needs to refresh.</summary>
        private bool _refreshFormulaFlyoutLocation;

        /// <summary>Value to indicate if the formula button state changed event can be called.</summary>
        private bool _formulaButtonCheckedChangedEventEnabled;

        #endregion

        #region constructorAndInit

        public xctrlEasyVLMultiPositionLinks()
        {
            // Registered before initialization so HasInstance sees the instance even if the form
            // is not yet shown. Disposed instances are pruned only in HasInstance.
            _activeInstances.Add(this);

            InitializeComponent();
            InitializeFields();
            InitializeIcons();
        }

        /// <summary>
        /// Shows this instance in an garvotor form.
        /// </summary>
        /// <param name="owner">owner of the form.</param>
        public static void ShowForm(IWin32Window owner)
        {
            // Only one window is allowed. A second call does nothing while an undisposed instance
            // exists.
            if (HasInstance())
            {
                return;
            }

            garvotorForm form = new garvotorForm("Positions Verknüpfung", false, true, new xctrlEasyVLMultiPositionLinks(), "FORM_IDENTIFIER");

            form.Show(owner);
        }

        /// <summary>
        /// Initializes the fields.
        /// </summary>
        private void InitializeFields()
        {
            _selectedObjects = (new List<ISupplyObject>()).AsReadOnly();
            _selectedPositions = (new List<DisplayPositionContainerLink>()).AsReadOnly();
            _lastSelectedPositions = new Dictionary<ISupplyObject, List<DisplayPositionContainerLink>>();
            _addedPositions = new List<PositionContainer>();
            _flyoutInfoFormula = new FlyoutInfoPanel();
            _formulaControl = new xctrlEditFormula();
            _flyoutHideButton = new DevExpress.Utils.PeekFormButton();
            _currentFlyoutLocation = Point.Empty;
        }

        private void InitializeIcons()
        {
            this.tabNavigationPagePosition.ImageOptions.Image = Management._Instance.GetImage("LAYOUT\\easyVL - Stellen", true, 24, 24);
            this.tabNavigationPageLayer.ImageOptions.Image = Management._Instance.GetImage("ICON\\easyVL\\easyVL Puffer", true, 24, 24);
            this.tabNavigationPageCostBearer.ImageOptions.Image = Management._Instance.GetImage("ICON\\easyVL\\VL_Muffe_small", true, 24, 24);
            this.tabNavigationPageLocation.ImageOptions.Image = Management._Instance.GetImage("ICON\\easyVL\\easyVL_Übertritt", true, 24, 24);

            this.xctrlSelectPosition1.ConfirmButtonImage = Management._Instance.GetImage("GARVOTOR\\Voll", true, 24, 24);

            SkinElement flyoutHideButtonSkin = FormSkins.GetSkin(this.LookAndFeel)[FormSkins.SkinFormButtonClose];
            DevExpress.Utils.ImageCollection flyoutHideButtonImages = flyoutHideButtonSkin.Glyph.GetImages();
            // The close glyph of the current skin is reused so the hide button matches the form's
            // own close button.
            this._flyoutHideButton.ImageOptions.Image = flyoutHideButtonImages.Images[0];
        }

        /// <summary>
        /// Determines whether any opened form instances exists.
        /// </summary>
        /// <returns>true if any opened form instances exists; otherwise, false.</returns>
        private static bool HasInstance()
        {
            // Remove all disposed instances.
            _ = _activeInstances.RemoveAll(i => i.IsDisposed);

            return _activeInstances.Count > 0;
        }

        #endregion

        #region viewEvents

        /// <summary>Counts the objects and updates the control texts. Also switches the control to the right tabpage.</summary>
        /// <param name="sender">sender of the event.</param>
        /// <param name="e">argument of the event.</param>
        private void xctrlEasyVLMultiPositionLinks_Load(object sender, EventArgs e)
        {
            // The pipe data is calculated before the pipes are wrapped for the selection grid.
            SupplyPipes._Instance.CalculateData(false);

            LoadObjectSelectionDataSource();

            this.InitializeCallbackFunctions();

            this.InitializeSettings();
        }

        /// <summary>
        /// Is called by the garvotor form.
        /// </summary>
        public void CallOnFormShown()
        {
            // The initial selection event is raised only after the form is shown, so the flyout
            // can compute screen coordinates.
            this.InitializeActiveData();
        }

        /// <summary>
        /// Occurs by datatable-reaload. Forces the grid to load data again.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Argument of the event.</param>
        private void DataRefreshed(object sender, EventArgs e)
        {
            this.LoadObjectSelectionDataSource();
        }

        #endregion

        #region public functions

        /// <summary>
        /// Returns the boolean value that indicates, if the display data grids should update the drawing.
        /// </summary>
        /// <returns>Boolean value that indicates, if the display data grids should update the drawing.</returns>
        public bool GraphicRefreshEnabled
        {
            get
            {
                return this.xctrlObjectSelection1.GraphicRefreshEnabled;
            }
        }

        #endregion

        #region InitializeFunctions

        /// <summary>
        /// Loads the object selection datasource.
        /// </summary>
        private void LoadObjectSelectionDataSource()
        {
            IEnumerable<DisplayPipe> displaySupplyObjects = SupplyPipes._Instance.DictOfPipes.Values.Select(p => new DisplayPipe(p));

            this.xctrlObjectSelection1.LoadDataSource(displaySupplyObjects);
        }

        /// <summary>
        /// Initializes the functions of the active tab.
        /// </summary>
        private void InitializeActiveData()
        {
            // Raising the selection event loads the position grid for the current object
            // selection.
            this.xctrlObjectSelection1.CallSelectionChanged();
        }

        /// <summary>
        /// Initializes the callback functions for common behaviour.
        /// </summary>
        private void InitializeCallbackFunctions()
        {
            this.InitializeRefreshCallback();
            garvotorForm.SetLocationChangedCallback(this, this.ParentFormLocationChanged);
            garvotorForm.SetCloseFormCallback(this, this.CheckOnFormClosing);
        }

        /// <summary>
        /// Initializes the data refresh callback.
        /// </summary>
        private void InitializeRefreshCallback()
        {
            Fachkonzept._Instance.DataRefreshed += new EventHandler(this.DataRefreshed);
        }

        /// <summary>
        /// Initializes the settings for the xctrls.
        /// </summary>
        private void InitializeSettings()
        {
            this.CreateSuperTips();
            this.InitializeFormulaFlyoutInfo();
        }

        /// <summary>
        /// Creates the supertips for the xctrls.
        /// </summary>
        private void CreateSuperTips()
        {
            this.CreateSuperTip(this.xctrlEditPositions1);
            this.CreateSuperTip(this.xctrlSelectPosition1);
        }

        private void CreateSuperTip(Control control)
        {
            DevExpress.XtraBars.BarButtonItem mainButton = null;
            SuperToolTipBuilder builder = new SuperToolTipBuilder();
            bool multiSelect = false;

            if (control is xctrlSelectPosition selectPosition)
            {
                mainButton = selectPosition.GetApplyBarButton();
                builder.TitleEnding = "auswählen";
                builder.ContentEnding = "auswählt.";
                multiSelect = selectPosition.MultiSelect;
            }
            else if (control is xctrlEditPositions editPosition)
            {
                mainButton = editPosition.GetRemoveBarButton();
                builder.TitleEnding = "zuweisen";
                builder.ContentObjectArticle = "das";
                builder.ContentEnding = "zuweist.";
                multiSelect = editPosition.MultiSelect;
            }

            builder.TitleBeginning = multiSelect ? "Stellen" : "Position";
            builder.ContentBeginning = multiSelect ? "Mit Klick wird die markierte Stelle" : "Mit Klick wird die gewählte Position";
            builder.ContentObjectReference = this.xctrlObjectSelection1.MultiSelect ? "dem/den markierten Objekt/n" : "dem gewählten Objekt";

            // A control without a matching button receives no tooltip. The built text is dropped
            // in that case.
            if (mainButton == null)
            {
                // No invalid superbar allowed.
                return;
            }

            mainButton.SuperTip = builder.BuildSuperToolTip();
        }

        /// <summary>
        /// Initializes the flyout info panel, that is shown before the formula bar.
        /// </summary>
        private void InitializeFormulaFlyoutInfo()
        {
            // sets the initial flyout shown state.
            this._flyoutInfoFormula.Options.AnchorType = DevExpress.Utils.Win.PopupToolWindowAnchor.Right;
            // The flyout must stay open while the user clicks the position grid.
            this._flyoutInfoFormula.OptionsBeakPanel.CloseOnOuterClick = false;

            // Adds the controls.
            this._flyoutInfoFormula.OwnerControl = this.xctrlEditPositions1;

            this._flyoutInfoFormula.AutoSize = true;
            // The height includes the button panel so that the panel does not take space from the
            // formula control.
            this._flyoutInfoFormula.Size = new Size(this._formulaControl.Size.Width, this._formulaControl.Size.Height + this._flyoutInfoFormula.OptionsButtonPanel.ButtonPanelHeight);

            this._flyoutInfoFormula.Controls.Add(this._formulaControl);
            _ = this._flyoutInfoFormula.OptionsButtonPanel.Buttons.Add(this._flyoutHideButton);

            this._flyoutInfoFormula.OptionsButtonPanel.ShowButtonPanel = true;

            this._flyoutInfoFormula.ButtonClick += this.FlyoutInfoPanel_ButtonClick;

            this._flyoutHideButton.UseCaption = false;

            this._formulaControl.Dock = DockStyle.Fill;

            this._formulaControl.HideRequest += this.FormulaControl_ControlClosing;
        }

        #endregion

        #region internal functions

        #region positionSelection

        /// <summary>
        /// Occurs by selection change of the object selection. Loads the position datasource.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Argument of the event.</param>
        private void ObjectSelectionChanged(object sender, talneRa.xctrlItemGrid.SelectionEventArgs e)
        {
            this._selectedObjects = (e.SelectedItems as IReadOnlyList<object>).OfType<IDisplaySupplyObject>().Select(i => i.InternalSupplyObject).ToList().AsReadOnly();

            this.LoadPositionDataSource();
            this.xctrlEditPositions1.SelectPositions(this.GetLastSelectedPositions());
        }

        /// <summary>
        /// Restores the selection kept per object, reduced to the links that were selected on all
        /// of the selected objects that have a stored entry. Objects that were never visited are
        /// skipped rather than emptying the result.
        /// </summary>
        private IEnumerable<DisplayPositionContainerLink> GetLastSelectedPositions()
        {
            IEnumerable<List<DisplayPositionContainerLink>> positionLinkLists = this._selectedObjects
                                                                                     .Where(i => this._lastSelectedPositions.ContainsKey(i))
                                                                                     .Select(i => this._lastSelectedPositions[i]);

            List<DisplayPositionContainerLink> positionLinks = positionLinkLists.FirstOrDefault();
            if (positionLinks != null)
            {
                HashSet<DisplayPositionContainerLink> positionLinkSet = new HashSet<DisplayPositionContainerLink>(positionLinks);

                positionLinkLists.ForEach(i => positionLinkSet.IntersectWith(i));

                if (positionLinkSet.Count > 0)
                {
                    return positionLinkSet;
                }
            }

            // If the stored selections are missing or share nothing, the first grid row is
            // selected instead. If the grid is empty, the result is an empty list.
            var firstPosition = this.xctrlEditPositions1.GetPositions().FirstOrDefault();

            if (firstPosition == null)
            {
                return new List<DisplayPositionContainerLink>();
            }

            return firstPosition.Yield();
        }

        #endregion

        /// <summary>Prevents execution of the drag if the wrong panes are used.</summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DevExpress.Utils.DragDrop.BeginDragDropEventArgs"/> instance containing the event data.</param>
        private void BeginDragDrop(object sender, DevExpress.Utils.DragDrop.BeginDragDropEventArgs e)
        {
            // GetValidData may reduce the dragged data. When nothing valid remains, the drag is
            // cancelled.
            e.Data = this.xctrlSelectPosition1.GetValidData(e.Data);

            if (e.Data == null)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Blocks the drag and drop if the drag is not inside the both picklist grid.
        /// </summary>
        /// <param name="sender">sender of the event.</param>
        /// <param name="e">argument of the event.</param>
        private bool CheckOnDragOver(object sender, DevExpress.Utils.DragDrop.DragOverEventArgs e)
        {
            // The source is the grid view of an item grid or the tree list of a tree control. Any
            // other sender gives null.
            object sourceParent = (object)(sender as xctrlItemGrid)?.GetGridView() ?? (sender as xctrlItemTreeList)?.GetTreeList();

            object targetParent = this.xctrlEditPositions1.GetGridView() == sourceParent ? (object)this.xctrlSelectPosition1.GetDataView() : this.xctrlEditPositions1.GetGridView();

            // A drag is accepted only from the edit grid to the selection view, or the other way
            // round. A drop onto its own source is refused.
            return (sourceParent == e.Source && targetParent == e.Target) || (sourceParent == e.Target && targetParent == e.Source && e.Source != e.Target);
        }

        /// <summary>Adds the selected position.</summary>
        /// <param name="sender">sender of the event.</param>
        /// <param name="e">argument of the event.</param>
        private void OnPositionAdding(object sender, talneRa.xctrlItemGrid.ItemEventArgs e)
        {
            // Any open interactive drawing context is closed before the data changes.
            SupplyPipeModuleInterface.GI.CloseInteractiveContext();

            // Unsaved formula edits must be applied or discarded first, because the grid is
            // reloaded below and the selected link may change.
            if (!this.QueryOnFormulaChanges())
            {
                return;
            }

            IEnumerable<PositionStufe> positions = this.xctrlSelectPosition1.GetValidPositions(e.Items);

            // Only non-metre items trigger the question, and only when a pipe is among the
            // selection. Other object kinds accept any unit without asking.
            if (positions.Any(p => p.Einheit._GARVOTOR_Einheit != Einheit.m))
            {
                if (this._selectedObjects.Any(o => o is SupplyPipe))
                {
                    if (DialogResult.No == garvotorMessageBox.ShowMessageYesNo("Rohrleitungen müssen Stellen mit Einheit m besitzen. Soll trotzdem fortgefahren werden?", "Stellenzuweisung", null))
                    {
                        return;
                    }
                }
            }

            // The flyout is hidden at once so it does not stay on a row that the reload moves.
            this.SetFormulaFlyoutShown(false, true);

            this.AddPositions(positions);
            this.LoadPositionDataSource();
            IEnumerable<DisplayPositionContainerLink> addedPosSelection = this.GetAddedPosSelection();
            this.xctrlEditPositions1.SelectPositions(addedPosSelection);
        }

        private void AddPositions(IEnumerable<PositionStufe> positions)
        {
            // Only containers from this call are kept, so GetAddedPosSelection selects only the
            // latest additions.
            this._addedPositions.Clear();

            positions.ForEach(p =>
            {
                this.AddPosition(p);
            });

            // Property values are recalculated once, after all items have been added.
            this.UpdatePositionPropertyValues();
        }

        private void AddPosition(PositionStufe pos)
        {
            foreach (ISupplyObject vlObject in this._selectedObjects)
            {
                // Each object gets its own container instance, so removing it from one object
                // leaves the others untouched.
                PositionContainer posContainer = new PositionContainer(pos);
                vlObject.PositionListContainer.AddItem(posContainer);

                this._addedPositions.Add(posContainer);
                vlObject.FormulaManager.AddPositionAsProperty(pos.ValueOZ);
            }
        }

        /// <summary>
        /// Builds the links for the containers just added, so they can be selected after the
        /// reload. One link is yielded per added container, so adding one item to three objects
        /// yields three links.
        /// </summary>
        private IEnumerable<DisplayPositionContainerLink> GetAddedPosSelection()
        {
            IEnumerable<DisplayPositionContainerLink> positions = this.xctrlEditPositions1.GetPositions();

            foreach (PositionContainer pos in this._addedPositions)
            {
                IEnumerable<DisplayPositionContainerLink> samePositions = positions.Where(pl => pl.GetSimpleHashCode() == pos.GetSimpleHashCode());

                // The new container is the last one in its hash group, so its number equals the
                // number of rows with that hash. For example, two existing copies plus the new one
                // give link number 3. The value never falls below 1, even if no row matches.
                int count = samePositions.Count() <= 0 ? 1 : samePositions.Count();

                yield return new DisplayPositionContainerLink(new PositionContainerLink(pos, count));
            }
        }

        /// <summary>Removes the selected position.</summary>
        /// <param name="sender">sender of the event.</param>
        /// <param name="e">argument of the event.</param>
        private void OnPositionRemoving(object sender, talneRa.xctrlItemGrid.ItemEventArgs e)
        {
            SupplyPipeModuleInterface.GI.CloseInteractiveContext();

            // The removed display rows are matched back to the containers on every selected object
            // by link equality, so the n-th copy is removed from each object.
            IEnumerable<PositionContainerLink> removablePositions = (e.Items as IReadOnlyList<object>).OfType<DisplayPositionContainerLink>().Select(dl => dl.InternalObject);
            // The next row is determined before removal, while the grid still holds the rows being
            // removed.
            DisplayPositionContainerLink nextPosition = this.GetNextPosition(removablePositions);

            this.RemovePositions(this.GetSpecificPositionsOfSelectedObjects(removablePositions));
            this.LoadPositionDataSource();

            if (nextPosition != null)
            {
                this.xctrlEditPositions1.SelectPositions(new List<DisplayPositionContainerLink> { nextPosition });
            }
            else
            {
                // When there is no next row, a selection change is still raised so the flyout and
                // the stored selections are updated.
                this.xctrlEditPositions1.CallSelectionChanged();
            }
        }

        /// <summary>
        /// Removing rows renumbers the remaining copies, so the next row's number must be shifted
        /// to find it again after the reload. For example, with copies 1 to 4, removing copy 1
        /// while copy 3 is next turns it into copy 2. Numbers below 2 cannot shift, so they are
        /// returned as they are.
        /// </summary>
        private DisplayPositionContainerLink GetNextPosition(IEnumerable<PositionContainerLink> removablePositions)
        {
            DisplayPositionContainerLink nextPosition = this.xctrlEditPositions1.GetNextPosition();

            if (nextPosition == null || nextPosition.InternalObject.IdNumberOfSamePositions < 2)
            {
                return nextPosition;
            }

            IEnumerable<PositionContainerLink> sameRemovablePositions = removablePositions
                .Where(pl => pl.GetSimpleHashCode() == nextPosition.GetSimpleHashCode() && pl.IdNumberOfSamePositions < nextPosition.InternalObject.IdNumberOfSamePositions);

            if (sameRemovablePositions.Count() > 0)
            {
                // The new number is the old one minus the count of removed links of the same hash
                // with a lower number.
                nextPosition = new DisplayPositionContainerLink(new PositionContainerLink(nextPosition.InternalObject.InternalPosition, nextPosition.InternalObject.IdNumberOfSamePositions - sameRemovablePositions.Count()));
            }

            return nextPosition;
        }

        /// <summary>
        /// Maps every selected object to its first matching container, or to null when that object
        /// has none. This dictionary feeds the formula control.
        /// </summary>
        private Dictionary<ISupplyObject, PositionContainer> GetSpecificPositionOfSelectedObjects(PositionContainerLink specificLink)
        {
            Dictionary<ISupplyObject, PositionContainer> positionsDict = new Dictionary<ISupplyObject, PositionContainer>();
            Dictionary<ISupplyObject, List<PositionContainer>> specificPositions = this.GetSpecificPositionsOfSelectedObjects(new List<PositionContainerLink> { specificLink });

            specificPositions.ForEach(p => positionsDict.Add(p.Key, p.Value.FirstOrDefault()));

            return positionsDict;
        }

        /// <summary>
        /// Every selected object gets an entry, even an empty list, so later loops cover all of
        /// them.
        /// </summary>
        private Dictionary<ISupplyObject, List<PositionContainer>> GetSpecificPositionsOfSelectedObjects(IEnumerable<PositionContainerLink> specificLinks)
        {
            Dictionary<ISupplyObject, List<PositionContainer>> positionsDict = new Dictionary<ISupplyObject, List<PositionContainer>>();

            foreach (ISupplyObject vlObject in this._selectedObjects)
            {
                IEnumerable<PositionContainerLink> posDisplayLinks = this.CreatePositionLinks(vlObject.PositionListContainer.PosList)
                                                                  .Where(pl => specificLinks.Any(sl => sl.Equals(pl)));

                List<PositionContainer> positions = posDisplayLinks.Select(pl => pl.InternalPosition).ToList();

                positionsDict.Add(vlObject, positions);
            }

            return positionsDict;
        }

        private void RemovePositions(Dictionary<ISupplyObject, List<PositionContainer>> positionDict)
        {
            positionDict.ForEach(pl =>
            {
                pl.Value.ForEach(p => this.RemovePosition(pl.Key, p));
            });

            this.UpdatePositionPropertyValues();
        }

        private void RemovePosition(ISupplyObject vlObject, PositionContainer pos)
        {
            vlObject.PositionListContainer.RemoveItem(pos);
            vlObject.FormulaManager.RemovePositionAsProperty(pos.OZ);
        }

        /// <summary>
        /// The grid data source is loaded only once. Later calls refresh it in place.
        /// </summary>
        private void LoadPositionDataSource()
        {
            var positions = this.GetIntersectedPositionsOfSelectedObjects();

            if (this._positionsAlreadyLoaded)
            {
                this.xctrlEditPositions1.RefreshDataSource(positions);
                return;
            }

            this.xctrlEditPositions1.LoadDataSource(positions);
            this._positionsAlreadyLoaded = true;
        }

        private IEnumerable<DisplayPositionContainerLink> GetIntersectedPositionsOfSelectedObjects()
        {
            // With no selected objects, FirstOrDefault below would give null to the HashSet
            // constructor, so an empty result is returned first.
            if (this._selectedObjects.Count == 0)
            {
                return Enumerable.Empty<DisplayPositionContainerLink>();
            }

            // Only links present on every selected object are shown. For example, if object A
            // holds two copies of an item and object B holds one, only (hash,1) stays and the
            // second copy on A is hidden. The first list is also intersected with itself, which
            // leaves it unchanged.
            IEnumerable<IEnumerable<PositionContainerLink>> posDisplayLinkCollection = this._selectedObjects.Select(i => i.PositionListContainer.PosList).Select(pl => this.CreatePositionLinks(pl));
            HashSet<PositionContainerLink> positionLinkSet = new HashSet<PositionContainerLink>(posDisplayLinkCollection.FirstOrDefault());

            posDisplayLinkCollection.ForEach(i => positionLinkSet.IntersectWith(i));

            return positionLinkSet.Select(p => new DisplayPositionContainerLink(p));
        }

        /// <summary>
        /// Numbers the containers within each group of equal simple hash, starting at 1 in list
        /// order. For example, three containers with hash H and one with hash K give links (H,1),
        /// (H,2), (H,3) and (K,1). This lets the same item assigned twice be told apart, and lets
        /// the n-th copy on one object be matched with the n-th copy on another. The sequence is
        /// lazy and walks positions again for every group, so positions must keep the same order
        /// across enumerations.
        /// </summary>
        private IEnumerable<PositionContainerLink> CreatePositionLinks(IEnumerable<PositionContainer> positions)
        {
            IEnumerable<int> allPosWithSameHash = positions.GroupBy(p => p.GetSimpleHashCode()).Select(p => p.Key);
            foreach (int samePosHash in allPosWithSameHash)
            {
                int i = 1;
                foreach (PositionContainer pos in positions.Where(p => p.GetSimpleHashCode() == samePosHash))
                {
                    yield return new PositionContainerLink(pos, i);
                    i++;
                }
            }
        }

        #endregion

        #region formulaFlyout

        /// <summary>
        /// Occurs by moving of the parent form. Updates the flyout location relative to the form location.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Argument of the event.</param>
        private void ParentFormLocationChanged(object sender, EventArgs e)
        {
            // The first call only records the form location. Later calls move an open flyout form
            // by the same distance as the parent form.
            DevExpress.XtraEditors.XtraForm parentForm = sender as DevExpress.XtraEditors.XtraForm;

            if (parentForm == null)
            {
                return;
            }

            var info = this._flyoutInfoFormula.GetCurrentObjectInfo();
            if (this._currentFlyoutLocation != Point.Empty && info.Form != null)
            {
                // For example, a form moving from (100,50) to (130,40) shifts the flyout by
                // (+30,-10).
                int moveOnX = parentForm.Location.X - this._currentFlyoutLocation.X;
                int moveOnY = parentForm.Location.Y - this._currentFlyoutLocation.Y;

                Point position = info.Form.Location;
                position.Offset(moveOnX, moveOnY);
                info.Form.Location = position;
            }

            this._currentFlyoutLocation = parentForm.Location;
        }

        /// <summary>Occurs when the bar button check state changed. Updates the formula flyout panel state.</summary>
        /// <param name="sender">sender of the event.</param>
        /// <param name="e">argument of the event.</param>
        private void FormulaButtonCheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SupplyPipeModuleInterface.GI.CloseInteractiveContext();

            if (!this._formulaButtonCheckedChangedEventEnabled || !(e.Item is DevExpress.XtraBars.BarToggleSwitchItem barItem))
            {
                return;
            }

            // Prevents hinding when multi selecting positions and changing the check state on only one instance.
            bool show = this._selectedPositions.Count == 1 && barItem.Checked;

            if (show)
            {
                this.SetFormulaFlyoutShown(show);
            }
            else
            {
                this._formulaControl.RaiseHideRequest();
            }
        }

        /// <summary>
        /// Occurs by changing selection in the editposition control. Changes the formula flyout state and the applybutton mode.
        /// </summary>
        /// <param name="sender">sender of the event.</param>
        /// <param name="e">argument of the event.</param>
        private void xctrlEditPositions1_ItemSelectionChanged(object sender, talneRa.xctrlItemGrid.SelectionEventArgs e)
        {
            if (this.GraphicRefreshEnabled)
            {
                SupplyPipeModuleInterface.GI.CloseInteractiveContext();
            }

            bool doOperation = this.QueryOnFormulaChanges();

            // Stored before SaveLastSelectedPositions and the flyout update, which both read it.
            this._selectedPositions = (e.SelectedItems as IReadOnlyList<object>).OfType<DisplayPositionContainerLink>().ToList().AsReadOnly();
            this.SaveLastSelectedPositions(this._selectedPositions);
            this.SetFormulaFlyoutShown(this._selectedPositions.Count == 1);
        }

        /// <summary>
        /// Every currently selected object gets the same selection. Each gets its own copy of the
        /// list.
        /// </summary>
        private void SaveLastSelectedPositions(IEnumerable<DisplayPositionContainerLink> selectedPositions)
        {
            foreach (ISupplyObject vlObject in this._selectedObjects)
            {
                if (this._lastSelectedPositions.ContainsKey(vlObject))
                {
                    this._lastSelectedPositions[vlObject] = selectedPositions.ToList();
                }
                else
                {
                    this._lastSelectedPositions.Add(vlObject, selectedPositions.ToList());
                }
            }
        }

        /// <summary>Occurs by closing request of the parent form. Returns the info if the closing can be performed.</summary>
        /// <returns>True if the form can be closed, otherwise false.</returns>
        private bool CheckOnFormClosing()
        {
            // Closing is refused if the user chooses to apply the formula and the apply fails.
            if (!this.QueryOnFormulaChanges())
            {
                return false;
            }

            this.SetFormulaFlyoutShown(false);

            // Fachkonzept outlives this control, so the static event handler is removed here.
            // Otherwise the closed control would keep receiving refreshes.
            Fachkonzept._Instance.DataRefreshed -= this.DataRefreshed;

            Fachkonzept._Instance.SetCurrentObject(Fachkonzept._Instance.CurrentSupplyObject, false, true);

            return true;
        }

        /// <summary>Determines whether this instance has formula changes. If true, asks the user to apply it.</summary>
        /// <returns>True if the changes has applied before or if the changes shouldn't applied, otherwise, false.</returns>
        private bool QueryOnFormulaChanges()
        {
            // Asks only when the open flyout holds edited text. Answering No discards the edits
            // and returns true. Answering Yes returns whatever ApplyFormula reports, so a failed
            // apply blocks the calling action.
            if (this._selectedPositions.Count > 0 && this._flyoutInfoFormula.IsPopupOpen && this._formulaControl.HasFormulaChanged())
            {
                if (DialogResult.No != garvotorMessageBox.ShowMessageYesNo("Wollen die neuen Formelangaben angewendet werden?", "Bestätigung erforderlich", null))
                {
                    return this.ApplyFormula();
                }
            }

            return true;
        }

        /// <summary>Occurs by formula apply request. Applies the changes to the selected position.</summary>
        /// <returns>True if the formula changes has applied, otherwise false.</returns>
        private bool ApplyFormula()
        {
            return this._formulaControl.ApplyFormula();
        }

        /// <summary>Occurs by drawing the position area. Sets the formula-flyout to refresh.</summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void InitializeRefreshFormulaFlyoutLocation(object sender, EventArgs e)
        {
            this._refreshFormulaFlyoutLocation = true;
        }

        /// <summary>Occurs by position grid paint. Updates the formula flyout position, if necessary.</summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DevExpress.XtraGrid.PaintExEventArgs"/> instance containing the event data.</param>
        private void xctrlEditPositions1_PaintGrid(object sender, DevExpress.XtraGrid.PaintExEventArgs e)
        {
            this.RefreshFormulaFlyoutLocation();
        }

        /// <summary>
        /// Grouping, scrolling and resizing move the rows. The flag set by those events makes the
        /// next grid paint place the flyout, when the row coordinates are current.
        /// </summary>
        private void RefreshFormulaFlyoutLocation()
        {
            if (!this._refreshFormulaFlyoutLocation)
            {
                return;
            }

            this.SetFormulaFlyoutShown(this._selectedPositions.Count == 1 && this.xctrlEditPositions1.ShowFormulaControl);
            this._refreshFormulaFlyoutLocation = false;
        }

        /// <summary>Occurs by formula flyout button clicked. Closes the flyout panel on clicked hide button.</summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DevExpress.Utils.FlyoutPanelButtonClickEventArgs"/> instance containing the event data.</param>
        private void FlyoutInfoPanel_ButtonClick(object sender, DevExpress.Utils.FlyoutPanelButtonClickEventArgs e)
        {
            // Only the hide button closes the flyout. This goes through the hide request, so
            // unsaved formula edits are still checked.
            if (e.Button.Equals(this._flyoutHideButton))
            {
                this._formulaControl.RaiseHideRequest();
            }
        }

        /// <summary>Occurs by closing request of the formula flyout control. Prevents closing if necessary.</summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="FormClosingEventArgs"/> instance containing the event data.</param>
        private void FormulaControl_ControlClosing(object sender, FormClosingEventArgs e)
        {
            // A request that another handler has already cancelled is left alone.
            if (e.Cancel)
            {
                return;
            }

            if (this.QueryOnFormulaChanges())
            {
                this.SetFormulaFlyoutShown(false);
            }
        }

        /// <summary>Set formula flyout to show/hide.</summary>
        /// <param name="show">if set to <c>true</c> [show].</param>
        /// <param name="immediate">if set to <c>true</c> [immediate].</param>
        private void SetFormulaFlyoutShown(bool show, bool immediate = false)
        {
            // Turned off while the toggle is set in code below. Otherwise SetFormulaButtonChecked
            // would run FormulaButtonCheckedChanged again and show or hide the flyout a second
            // time.
            this._formulaButtonCheckedChangedEventEnabled = false;

            // An empty point means no single row can be located (for example, no selection or a
            // row scrolled out of view). In that case the flyout is hidden even if show is true.
            Point position = this.xctrlEditPositions1.GetPositionCoordinate(this._selectedPositions.FirstOrDefault());

            if (!position.IsEmpty && show)
            {
                // The offset is measured from the vertical center of the grid, so the beak points
                // at the selected row.
                this._flyoutInfoFormula.OffsetY = position.Y - this.xctrlEditPositions1.GetCenterCoordinate().Y;

                // The flyout is hidden before showing it again so that a new OffsetY takes effect
                // while it is already open.
                this._flyoutInfoFormula.HideBeakForm(true);
                this._flyoutInfoFormula.ShowBeakForm(immediate);

                this.UpdateFormulaControl();
            }
            else
            {
                this._flyoutInfoFormula.HideBeakForm(immediate);
            }

            // The toggle follows the requested state even when the flyout stayed hidden because no
            // position was found.
            this.xctrlEditPositions1.SetFormulaButtonChecked(show);

            _ = this.xctrlEditPositions1.Focus();

            this._formulaButtonCheckedChangedEventEnabled = true;
        }

        #endregion

        #region PositionPropertyValues

        /// <summary>
        /// Updates the formula manager position property values of the selected objects.
        /// </summary>
        private void UpdatePositionPropertyValues()
        {
            this._selectedObjects.ForEach(o => o.FormulaManager.SetPositionPropertyValues());
        }

        #endregion

        #region formulaControl

        /// <summary>
        /// Updates the formula control with actual data.
        /// </summary>
        private void UpdateFormulaControl()
        {
            // Only the first selected link is used. The flyout is shown only for a single
            // selection.
            var posLink = this._selectedPositions.Select(p => p.InternalObject).FirstOrDefault();

            this._formulaControl.LoadDataSource(this.GetSpecificPositionOfSelectedObjects(posLink));
        }

        #endregion
    }
}
