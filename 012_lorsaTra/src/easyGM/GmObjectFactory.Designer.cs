namespace lorsaTra.easyGM
{
    using zendaZa.Interactive;
    using torvaRel;
    using solsaBex;
    using calvaTec.DataStructures;
    using calvaTec;
    using sytaTec;
    using caltaBex;
    using fennoNor.Extensions.Generic;
    using zalroRia;

    using System.Collections.Generic;
    using System.Windows.Forms;

    using valtenia.VectorGeometry;

    using DevExpress.Utils;
    using DevExpress.XtraLayout;
    using DevExpress.XtraLayout.Utils;

    public partial class GmObjectFactory
    {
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
            components = new System.ComponentModel.Container();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.xctrlLVCreation1 = new lorsaTra.easyGM.garvotor_positionsWahl.xctrlLVCreation();
            this.xctrlKonstruktionSymboleSelektion2 = new xctrlKonstruktionSymboleSelektion();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.tabbedControlGroupModes = new DevExpress.XtraLayout.TabbedControlGroup();
            this.layoutControlGroupSymbol = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupArea = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroupLine = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemLVPosSelection = new DevExpress.XtraLayout.LayoutControlItem();
            this.toolTipController = new DevExpress.Utils.ToolTipController(components);
            ((System.ComponentModel.ISupportInitialize)(layoutControl1)).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tabbedControlGroupModes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroupSymbol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroupArea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroupLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemLVPosSelection)).BeginInit();
            this.SuspendLayout();

            this.layoutControl1.Controls.Add(this.xctrlLVCreation1);
            this.layoutControl1.Controls.Add(this.xctrlKonstruktionSymboleSelektion2);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(623, 280, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(355, 506);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";

            this.xctrlLVCreation1.Location = new System.Drawing.Point(15, 36);
            this.xctrlLVCreation1.Name = "xctrlLVCreation1";
            this.xctrlLVCreation1.Size = new System.Drawing.Size(325, 58);
            this.xctrlLVCreation1.TabIndex = 7;

            this.xctrlKonstruktionSymboleSelektion2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.xctrlKonstruktionSymboleSelektion2.Location = new System.Drawing.Point(15, 127);
            this.xctrlKonstruktionSymboleSelektion2.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.xctrlKonstruktionSymboleSelektion2.LookAndFeel.UseDefaultLookAndFeel = false;
            this.xctrlKonstruktionSymboleSelektion2.Name = "xctrlKonstruktionSymboleSelektion2";
            this.xctrlKonstruktionSymboleSelektion2.Size = new System.Drawing.Size(325, 364);
            this.xctrlKonstruktionSymboleSelektion2.TabIndex = 6;
            this.xctrlKonstruktionSymboleSelektion2.CreatingSymbol += this.xctrlKonstruktionSymboleSelektion2_CreatingSymbol;

            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.tabbedControlGroupModes,
            this.layoutControlGroup1});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(355, 506);
            this.Root.TextVisible = false;

            this.tabbedControlGroupModes.AppearanceTabPage.Header.FontStyleDelta = System.Drawing.FontStyle.Bold;
            this.tabbedControlGroupModes.AppearanceTabPage.Header.Options.UseFont = true;
            this.tabbedControlGroupModes.HeaderAutoFill = DevExpress.Utils.DefaultBoolean.True;
            this.tabbedControlGroupModes.HeaderOrientation = DevExpress.XtraTab.TabOrientation.Horizontal;
            this.tabbedControlGroupModes.Location = new System.Drawing.Point(0, 89);
            this.tabbedControlGroupModes.Name = "tabbedControlGroupModes";
            this.tabbedControlGroupModes.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.tabbedControlGroupModes.SelectedTabPage = this.layoutControlGroupArea;
            this.tabbedControlGroupModes.Size = new System.Drawing.Size(335, 397);
            this.tabbedControlGroupModes.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroupArea,
            this.layoutControlGroupLine,
            this.layoutControlGroupSymbol});
            this.tabbedControlGroupModes.TextLocation = DevExpress.Utils.Locations.Default;

            this.layoutControlGroupSymbol.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.layoutControlGroupSymbol.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupSymbol.Name = "layoutControlGroupSymbol";
            this.layoutControlGroupSymbol.Size = new System.Drawing.Size(329, 368);
            this.layoutControlGroupSymbol.Text = "Geometriesymbol";

            this.layoutControlItem1.Control = this.xctrlKonstruktionSymboleSelektion2;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(329, 368);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;

            this.layoutControlGroupArea.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupArea.Name = "layoutControlGroupArea";
            this.layoutControlGroupArea.Size = new System.Drawing.Size(329, 368);
            this.layoutControlGroupArea.Text = "Flächen";

            this.layoutControlGroupLine.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupLine.Name = "layoutControlGroupLine";
            this.layoutControlGroupLine.Size = new System.Drawing.Size(329, 368);
            this.layoutControlGroupLine.Text = "Linien";

            this.layoutControlGroup1.GroupStyle = DevExpress.Utils.GroupStyle.Title;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemLVPosSelection});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(335, 89);
            this.layoutControlGroup1.Text = "Leistungsverzeichnis";

            this.layoutControlItemLVPosSelection.Control = this.xctrlLVCreation1;
            this.layoutControlItemLVPosSelection.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemLVPosSelection.Name = "layoutControlItemLVPosSelection";
            this.layoutControlItemLVPosSelection.Size = new System.Drawing.Size(329, 62);
            this.layoutControlItemLVPosSelection.Text = "Leistungsverzeichnis";
            this.layoutControlItemLVPosSelection.TextLocation = DevExpress.Utils.Locations.Right;
            this.layoutControlItemLVPosSelection.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemLVPosSelection.TextVisible = false;

            this.toolTipController.AllowHtmlText = true;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "GmObjectFactory";
            this.Size = new System.Drawing.Size(355, 506);
            ((System.ComponentModel.ISupportInitialize)(layoutControl1)).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(tabbedControlGroupModes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroupSymbol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroupArea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroupLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItemLVPosSelection)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private LayoutControl layoutControl1;
        private LayoutControlGroup Root;
        private TabbedControlGroup tabbedControlGroupModes;
        private LayoutControlGroup layoutControlGroupLine;
        private LayoutControlGroup layoutControlGroupSymbol;
        private xctrlKonstruktionSymboleSelektion xctrlKonstruktionSymboleSelektion2;
        private LayoutControlItem layoutControlItem1;
        private lorsaTra.easyGM.garvotor_positionsWahl.xctrlLVCreation xctrlLVCreation1;
        private LayoutControlItem layoutControlItemLVPosSelection;
        private LayoutControlGroup layoutControlGroup1;
        private ToolTipController toolTipController;
        private LayoutControlGroup layoutControlGroupArea;
    }
}
