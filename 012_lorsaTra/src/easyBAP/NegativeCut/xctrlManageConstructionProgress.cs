/*
 * A DevExpress user control that lists the partial invoices of a selected negative model in a tree
 * and draws their areas on a temporary 2D graphics layer. Instances come from
 * TryCreateOrGetCurrentInstance, which holds one live instance in a static field and hands it back
 * until it is disposed. The constructor checks the models, fills the model combo box, collects the
 * cuttables and their tags, tags the tree columns and builds the tree. ResetNodes rebuilds the
 * tree for a model, sets the date edits from the area completion dates and calls Redraw2D.
 * Redraw2D draws every invoice area and then highlights the single selected node, and disposing
 * the control clears the temporary layer.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.Utils.Behaviors;
using DevExpress.Utils.Behaviors.Common;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

using GeometrieManager;

using HelixToolkit.Wpf.SharpDX;

using ixderen;

using zendaZa.ixderen.Koerper3DFunctions.BAP;
using zendaZa.garvotor_bauabschnitte;

using solsaBex;

using solvino;

using lorlaZa;



using caltaBex;

using fennoNor;
using fennoNor.Extensions.Generic;
using fennoNor.garvotor_common;
using fennoNor.garvotor_Extensions.Generic;

using talneRa;


namespace lorsaTra.easyBAP.NegativeCut
{
    /// <summary>
    /// Implements a UserControl to manage <see cref="PartialInvoice"/>s
    /// </summary>
    public partial class xctrlManageConstructionProgress : XtraUserControl
    {
        public const string NEGATIVE_MODEL_NAME = "Dynamische Modellmengen";

        #region Fields
        /// <summary>
        /// Maps each column tag to its tree list column; built once in the constructor after the
        /// designer columns get their tags.
        /// </summary>
        private readonly IReadOnlyDictionary<ColumnTags, TreeListColumn> _columns;
        /// <summary>
        /// Starts empty in the constructor and is keyed by button function.
        /// </summary>
        private readonly Dictionary<ButtonFunctionalities, RepositoryItemButtonEdit> _buttonRepoEdits;
        /// <summary>
        /// Source of the combo box items; its ModelAdded and ModelRemoving events keep the combo
        /// box in step with the collection.
        /// </summary>
        private readonly NegativeModels _modelCollection;
        /// <summary>
        /// Construction tags of all fetched cuttables; FetchCurrentInfo clears and refills it, and
        /// the set drops duplicates shared by several cuttables.
        /// </summary>
        private readonly HashSet<ConstructionTag> _tags;

        /// <summary>
        /// Filled by InitTreeLookup through its out parameter.
        /// </summary>
        private readonly TreeList _tagChooserTreeList;
        /// <summary>
        /// Taken from the two module interfaces; _localGraphics1 owns the temporary layer that
        /// Redraw2D draws on and Ack clears.
        /// </summary>
        private readonly graphicDataSourceModule _localGraphics1, _localGraphics2;
        /// <summary>
        /// Wrapper stored in the root node's Tag; null until the first ResetNodes and replaced on
        /// each reset.
        /// </summary>
        private InvoiceCollectionNode _invoices;
        private bool _selectionUpdatesDisabled;
        #endregion Fields

        #region Designer Fields
        private IContainer components;
        private LayoutControl layoutControl;
        private LayoutControlGroup Root;
        private TreeList mainTreeList;
        private LayoutControlItem layoutControlItemTree;
        private TreeListColumn treeListColumnMain;
        private RepositoryItemTextEdit repositoryItemTextEditDefault;
        private RepositoryItemDateEdit repositoryItemDateEdit;
        private RepositoryItemTreeListLookUpEdit repositoryItemTreeListLookUpEditTags;
        private TreeList repositoryItemTreeListLookUpEdit1TreeList;
        private TreeListColumn treeListColumnSecondary;
        private TreeListColumn treeListColumnEditButtons;
        private BarManager barManager;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BehaviorManager behaviorManager;
        private DisabledCellEvents disabledCellEvents;
        private TreeListColumn treeListColumnTertiary;
        private RepositoryItemTextEdit repositoryItemTextEditEnum;
        private RepositoryItemTextEdit repositoryItemTextEditSubHeader;
        private SvgImageCollection svgImageCollection;
        private SimpleButton simpleButtonExecuteNegativeCut;
        private LayoutControlItem layoutControlItemExecute;
        private ComboBoxEdit comboBoxEditModelSelection;
        private LayoutControlItem layoutControlItemModelSelection;
        private DateEdit dateEditStart;
        private DateEdit dateEditEnd;
        private LayoutControlItem layoutControlItemDateEnd;
        private LayoutControlItem layoutControlItemDateStart;
        private RepositoryItemTextEdit repositoryItemTextEditTagDisplay;
        private CheckEdit checkEditFinalize;
        private LayoutControlItem layoutControlItemFinalize;
        private RepositoryItemColorEdit repositoryItemColorEdit;
        private CheckedComboBoxEdit checkedComboBoxEditExportMode;
        private LayoutControlItem layoutControlItemExportModes;
        private CheckEdit checkEditBTMAsVolume;
        private LayoutControlItem layoutControlItemBTMAsVolume;
        private SimpleButton simpleButtonRefreshCuttables;
        private LayoutControlItem layoutControlItemRefreshCuttables;
        private TreeListColumn treeListColumnQutaternary;
        private RepositoryItemPopupContainerEdit repositoryItemPopupContainerEditTagChooser;
        private SimpleButton simpleButtonTraverseAll;
        private LayoutControlItem layoutControlItem1;
        private RepositoryItemCheckEdit repositoryItemCheckEdit;
        private RepositoryItemButtonEdit repositoryItemButtonEditAreaProperties;
        private SimpleButton simpleButtonLoadPropertyPreset;
        private SimpleButton simpleButtonSavePropertyPreset;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem3;
        #endregion Designer Fields

        #region Private Constructors
        /// <summary>
        /// Needs a non-null collection with at least one model, because the first model is selected
        /// and its tree is built before the constructor returns.
        /// </summary>
        private xctrlManageConstructionProgress(NegativeModels models)
        {
            if (models is null) 
                throw new ArgumentNullException(nameof(models));

            // An empty list would leave nothing to select at index 0.
            if (models.Models.Count == 0)
                throw new ArgumentException(nameof(models));

            var isOldInstanceAvailable = HasInstance;

            // All designer controls are null until this runs, so every control access comes after
            // it.
            InitializeComponent();

            _localGraphics1 = BauabschnittModuleInterface._Instance.GC;
            _localGraphics2 = baseModuleInterface._Instance.GC;

            _modelCollection = models;
            comboBoxEditModelSelection.Properties.Items.AddRange(_modelCollection.Models.ToArray());
            // CurrentModel reads this selection, so it must be set before ResetNodes(CurrentModel)
            // below.
            comboBoxEditModelSelection.SelectedItem = _modelCollection.Models[0];

            _modelCollection.ModelAdded += m => { var _ = comboBoxEditModelSelection.Properties.Items.Add(m); };
            _modelCollection.ModelRemoving += m => { RemoveFromCombobox(m); };

            _buttonRepoEdits = new Dictionary<ButtonFunctionalities, RepositoryItemButtonEdit>();
            _tags = new HashSet<ConstructionTag>();

            // Errors are cleared first so that ShowErrors only reports problems from this fetch;
            // the BTM-as-volume check state decides whether only leaf cuttables are collected.
            ClearErrors();
            var currentInfo = FetchCurrentInfo(checkEditBTMAsVolume.Checked);
            ShowErrors();

            treeListColumnMain.Tag = ColumnTags.Main;
            treeListColumnSecondary.Tag = ColumnTags.Secondary;
            treeListColumnTertiary.Tag = ColumnTags.Tertiary;
            treeListColumnQutaternary.Tag = ColumnTags.Quaternary;
            treeListColumnEditButtons.Tag = ColumnTags.Buttons;

            _columns = new ReadOnlyDictionary<ColumnTags, TreeListColumn>(new Dictionary<ColumnTags, TreeListColumn>
            {
                [ColumnTags.Main] = treeListColumnMain, [ColumnTags.Secondary] = treeListColumnSecondary,
                [ColumnTags.Tertiary] = treeListColumnTertiary, [ColumnTags.Quaternary] = treeListColumnQutaternary,
                [ColumnTags.Buttons] = treeListColumnEditButtons
            });

            InitTreeLookup(
                repositoryItemPopupContainerEditTagChooser,
                out _tagChooserTreeList);

            var root = ResetNodes(CurrentModel);

            // The export mode list is built from the ExportModes flags, then entries whose enum
            // value carries Browsable(false) are removed, and the rest show the text of their
            // Description attribute.
            checkedComboBoxEditExportMode.Properties.SetFlags(typeof(ExportModes));
            checkedComboBoxEditExportMode.Properties.Items
                .RemoveAllOf<CheckedListBoxItem>(i => ((Enum)i.Value).TryGetAttribute<BrowsableAttribute>(out var attr) && !attr.Browsable);

            checkedComboBoxEditExportMode.Properties.Items.Cast<CheckedListBoxItem>()
                .ForEach(i => i.Description = ((Enum)i.Value).GetAttribute<DescriptionAttribute>().Description);

            // Ties clearing of the temporary graphics to disposal of the control.
            Disposed += Ack;
        }

        private NegativeModel CurrentModel => (NegativeModel)comboBoxEditModelSelection.SelectedItem;
        /// <summary>
        /// The getter unboxes EditValue, so it expects a DateTime to have been set, as
        /// UpdateDateEdits does during every reset.
        /// </summary>
        private DateTime StartDate { get => (DateTime)dateEditStart.EditValue; set => dateEditStart.EditValue = value; }
        private DateTime EndDate { get => (DateTime)dateEditEnd.EditValue; set => dateEditEnd.EditValue = value; }

        /// <summary>
        /// True while the last created instance exists and is not disposed; after disposal a new
        /// instance can be created.
        /// </summary>
        public static bool HasInstance => _lastInstance is not null && !_lastInstance.IsDisposed;

        public static xctrlManageConstructionProgress CurrentInstance => !HasInstance ? null : _lastInstance;
        #endregion Private Constructors

        #region Methods
        private static void ClearErrors() => GARVOTOR_errorList._Instance.clearErrors();

        /// <summary>
        /// Once the control is gone, the areas it drew on the temporary layer are cleared from the
        /// plan.
        /// </summary>
        private void Ack(object sender, EventArgs e) => _localGraphics1.ClearTemporaryGraphicAndRedrawAll();

        /// <summary>
        /// Returns at once when there are no warnings or errors; otherwise it shows a modal dialog
        /// with the cancel button hidden and ignores the result, so the user can only acknowledge
        /// and the caller goes on.
        /// </summary>
        private static void ShowErrors()
        {
            if (!GARVOTOR_errorList._Instance.hasWarningsOrErrors) return;

            using var errLst = new frmErrorMessg(
                "Konstruktionsprogress", "Fehler beim Abrufen. Fortfahren?", false);

            errLst.SetCancelButtonInvisible();
            _ = errLst.ShowDialog();
        }

        /// <summary>
        /// Refreshes the node and then, by recursion, every descendant, parents before their
        /// children.
        /// </summary>
        private static void RefreshNode(TreeListNode node)
        {
            node.TreeList.RefreshNode(node);
            foreach (var child in node.Nodes.Cast<TreeListNode>())
                RefreshNode(child);
        }

        static xctrlManageConstructionProgress _lastInstance = null;
        /// <summary>
        /// Returns false with the existing instance while one is alive; otherwise it creates a new
        /// instance from NegativeModels.Default, stores it and returns true, so the caller learns
        /// whether it received a fresh control.
        /// </summary>
        public static bool TryCreateOrGetCurrentInstance(
            out xctrlManageConstructionProgress instance)
        {
            if (HasInstance)
            {
                instance = _lastInstance;
                return false;
            }


            instance = _lastInstance = new xctrlManageConstructionProgress(
                NegativeModels.Default);
            return true;
        }


        /// <summary>
        /// Fetches the required information from the globalmodel, e.g. available
        /// <see cref="ConstructionTag"/>s and available <see cref="ICuttable"/>s.
        /// </summary>
        private IReadOnlyList<ICuttable> FetchCurrentInfo(bool leafsOnly)
        {
            // The splash screen is started before the try so that the finally block can stop it on
            // success and on exception alike.
            SplashScreenBaustellenManager.Start("Sammle Volumen...",
                "Konstruktionsproggress", ParentForm, null);
            try
            {
                // YieldForEach updates the splash text for each cuttable as it is enumerated, and
                // ToList forces the whole enumeration while the splash screen is showing.
                var volumes = projectManagermentInterface._Instance
                    .GetCuttables(false, leafsOnly)
                    .YieldForEach(c => SplashScreenBaustellenManager.ChangeText("Sammle Volumenkörper " + c.Name + "..."))
                    .ToList()
                    .AsReadOnly();

                // Clear before UnionWith makes the set hold only the tags of this fetch.
                _tags.Clear();
                _tags.UnionWith(volumes.SelectMany(c => c.GetTags()));

                return volumes;
            }
            catch { throw; }
            finally
            {
                SplashScreenBaustellenManager.Stop();
            }
        }

        /// <summary>
        /// Drops the draw buffers of the previous model's areas, rebuilds the tree inside
        /// BeginUpdate and EndUpdate with one root wrapped in a new InvoiceCollectionNode, updates
        /// the date edits and redraws.
        /// </summary>
        private TreeListNode ResetNodes(NegativeModel model)
        {
            // On the first call there is no previous tree, so nothing is released.
            if (_invoices is not null)
                foreach (var area in _invoices.Model.AllInvoices.SelectMany(i => i.Areas))
                    area.RemoveDrawDataBuffer();

            // The ProcessingCell handler is detached for the rebuild and attached again at the
            // end, so repeated resets never attach it twice.
            disabledCellEvents.ProcessingCell -= disabledCellEvents1_ProcessingCell;
            mainTreeList.BeginUpdate();
            mainTreeList.ClearNodes();
            var root = mainTreeList.AppendNode(new[] { "Liste der Teilabrechnungen" }, null);

            _invoices = new InvoiceCollectionNode(this, root, model);
            root.Tag = _invoices;

            root.Expand(false);
            mainTreeList.RefreshNode(root);

            // Needs _invoices, which is assigned just above.
            UpdateDateEdits();

            mainTreeList.EndUpdate();
            Redraw2D();

            disabledCellEvents.ProcessingCell += disabledCellEvents1_ProcessingCell;

            return root;
        }

        /// <summary>
        /// Clears the temporary layer, adds every invoice area, sets border and fill modes,
        /// adaptive modes and a line width of 5, adds the highlight for the selection, and finally
        /// refreshes the temporary display.
        /// </summary>
        private void Redraw2D()
        {
            var tgl = _localGraphics1.TGL;
            tgl.Clear();

            // Redraw invoices
            if (_invoices is not null)
                foreach (var area in _invoices.Invoices.SelectMany(i => i.AreaList))
                    _ = area.Area.drawObject(tgl);

            // These settings are added after the base areas and before the highlight.
            tgl.AddBorderFillModes(true, false);
            tgl.AddAdaptiveModesOn();
            tgl.AddLineWidth(5);

            // Only a single selection gets a highlight. With zero or several selected nodes,
            // the switch gets null, no case matches, and only the plain invoice areas stay
            // drawn.
            switch (mainTreeList.Selection.Count() == 1 ? mainTreeList.Selection.First().Tag : null)
            {
                case GeoObjectPolyline edge:
                    tgl.AddPolyline2D(edge);
                    break;

                // Hierarchy wrappers are unwrapped, and their polyline is drawn like a bare edge.
                case HierarchyValue<GeoObjectPolyline> hValEdge:
                    tgl.AddPolyline2D(hValEdge.Value);
                    break;

                // A polygon collection has no shape of its own, so the area of its parent is
                // drawn.
                case PolygonCollectionNode f:
                    f.Parent.Area.drawObject(tgl);
                    break;

                case AreaNode area:
                    _ = area.Area.drawObject(tgl);
                    break;

                // Selecting the root draws all areas again, the same set the loop above already
                // drew.
                case InvoiceCollectionNode invoices:
                    invoices.Invoices.SelectMany(i => i.AreaList).ForEach(a => a.Area.drawObject(tgl));
                    break;

                case InvoiceNode invoice:
                    invoice.AreaList.ForEach(a => a.Area.drawObject(tgl));
                    break;
            }

            _localGraphics1.RedrawTemp();
        }

        /// <summary>
        /// Sets the start and end date edits to the range of all area completion dates of the
        /// model.
        /// </summary>
        private void UpdateDateEdits()
        {
            // Every invoice can contribute several dates (the completion dates of its areas), and all of them are flattened into one
            // sequence, so the range spans the earliest and latest date across all invoices.
            var dates = _invoices.Model.AllInvoices.SelectMany(i => i.Areas).SelectMany(a => a.CompletedTags).Select(t => t.CompletedDate);
            // With no completion dates both edits show today's date, and MinMax is only reached
            // with at least one date; for example, dates on day 3 and day 10 give start day 3 and
            // end day 10.
            if (!dates.Any())
            {
                (StartDate, EndDate) = (DateTime.Today, DateTime.Today);
                return;
            }

            var (min, max) = dates.MinMax();
            (StartDate, EndDate) = (min, max);
        }

        /// <summary>
        /// Public way to switch the control to another model; the root node returned by ResetNodes
        /// is not needed here.
        /// </summary>
        public void Assign(NegativeModel model)
        {
            _ = ResetNodes(model);
        }
        #endregion Method
    }
}
