namespace ObroNo
{
    partial class xfrmMaterialDefinition
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.BarButtonItem barButtonItemNew;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDelete;
        private DevExpress.XtraBars.BarButtonItem barButtonItemClose;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private xctrlMaterialDefinition xctrlMaterialDefinition1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private DevExpress.XtraBars.BarButtonItem barButtonItemLoadMaterial;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSaveMaterial;
        private DevExpress.XtraBars.BarButtonItem barButtonItemInfo;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup4;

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

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            barButtonItemNew = new DevExpress.XtraBars.BarButtonItem();
            barButtonItemDelete = new DevExpress.XtraBars.BarButtonItem();
            barButtonItemClose = new DevExpress.XtraBars.BarButtonItem();
            barButtonItemLoadMaterial = new DevExpress.XtraBars.BarButtonItem();
            barButtonItemSaveMaterial = new DevExpress.XtraBars.BarButtonItem();
            barButtonItemInfo = new DevExpress.XtraBars.BarButtonItem();
            ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonPageGroup4 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            xctrlMaterialDefinition1 = new xctrlMaterialDefinition();
            ((System.ComponentModel.ISupportInitialize)ribbonControl1).BeginInit();
            SuspendLayout();
            // 
            // ribbonControl1
            // 
            ribbonControl1.ColorScheme = DevExpress.XtraBars.Ribbon.RibbonControlColorScheme.Green;
            ribbonControl1.EmptyAreaImageOptions.ImagePadding = new System.Windows.Forms.Padding(50, 58, 50, 58);
            ribbonControl1.ExpandCollapseItem.Id = 0;
            ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] { ribbonControl1.ExpandCollapseItem, barButtonItemNew, barButtonItemDelete, barButtonItemClose, barButtonItemLoadMaterial, barButtonItemSaveMaterial, barButtonItemInfo });
            ribbonControl1.Location = new System.Drawing.Point(0, 0);
            ribbonControl1.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            ribbonControl1.MaxItemId = 10;
            ribbonControl1.Name = "ribbonControl1";
            ribbonControl1.OptionsMenuMinWidth = 550;
            ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] { ribbonPage1 });
            ribbonControl1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.MacOffice;
            ribbonControl1.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl1.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl1.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            ribbonControl1.ShowToolbarCustomizeItem = false;
            ribbonControl1.Size = new System.Drawing.Size(1717, 236);
            ribbonControl1.Toolbar.ShowCustomizeItem = false;
            // 
            // barButtonItemNew
            // 
            barButtonItemNew.Caption = "Neu";
            barButtonItemNew.Id = 1;
            barButtonItemNew.Name = "barButtonItemNew";
            barButtonItemNew.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            barButtonItemNew.ItemClick += barButtonItemNew_ItemClick;
            // 
            // barButtonItemDelete
            // 
            barButtonItemDelete.Caption = "Löschen";
            barButtonItemDelete.Id = 5;
            barButtonItemDelete.Name = "barButtonItemDelete";
            barButtonItemDelete.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            barButtonItemDelete.ItemClick += barButtonItemDelete_ItemClick;
            // 
            // barButtonItemClose
            // 
            barButtonItemClose.Caption = "Schließen";
            barButtonItemClose.Id = 6;
            barButtonItemClose.Name = "barButtonItemClose";
            barButtonItemClose.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            barButtonItemClose.ItemClick += barButtonItemClose_ItemClick;
            // 
            // barButtonItemLoadMaterial
            // 
            barButtonItemLoadMaterial.Caption = "Laden";
            barButtonItemLoadMaterial.Id = 7;
            barButtonItemLoadMaterial.Name = "barButtonItemLoadMaterial";
            barButtonItemLoadMaterial.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            barButtonItemLoadMaterial.ItemClick += barButtonItemLoadMaterial_ItemClick;
            // 
            // barButtonItemSaveMaterial
            // 
            barButtonItemSaveMaterial.Caption = "Speichern";
            barButtonItemSaveMaterial.Id = 8;
            barButtonItemSaveMaterial.Name = "barButtonItemSaveMaterial";
            barButtonItemSaveMaterial.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            barButtonItemSaveMaterial.ItemClick += barButtonItemSaveMaterial_ItemClick;
            // 
            // barButtonItemInfo
            // 
            barButtonItemInfo.Caption = "Info";
            barButtonItemInfo.Id = 9;
            barButtonItemInfo.Name = "barButtonItemInfo";
            barButtonItemInfo.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            barButtonItemInfo.ItemClick += barButtonItemInfo_ItemClick;
            // 
            // ribbonPage1
            // 
            ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { ribbonPageGroup1, ribbonPageGroup3, ribbonPageGroup4, ribbonPageGroup2 });
            ribbonPage1.Name = "ribbonPage1";
            ribbonPage1.Text = "ribbonPage1";
            // 
            // ribbonPageGroup1
            // 
            ribbonPageGroup1.ItemLinks.Add(barButtonItemNew);
            ribbonPageGroup1.ItemLinks.Add(barButtonItemDelete);
            ribbonPageGroup1.Name = "ribbonPageGroup1";
            ribbonPageGroup1.Text = "Editieren";
            // 
            // ribbonPageGroup3
            // 
            ribbonPageGroup3.AllowTextClipping = false;
            ribbonPageGroup3.ItemLinks.Add(barButtonItemLoadMaterial);
            ribbonPageGroup3.ItemLinks.Add(barButtonItemSaveMaterial);
            ribbonPageGroup3.Name = "ribbonPageGroup3";
            ribbonPageGroup3.Text = "Laden und Speichern";
            // 
            // ribbonPageGroup4
            // 
            ribbonPageGroup4.ItemLinks.Add(barButtonItemInfo);
            ribbonPageGroup4.Name = "ribbonPageGroup4";
            ribbonPageGroup4.Text = "Info";
            // 
            // ribbonPageGroup2
            // 
            ribbonPageGroup2.AllowTextClipping = false;
            ribbonPageGroup2.ItemLinks.Add(barButtonItemClose);
            ribbonPageGroup2.Name = "ribbonPageGroup2";
            ribbonPageGroup2.Text = " ";
            // 
            // xctrlMaterialDefinition1
            // 
            xctrlMaterialDefinition1.Dock = System.Windows.Forms.DockStyle.Fill;
            xctrlMaterialDefinition1.Location = new System.Drawing.Point(0, 236);
            xctrlMaterialDefinition1.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            xctrlMaterialDefinition1.Name = "xctrlMaterialDefinition1";
            xctrlMaterialDefinition1.Size = new System.Drawing.Size(1717, 819);
            xctrlMaterialDefinition1.TabIndex = 3;
            // 
            // xfrmMaterialDefinition
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(10F, 25F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1717, 1055);
            Controls.Add(xctrlMaterialDefinition1);
            Controls.Add(ribbonControl1);
            Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            Name = "xfrmMaterialDefinition";
            Ribbon = ribbonControl1;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Materialdefinition";
            TopMost = true;
            FormClosing += xfrmMaterialDefinition_FormClosing;
            Load += xfrmMaterialDefinition_Load;
            ((System.ComponentModel.ISupportInitialize)ribbonControl1).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion
    }
}
