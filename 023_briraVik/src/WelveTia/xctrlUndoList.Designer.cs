using System;
using System.Collections.Generic;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using garvotor_Imagemanagement;
using LanbeTec;
using TorlaVia;

namespace WelveTia
{
    public class xctrlUndoList : XtraUserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private List<object> internalUndoList = new List<object>();
        object selectedUndo;
        bool isCanceled = true;

        public xctrlUndoList()
        {
            InitializeComponent();
            this.setIcons();
        }
        public object _SelectedUndo { get { return this.selectedUndo; } set { this.selectedUndo = value; } }
        public bool _IsCanceled { get { return isCanceled; } set { isCanceled = value; } }

        private void setIcons()
        {
            this.simpleButtonOK.ImageOptions.Image = Management._Instance.GetImage(@"Grafiken.technische_software.Teilelemente.OK.ico", true, 24, 24);
            this.simpleButtonCancel.ImageOptions.Image = Management._Instance.GetImage(@"Grafiken.technische_software.Teilelemente.ButtonCancel.ico", true, 24, 24);
        }
        private void simpleButtonCancel_Click(object sender, EventArgs e)
        {
            garvotorForm.CloseForm(this);
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            if (this.listBoxControlUndo.SelectedIndex < 0) return;

            isCanceled = false;
            garvotorForm.CloseForm(this);
        }

