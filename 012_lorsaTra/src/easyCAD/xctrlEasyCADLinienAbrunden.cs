/*
 * A DevExpress user control that drives an interactive tool for rounding picked lines with a
 * radius. On Load it creates a CadModuleFunctionTool_ConnectLinesWithRadius, registers it as the
 * current function tool and caches the graphic connection. Every handler then reads and writes
 * that shared instance: picking lines, picking or typing a radius, and committing. After each
 * change, drawTemp redraws the preview. All handlers assume Load has already run, because
 * uiconnection and GI are null until then.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraLayout;
using LayoutControl = DevExpress.XtraLayout.LayoutControl;
using LayoutControlItem = DevExpress.XtraLayout.LayoutControlItem;
using XtraUserControl = DevExpress.XtraEditors.XtraUserControl;
using lorlaZa;
using solvino;
using gardeZo;
using caltaBex;
using lorlaVex;
using lorlaVex.FUNCTIONS;
using fenreNo;
using ixderen;

namespace lorsaTra.easyCAD
{
    public class xctrlEasyCADLinienAbrunden : XtraUserControl
    {
        /// <summary>
        /// Shared tool state. BaseLineList, ResultLine and Radius live here, and every button and
        /// the radius field act on it.
        /// </summary>
        CadModuleFunctionTool_ConnectLinesWithRadius uiconnection;
 
        /// <summary>
        /// Graphic connection cached in Load, and the only target drawTemp draws its preview into.
        /// </summary>
        graphicDataSourceModule GI;
        /// <summary>
        /// Re-entrancy guard. While it is false, EditValueChanged ignores text that the code itself
        /// writes.
        /// </summary>
        bool updateRadius = true;

        private System.ComponentModel.IContainer components = null;
        private LayoutControl layoutControl1;
        private LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonLinienPicken;
        private LayoutControlItem lc_simpleButtonLinienPicken;
        private DevExpress.XtraEditors.SimpleButton simpleButtonStart;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRadiusPicken;
        private DevExpress.XtraEditors.TextEdit textEditRadius;
        private LayoutControlItem lc_textEditRadius;
        private LayoutControlItem lc_simpleButtonRadiusPicken;
        private LayoutControlItem lc_simpleButtonStart;
        private EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.CheckEdit checkEditUrsprungslinienLoeschen;
        private LayoutControlItem lc_checkEditUrsprungslinienLoeschen;

        public xctrlEasyCADLinienAbrunden()
        {
            InitializeComponent();
            setIcons();
        }

        private void setIcons()
        {
            simpleButtonLinienPicken.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("garvotor_BasicSurface.bln_v.Icons.lineSelectImage.png", true, 24, 24);
            simpleButtonRadiusPicken.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("garvotor_BasicSurface.bln_v.Icons.radiusX-Y2.JPG", true, 24, 24);
            simpleButtonStart.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("garvotor_BasicSurface.bln_v.Icons.start.png", true, 24, 24);
        }

        private void xctrlEasyCADLinienAbrunden_Load(object sender, EventArgs e)
        {
            // Each Load builds a fresh tool, so no selection or radius carries over from an
            // earlier load.
            uiconnection = new CadModuleFunctionTool_ConnectLinesWithRadius();
            cadModuleInteractiveTool._Instance.CurrentFunctionTool = uiconnection;
            GI = baseModuleInterface._Instance.graphicConnection;
            // Numeric mask with five decimals, so a radius of 2.5 is shown as 2.50000.
            textEditRadius.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            textEditRadius.Properties.Mask.EditMask = "0.00000";
            textEditRadius.Properties.Mask.UseMaskAsDisplayFormat = true;
        }

        private void simpleButtonLinienPicken_Click(object sender, EventArgs e)
        {
            // Clearing first makes a new pick replace the earlier selection rather than add to it.
            uiconnection.BaseLineList.Clear();
            CadModuleFunctionSelectSegments.CallFunction();
            drawTemp();


        }
        private void simpleButtonRadiusPicken_Click(object sender, EventArgs e)
        {
            // Picking a radius needs an existing result line, so the user is told and nothing else
            // happens.
            if (uiconnection.ResultLine == null)
            {
                fenreNo.Message.ShowMessageBox("Es muss eine Ergebnislinie vorhanden sein", "Hinweis", IconTypes.Hinweis);
                return;
            }   

            CadModuleFunctionSelectRadius.CallFunction();
            drawTemp();

            // The guard is lowered while writing the picked radius into the field. Otherwise
            // EditValueChanged would assign the same value back and run RefreshData a second time.
            updateRadius = false;
            textEditRadius.Text = uiconnection.Radius.ToString();
            updateRadius = true;
        }
        private void textEditRadius_EditValueChanged(object sender, EventArgs e)
        {
            if(!updateRadius)
                return; 
            double radius;
            // Text that does not parse, such as an empty field, is ignored and the tool keeps its
            // previous radius.
            if (!double.TryParse(textEditRadius.Text, out radius))
                return;
            uiconnection.Radius = radius;
            // Without a result line the radius is only stored. With one, the result is recomputed
            // and the preview redrawn.
            if (uiconnection.ResultLine != null)
            {
                uiconnection.RefreshData();
                drawTemp();
            }
        }

        void drawTemp()
        {
            // The temp list is cleared before modes are set, so only the current preview is drawn,
            // inside the highlight bracket, before RedrawTemp.
            GI.TGL.Clear();
            GI.TGL.AddAdaptiveModes(false, false);
            GI.TGL.AddBorderFillModes(true, false);
            GI.TGL.AddHighlightColor();

            GI.TGL.StartHighlightMode(false);
            uiconnection.drawObject(GI.TGL);
            GI.TGL.StopHighlightMode();
            GI.RedrawTemp();
        }
        private void simpleButtonStart_Click(object sender, EventArgs e)
        {
            if (uiconnection.ResultLine == null)
            {
                fenreNo.Message.ShowMessageBox("Es muss eine Ergebnislinie vorhanden sein", "Hinweis", IconTypes.Hinweis);
                return;
            }   

            // Commits the result line, passing the checkbox state as the tool's flag.
            uiconnection.AddLineToModule(checkEditUrsprungslinienLoeschen.Checked);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout rows from top to bottom: line-pick button, radius field with its pick button,
        /// checkbox, start button, then empty space filling the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new LayoutControl();
            this.checkEditUrsprungslinienLoeschen = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButtonStart = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonRadiusPicken = new DevExpress.XtraEditors.SimpleButton();
            this.textEditRadius = new DevExpress.XtraEditors.TextEdit();
            this.simpleButtonLinienPicken = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.lc_simpleButtonLinienPicken = new LayoutControlItem();
            this.lc_textEditRadius = new LayoutControlItem();
            this.lc_simpleButtonRadiusPicken = new LayoutControlItem();
            this.lc_simpleButtonStart = new LayoutControlItem();
            this.emptySpaceItem1 = new EmptySpaceItem();
            this.lc_checkEditUrsprungslinienLoeschen = new LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUrsprungslinienLoeschen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRadius.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonLinienPicken)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditRadius)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonRadiusPicken)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditUrsprungslinienLoeschen)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.checkEditUrsprungslinienLoeschen);
            this.layoutControl1.Controls.Add(this.simpleButtonStart);
            this.layoutControl1.Controls.Add(this.simpleButtonRadiusPicken);
            this.layoutControl1.Controls.Add(this.textEditRadius);
            this.layoutControl1.Controls.Add(this.simpleButtonLinienPicken);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(293, 484);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "";
            // 
            // checkEditUrsprungslinienLoeschen
            // 
            this.checkEditUrsprungslinienLoeschen.Location = new System.Drawing.Point(12, 62);
            this.checkEditUrsprungslinienLoeschen.Name = "";
            this.checkEditUrsprungslinienLoeschen.Properties.Caption = "";
            this.checkEditUrsprungslinienLoeschen.Size = new System.Drawing.Size(269, 19);
            this.checkEditUrsprungslinienLoeschen.StyleController = this.layoutControl1;
            this.checkEditUrsprungslinienLoeschen.TabIndex = 8;
            // 
            // simpleButtonStart
            // 
            this.simpleButtonStart.Location = new System.Drawing.Point(12, 85);
            this.simpleButtonStart.Name = "";
            this.simpleButtonStart.Size = new System.Drawing.Size(269, 22);
            this.simpleButtonStart.StyleController = this.layoutControl1;
            this.simpleButtonStart.TabIndex = 7;
            this.simpleButtonStart.Text = "";
            this.simpleButtonStart.Click += new System.EventHandler(this.simpleButtonStart_Click);
            // 
            // simpleButtonRadiusPicken
            // 
            this.simpleButtonRadiusPicken.Location = new System.Drawing.Point(254, 38);
            this.simpleButtonRadiusPicken.Name = "";
            this.simpleButtonRadiusPicken.Size = new System.Drawing.Size(27, 20);
            this.simpleButtonRadiusPicken.StyleController = this.layoutControl1;
            this.simpleButtonRadiusPicken.TabIndex = 6;
            this.simpleButtonRadiusPicken.ToolTip = "";
            this.simpleButtonRadiusPicken.Click += new System.EventHandler(this.simpleButtonRadiusPicken_Click);
            // 
            // textEditRadius
            // 
            this.textEditRadius.EditValue = "";
            this.textEditRadius.Location = new System.Drawing.Point(51, 38);
            this.textEditRadius.Name = "";
            this.textEditRadius.Size = new System.Drawing.Size(199, 20);
            this.textEditRadius.StyleController = this.layoutControl1;
            this.textEditRadius.TabIndex = 5;
            this.textEditRadius.EditValueChanged += new System.EventHandler(this.textEditRadius_EditValueChanged);
            // 
            // simpleButtonLinienPicken
            // 
            this.simpleButtonLinienPicken.Location = new System.Drawing.Point(12, 12);
            this.simpleButtonLinienPicken.Name = "";
            this.simpleButtonLinienPicken.Size = new System.Drawing.Size(269, 22);
            this.simpleButtonLinienPicken.StyleController = this.layoutControl1;
            this.simpleButtonLinienPicken.TabIndex = 4;
            this.simpleButtonLinienPicken.Text = "";
            this.simpleButtonLinienPicken.Click += new System.EventHandler(this.simpleButtonLinienPicken_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
            this.lc_simpleButtonLinienPicken,
            this.lc_textEditRadius,
            this.lc_simpleButtonRadiusPicken,
            this.lc_simpleButtonStart,
            this.emptySpaceItem1,
            this.lc_checkEditUrsprungslinienLoeschen});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "";
            this.layoutControlGroup1.Size = new System.Drawing.Size(293, 484);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lc_simpleButtonLinienPicken
            // 
            this.lc_simpleButtonLinienPicken.Control = this.simpleButtonLinienPicken;
            this.lc_simpleButtonLinienPicken.Location = new System.Drawing.Point(0, 0);
            this.lc_simpleButtonLinienPicken.Name = "";
            this.lc_simpleButtonLinienPicken.Size = new System.Drawing.Size(273, 26);
            this.lc_simpleButtonLinienPicken.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonLinienPicken.TextVisible = false;
            // 
            // lc_textEditRadius
            // 
            this.lc_textEditRadius.Control = this.textEditRadius;
            this.lc_textEditRadius.Location = new System.Drawing.Point(0, 26);
            this.lc_textEditRadius.Name = "";
            this.lc_textEditRadius.Size = new System.Drawing.Size(242, 24);
            this.lc_textEditRadius.Text = "";
            this.lc_textEditRadius.TextSize = new System.Drawing.Size(36, 13);
            // 
            // lc_simpleButtonRadiusPicken
            // 
            this.lc_simpleButtonRadiusPicken.Control = this.simpleButtonRadiusPicken;
            this.lc_simpleButtonRadiusPicken.Location = new System.Drawing.Point(242, 26);
            this.lc_simpleButtonRadiusPicken.Name = "";
            this.lc_simpleButtonRadiusPicken.Size = new System.Drawing.Size(31, 24);
            this.lc_simpleButtonRadiusPicken.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonRadiusPicken.TextVisible = false;
            // 
            // lc_simpleButtonStart
            // 
            this.lc_simpleButtonStart.Control = this.simpleButtonStart;
            this.lc_simpleButtonStart.Location = new System.Drawing.Point(0, 73);
            this.lc_simpleButtonStart.Name = "";
            this.lc_simpleButtonStart.Size = new System.Drawing.Size(273, 26);
            this.lc_simpleButtonStart.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonStart.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 99);
            this.emptySpaceItem1.Name = "";
            this.emptySpaceItem1.Size = new System.Drawing.Size(273, 365);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lc_checkEditUrsprungslinienLoeschen
            // 
            this.lc_checkEditUrsprungslinienLoeschen.Control = this.checkEditUrsprungslinienLoeschen;
            this.lc_checkEditUrsprungslinienLoeschen.Location = new System.Drawing.Point(0, 50);
            this.lc_checkEditUrsprungslinienLoeschen.Name = "";
            this.lc_checkEditUrsprungslinienLoeschen.Size = new System.Drawing.Size(273, 23);
            this.lc_checkEditUrsprungslinienLoeschen.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEditUrsprungslinienLoeschen.TextVisible = false;
            // 
            // xctrlEasyCADLinienAbrunden
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "";
            this.Size = new System.Drawing.Size(293, 484);
            this.Load += new System.EventHandler(this.xctrlEasyCADLinienAbrunden_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUrsprungslinienLoeschen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditRadius.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonLinienPicken)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditRadius)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonRadiusPicken)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditUrsprungslinienLoeschen)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
