using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using sytaTec;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace pelveNo
{
    partial class xctrlPositionsauswahl
    {

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public List<PositionStufe> _stufen = new List<PositionStufe>();




        public xctrlPositionsauswahl()
        {
            InitializeComponent();
            _SingleSelectionMode = false;
            LastFocusedNodePos = null;
            setData(_OrderPositions);
        }

        public xctrlPositionsauswahl(bool singleSelectionMode)
        {
            InitializeComponent();
            this._SingleSelectionMode = singleSelectionMode;
            this.LastFocusedNodePos = null;
            setData(_OrderPositions);
        }

        public xctrlPositionsauswahl(bool orderPosition, bool singleSelectionMode)
        {
            InitializeComponent();
            this._SingleSelectionMode = singleSelectionMode;
            this.LastFocusedNodePos = null;
            setData(orderPosition);
        }

        public xctrlPositionsauswahl(List<PositionStufe> _Positionsstufen, bool orderPositions)
        {
            InitializeComponent();
            _SingleSelectionMode = false;
            setData(_Positionsstufen, orderPositions);
        }

        public xctrlPositionsauswahl(List<PositionStufe> _Positionsstufen, bool orderPositions, bool singleSelectionMode)
        {
            InitializeComponent();
            _SingleSelectionMode = singleSelectionMode;
            setData(_Positionsstufen, orderPositions);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.simpleButtonPositionUebernehmen = new DevExpress.XtraEditors.SimpleButton();
            this.checkEditMarkiertePositionen = new DevExpress.XtraEditors.CheckEdit();
            this.but_AlleAbwaehlen = new DevExpress.XtraEditors.SimpleButton();
            this.treeListPosition = new DevExpress.XtraTreeList.TreeList();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_treeListPosition = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_but_AlleAbwaehlen = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_checkEditMarkiertePositionen = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditMarkiertePositionen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_treeListPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_AlleAbwaehlen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditMarkiertePositionen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.simpleButtonPositionUebernehmen);
            this.layoutControl1.Controls.Add(this.checkEditMarkiertePositionen);
            this.layoutControl1.Controls.Add(this.but_AlleAbwaehlen);
            this.layoutControl1.Controls.Add(this.treeListPosition);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(454, 506);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // simpleButtonPositionUebernehmen
            // 
            this.simpleButtonPositionUebernehmen.Location = new System.Drawing.Point(3, 457);
            this.simpleButtonPositionUebernehmen.Name = "simpleButtonPositionUebernehmen";
            this.simpleButtonPositionUebernehmen.Size = new System.Drawing.Size(448, 22);
            this.simpleButtonPositionUebernehmen.StyleController = this.layoutControl1;
            this.simpleButtonPositionUebernehmen.TabIndex = 8;
            this.simpleButtonPositionUebernehmen.Text = "Positionen übernehmen";
            this.simpleButtonPositionUebernehmen.Click += new System.EventHandler(this.simpleButtonPositionUebernehmen_Click);
            // 
            // checkEditMarkiertePositionen
            // 
            this.checkEditMarkiertePositionen.Location = new System.Drawing.Point(3, 483);
            this.checkEditMarkiertePositionen.Name = "checkEditMarkiertePositionen";
            this.checkEditMarkiertePositionen.Properties.Caption = "Markierte Positionen anzeigen";
            this.checkEditMarkiertePositionen.Properties.CheckedChanged += new System.EventHandler(this.checkEditMarkiertePositionen_Properties_CheckedChanged);
            this.checkEditMarkiertePositionen.Size = new System.Drawing.Size(448, 20);
            this.checkEditMarkiertePositionen.StyleController = this.layoutControl1;
            this.checkEditMarkiertePositionen.TabIndex = 7;
            this.checkEditMarkiertePositionen.CheckedChanged += new System.EventHandler(this.checkEditMarkiertePositionen_CheckedChanged);
            // 
            // but_AlleAbwaehlen
            // 
            this.but_AlleAbwaehlen.Location = new System.Drawing.Point(3, 3);
            this.but_AlleAbwaehlen.Name = "but_AlleAbwaehlen";
            this.but_AlleAbwaehlen.Size = new System.Drawing.Size(448, 22);
            this.but_AlleAbwaehlen.StyleController = this.layoutControl1;
            this.but_AlleAbwaehlen.TabIndex = 6;
            this.but_AlleAbwaehlen.Text = "Alle abwählen";
            this.but_AlleAbwaehlen.Click += new System.EventHandler(this.but_AlleAbwaehlen_Click);
            // 
            // treeListPosition
            // 
            this.treeListPosition.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(179)))), ((int)(((byte)(58)))));
            this.treeListPosition.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(179)))), ((int)(((byte)(58)))));
            this.treeListPosition.Appearance.FocusedRow.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.treeListPosition.Appearance.FocusedRow.Options.UseBackColor = true;
            this.treeListPosition.Appearance.FocusedRow.Options.UseFont = true;
            this.treeListPosition.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(179)))), ((int)(((byte)(58)))));
            this.treeListPosition.Appearance.HideSelectionRow.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(179)))), ((int)(((byte)(58)))));
            this.treeListPosition.Appearance.HideSelectionRow.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.treeListPosition.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.treeListPosition.Appearance.HideSelectionRow.Options.UseFont = true;
            this.treeListPosition.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.treeListPosition.Location = new System.Drawing.Point(3, 29);
            this.treeListPosition.Name = "treeListPosition";
            this.treeListPosition.OptionsFilter.FilterMode = DevExpress.XtraTreeList.FilterMode.Extended;
            this.treeListPosition.OptionsFind.AllowIncrementalSearch = true;
            this.treeListPosition.OptionsFind.ExpandNodesOnIncrementalSearch = true;
            this.treeListPosition.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeListPosition.OptionsView.AutoWidth = false;
            this.treeListPosition.OptionsView.CheckBoxStyle = DevExpress.XtraTreeList.DefaultNodeCheckBoxStyle.Check;
            this.treeListPosition.OptionsView.ShowAutoFilterRow = true;
            this.treeListPosition.OptionsView.ShowFilterPanelMode = DevExpress.XtraTreeList.ShowFilterPanelMode.Never;
            this.treeListPosition.OptionsView.ShowIndicator = false;
            this.treeListPosition.Size = new System.Drawing.Size(448, 424);
            this.treeListPosition.TabIndex = 4;
            this.treeListPosition.AfterCheckNode += new DevExpress.XtraTreeList.NodeEventHandler(this.treeListPosition_AfterCheckNode);
            this.treeListPosition.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeListPosition_FocusedNodeChanged);
            this.treeListPosition.CellValueChanged += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.treeListPosition_CellValueChanged);
            this.treeListPosition.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.treeListPosition_MouseDoubleClick);
            this.treeListPosition.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeListPosition_MouseDown);
            this.treeListPosition.MouseMove += new System.Windows.Forms.MouseEventHandler(this.treeListPosition_MouseMove);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_treeListPosition,
            this.lc_but_AlleAbwaehlen,
            this.lc_checkEditMarkiertePositionen,
            this.layoutControlItem1});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlGroup1.Size = new System.Drawing.Size(454, 506);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lc_treeListPosition
            // 
            this.lc_treeListPosition.Control = this.treeListPosition;
            this.lc_treeListPosition.CustomizationFormText = "lc_treeListPosition";
            this.lc_treeListPosition.Location = new System.Drawing.Point(0, 26);
            this.lc_treeListPosition.Name = "lc_treeListPosition";
            this.lc_treeListPosition.Size = new System.Drawing.Size(452, 428);
            this.lc_treeListPosition.TextSize = new System.Drawing.Size(0, 0);
            this.lc_treeListPosition.TextVisible = false;
            // 
            // lc_but_AlleAbwaehlen
            // 
            this.lc_but_AlleAbwaehlen.Control = this.but_AlleAbwaehlen;
            this.lc_but_AlleAbwaehlen.CustomizationFormText = "lc_but_AlleAbwaehlen";
            this.lc_but_AlleAbwaehlen.Location = new System.Drawing.Point(0, 0);
            this.lc_but_AlleAbwaehlen.Name = "lc_but_AlleAbwaehlen";
            this.lc_but_AlleAbwaehlen.Size = new System.Drawing.Size(452, 26);
            this.lc_but_AlleAbwaehlen.TextSize = new System.Drawing.Size(0, 0);
            this.lc_but_AlleAbwaehlen.TextVisible = false;
            // 
            // lc_checkEditMarkiertePositionen
            // 
            this.lc_checkEditMarkiertePositionen.Control = this.checkEditMarkiertePositionen;
            this.lc_checkEditMarkiertePositionen.CustomizationFormText = "lc_checkEditMarkiertePositionen";
            this.lc_checkEditMarkiertePositionen.Location = new System.Drawing.Point(0, 480);
            this.lc_checkEditMarkiertePositionen.Name = "lc_checkEditMarkiertePositionen";
            this.lc_checkEditMarkiertePositionen.Size = new System.Drawing.Size(452, 24);
            this.lc_checkEditMarkiertePositionen.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEditMarkiertePositionen.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.simpleButtonPositionUebernehmen;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 454);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(452, 26);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // xctrlPositionsauswahl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "xctrlPositionsauswahl";
            this.Size = new System.Drawing.Size(454, 506);
            this.Load += new System.EventHandler(this.xctrlPositionsauswahl_Load);
            this.SizeChanged += new System.EventHandler(this.xctrlPositionsauswahl_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditMarkiertePositionen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeListPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_treeListPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_but_AlleAbwaehlen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditMarkiertePositionen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraTreeList.TreeList treeListPosition;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnOZ;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnEinheit;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnKurztext;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem lc_treeListPosition;
        private SimpleButton but_AlleAbwaehlen;
        private DevExpress.XtraLayout.LayoutControlItem lc_but_AlleAbwaehlen;
        private CheckEdit checkEditMarkiertePositionen;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEditMarkiertePositionen;
        private SimpleButton simpleButtonPositionUebernehmen;
        private LayoutControlItem layoutControlItem1;
    }
}
