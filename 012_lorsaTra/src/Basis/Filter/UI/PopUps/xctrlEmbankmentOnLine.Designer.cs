using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace lorsaTra.Basis.Filter.UI.PopUps
{
    partial class xctrlEmbankmentOnLine
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.simpleButtonCreateEmbankment = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonPickLine = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlCurrentLine = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.simpleButtonCreateEmbankment);
            this.layoutControl1.Controls.Add(this.labelControlCurrentLine);
            this.layoutControl1.Controls.Add(this.simpleButtonPickLine);
            layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(583, 278, 650, 400);
            ((System.Windows.Forms.Control)layoutControl1).Size = new System.Drawing.Size(570, 651);
            this.layoutControl1.Controls.SetChildIndex(this.simpleButtonPickLine, 0);
            this.layoutControl1.Controls.SetChildIndex(this.labelControlCurrentLine, 0);
            this.layoutControl1.Controls.SetChildIndex(this.simpleButtonCreateEmbankment, 0);
            // 
            // Root
            // 
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                                                                                    this.layoutControlItem2,
                                                                                    this.layoutControlItem3,
                                                                                    this.layoutControlItem1});
            ((DevExpress.XtraLayout.BaseLayoutItem)(this.Root)).Size = new System.Drawing.Size(570, 651);
            // 
            // simpleButtonCreateEmbankment
            // 
            this.simpleButtonCreateEmbankment.Location = new System.Drawing.Point(12, 617);
            this.simpleButtonCreateEmbankment.Name = "simpleButtonCreateEmbankment";
            this.simpleButtonCreateEmbankment.Size = new System.Drawing.Size(546, 22);
            this.simpleButtonCreateEmbankment.StyleController = this.layoutControl1;
            this.simpleButtonCreateEmbankment.TabIndex = 9;
            this.simpleButtonCreateEmbankment.Text = "Create Embankment";
            this.simpleButtonCreateEmbankment.Click += new System.EventHandler(this.simpleButtonCreateEmbankment_Click);
            // 
            // simpleButtonPickLine
            // 
            this.simpleButtonPickLine.Location = new System.Drawing.Point(12, 591);
            this.simpleButtonPickLine.Name = "simpleButtonPickLine";
            this.simpleButtonPickLine.Size = new System.Drawing.Size(546, 22);
            this.simpleButtonPickLine.StyleController = this.layoutControl1;
            this.simpleButtonPickLine.TabIndex = 10;
            this.simpleButtonPickLine.Text = "Pick new Line";
            this.simpleButtonPickLine.Click += new System.EventHandler(this.simpleButtonPickNewLine_Click);
            // 
            // labelControlCurrentLine
            // 
            this.labelControlCurrentLine.Location = new System.Drawing.Point(12, 12);
            this.labelControlCurrentLine.Name = "labelControlCurrentLine";
            this.labelControlCurrentLine.Size = new System.Drawing.Size(4, 13);
            this.labelControlCurrentLine.StyleController = this.layoutControl1;
            this.labelControlCurrentLine.TabIndex = 11;
            this.labelControlCurrentLine.Text = " ";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.simpleButtonPickLine;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 579);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(550, 26);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.labelControlCurrentLine;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(550, 17);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.simpleButtonCreateEmbankment;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 605);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(550, 26);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // xctrlEmbankmentOnLine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "xctrlEmbankmentOnLine";
            ((System.Windows.Forms.Control)this).Size = new System.Drawing.Size(570, 651);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.layoutControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private SimpleButton simpleButtonCreateEmbankment;
        private SimpleButton simpleButtonPickLine;
        private LabelControl labelControlCurrentLine;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem3;
    }
}
