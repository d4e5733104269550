namespace MelreRen
{
    partial class xctrlDublikatAnzeige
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
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            labelControlAmountAdded = new DevExpress.XtraEditors.LabelControl();
            labelControlAmountDublicates = new DevExpress.XtraEditors.LabelControl();
            simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            listBoxControlDublicates = new DevExpress.XtraEditors.ListBoxControl();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            splitterItem2 = new DevExpress.XtraLayout.SplitterItem();
            layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItemUebersicht = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)listBoxControlDublicates).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)splitterItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemUebersicht).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.AllowCustomization = false;
            layoutControl1.Controls.Add(labelControlAmountAdded);
            layoutControl1.Controls.Add(labelControlAmountDublicates);
            layoutControl1.Controls.Add(simpleButtonOK);
            layoutControl1.Controls.Add(listBoxControlDublicates);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            layoutControl1.Name = @"layoutControl1";
            layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(429, 117, 250, 350);
            layoutControl1.Root = layoutControlGroup1;
            layoutControl1.Size = new System.Drawing.Size(446, 453);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // labelControlAmountAdded
            // 
            labelControlAmountAdded.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlAmountAdded.Location = new System.Drawing.Point(226, 388);
            labelControlAmountAdded.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            labelControlAmountAdded.Name = "labelControlAmountAdded";
            labelControlAmountAdded.Size = new System.Drawing.Size(202, 16);
            labelControlAmountAdded.StyleController = layoutControl1;
            labelControlAmountAdded.TabIndex = 8;
            labelControlAmountAdded.Text = @"labelControlAmountAdded";
            // 
            // labelControlAmountDublicates
            // 
            labelControlAmountDublicates.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControlAmountDublicates.Location = new System.Drawing.Point(18, 388);
            labelControlAmountDublicates.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            labelControlAmountDublicates.Name = "labelControlAmountDublicates";
            labelControlAmountDublicates.Size = new System.Drawing.Size(204, 16);
            labelControlAmountDublicates.StyleController = layoutControl1;
            labelControlAmountDublicates.TabIndex = 7;
            labelControlAmountDublicates.Text = @"labelControlAmountDublicates";
            // 
            // simpleButtonOK
            // 
            simpleButtonOK.Location = new System.Drawing.Point(14, 412);
            simpleButtonOK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            simpleButtonOK.Name = "simpleButtonOK";
            simpleButtonOK.Size = new System.Drawing.Size(418, 27);
            simpleButtonOK.StyleController = layoutControl1;
            simpleButtonOK.TabIndex = 5;
            simpleButtonOK.Text = @"OK";
            simpleButtonOK.Click += simpleButtonOK_Click;
            // 
            // listBoxControlDublicates
            // 
            listBoxControlDublicates.Cursor = System.Windows.Forms.Cursors.Default;
            listBoxControlDublicates.Location = new System.Drawing.Point(18, 37);
            listBoxControlDublicates.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            listBoxControlDublicates.Name = "listBoxControlDublicates";
            listBoxControlDublicates.Size = new System.Drawing.Size(410, 307);
            listBoxControlDublicates.StyleController = layoutControl1;
            listBoxControlDublicates.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem2, splitterItem2, layoutControlGroup2, layoutControlGroup3 });
            layoutControlGroup1.Name = "Root";
            layoutControlGroup1.Size = new System.Drawing.Size(446, 453);
            layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = simpleButtonOK;
            layoutControlItem2.Location = new System.Drawing.Point(0, 398);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(422, 31);
            layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem2.TextVisible = false;
            // 
            // splitterItem2
            // 
            splitterItem2.AllowHotTrack = true;
            splitterItem2.Location = new System.Drawing.Point(0, 338);
            splitterItem2.Name = "splitterItem2";
            splitterItem2.Size = new System.Drawing.Size(422, 12);
            // 
            // layoutControlGroup2
            // 
            layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItemUebersicht, layoutControlItem3, emptySpaceItem1 });
            layoutControlGroup2.Location = new System.Drawing.Point(0, 350);
            layoutControlGroup2.Name = "layoutControlGroup2";
            layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            layoutControlGroup2.Size = new System.Drawing.Size(422, 48);
            layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlItemUebersicht
            // 
            layoutControlItemUebersicht.Control = labelControlAmountDublicates;
            layoutControlItemUebersicht.Location = new System.Drawing.Point(0, 20);
            layoutControlItemUebersicht.Name = "layoutControlItemUebersicht";
            layoutControlItemUebersicht.Size = new System.Drawing.Size(208, 20);
            layoutControlItemUebersicht.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItemUebersicht.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = labelControlAmountAdded;
            layoutControlItem3.Location = new System.Drawing.Point(208, 20);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(206, 20);
            layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem3.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.Location = new System.Drawing.Point(0, 0);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            emptySpaceItem1.Size = new System.Drawing.Size(414, 20);
            emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup3
            // 
            layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1 });
            layoutControlGroup3.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup3.Name = "layoutControlGroup3";
            layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            layoutControlGroup3.Size = new System.Drawing.Size(422, 338);
            layoutControlGroup3.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = listBoxControlDublicates;
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(414, 330);
            layoutControlItem1.Text = "Dublikate";
            layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem1.TextSize = new System.Drawing.Size(57, 16);
            // 
            // xctrlDublikatAnzeige
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            Name = "xctrlDublikatAnzeige";
            Size = new System.Drawing.Size(446, 453);
            Load += xctrlDublikatAnzeige_Load;
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)listBoxControlDublicates).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)splitterItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemUebersicht).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.ListBoxControl listBoxControlDublicates;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.LabelControl labelControlAmountDublicates;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemUebersicht;
        private DevExpress.XtraEditors.LabelControl labelControlAmountAdded;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.SplitterItem splitterItem2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    }
}
