/*
 * A DevExpress WinForms control that extends the base cost-unit/location assignment control with
 * "Filter setzen", "Filter löschen" and "Erstellen" buttons. SetFilter and DeleteFilter add or
 * remove one internal condition on the assignment tool's filter collection, then reload through
 * LoadData. The create button walks the house connections visible in the tree list and creates
 * private cost units or locations, depending on the selected criteria type. Failures are collected
 * in the shared error list and shown in one dialog. When the object type is Schacht, the create
 * button stays usable even while the assignment group would otherwise be disabled.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using ixderen.AssignmentFunctions;
using static solsaBex.BillingCriteriaExtensions;
using solvino;
using garvotor_Imagemanagement;
using WeldeLin;
using lorsaTra.Basis.BillingCriteria;
using fennoNor;
using talneRa;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace lorsaTra.easyKM
{
    public class xctrlKostentraegerOrtZuordnung : xctrlBasisKostentraegerOrtZuordnung
    {
        #region needed fields

        /// <summary>
        /// The one filter condition this control has added to the tool's filter collection, or null
        /// while no filter is set; SetFilter creates it once and DeleteFilter clears it.
        /// </summary>
        protected KMBillingCriteriaAssignmentTool.InternalCondition _filterCondition;
        #endregion

        private IContainer components;
        private SimpleButton simpleButtonFilter;
        private LayoutControlItem lci_simpleButtonFilter;
        private SimpleButton simpleButtonCreate;
        private SimpleButton simpleButtonDelFilter;
        private LayoutControlGroup lcg_Filter;
        private LayoutControlItem lci_simpleButtonDelFilter;
        private LayoutControlItem lci_simpleButtonCreate;

        #region constructors

        /// <summary>
        /// Chains to the main constructor with a null assignment tool and the default criteria
        /// type.
        /// </summary>
        protected xctrlKostentraegerOrtZuordnung()
            : this(null, default(BillingCriteriaType))
        {
        }
        #endregion

        /// <summary>
        /// Enabled states of the assignment group's items, recorded when the group is force-enabled
        /// so they can be written back later.
        /// </summary>
        private IList<(LayoutControlItem LCI, bool Enabled)> lastEnabledStatus = new List<(LayoutControlItem LCI, bool Enabled)>();
        public xctrlKostentraegerOrtZuordnung(baseModuleBillingCriteriaAssignment assignmentTool, BillingCriteriaType criteriaType)
            : base(assignmentTool, criteriaType)
        {
            // InitializeComponent must run first, because RearrangeButtonWidth reads the widths of
            // the layout items it creates.
            InitializeComponent();
            RearrangeButtonWidth();
            SetEntryDelegate += XctrlKostentraegerOrtZuordnung_SetEntryDelegate;
        }

        /// <summary>
        /// Kriterium+Art für Label in Kostenzuweisung
        /// </summary>
        protected string CriteriaTypeDescription
        {
            get
            {
                // For BillingCriteriaType.Ort an "e" is appended to the enum description; every
                // other type returns the description unchanged.
                var description = _selectedCriteriaType.GetDescription();
                if (_selectedCriteriaType == BillingCriteriaType.Ort)
                {
                    description += "e";
                }
                return description;
            }
        }

        /// <summary>
        /// Der aktuelle Objekttyp
        /// </summary>
        protected FilterObjectTypes CurrentType => (_assignmentTool as KMBillingCriteriaAssignmentTool)?.ObjectType ?? FilterObjectTypes.Alle;

        /// <summary>
        /// CurrentType falls back to FilterObjectTypes.Alle when the tool is null or not a
        /// KMBillingCriteriaAssignmentTool.
        /// </summary>
        protected override void SetIcons()
        {
            base.SetIcons();
            simpleButtonFilter.ImageOptions.Image = Management._Instance.GetImage("Filter", true, 24, 24);
            simpleButtonDelFilter.ImageOptions.Image = Management._Instance.GetImage("delFilter", true, 24, 24);
            simpleButtonCreate.ImageOptions.Image = Management._Instance.GetImage("neuerKostenträger", true, 24, 24);
            simpleButtonDrawSelected.ImageOptions.Image = Management._Instance.GetImage("imageT20225", true, 24, 24);
        }

        /// <summary>
        /// Ausrichtung der Buttons in der Zuweisung
        /// </summary>
        protected void RearrangeButtonWidth()
        {
            // Each width becomes the mean of the two items. With the designer sizes of 324 and
            // 324, the result stays (324+324)/2 = 324.
            lci_simpleButtonCreate.Width = (lci_simpleButtonCreate.Width + lci_simpleButtonUncheckAll.Width) / 2;
            lci_simpleButtonAssign.Width = (lci_simpleButtonAssign.Width + lci_simpleButtonUnassign.Width) / 2;
        }

        public override void LoadData()
        {
            // The create button's state is set before the base reload, so it is already correct
            // when the reload runs.
            simpleButtonCreate.Enabled = IsCreateButtonAlwaysEnable();
            base.LoadData();
        }

        protected override void LoadTreeList()
        {
            {
                // Only TempKanalObjectContainer entries from CreateData reach the tree list; with
                // no tool, null is passed.
                xctrlTreeList.LoadModuleObjects(_assignmentTool?.CreateData().OfType<KMBillingCriteriaAssignmentTool.TempKanalObjectContainer>().ToList());
            }
        }
        private void simpleButtonFilter_Click(object sender, EventArgs e)
        {
            SetFilter();
        }

        /// <summary>
        /// Fügt einen Filter hinzu, welcher die Ansicht in der TreeList einschränkt.
        /// </summary>
        protected void SetFilter()
        {
            var frm = xFrmGlobalMultipleFilter.Instance;
            frm.setType(CurrentType);
            // The dialog result is not checked; only the form's isSelected flag decides whether
            // the filter is applied.
            var result = frm.ShowDialog();
            if (!frm.isSelected)
            {
                return;
            }
            // The condition is created and registered only once, so repeated filtering reuses the
            // same registered condition and just reloads.
            if (_filterCondition == null)
            {
                _filterCondition = new KMBillingCriteriaAssignmentTool.InternalCondition(true);
                _assignmentTool.FilterCollection.AddFilterCondition(_filterCondition);
            }
            LoadData();
        }

        private void simpleButtonDelFilter_Click(object sender, EventArgs e)
        {
            DeleteFilter();
        }

        /// <summary>
        /// Löscht den gesetzten Filter.
        /// </summary>
        protected void DeleteFilter()
        {
            // Deselects all via the edit tools before removing the condition. Resetting the field
            // to null makes the next SetFilter register a new condition.
            WeldeLin.toolClasses.clsEditTools._Instance.deSelectAll();
            _assignmentTool.FilterCollection.RemoveFilterCondition(_filterCondition);
            _filterCondition = null;
            LoadData();
        }

        private void simpleButtonCreate_Click(object sender, EventArgs e)
        {
            CreatePrivateBillingCriteria();
        }

        private void CreatePrivateBillingCriteria()
        {
            GARVOTOR_errorList._Instance.clearErrors();

            // Lazy query over the tree's visible objects that keeps only containers wrapping a
            // GarvotorHausanschluss; it is evaluated when the switch loops run.
            var selectedObjects = xctrlTreeList.GetVisibleObjects().OfType<KMBillingCriteriaAssignmentTool.TempKanalObjectContainer>().Where(c => c.InternalObject is GarvotorHausanschluss);
            var canProvideUniqueDescriptionForConnection = false;
            switch (_selectedCriteriaType)
            {
                case BillingCriteriaType.Kostentraeger:
                    // Checked once before the loop and applied to every connection: when true, a
                    // public cost unit is created alongside each private one.
                    canProvideUniqueDescriptionForConnection = WeldeLin.WeldeLin.ShowSyncByPipe();
                    foreach (var tmpObject in selectedObjects)
                    {
                        var hausAnschluss = tmpObject.InternalObject as GarvotorHausanschluss;
                        // Only an exactly empty description is reported; a null Bezeichnung does
                        // not equal string.Empty and goes on to creation. The reported connection
                        // gets no cost unit.
                        if (hausAnschluss.Bezeichnung == string.Empty)
                        {
                            GARVOTOR_errorList._Instance.addError2D("Hausanschluss ohne Bezeichnung", hausAnschluss.PipeAxis3D.ConnectingPoint, ISL_ErrorTyp.Fehler);
                            continue;
                        }

                        tmpObject.CreatePrivateCostUnit();
                        if (canProvideUniqueDescriptionForConnection)
                        {
                            hausAnschluss.CreatePublicCostUnit();
                        }
                    }
                    break;
                case BillingCriteriaType.Ort:
                    // Locations are created without the description check used for cost units.
                    foreach (var tmpObject in selectedObjects)
                    {
                        tmpObject.CreatePrivateLocation();
                    }
                    break;
                // Any other criteria type creates nothing, but the tree is still refreshed and
                // changes are flagged.
                default:
                    break;
            }
            // All errors collected in the loop are shown together in one dialog, with the zoom
            // button shown and the cancel button hidden.
            if (GARVOTOR_errorList._Instance.hasMessages)
            {
                var errorASKFrm = new frmErrorMessg("Alle Hausanschlüsse erfolgreich erstellt!", "Die Kostenträger für den Rechnungsbezug konnten nicht bei den folgenden Objekten erstellt werden: "
                    + CriteriaTypeDescription, true);
                errorASKFrm.setZoom_ButtonVisible(true);
                errorASKFrm.SetCancelButtonInvisible();
                var result = errorASKFrm.ShowDialog();
            }
            xctrlTreeList.RefreshTreeListNodes();
            // Marks the control as changed even if no object was created.
            _hasChanges = true;
        }

        private void XctrlKostentraegerOrtZuordnung_SetEntryDelegate()
        {
            // The override applies only for the Schacht object type, where the create button is
            // always enabled.
            if (!IsCreateButtonAlwaysEnable())
            {
                return;
            }
            SaveAndRestoreEnableStatusOfItems(lcg_Zuweisung, new List<LayoutControlItem>()
            {
                lci_simpleButtonCreate
            });
        }
        private void SaveAndRestoreEnableStatusOfItems(LayoutControlGroup layoutGroup, List<LayoutControlItem> ignoredItems)
        {
            // If the group is disabled, each item's state is saved and the item disabled, then the
            // group is enabled and only the ignored items are re-enabled. For example, the create
            // button becomes the only active item.
            if (!layoutGroup.Enabled)
            {
                lastEnabledStatus.Clear();
                foreach (var item in layoutGroup.Items.OfType<LayoutControlItem>())
                {
                    lastEnabledStatus.Add((item, item.Enabled));
                    item.Enabled = false;
                }
                layoutGroup.Enabled = true;
                ignoredItems.ForEach(l => l.Enabled = true);
            }
            else
            {
                // When the group is already enabled, the saved states are written back, but only
                // to items still in the group.
                var relevantItems = layoutGroup.Items.OfType<LayoutControlItem>().ToHashSet();
                foreach ((var lci, var enabled) in lastEnabledStatus)
                {
                    if (relevantItems.TryGetValue(lci, out var lciFound))
                    {
                        lciFound.Enabled = enabled;
                    }
                }
            }

        }

        private bool IsCreateButtonAlwaysEnable()
        {
            return CurrentType == FilterObjectTypes.Schacht;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adds the filter group to Root, places the create button in lcg_Zuweisung, and hides the
        /// single check/uncheck items inherited from the base layout.
        /// </summary>
        private void InitializeComponent()
        {
            this.simpleButtonFilter = new SimpleButton();
            this.lci_simpleButtonFilter = new LayoutControlItem();
            this.simpleButtonDelFilter = new SimpleButton();
            this.lci_simpleButtonDelFilter = new LayoutControlItem();
            this.lcg_Filter = new LayoutControlGroup();
            this.simpleButtonCreate = new SimpleButton();
            this.lci_simpleButtonCreate = new LayoutControlItem();
            ((ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((ISupportInitialize)(this.Root)).BeginInit();
            ((ISupportInitialize)(this.comboBoxEditEntry.Properties)).BeginInit();
            ((ISupportInitialize)(this.lci_comboBoxEditEntry)).BeginInit();
            ((ISupportInitialize)(this.lci_simpleButtonSelectInsidePolygon)).BeginInit();
            ((ISupportInitialize)(this.lci_simpleButtonUncheckAll)).BeginInit();
            ((ISupportInitialize)(this.lci_simpleButtonCheckSingle)).BeginInit();
            ((ISupportInitialize)(this.lci_simpleButtonUncheckSingle)).BeginInit();
            ((ISupportInitialize)(this.lci_simpleButtonAssign)).BeginInit();
            ((ISupportInitialize)(this.lci_simpleButtonUnassign)).BeginInit();
            ((ISupportInitialize)(this.lcg_Zuweisung)).BeginInit();
            ((ISupportInitialize)(this.lcg_Auswahl)).BeginInit();
            ((ISupportInitialize)(this.lci_xctrlTreeList)).BeginInit();
            ((ISupportInitialize)(this.lci_simpleButtonDrawSelected)).BeginInit();
            ((ISupportInitialize)(this.lci_simpleButtonFilter)).BeginInit();
            ((ISupportInitialize)(this.lci_simpleButtonDelFilter)).BeginInit();
            ((ISupportInitialize)(this.lcg_Filter)).BeginInit();
            ((ISupportInitialize)(this.lci_simpleButtonCreate)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.simpleButtonCreate);
            this.layoutControl1.Controls.Add(this.simpleButtonDelFilter);
            this.layoutControl1.Controls.Add(this.simpleButtonFilter);
            this.layoutControl1.Controls.SetChildIndex(this.comboBoxEditEntry, 0);
            this.layoutControl1.Controls.SetChildIndex(this.simpleButtonSelectInsidePolygon, 0);
            this.layoutControl1.Controls.SetChildIndex(this.simpleButtonUncheckAll, 0);
            this.layoutControl1.Controls.SetChildIndex(this.simpleButtonCheckSingle, 0);
            this.layoutControl1.Controls.SetChildIndex(this.simpleButtonUncheckSingle, 0);
            this.layoutControl1.Controls.SetChildIndex(this.simpleButtonAssign, 0);
            this.layoutControl1.Controls.SetChildIndex(this.simpleButtonUnassign, 0);
            this.layoutControl1.Controls.SetChildIndex(this.xctrlTreeList, 0);
            this.layoutControl1.Controls.SetChildIndex(this.simpleButtonDrawSelected, 0);
            this.layoutControl1.Controls.SetChildIndex(this.simpleButtonFilter, 0);
            this.layoutControl1.Controls.SetChildIndex(this.simpleButtonDelFilter, 0);
            this.layoutControl1.Controls.SetChildIndex(this.simpleButtonCreate, 0);
            // 
            // Root
            // 
            this.Root.Items.AddRange(new BaseLayoutItem[] {
            this.lcg_Filter});
            // 
            // simpleButtonUncheckSingle
            // 
            this.simpleButtonUncheckSingle.Location = new System.Drawing.Point(338, 201);
            // 
            // simpleButtonCheckSingle
            // 
            this.simpleButtonCheckSingle.Location = new System.Drawing.Point(14, 201);
            // 
            // simpleButtonUncheckAll
            // 
            this.simpleButtonUncheckAll.Location = new System.Drawing.Point(338, 227);
            this.simpleButtonUncheckAll.Size = new System.Drawing.Size(320, 22);
            // 
            // simpleButtonSelectInsidePolygon
            // 
            this.simpleButtonSelectInsidePolygon.Location = new System.Drawing.Point(14, 175);
            // 
            // lci_simpleButtonUncheckAll
            // 
            this.lci_simpleButtonUncheckAll.Location = new System.Drawing.Point(324, 52);
            this.lci_simpleButtonUncheckAll.Size = new System.Drawing.Size(324, 26);
            // 
            // lci_simpleButtonCheckSingle
            // 
            this.lci_simpleButtonCheckSingle.Visibility = LayoutVisibility.Never;
            // 
            // lci_simpleButtonUncheckSingle
            // 
            this.lci_simpleButtonUncheckSingle.Visibility = LayoutVisibility.Never;
            // 
            // lci_simpleButtonAssign
            // 
            this.lci_simpleButtonAssign.Location = new System.Drawing.Point(0, 274);
            this.lci_simpleButtonAssign.Size = new System.Drawing.Size(324, 26);
            // 
            // lci_simpleButtonUnassign
            // 
            this.lci_simpleButtonUnassign.Location = new System.Drawing.Point(324, 274);
            this.lci_simpleButtonUnassign.Size = new System.Drawing.Size(324, 26);
            // 
            // lcg_Zuweisung
            // 
            this.lcg_Zuweisung.Items.AddRange(new BaseLayoutItem[] {
            this.lci_simpleButtonCreate});
            this.lcg_Zuweisung.Location = new System.Drawing.Point(0, 140);
            this.lcg_Zuweisung.Size = new System.Drawing.Size(672, 345);
            // 
            // xctrlTreeList
            // 
            this.xctrlTreeList.Location = new System.Drawing.Point(14, 253);
            this.xctrlTreeList.Size = new System.Drawing.Size(644, 192);
            // 
            // lci_xctrlTreeList
            // 
            this.lci_xctrlTreeList.Size = new System.Drawing.Size(648, 196);
            // 
            // simpleButtonDrawSelected
            // 
            this.simpleButtonDrawSelected.Location = new System.Drawing.Point(338, 175);
            // 
            // simpleButtonFilter
            // 
            this.simpleButtonFilter.Location = new System.Drawing.Point(14, 104);
            this.simpleButtonFilter.Name = "simpleButtonFilter";
            this.simpleButtonFilter.Size = new System.Drawing.Size(320, 22);
            this.simpleButtonFilter.StyleController = this.layoutControl1;
            this.simpleButtonFilter.TabIndex = 19;
            this.simpleButtonFilter.Text = "Filter setzen";
            this.simpleButtonFilter.Click += new EventHandler(this.simpleButtonFilter_Click);
            // 
            // lci_simpleButtonFilter
            // 
            this.lci_simpleButtonFilter.Control = this.simpleButtonFilter;
            this.lci_simpleButtonFilter.Location = new System.Drawing.Point(0, 0);
            this.lci_simpleButtonFilter.Name = "lci_simpleButtonFilter";
            this.lci_simpleButtonFilter.Size = new System.Drawing.Size(324, 26);
            this.lci_simpleButtonFilter.TextSize = new System.Drawing.Size(0, 0);
            this.lci_simpleButtonFilter.TextVisible = false;
            // 
            // simpleButtonDelFilter
            // 
            this.simpleButtonDelFilter.Location = new System.Drawing.Point(338, 104);
            this.simpleButtonDelFilter.Name = "simpleButtonDelFilter";
            this.simpleButtonDelFilter.Size = new System.Drawing.Size(320, 22);
            this.simpleButtonDelFilter.StyleController = this.layoutControl1;
            this.simpleButtonDelFilter.TabIndex = 20;
            this.simpleButtonDelFilter.Text = "Filter löschen";
            this.simpleButtonDelFilter.Click += new EventHandler(this.simpleButtonDelFilter_Click);
            // 
            // lci_simpleButtonDelFilter
            // 
            this.lci_simpleButtonDelFilter.Control = this.simpleButtonDelFilter;
            this.lci_simpleButtonDelFilter.Location = new System.Drawing.Point(324, 0);
            this.lci_simpleButtonDelFilter.Name = "lci_simpleButtonDelFilter";
            this.lci_simpleButtonDelFilter.Size = new System.Drawing.Size(324, 26);
            this.lci_simpleButtonDelFilter.TextSize = new System.Drawing.Size(0, 0);
            this.lci_simpleButtonDelFilter.TextVisible = false;
            // 
            // lcg_Filter
            // 
            this.lcg_Filter.Items.AddRange(new BaseLayoutItem[] {
            this.lci_simpleButtonDelFilter,
            this.lci_simpleButtonFilter});
            this.lcg_Filter.Location = new System.Drawing.Point(0, 69);
            this.lcg_Filter.Name = "lcg_Filter";
            this.lcg_Filter.Size = new System.Drawing.Size(672, 71);
            this.lcg_Filter.Text = "Filter";
            // 
            // simpleButtonCreate
            // 
            this.simpleButtonCreate.Location = new System.Drawing.Point(14, 227);
            this.simpleButtonCreate.Name = "simpleButtonCreate";
            this.simpleButtonCreate.Size = new System.Drawing.Size(320, 22);
            this.simpleButtonCreate.StyleController = this.layoutControl1;
            this.simpleButtonCreate.TabIndex = 21;
            this.simpleButtonCreate.Text = "Erstellen";
            this.simpleButtonCreate.Click += new EventHandler(this.simpleButtonCreate_Click);
            // 
            // lci_simpleButtonCreate
            // 
            this.lci_simpleButtonCreate.Control = this.simpleButtonCreate;
            this.lci_simpleButtonCreate.Location = new System.Drawing.Point(0, 52);
            this.lci_simpleButtonCreate.Name = "lci_simpleButtonCreate";
            this.lci_simpleButtonCreate.Size = new System.Drawing.Size(324, 26);
            this.lci_simpleButtonCreate.TextSize = new System.Drawing.Size(0, 0);
            this.lci_simpleButtonCreate.TextVisible = false;
            // 
            // xctrlKostentraegerOrtZuordnung
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "xctrlKostentraegerOrtZuordnung";
            ((ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)(this.Root)).EndInit();
            ((ISupportInitialize)(this.comboBoxEditEntry.Properties)).EndInit();
            ((ISupportInitialize)(this.lci_comboBoxEditEntry)).EndInit();
            ((ISupportInitialize)(this.lci_simpleButtonSelectInsidePolygon)).EndInit();
            ((ISupportInitialize)(this.lci_simpleButtonUncheckAll)).EndInit();
            ((ISupportInitialize)(this.lci_simpleButtonCheckSingle)).EndInit();
            ((ISupportInitialize)(this.lci_simpleButtonUncheckSingle)).EndInit();
            ((ISupportInitialize)(this.lci_simpleButtonAssign)).EndInit();
            ((ISupportInitialize)(this.lci_simpleButtonUnassign)).EndInit();
            ((ISupportInitialize)(this.lcg_Zuweisung)).EndInit();
            ((ISupportInitialize)(this.lcg_Auswahl)).EndInit();
            ((ISupportInitialize)(this.lci_xctrlTreeList)).EndInit();
            ((ISupportInitialize)(this.lci_simpleButtonDrawSelected)).EndInit();
            ((ISupportInitialize)(this.lci_simpleButtonFilter)).EndInit();
            ((ISupportInitialize)(this.lci_simpleButtonDelFilter)).EndInit();
            ((ISupportInitialize)(this.lcg_Filter)).EndInit();
            ((ISupportInitialize)(this.lci_simpleButtonCreate)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
