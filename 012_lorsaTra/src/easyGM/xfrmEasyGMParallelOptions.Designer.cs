using DevExpress.XtraEditors;

namespace lorsaTra.easyGM
{
    public class xfrmEasyGMParallelOptions : lorsaTra.Basis.Linienspeicher.xFrmParallelOptions
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private DevExpress.XtraLayout.LayoutControlItem lci_checkEditCopyPos;
        private DevExpress.XtraEditors.CheckEdit checkEditCopyPos;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        public xfrmEasyGMParallelOptions() : this(false)
        {
        }
        public xfrmEasyGMParallelOptions(bool isFree) : base(isFree)
        {
            this.InitializeComponent();
            this.layoutControl1.BestFit();
        }

        public bool DoCopyPosition
        {
            get { return checkEditCopyPos.Checked; }
            set { checkEditCopyPos.Checked = value; }
        }

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.checkEditCopyPos = new DevExpress.XtraEditors.CheckEdit();
            this.lci_checkEditCopyPos = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lci_textEditDist)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_textEditName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_butChange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_butClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditCopyPos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_checkEditCopyPos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // Root
            // 
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lci_checkEditCopyPos,
            this.emptySpaceItem2});
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.Root.Size = new System.Drawing.Size(431, 202);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.checkEditCopyPos);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(4);
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-1333, 335, 975, 600);
            this.layoutControl1.Size = new System.Drawing.Size(431, 202);
            this.layoutControl1.Controls.SetChildIndex(this.checkEditCopyPos, 0);
            // 
            // lci_textEditDist
            // 
            this.lci_textEditDist.MaxSize = new System.Drawing.Size(0, 33);
            this.lci_textEditDist.MinSize = new System.Drawing.Size(234, 33);
            this.lci_textEditDist.Size = new System.Drawing.Size(425, 33);
            // 
            // lci_textEditName
            // 
            this.lci_textEditName.Location = new System.Drawing.Point(0, 33);
            this.lci_textEditName.MaxSize = new System.Drawing.Size(0, 33);
            this.lci_textEditName.MinSize = new System.Drawing.Size(234, 33);
            this.lci_textEditName.Size = new System.Drawing.Size(425, 33);
            // 
            // lci_butChange
            // 
            this.lci_butChange.Location = new System.Drawing.Point(0, 156);
            this.lci_butChange.MinSize = new System.Drawing.Size(53, 37);
            this.lci_butChange.Size = new System.Drawing.Size(212, 40);
            // 
            // lci_butClose
            // 
            this.lci_butClose.Location = new System.Drawing.Point(212, 156);
            this.lci_butClose.MinSize = new System.Drawing.Size(66, 37);
            this.lci_butClose.Size = new System.Drawing.Size(213, 40);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 129);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(96, 27);
            this.emptySpaceItem1.Size = new System.Drawing.Size(425, 27);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 66);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(0, 35);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(393, 35);
            this.layoutControlItem5.Size = new System.Drawing.Size(425, 35);
            // 
            // checkEditCopyPos
            // 
            this.checkEditCopyPos.Location = new System.Drawing.Point(5, 106);
            this.checkEditCopyPos.Margin = new System.Windows.Forms.Padding(4);
            this.checkEditCopyPos.Name = "checkEditCopyPos";
            this.checkEditCopyPos.Properties.Caption = "Positionen verknüpfen";
            this.checkEditCopyPos.Size = new System.Drawing.Size(177, 24);
            this.checkEditCopyPos.StyleController = this.layoutControl1;
            this.checkEditCopyPos.TabIndex = 3;
            // 
            // lci_checkEditCopyPos
            // 
            this.lci_checkEditCopyPos.Control = this.checkEditCopyPos;
            this.lci_checkEditCopyPos.Location = new System.Drawing.Point(0, 101);
            this.lci_checkEditCopyPos.Name = "lci_checkEditCopyPos";
            this.lci_checkEditCopyPos.Size = new System.Drawing.Size(181, 28);
            this.lci_checkEditCopyPos.TextSize = new System.Drawing.Size(0, 0);
            this.lci_checkEditCopyPos.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(181, 101);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(244, 28);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // xfrmEasyGMParallelOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(431, 202);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "xfrmEasyGMParallelOptions";
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lci_textEditDist)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_textEditName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_butChange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_butClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditCopyPos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lci_checkEditCopyPos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
