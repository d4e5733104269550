/*
 * Shows one grid row per expression identity of the overrides' macro: the selected station's
 * expression, the override text and a reset-to-default flag, plus a box for the overrides' name.
 * Rows hold only an expression name and read or write through to the shared _overrides object on
 * every access, so edits take effect immediately. Changing the station only refreshes the grid,
 * and the host form gets the OK button through AcceptButton.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using solvino.drareTra;
using solvino.zalroRia.BMMacros;
using static solvino.zalroRia.BMMacros.BmMacro;
using fennoNor.Extensions.Generic;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace lorsaTra.Basis.BMMacros
{
    public class xctrlExpressionOverrides : XtraUserControl
    {
        private readonly solvino.zalroRia.BMMacros.BmMacro.ExpressionOverrides _overrides;
        private readonly IReadOnlyList<Model> _dataSource;
        private IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private SimpleButton simpleButtonAccept;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private ComboBoxEdit comboBoxEditStationContext;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemStationContext;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEditExpression;
        private DevExpress.Utils.Behaviors.BehaviorManager behaviorManager1;
        private DevExpress.Utils.Behaviors.Common.DisabledCellEvents disabledCellEvents1;
        private TextEdit textEditName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemName;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;


        public xctrlExpressionOverrides(solvino.zalroRia.BMMacros.BmMacro.ExpressionOverrides overrides)
        {
            InitializeComponent();
            overrides.UpdateDictionary();
            _overrides = overrides;
            // The first station is preselected; with no stations CurrentStation stays null, so the
            // station column shows nothing.
            comboBoxEditStationContext.Properties.Items.AddRange(_overrides.Macro.Stations.Values.ToList());
            comboBoxEditStationContext.SelectedIndex = 0;
            _dataSource = InitializeDataSource();
            gridControl1.DataSource = _dataSource;
            // ForceInitialize finishes the grid's setup so BestFitColumns has columns to measure.
            gridControl1.ForceInitialize();
            gridView1.BestFitColumns();
            // Setting Text raises EditValueChanged, which writes the same name back to _overrides.
            textEditName.Text = overrides.Name;
        }


        /// <summary>
        /// Null when nothing is selected or the selection is not a Station.
        /// </summary>
        private Station CurrentStation
        {
            get { return comboBoxEditStationContext.EditValue as Station; }
        }


        /// <summary>
        /// Passed to ShowForm by the combo box's ellipsis handler so the form can use OK as its
        /// accept button.
        /// </summary>
        public IButtonControl AcceptButton
        {
            get
            {
                return simpleButtonAccept;
            }
        }


        /// <summary>
        /// Built once; rows never change afterwards because each Model fetches its values live.
        /// </summary>
        private IReadOnlyList<Model> InitializeDataSource()
        {
            return _overrides.Macro.ExpressionIdentities.Values
                .Select(e => new Model(this, e.Name))
                .AsReadOnly();
        }


        private void comboBoxEditStationContext_SelectedValueChanged(object sender, System.EventArgs e)
        {
            // Refreshing makes every row re-read CurrentContextExpression from the newly selected
            // station.
            gridView1.RefreshData();
        }


        private void disabledCellEvents1_ProcessingCell(object sender, DevExpress.Utils.Behaviors.Common.ProcessCellEventArgs e)
        {
            // The cast holds because the data source contains only Model objects.
            bool resetToDefault = ((Model)gridView1.GetRow(e.RecordId)).ResetToDefault;
            switch (e.FieldName)
            {
                // Both expression columns are marked disabled in every row.
                case nameof(Model.CurrentContextExpression):
                case nameof(Model.OverrideExpression):
                    e.Disabled = true;
                    break;
                case nameof(Model.ResetToDefault):
                    // The reset checkbox is disabled in rows where it is already true.
                    e.Disabled = resetToDefault;
                    break;
            }
        }


        private void textEditName_EditValueChanged(object sender, System.EventArgs e)
        {
            _overrides.Name = textEditName.Text;
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            components = new Container();
            DevExpress.Utils.AppearanceObject disabledAppearance = new DevExpress.Utils.AppearanceObject();
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            textEditName = new TextEdit();
            simpleButtonAccept = new SimpleButton();
            gridControl1 = new DevExpress.XtraGrid.GridControl();
            gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            repositoryItemTextEditExpression = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            comboBoxEditStationContext = new ComboBoxEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemName = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemStationContext = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            behaviorManager1 = new DevExpress.Utils.Behaviors.BehaviorManager(components);
            disabledCellEvents1 = new DevExpress.Utils.Behaviors.Common.DisabledCellEvents(components);
            ((ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((ISupportInitialize)textEditName.Properties).BeginInit();
            ((ISupportInitialize)gridControl1).BeginInit();
            ((ISupportInitialize)gridView1).BeginInit();
            ((ISupportInitialize)repositoryItemTextEditExpression).BeginInit();
            ((ISupportInitialize)comboBoxEditStationContext.Properties).BeginInit();
            ((ISupportInitialize)this.Root).BeginInit();
            ((ISupportInitialize)layoutControlItem1).BeginInit();
            ((ISupportInitialize)layoutControlItem2).BeginInit();
            ((ISupportInitialize)layoutControlItemName).BeginInit();
            ((ISupportInitialize)layoutControlItemStationContext).BeginInit();
            ((ISupportInitialize)emptySpaceItem1).BeginInit();
            ((ISupportInitialize)behaviorManager1).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(textEditName);
            layoutControl1.Controls.Add(simpleButtonAccept);
            layoutControl1.Controls.Add(gridControl1);
            layoutControl1.Controls.Add(comboBoxEditStationContext);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(875, 126, 650, 400);
            layoutControl1.Root = this.Root;
            layoutControl1.Size = new System.Drawing.Size(591, 330);
            layoutControl1.TabIndex = 0;
            layoutControl1.TabStop = false;
            layoutControl1.Text = "layoutControl1";
            // 
            // textEditName
            // 
            textEditName.Location = new System.Drawing.Point(92, 12);
            textEditName.Name = "textEditName";
            textEditName.Size = new System.Drawing.Size(201, 20);
            textEditName.StyleController = layoutControl1;
            textEditName.TabIndex = 6;
            textEditName.EditValueChanged += new System.EventHandler(textEditName_EditValueChanged);
            // 
            // simpleButtonAccept
            // 
            simpleButtonAccept.Location = new System.Drawing.Point(297, 296);
            simpleButtonAccept.Name = "simpleButtonAccept";
            simpleButtonAccept.Size = new System.Drawing.Size(282, 22);
            simpleButtonAccept.StyleController = layoutControl1;
            simpleButtonAccept.TabIndex = 1;
            simpleButtonAccept.Text = "OK";
            // 
            // gridControl1
            // 
            gridControl1.Location = new System.Drawing.Point(12, 36);
            gridControl1.MainView = gridView1;
            gridControl1.Name = "gridControl1";
            gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemTextEditExpression });
            gridControl1.Size = new System.Drawing.Size(567, 256);
            gridControl1.TabIndex = 5;
            gridControl1.TabStop = false;
            gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView1 });
            // 
            // gridView1
            // 
            behaviorManager1.SetBehaviors(gridView1, new DevExpress.Utils.Behaviors.Behavior[] { DevExpress.Utils.Behaviors.Common.DisabledCellBehavior.Create(typeof(DevExpress.XtraGrid.Extensions.GridViewDisabledCellSource), "", disabledAppearance, disabledCellEvents1) });
            gridView1.GridControl = gridControl1;
            gridView1.Name = "gridView1";
            // 
            // repositoryItemTextEditExpression
            // 
            repositoryItemTextEditExpression.AutoHeight = false;
            repositoryItemTextEditExpression.Name = "repositoryItemTextEditExpression";
            // 
            // comboBoxEditStationContext
            // 
            comboBoxEditStationContext.Location = new System.Drawing.Point(377, 12);
            comboBoxEditStationContext.Name = "comboBoxEditStationContext";
            comboBoxEditStationContext.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            comboBoxEditStationContext.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            comboBoxEditStationContext.Size = new System.Drawing.Size(202, 20);
            comboBoxEditStationContext.StyleController = layoutControl1;
            comboBoxEditStationContext.TabIndex = 0;
            comboBoxEditStationContext.SelectedValueChanged += new System.EventHandler(comboBoxEditStationContext_SelectedValueChanged);
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1, layoutControlItem2, layoutControlItemName, layoutControlItemStationContext, emptySpaceItem1 });
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(591, 330);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = gridControl1;
            layoutControlItem1.Location = new System.Drawing.Point(0, 24);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(571, 260);
            layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = simpleButtonAccept;
            layoutControlItem2.Location = new System.Drawing.Point(285, 284);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(286, 26);
            layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItemName
            // 
            layoutControlItemName.Control = textEditName;
            layoutControlItemName.Location = new System.Drawing.Point(0, 0);
            layoutControlItemName.Name = "layoutControlItemName";
            layoutControlItemName.Size = new System.Drawing.Size(285, 24);
            layoutControlItemName.Text = "Name";
            layoutControlItemName.TextSize = new System.Drawing.Size(68, 13);
            // 
            // layoutControlItemStationContext
            // 
            layoutControlItemStationContext.Control = comboBoxEditStationContext;
            layoutControlItemStationContext.Location = new System.Drawing.Point(285, 0);
            layoutControlItemStationContext.Name = "layoutControlItemStationContext";
            layoutControlItemStationContext.Size = new System.Drawing.Size(286, 24);
            layoutControlItemStationContext.Text = "Station";
            layoutControlItemStationContext.TextSize = new System.Drawing.Size(68, 13);
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.Location = new System.Drawing.Point(0, 284);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(285, 26);
            emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // disabledCellEvents1
            // 
            disabledCellEvents1.ProcessingCell += new System.EventHandler<DevExpress.Utils.Behaviors.Common.ProcessCellEventArgs>(disabledCellEvents1_ProcessingCell);
            // 
            // xctrlExpressionOverrides
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Name = "xctrlExpressionOverrides";
            Size = new System.Drawing.Size(591, 330);
            ((ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)textEditName.Properties).EndInit();
            ((ISupportInitialize)gridControl1).EndInit();
            ((ISupportInitialize)gridView1).EndInit();
            ((ISupportInitialize)repositoryItemTextEditExpression).EndInit();
            ((ISupportInitialize)comboBoxEditStationContext.Properties).EndInit();
            ((ISupportInitialize)this.Root).EndInit();
            ((ISupportInitialize)layoutControlItem1).EndInit();
            ((ISupportInitialize)layoutControlItem2).EndInit();
            ((ISupportInitialize)layoutControlItemName).EndInit();
            ((ISupportInitialize)layoutControlItemStationContext).EndInit();
            ((ISupportInitialize)emptySpaceItem1).EndInit();
            ((ISupportInitialize)behaviorManager1).EndInit();
            ResumeLayout(false);
        }


        /// <summary>
        /// Grid row for one expression, identified by name and bound to the owning control for
        /// station and overrides lookups.
        /// </summary>
        private sealed class Model
        {
            private readonly xctrlExpressionOverrides _parent;


            public Model(xctrlExpressionOverrides parent, string expressionName)
            {
                _parent = parent;
                ExpressionName = expressionName;
            }


            public string ExpressionName { get; }


            public string CurrentContextExpression
            {
                get
                {
                    // Resolves the name to an identity via the station's macro and indexes the
                    // station's Expressions with it; yields null when no station is selected.
                    return _parent.CurrentStation?.Expressions[_parent.CurrentStation.Macro.ExpressionIdentities[ExpressionName]].String;
                }
            }


            public string OverrideExpression
            {
                get
                {
                    return _parent._overrides.GetOverrideValue(ExpressionName)?.String;
                }
                set
                {
                    // Blank or whitespace input becomes null, which skips validation and reaches
                    // SetOverrideValue as null.
                    if (string.IsNullOrWhiteSpace(value))
                    {
                        value = null;
                    }
                    // Non-null text is checked against the current station, which must be
                    // selected; a failed check throws before anything is stored.
                    if ((value != null) && !_parent.CurrentStation.ValidateExpression(value))
                    {
                        throw new System.InvalidOperationException("Der Ausdruck enthält Syntaxfehler oder unzulässige Bezüge.");
                    }
                    _parent._overrides.SetOverrideValue(ExpressionName, value);
                }
            }


            public bool ResetToDefault
            {
                get
                {
                    // Reads the defaulted flag for this expression from the shared overrides
                    // object; the setter writes it back the same way.
                    return _parent._overrides.GetDefaultedValue(ExpressionName);
                }
                set
                {
                    _parent._overrides.SetDefaultedValue(ExpressionName, value);
                }
            }
        }
    }
}
