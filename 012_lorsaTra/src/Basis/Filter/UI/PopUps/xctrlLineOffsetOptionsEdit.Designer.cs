namespace lorsaTra.Basis.Filter.UI.PopUps {

    partial class xctrlLineOffsetOptionsEdit<T> {

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.simpleButtonApply = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItemApply = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemApply)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.simpleButtonApply);
            this.layoutControl1.Size = new System.Drawing.Size(529, 633);
            this.layoutControl1.Controls.SetChildIndex(this.simpleButtonApply, 0);
            // 
            // Root
            // 
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemApply});
            this.Root.Size = new System.Drawing.Size(529, 633);
            // 
            // simpleButtonApply
            // 
            this.simpleButtonApply.Location = new System.Drawing.Point(12, 599);
            this.simpleButtonApply.Name = "simpleButtonApply";
            this.simpleButtonApply.Size = new System.Drawing.Size(505, 22);
            this.simpleButtonApply.StyleController = this.layoutControl1;
            this.simpleButtonApply.TabIndex = 6;
            this.simpleButtonApply.Text = "Übernehmen";
            this.simpleButtonApply.Click += new System.EventHandler(this.simpleButtonApply_Click);
            // 
            // layoutControlItemApply
            // 
            this.layoutControlItemApply.Control = this.simpleButtonApply;
            this.layoutControlItemApply.Location = new System.Drawing.Point(0, 587);
            this.layoutControlItemApply.Name = "layoutControlItemApply";
            this.layoutControlItemApply.Size = new System.Drawing.Size(509, 26);
            this.layoutControlItemApply.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemApply.TextVisible = false;
            // 
            // xctrlLineOffsetOptionsEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "xctrlLineOffsetOptionsEdit";
            this.Size = new System.Drawing.Size(529, 633);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemApply)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.SimpleButton simpleButtonApply;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemApply;
    }
}
