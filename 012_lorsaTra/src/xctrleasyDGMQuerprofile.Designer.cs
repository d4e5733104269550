namespace lorsaTra
{
    partial class xctrleasyDGMQuerprofile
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
            layoutControlSchnitte = new DevExpress.XtraLayout.LayoutControl();
            listBoxControlSchnitte = new DevExpress.XtraEditors.CheckedListBoxControl();
            xctrlEasyDGMQuerprofilControl = new xctrlEasyDGMQuerprofil();
            layoutControlGroupSchnitte = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)layoutControlSchnitte).BeginInit();
            layoutControlSchnitte.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)listBoxControlSchnitte).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupSchnitte).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            SuspendLayout();
            // 
            // layoutControlSchnitte
            // 
            layoutControlSchnitte.AllowCustomization = false;
            layoutControlSchnitte.Controls.Add(listBoxControlSchnitte);
            layoutControlSchnitte.Controls.Add(xctrlEasyDGMQuerprofilControl);
            layoutControlSchnitte.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControlSchnitte.Location = new System.Drawing.Point(0, 0);
            layoutControlSchnitte.Name = "layoutControlSchnitte";
            layoutControlSchnitte.Root = layoutControlGroupSchnitte;
            layoutControlSchnitte.Size = new System.Drawing.Size(310, 441);
            layoutControlSchnitte.TabIndex = 1;
            layoutControlSchnitte.Text = "layoutControl1";
            // 
            // listBoxControlSchnitte
            // 
            listBoxControlSchnitte.Location = new System.Drawing.Point(3, 3);
            listBoxControlSchnitte.Name = "listBoxControlSchnitte";
            listBoxControlSchnitte.Size = new System.Drawing.Size(304, 215);
            listBoxControlSchnitte.StyleController = layoutControlSchnitte;
            listBoxControlSchnitte.TabIndex = 6;
            listBoxControlSchnitte.ItemCheck += listBoxControlSchnitte_ItemCheck;
            listBoxControlSchnitte.SelectedIndexChanged += listBoxControlSchnitte_SelectedIndexChanged;
            listBoxControlSchnitte.MouseDown += listBoxControlSchnitte_MouseDown;
            // 
            // xctrlEasyDGMQuerprofilControl
            // 
            xctrlEasyDGMQuerprofilControl.Location = new System.Drawing.Point(3, 222);
            xctrlEasyDGMQuerprofilControl.Name = "xctrlEasyDGMQuerprofilControl";
            xctrlEasyDGMQuerprofilControl.Size = new System.Drawing.Size(304, 216);
            xctrlEasyDGMQuerprofilControl.TabIndex = 5;
            // 
            // layoutControlGroupSchnitte
            // 
            layoutControlGroupSchnitte.CustomizationFormText = "layoutControlGroupSchnitte";
            layoutControlGroupSchnitte.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroupSchnitte.GroupBordersVisible = false;
            layoutControlGroupSchnitte.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem2, layoutControlItem1 });
            layoutControlGroupSchnitte.Location = new System.Drawing.Point(0, 0);
            layoutControlGroupSchnitte.Name = "layoutControlGroupSchnitte";
            layoutControlGroupSchnitte.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            layoutControlGroupSchnitte.Size = new System.Drawing.Size(310, 441);
            layoutControlGroupSchnitte.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = xctrlEasyDGMQuerprofilControl;
            layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            layoutControlItem2.Location = new System.Drawing.Point(0, 219);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(308, 220);
            layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = listBoxControlSchnitte;
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(308, 219);
            layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem1.TextVisible = false;
            // 
            // xctrleasyDGMQuerprofile
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(layoutControlSchnitte);
            Name = "xctrleasyDGMQuerprofile";
            Size = new System.Drawing.Size(310, 441);
            Load += xctrlEasyDGMSchnitte_Load;
            ((System.ComponentModel.ISupportInitialize)layoutControlSchnitte).EndInit();
            layoutControlSchnitte.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)listBoxControlSchnitte).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroupSchnitte).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ResumeLayout(false);
        }

        #endregion
        private DevExpress.XtraLayout.LayoutControl layoutControlSchnitte;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupSchnitte;
        private xctrlEasyDGMQuerprofil xctrlEasyDGMQuerprofilControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.CheckedListBoxControl listBoxControlSchnitte;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    }
}