        private void listBoxControlUndo_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.selectedUndo = this.internalUndoList[this.listBoxControlUndo.SelectedIndex];
        }

        private void xctrlUndoList_Load(object sender, EventArgs e)
        {
            this.isCanceled = true;
            for (int i = TorlaViaCLS._Instance._UndoList.Count - 1; i >= 0; i--)
            {
                object undoItem = TorlaViaCLS._Instance._UndoList[i];
                if (undoItem.GetType() == typeof(GARVOTOR_SurfaceBackUp))
                {
                    var undoSurfaceItem = (GARVOTOR_SurfaceBackUp)undoItem;
                    this.internalUndoList.Add(undoSurfaceItem);
                    int dummy = this.listBoxControlUndo.Items.Add(undoSurfaceItem._Description + " - " + undoSurfaceItem._Surface._SurfaceName);
                }
                else if (undoItem.GetType() == typeof(GARVOTOR_RampBackUpStation))
                {
                    var undoSurfaceItem = (GARVOTOR_RampBackUpStation)undoItem;
                    if (undoSurfaceItem._SurfaceName == TorlaViaCLS._Instance._ActSurface._SurfaceName)
                    {
                        this.internalUndoList.Add(undoSurfaceItem);
                        int dummy = this.listBoxControlUndo.Items.Add(undoSurfaceItem._Description + " - " + undoSurfaceItem._Station._Station.ToString());
                    }
                }
                else if (undoItem.GetType() == typeof(GARVOTOR_RampBackUpProfile))
                {
                    var undoSurfaceItem = (GARVOTOR_RampBackUpProfile)undoItem;
                    if (undoSurfaceItem._SurfaceName == TorlaViaCLS._Instance._ActSurface._SurfaceName)
                    {
                        this.internalUndoList.Add(undoSurfaceItem);
                        int dummy = this.listBoxControlUndo.Items.Add(undoSurfaceItem._Description + " - " + undoSurfaceItem._Profile._Station.ToString());
                    }
                }
                else if (undoItem.GetType() == typeof(GARVOTOR_SurfaceBackUpPoint))
                {
                    var undoSurfaceItem = (GARVOTOR_SurfaceBackUpPoint)undoItem;
                    if (undoSurfaceItem._Point._SurfaceName == TorlaViaCLS._Instance._ActSurface._SurfaceName)
                    {
                        this.internalUndoList.Add(undoSurfaceItem);
                        this.listBoxControlUndo.Items.Add(undoSurfaceItem._Description + " - " + undoSurfaceItem._Point._PointName);
                    }
                }
            }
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
            this.simpleButtonCancel = new SimpleButton();
            this.simpleButtonOK = new SimpleButton();
            this.listBoxControlUndo = new DevExpress.XtraEditors.ListBoxControl();
            this.layoutControlGroupUndo = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_listBoxControlUndo = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButtonOK = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButtonCancel = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControlUndo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupUndo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_listBoxControlUndo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.simpleButtonCancel);
            this.layoutControl1.Controls.Add(this.simpleButtonOK);
            this.layoutControl1.Controls.Add(this.listBoxControlUndo);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroupUndo;
            this.layoutControl1.Size = new System.Drawing.Size(479, 372);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.Location = new System.Drawing.Point(241, 331);
            this.simpleButtonCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(224, 27);
            this.simpleButtonCancel.StyleController = this.layoutControl1;
            this.simpleButtonCancel.TabIndex = 6;
            this.simpleButtonCancel.Text = "Cancel";
            this.simpleButtonCancel.Click += new System.EventHandler(this.simpleButtonCancel_Click);
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(14, 331);
            this.simpleButtonOK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(223, 27);
            this.simpleButtonOK.StyleController = this.layoutControl1;
            this.simpleButtonOK.TabIndex = 5;
            this.simpleButtonOK.Text = "OK";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            // 
            // listBoxControlUndo
            // 
            this.listBoxControlUndo.Location = new System.Drawing.Point(14, 44);
            this.listBoxControlUndo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.listBoxControlUndo.Name = "listBoxControlUndo";
            this.listBoxControlUndo.Size = new System.Drawing.Size(451, 270);
            this.listBoxControlUndo.StyleController = this.layoutControl1;
            this.listBoxControlUndo.TabIndex = 4;
            this.listBoxControlUndo.SelectedIndexChanged += new System.EventHandler(this.listBoxControlUndo_SelectedIndexChanged);
            // 
            // layoutControlGroupUndo
            // 
            this.layoutControlGroupUndo.CustomizationFormText = "Undo";
            this.layoutControlGroupUndo.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupUndo.GroupBordersVisible = false;
            this.layoutControlGroupUndo.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_listBoxControlUndo,
            this.lc_simpleButtonOK,
            this.lc_simpleButtonCancel,
            this.emptySpaceItem1});
            this.layoutControlGroupUndo.Name = "Undo";
            this.layoutControlGroupUndo.Size = new System.Drawing.Size(479, 372);
            this.layoutControlGroupUndo.TextVisible = false;
            // 
            // lc_listBoxControlUndo
            // 
            this.lc_listBoxControlUndo.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lc_listBoxControlUndo.AppearanceItemCaption.Options.UseFont = true;
            this.lc_listBoxControlUndo.AppearanceItemCaption.Options.UseTextOptions = true;
            this.lc_listBoxControlUndo.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lc_listBoxControlUndo.Control = this.listBoxControlUndo;
            this.lc_listBoxControlUndo.CustomizationFormText = "UndoListe";
            this.lc_listBoxControlUndo.Location = new System.Drawing.Point(0, 0);
            this.lc_listBoxControlUndo.Name = "lc_listBoxControlUndo";
            this.lc_listBoxControlUndo.Size = new System.Drawing.Size(455, 304);
            this.lc_listBoxControlUndo.Text = "UndoListe";
            this.lc_listBoxControlUndo.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lc_listBoxControlUndo.TextLocation = DevExpress.Utils.Locations.Top;
            this.lc_listBoxControlUndo.TextSize = new System.Drawing.Size(58, 25);
            this.lc_listBoxControlUndo.TextToControlDistance = 5;
            // 
            // lc_simpleButtonOK
            // 
            this.lc_simpleButtonOK.Control = this.simpleButtonOK;
            this.lc_simpleButtonOK.CustomizationFormText = "lc_simpleButtonOK";
            this.lc_simpleButtonOK.Location = new System.Drawing.Point(0, 317);
            this.lc_simpleButtonOK.Name = "lc_simpleButtonOK";
            this.lc_simpleButtonOK.Size = new System.Drawing.Size(227, 31);
            this.lc_simpleButtonOK.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonOK.TextVisible = false;
            // 
            // lc_simpleButtonCancel
            // 
            this.lc_simpleButtonCancel.Control = this.simpleButtonCancel;
            this.lc_simpleButtonCancel.CustomizationFormText = "lc_simpleButtonCancel";
            this.lc_simpleButtonCancel.Location = new System.Drawing.Point(227, 317);
            this.lc_simpleButtonCancel.Name = "lc_simpleButtonCancel";
            this.lc_simpleButtonCancel.Size = new System.Drawing.Size(228, 31);
            this.lc_simpleButtonCancel.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonCancel.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 304);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(455, 13);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // xctrlUndoList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "xctrlUndoList";
            this.Size = new System.Drawing.Size(479, 372);
            this.Load += new System.EventHandler(this.xctrlUndoList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControlUndo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupUndo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_listBoxControlUndo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupUndo;
        private DevExpress.XtraEditors.ListBoxControl listBoxControlUndo;
        private DevExpress.XtraLayout.LayoutControlItem lc_listBoxControlUndo;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonOK;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonCancel;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    }
}
