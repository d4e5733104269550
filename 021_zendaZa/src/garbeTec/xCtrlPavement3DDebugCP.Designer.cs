using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using GeometrieManager;
using fennoNor;
using lorlaZa;
using garbeTec;
using solsaBex;

namespace garbeTec
{
    public class xCtrlPavement3DDebugCP : DevExpress.XtraEditors.XtraUserControl
    {
        private lorlaZa.graphicDataSourceModule graphicSource;

        private void iniGraphics()
        {
            this.graphicSource = this.graphicControl2D1.InitLocalGraphicModule();
        }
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
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.graphicControl2D1 = new lorlaZa.graphicControl2D();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.graphicControl2D1);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(558, 215);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // graphicControl2D1
            // 
            this.graphicControl2D1.Location = new System.Drawing.Point(12, 12);
            this.graphicControl2D1.Name = "graphicControl2D1";
            this.graphicControl2D1.Size = new System.Drawing.Size(534, 191);
            this.graphicControl2D1.TabIndex = 4;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(558, 215);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.graphicControl2D1;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(538, 195);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // xCtrlPavement3DDebugCP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "xCtrlPavement3DDebugCP";
            this.Size = new System.Drawing.Size(558, 215);
            this.Load += new System.EventHandler(this.xCtrlPavement3DDebugCP_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        public xCtrlPavement3DDebugCP()
        {
            InitializeComponent();
        }

        private List<GeoObjectPolyline> profiles;

        /// <summary>
        /// Shows the given cross profiles once the control has loaded.
        /// </summary>
        public xCtrlPavement3DDebugCP(List<GeoObjectPolyline> profiles) : this()
        {
            this.profiles = profiles;
        }
        
        public void drawDebug(GeoLine line1, GeoLine line2, GeoLine line3, GeoPoint cutP)
        {
            this.graphicSource.GL.Clear();
            this.graphicSource.GL.AddColorDef(System.Drawing.Color.Black);
            this.graphicSource.GL.AddPoint2D(cutP, 0.1, 0.01);
            this.graphicSource.GL.AddLine2D(line1);
            this.graphicSource.GL.AddLine2D(line2);
            this.graphicSource.GL.AddLine2D(line3);
            this.graphicSource.RedrawAll();
            this.graphicSource.ZoomAll();
        }

        private void xCtrlPavement3DDebugCP_Load(object sender, EventArgs e)
        {
            iniGraphics();
            if (profiles != null)
            {
                this.graphicSource.GL.Clear();
                this.graphicSource.GL.AddColorDef(System.Drawing.Color.Black);
                foreach (GeoObjectPolyline profile in profiles)
                    this.graphicSource.GL.AddPolyline2D(profile);
                this.graphicSource.RedrawAll();
                this.graphicSource.ZoomAll();
            }
        }

        #region Code, der in .Designer-Datei stehen soll aber nicht da stehen darf
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private lorlaZa.graphicControl2D graphicControl2D1;
        private LayoutControlItem layoutControlItem1;
        #endregion
    }
}
