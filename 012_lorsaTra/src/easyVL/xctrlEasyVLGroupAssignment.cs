/*
 * Provides the pipe-specific version of the group assignment dialog. It feeds the base control
 * with pipe groups and pipes from the SupplyPipes singleton, shows the pipes as DisplayPipe rows,
 * and writes moves between groups back into that singleton. A placeholder group for ungrouped
 * pipes is listed first and maps to an empty internal name, so pipes with an empty GroupName
 * appear under it. SetRefreshCallback attaches to Fachkonzept's DataRefreshed event and
 * OnCloseForm detaches it, so the two must stay paired over the dialog's life.
 */
using lorsaTra.Basis;
using brisaVia;
using fennoNor.Extensions.Generic;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GeometrieManager;

namespace lorsaTra.easyVL
{
    public class xctrlEasyVLGroupAssignment : xctrlGroupAssignmentBase
    {
        #region Constructors
        public xctrlEasyVLGroupAssignment()
        {
            InitializeComponent();
        }

        public xctrlEasyVLGroupAssignment(SupplyGroupData group) : base(group)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Zeigt den xctrlEasyVLGroupAssignment innerhalb eines Forms an
        /// </summary>
        /// <param name="group"></param>
        public static void ShowForm(SupplyGroupData group)
        {
            // Hosts the control in its own form through the inherited ShowForm; the group passed
            // in goes to the base constructor.
            xctrlEasyVLGroupAssignment u = new xctrlEasyVLGroupAssignment(group);
            u.ShowForm();
        }
        #endregion

        #region public overrided methoden
        protected override IEnumerable<solsaBex.ICommonGroupData> GetAllGroups()
        {
            // A new placeholder group is built on each call and placed before all real groups, so
            // it always comes first.
            return SupplyPipes._Instance.DictOfGroups.Values.Prepend(new SupplyGroupData(GetNoneGroupName()));
        }

        protected override object GetDataSource(bool inGroup)
        {
            // inGroup picks which side of the comparison is kept: true yields pipes whose
            // GroupName equals the current group's internal name, false yields all the others. For
            // the placeholder group that name is empty, so true lists the ungrouped pipes. The
            // query is lazy and runs again each time the result is enumerated.
            IEnumerable<DisplayPipe> pipeList =
                SupplyPipes._Instance.DictOfPipes.Values
                .Where(p => inGroup == p.GroupName.Equals(GetInternalGroupName(_currentGroup)))
                .Select(p=>new DisplayPipe(p));
            return pipeList;
        }

        protected override void InitializeGrid(object sender, EventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView sdv = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            foreach (DevExpress.XtraGrid.Columns.GridColumn col in sdv.Columns)
            {
                // Only these three columns stay visible. All others are hidden and also removed
                // from the customization form, so the user cannot show them again.
                if (col.FieldName == "DisplayName" ||
                    col.FieldName == "Diameter" ||
                    col.FieldName == "Schachtebene")
                {
                    // nichts machen
                }
                else
                {
                    col.Visible = false;
                    col.OptionsColumn.ShowInCustomizationForm = false;
                }

            }
        }

        protected override void SetRefreshCallback()
        {
            Fachkonzept._Instance.DataRefreshed += DataRefreshed;
        }

        protected override bool OnCloseForm()
        {
            // Detaching the handler added in SetRefreshCallback stops later data refreshes from
            // calling this closed control.
            Fachkonzept._Instance.DataRefreshed -= DataRefreshed;
            Fachkonzept._Instance.SetCurrentObject(Fachkonzept._Instance.CurrentSupplyObject, false, true);

            return true;
        }

        protected override string GetModuleName()
        {
            return SupplyPipeModuleInterface._Instance.ModuleInformation.ModuleName;
        }

        public override string GetInternalGroupName(solsaBex.ICommonGroupData group)
        {
            // Maps the placeholder name to an empty string and keeps every other name as it is,
            // e.g. "<ohne Leitungsgruppe>" becomes "" while "A" stays "A".
            return group.Name == GetNoneGroupName() ? string.Empty : group.Name;
        }

        protected override string GetNoneGroupName()
        {
            return "<ohne Leitungsgruppe>";
        }

        protected override string GetItemDesignation()
        {
            return "Leitung";
        }

        protected override GeoToolInside SelectPolygon()
        {
            return Fachkonzept._Instance.SelectPolygon("Leitungen im Polygon auswählen");
        }

        protected override void MoveItemsToGroup(string groupName, IEnumerable<Object> items)
        {

            // Null or empty input returns at once without calling the base. Count() enumerates the
            // items once before the move loop enumerates them again.
            if (items == null || items.Count() == 0)
            {
                return;
            }
            // Items that are not DisplayPipe are skipped here but are still passed on to the base
            // method.
            items.OfType<DisplayPipe>()
                .ForEach(dp => SupplyPipes._Instance.MovePipeToGroup(groupName, dp.InternalObject));
            base.MoveItemsToGroup(groupName, items);
        }

        protected override void RefreshGraphic()
        {
            IEnumerable<SupplyPipe> selectedPipes = _selectedItems.OfType<DisplayPipe>()
                .Select(dp => dp.InternalObject);

            Fachkonzept._Instance.HighlightObjects(selectedPipes);
            // DoEvents processes pending window messages so the highlight is drawn before the
            // method returns.
            System.Windows.Forms.Application.DoEvents();
        }

        protected override void RefreshModule()
        {
            // Data is reloaded before the graphics are redrawn, so the drawing uses the refreshed
            // data.
            Fachkonzept._Instance.RefreshData(true);
            Fachkonzept._Instance.RefreshGraphics();
        }

        #endregion

        #region Windows.Form設計工具產生的程式碼
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if(disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion
        #endregion
    }
}
