namespace lorsaTra.easyDGM
{
    partial class xctrlEasyDGMQuerprofilAufteilen
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl_MAIN;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControl layoutControlMAIN;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.SimpleButton simpleButton_CANCEL;
        private DevExpress.XtraEditors.TextEdit textEdit_DISTANCE;
        private DevExpress.XtraEditors.TextEdit textEdit_ENDSTATION;
        private DevExpress.XtraEditors.TextEdit textEdit_STARTSTATION;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.TextEdit textEdit_SIDEOFFSET;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;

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
            layoutControl_MAIN = new DevExpress.XtraLayout.LayoutControl();
            layoutControlMAIN = new DevExpress.XtraLayout.LayoutControl();
            textEdit_SIDEOFFSET = new DevExpress.XtraEditors.TextEdit();
            simpleButton_CANCEL = new DevExpress.XtraEditors.SimpleButton();
            textEdit_DISTANCE = new DevExpress.XtraEditors.TextEdit();
            textEdit_ENDSTATION = new DevExpress.XtraEditors.TextEdit();
            textEdit_STARTSTATION = new DevExpress.XtraEditors.TextEdit();
            simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl_MAIN).BeginInit();
            layoutControl_MAIN.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)layoutControlMAIN).BeginInit();
            layoutControlMAIN.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)textEdit_SIDEOFFSET.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_DISTANCE.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_ENDSTATION.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_STARTSTATION.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem7).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            SuspendLayout();
            // 
            // layoutControl_MAIN
            // 
            layoutControl_MAIN.AllowCustomization = false;
            layoutControl_MAIN.Controls.Add(layoutControlMAIN);
            layoutControl_MAIN.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl_MAIN.Location = new System.Drawing.Point(0, 0);
            layoutControl_MAIN.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            layoutControl_MAIN.Name = "layoutControl_MAIN";
            layoutControl_MAIN.Root = layoutControlGroup1;
            layoutControl_MAIN.Size = new System.Drawing.Size(467, 217);
            layoutControl_MAIN.TabIndex = 0;
            layoutControl_MAIN.Text = "layoutControl2";
            // 
            // layoutControlMAIN
            // 
            layoutControlMAIN.AllowCustomization = false;
            layoutControlMAIN.Controls.Add(textEdit_SIDEOFFSET);
            layoutControlMAIN.Controls.Add(simpleButton_CANCEL);
            layoutControlMAIN.Controls.Add(textEdit_DISTANCE);
            layoutControlMAIN.Controls.Add(textEdit_ENDSTATION);
            layoutControlMAIN.Controls.Add(textEdit_STARTSTATION);
            layoutControlMAIN.Controls.Add(simpleButton_OK);
            layoutControlMAIN.Location = new System.Drawing.Point(14, 14);
            layoutControlMAIN.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            layoutControlMAIN.Name = "layoutControlMAIN";
            layoutControlMAIN.Root = this.Root;
            layoutControlMAIN.Size = new System.Drawing.Size(439, 189);
            layoutControlMAIN.TabIndex = 4;
            layoutControlMAIN.Text = "layoutControl1";
            // 
            // textEdit_SIDEOFFSET
            // 
            textEdit_SIDEOFFSET.Location = new System.Drawing.Point(186, 92);
            textEdit_SIDEOFFSET.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            textEdit_SIDEOFFSET.Name = "textEdit_SIDEOFFSET";
            textEdit_SIDEOFFSET.Size = new System.Drawing.Size(239, 22);
            textEdit_SIDEOFFSET.StyleController = layoutControlMAIN;
            textEdit_SIDEOFFSET.TabIndex = 9;
            // 
            // simpleButton_CANCEL
            // 
            simpleButton_CANCEL.Location = new System.Drawing.Point(220, 148);
            simpleButton_CANCEL.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            simpleButton_CANCEL.Name = "simpleButton_CANCEL";
            simpleButton_CANCEL.Size = new System.Drawing.Size(205, 27);
            simpleButton_CANCEL.StyleController = layoutControlMAIN;
            simpleButton_CANCEL.TabIndex = 8;
            simpleButton_CANCEL.Text = "Abbrechen";
            simpleButton_CANCEL.Click += simpleButton_CANCEL_Click;
            // 
            // textEdit_DISTANCE
            // 
            textEdit_DISTANCE.Location = new System.Drawing.Point(186, 66);
            textEdit_DISTANCE.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            textEdit_DISTANCE.Name = "textEdit_DISTANCE";
            textEdit_DISTANCE.Size = new System.Drawing.Size(239, 22);
            textEdit_DISTANCE.StyleController = layoutControlMAIN;
            textEdit_DISTANCE.TabIndex = 6;
            // 
            // textEdit_ENDSTATION
            // 
            textEdit_ENDSTATION.Location = new System.Drawing.Point(186, 40);
            textEdit_ENDSTATION.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            textEdit_ENDSTATION.Name = "textEdit_ENDSTATION";
            textEdit_ENDSTATION.Size = new System.Drawing.Size(239, 22);
            textEdit_ENDSTATION.StyleController = layoutControlMAIN;
            textEdit_ENDSTATION.TabIndex = 5;
            // 
            // textEdit_STARTSTATION
            // 
            textEdit_STARTSTATION.Location = new System.Drawing.Point(186, 14);
            textEdit_STARTSTATION.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            textEdit_STARTSTATION.Name = "textEdit_STARTSTATION";
            textEdit_STARTSTATION.Size = new System.Drawing.Size(239, 22);
            textEdit_STARTSTATION.StyleController = layoutControlMAIN;
            textEdit_STARTSTATION.TabIndex = 4;
            // 
            // simpleButton_OK
            // 
            simpleButton_OK.Location = new System.Drawing.Point(14, 148);
            simpleButton_OK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            simpleButton_OK.Name = "simpleButton_OK";
            simpleButton_OK.Size = new System.Drawing.Size(202, 27);
            simpleButton_OK.StyleController = layoutControlMAIN;
            simpleButton_OK.TabIndex = 7;
            simpleButton_OK.Text = "OK";
            simpleButton_OK.Click += simpleButton_OK_Click;
            // 
            // Root
            // 
            this.Root.CustomizationFormText = "Root";
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem2, layoutControlItem3, layoutControlItem4, emptySpaceItem1, layoutControlItem5, layoutControlItem6, layoutControlItem7 });
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(439, 189);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = textEdit_STARTSTATION;
            layoutControlItem2.CustomizationFormText = "Startstation";
            layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(415, 26);
            layoutControlItem2.Text = "Startstation";
            layoutControlItem2.TextSize = new System.Drawing.Size(169, 16);
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = textEdit_ENDSTATION;
            layoutControlItem3.CustomizationFormText = "Endstation";
            layoutControlItem3.Location = new System.Drawing.Point(0, 26);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(415, 26);
            layoutControlItem3.Text = "Endstation";
            layoutControlItem3.TextSize = new System.Drawing.Size(169, 16);
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = textEdit_DISTANCE;
            layoutControlItem4.CustomizationFormText = "Abstand";
            layoutControlItem4.Location = new System.Drawing.Point(0, 52);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new System.Drawing.Size(415, 26);
            layoutControlItem4.Text = "Profilabstand von";
            layoutControlItem4.TextSize = new System.Drawing.Size(169, 16);
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            emptySpaceItem1.Location = new System.Drawing.Point(0, 104);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(415, 30);
            emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = simpleButton_OK;
            layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            layoutControlItem5.Location = new System.Drawing.Point(0, 134);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new System.Drawing.Size(206, 31);
            layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = simpleButton_CANCEL;
            layoutControlItem6.CustomizationFormText = "layoutControlItem6";
            layoutControlItem6.Location = new System.Drawing.Point(206, 134);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Size = new System.Drawing.Size(209, 31);
            layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            layoutControlItem7.Control = textEdit_SIDEOFFSET;
            layoutControlItem7.CustomizationFormText = "Profilverschiebung";
            layoutControlItem7.Location = new System.Drawing.Point(0, 78);
            layoutControlItem7.Name = "layoutControlItem7";
            layoutControlItem7.Size = new System.Drawing.Size(415, 26);
            layoutControlItem7.Text = "Profilverschiebung";
            layoutControlItem7.TextSize = new System.Drawing.Size(169, 16);
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.CustomizationFormText = "Root";
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1 });
            layoutControlGroup1.Name = "Root";
            layoutControlGroup1.Size = new System.Drawing.Size(467, 217);
            layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = layoutControlMAIN;
            layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(443, 193);
            layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem1.TextVisible = false;
            // 
            // EasyDGMQuerprofilAufteilen
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(layoutControl_MAIN);
            Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            Name = "EasyDGMQuerprofilAufteilen";
            Size = new System.Drawing.Size(467, 217);
            ((System.ComponentModel.ISupportInitialize)layoutControl_MAIN).EndInit();
            layoutControl_MAIN.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)layoutControlMAIN).EndInit();
            layoutControlMAIN.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)textEdit_SIDEOFFSET.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_DISTANCE.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_ENDSTATION.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_STARTSTATION.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem7).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
