/*
 * Collects a horizon, an angle tolerance in degrees, a length tolerance and a result type, then
 * passes them to clsCreateRasterByPoints.create, which returns two line lists. The Load handler
 * fills the horizon and material combos from shared instances, and the material combo's selection
 * is cached in a field that only the panel path reads. For result index 0 or none, both lists go
 * into named internal line groups. Any other index turns the first list into volumes of the given
 * thickness. Both success paths close the parent form, while a bad number shows a message and
 * leaves the form open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using torvaRel;
using solsaBex;
using gardeZo;
using caltaBex;
using fennoNor;
using ObreDex;
using zalroRia;

namespace lorsaTra
{
    public class xCtrlCreateByPointRaster : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Set only when the material combo's selection changes, so it stays null until a material
        /// is picked, and it is passed to panel creation as it is.
        /// </summary>
        private GARVOTORMaterial myMaterial;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton butClose;
        private DevExpress.XtraEditors.SimpleButton butCreate;
        private DevExpress.XtraEditors.ComboBoxEdit comboHorizon;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.ComboBoxEdit comboMaterial;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.TextEdit textEditTol;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.TextEdit textEditLineGroup;
        private DevExpress.XtraEditors.ComboBoxEdit comboResultType;
        private DevExpress.XtraEditors.TextEdit textEditThickness;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.TextEdit textLenTol;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;

        /// <summary>
        /// Only builds the controls; the horizon and material lists are filled later, in the Load
        /// handler.
        /// </summary>
        public xCtrlCreateByPointRaster()
        {
            this.InitializeComponent();
        }


        /// <summary>
        /// The combos hold the horizon and material objects themselves, so SelectedItem can later
        /// be cast straight back to those types.
        /// </summary>
        private void xCtrlCreateByPointRaster_Load(object sender, EventArgs e)
        {
            // initialize combobox with horizon list
            foreach (solsaBex.isl_interface_dgmHorizon horizon in solsaBex.InterfaceModuleDGM._Instance.IF_GetHorizonList())
            {
                this.comboHorizon.Properties.Items.Add(horizon);
            }

            // initialize combobox with all the materials
            foreach (GARVOTORMaterial material in ObreDex.StyleManagement._Instance.GarvotorMaterialListOrderByBezeichnung)
            {
                this.comboMaterial.Properties.Items.Add(material);
            }
        }


        private void butClose_Click(object sender, EventArgs e)
        {
            // Closes the hosting form rather than just this control.
            this.ParentForm.Close();
        }


        private void butCreate_Click(object sender, EventArgs e)
        {
            // check the tolerance
            double tol;
            // This check fails before the cursor changes, so it can return without restoring the
            // cursor.
            if (!garvotorFormat.TryParse(this.textEditTol.Text, out tol))
            {
                garvotorMessageBox.ShowMessage("Please enter a valid number for the deviation!", "Error - create geometry profile from raster points");
                return;
            }
            // From here on every early return must reset the cursor to Default, as the later
            // checks do. The angle is then converted to radians; for example 0.1° becomes
            // 0.1·π/180 ≈ 0.001745.
            this.Cursor = Cursors.WaitCursor;

            // transform in radian
            double tolInRad = tol * Math.PI / 180;

            // check the length tolerance
            double lenTol;
            if (!garvotorFormat.TryParse(this.textLenTol.Text, out lenTol))
            {
                this.Cursor = Cursors.Default;
                garvotorMessageBox.ShowMessage("Please enter a valid number for the length tolerance!", "Error - create geometry profile from raster points");
                return;
            }


            // Second output of create; only the line branch uses it, writing it into the suffixed
            // group.
            List<CommonDataNamedLine> linklist2;

            // main calculation
            List<CommonDataNamedLine> linkList = clsCreateRasterByPoints.create(this.comboHorizon.SelectedItem as isl_interface_dgmHorizon,
                tolInRad, lenTol, out linklist2);

            // The count is shown before the branch, so in panel mode it appears even if the
            // thickness parse then stops the run.
            DialogResult result = garvotorMessageBox.ShowMessage((linkList.Count).ToString() + " geometry profiles created", "information");

            // Index 0 is "Linien", and -1 when nothing is selected matches the initial line-mode
            // controls; any other index takes the panel branch.
            if (this.comboResultType.SelectedIndex <= 0)
            {
                // create lines in internal linegroup
                CommonDataLineGroupInternal ldgInt = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.LineSource.GetOrCreateLineGroupByName(this.textEditLineGroup.Text);
                // The first list goes into the group named in the text box, and its draw buffer is
                // redrawn once after all lines are added.
                foreach (CommonDataNamedLine lineName in linkList)
                {
                    ldgInt.LineList.Add(lineName);
                }
                ldgInt.GetDrawDataBuffer().Redraw();
                // The second group's name is the entered name plus a fixed suffix, so "A" gives
                // "A_linkeDreiecke"; it receives the second list.
                CommonDataLineGroupInternal ldgInt2 = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.LineSource.GetOrCreateLineGroupByName(this.textEditLineGroup.Text + "_linkeDreiecke");
                foreach (CommonDataNamedLine lineName in linklist2)
                {
                    ldgInt2.LineList.Add(lineName);
                }
                ldgInt2.GetDrawDataBuffer().Redraw();

                // refresh graphics and nodes
                caltaBex.projectManagermentUI._Instance.CallReloadLinegroup();
                CommonDataLineTool.UpdateProjectDataNodes();

            }
            else
            {
                // transfer thickness
                double thickness = 0;
                // Thickness is read only in panel mode, after create has already run.
                if (!garvotorFormat.TryParse(this.textEditThickness.Text, out thickness))
                {
                    this.Cursor = Cursors.Default;
                    DialogResult result2 = garvotorMessageBox.ShowMessage("Please enter a valid number for the thickness of the panel!", "Error - create multpanels");
                    return;
                }

                // create the panels
                foreach (zalroRia.ExtendedVolumeObject3D multiPanel in briraVik.panelCreationTool.create(linkList, thickness, 0, 0, myMaterial, false))
                {
                    // add panel too project
                    caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.addVolume(multiPanel);
                }
                // refresh graphics and nodes
                caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteNodes();
                // After all volumes are added, the node trees and graphics are refreshed once
                // rather than per volume.
                caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
                caltaBex.projectManagermentInterface.PerformGraphicRefresh();

            }
            // Reached by both branches on success: the cursor is restored before the form closes.
            this.Cursor = Cursors.Default;
            this.ParentForm.Close();
        }

        private void comboMaterial_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The as cast gives null when nothing is selected.
            this.myMaterial = (this.comboMaterial.SelectedItem as GARVOTORMaterial);
        }

        private void comboResultType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Uses the same rule as the create handler, where index 0 ("Linien") or no selection
            // means line mode.
            if (this.comboResultType.SelectedIndex <= 0)
            {
                // lines
                setEnabled(false);
            }
            else
            {
                // panels
                setEnabled(true);
            }
        }


        /// <summary>
        /// Panel mode enables material and thickness and disables the line-group name, and line
        /// mode does the reverse. The designer starts material and thickness disabled, which
        /// matches line mode.
        /// </summary>
        private void setEnabled(Boolean isVolumeMode)
        {
            this.comboMaterial.Enabled = isVolumeMode;
            this.textEditThickness.Enabled = isVolumeMode;
            this.textEditLineGroup.Enabled = !isVolumeMode;
        }


        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            // Child components are disposed only on an explicit Dispose, not from the finalizer
            // path.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Sets the default text "0.1" for the angle and "0.001" for the length tolerance. The
        /// result-type items "Linien" and "Panels" become indices 0 and 1. It also wires the Load,
        /// button and combo handlers that drive the rest of the control.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.textLenTol = new DevExpress.XtraEditors.TextEdit();
            this.textEditLineGroup = new DevExpress.XtraEditors.TextEdit();
            this.comboResultType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEditThickness = new DevExpress.XtraEditors.TextEdit();
            this.textEditTol = new DevExpress.XtraEditors.TextEdit();
            this.comboMaterial = new DevExpress.XtraEditors.ComboBoxEdit();
            this.butClose = new DevExpress.XtraEditors.SimpleButton();
            this.butCreate = new DevExpress.XtraEditors.SimpleButton();
            this.comboHorizon = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textLenTol.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditLineGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboResultType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditThickness.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditTol.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboMaterial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboHorizon.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            this.SuspendLayout();

            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.textLenTol);
            this.layoutControl1.Controls.Add(this.textEditLineGroup);
            this.layoutControl1.Controls.Add(this.comboResultType);
            this.layoutControl1.Controls.Add(this.textEditThickness);
            this.layoutControl1.Controls.Add(this.textEditTol);
            this.layoutControl1.Controls.Add(this.comboMaterial);
            this.layoutControl1.Controls.Add(this.butClose);
            this.layoutControl1.Controls.Add(this.butCreate);
            this.layoutControl1.Controls.Add(this.comboHorizon);

            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(300, 271);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";

            this.textLenTol.EditValue = "0.001";
            this.textLenTol.Location = new System.Drawing.Point(125, 66);
            this.textLenTol.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textLenTol.Name = "textLenTol";
            this.textLenTol.Size = new System.Drawing.Size(161, 22);
            this.textLenTol.StyleController = this.layoutControl1;
            superToolTip1.Items.Add(toolTipItem1);
            this.textLenTol.SuperTip = superToolTip1;
            toolTipItem1.Text = "maximum length of alignment segments (straight lines, circle arcs, spiral arcs), i" +
    "n meter";
            this.textLenTol.TabIndex = 12;

            this.textEditLineGroup.Location = new System.Drawing.Point(125, 118);
            this.textEditLineGroup.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditLineGroup.Name = "textEditLineGroup";
            this.textEditLineGroup.Size = new System.Drawing.Size(161, 22);
            this.textEditLineGroup.StyleController = this.layoutControl1;
            this.textEditLineGroup.TabIndex = 11;

            this.comboResultType.Location = new System.Drawing.Point(125, 92);
            this.comboResultType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboResultType.Name = "comboResultType";
            this.comboResultType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboResultType.Properties.Items.AddRange(new object[] {
            "Linien",
            "Panels"});
            this.comboResultType.Size = new System.Drawing.Size(161, 22);
            this.comboResultType.StyleController = this.layoutControl1;
            this.comboResultType.TabIndex = 10;
            this.comboResultType.SelectedIndexChanged += new System.EventHandler(this.comboResultType_SelectedIndexChanged);

            this.textEditThickness.Enabled = false;
            this.textEditThickness.Location = new System.Drawing.Point(125, 170);
            this.textEditThickness.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditThickness.Name = "textEdit2";
            this.textEditThickness.Size = new System.Drawing.Size(161, 22);
            this.textEditThickness.StyleController = this.layoutControl1;
            this.textEditThickness.TabIndex = 9;

            this.textEditTol.EditValue = "0.1";
            this.textEditTol.Location = new System.Drawing.Point(125, 40);
            this.textEditTol.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditTol.Name = "textEditTol";
            this.textEditTol.Size = new System.Drawing.Size(161, 22);
            this.textEditTol.StyleController = this.layoutControl1;
            this.textEditTol.TabIndex = 8;

            this.comboMaterial.Enabled = false;
            this.comboMaterial.Location = new System.Drawing.Point(125, 144);
            this.comboMaterial.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboMaterial.Name = "comboMaterial";
            this.comboMaterial.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboMaterial.Size = new System.Drawing.Size(161, 22);
            this.comboMaterial.StyleController = this.layoutControl1;
            this.comboMaterial.TabIndex = 7;
            this.comboMaterial.SelectedIndexChanged += new System.EventHandler(this.comboMaterial_SelectedIndexChanged);

            this.butClose.Location = new System.Drawing.Point(155, 196);
            this.butClose.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.butClose.Name = "butClose";
            this.butClose.Size = new System.Drawing.Size(131, 27);
            this.butClose.StyleController = this.layoutControl1;
            this.butClose.TabIndex = 6;
            this.butClose.Text = "Schließen";
            this.butClose.Click += new System.EventHandler(this.butClose_Click);

            this.butCreate.Location = new System.Drawing.Point(14, 196);
            this.butCreate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.butCreate.Name = "butCreate";
            this.butCreate.Size = new System.Drawing.Size(137, 27);
            this.butCreate.StyleController = this.layoutControl1;
            this.butCreate.TabIndex = 5;
            this.butCreate.Text = "Erzeugen";
            this.butCreate.Click += new System.EventHandler(this.butCreate_Click);

            this.comboHorizon.Location = new System.Drawing.Point(125, 14);
            this.comboHorizon.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboHorizon.Name = "comboHorizon";
            this.comboHorizon.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboHorizon.Size = new System.Drawing.Size(161, 22);
            this.comboHorizon.StyleController = this.layoutControl1;
            this.comboHorizon.TabIndex = 4;

            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem5,
            this.layoutControlItem8,
            this.layoutControlItem9});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(300, 271);
            this.layoutControlGroup1.TextVisible = false;

            this.layoutControlItem1.Control = this.comboHorizon;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "Horizon";
            this.layoutControlItem1.Size = new System.Drawing.Size(276, 26);
            this.layoutControlItem1.Text = "Related Horizon";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(108, 16);

            this.layoutControlItem2.Control = this.butCreate;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 182);
            this.layoutControlItem2.Name = "Create";
            this.layoutControlItem2.Size = new System.Drawing.Size(141, 65);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;

            this.layoutControlItem3.Control = this.butClose;
            this.layoutControlItem3.Location = new System.Drawing.Point(141, 182);
            this.layoutControlItem3.Name = "Quit";
            this.layoutControlItem3.Size = new System.Drawing.Size(135, 65);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;

            this.layoutControlItem4.Control = this.comboMaterial;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 130);
            this.layoutControlItem4.Name = "Style";
            this.layoutControlItem4.Size = new System.Drawing.Size(276, 26);
            this.layoutControlItem4.Text = "Panel Style";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(108, 16);

            this.layoutControlItem6.Control = this.textEditThickness;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 156);
            this.layoutControlItem6.Name = "Thickness";
            this.layoutControlItem6.Size = new System.Drawing.Size(276, 26);
            this.layoutControlItem6.Text = "Panel Thickness";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(108, 16);

            this.layoutControlItem7.Control = this.comboResultType;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 78);
            this.layoutControlItem7.Name = "resultType";
            this.layoutControlItem7.Size = new System.Drawing.Size(276, 26);
            this.layoutControlItem7.Text = "Result type";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(108, 16);

            this.layoutControlItem5.Control = this.textEditTol;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem5.Name = "Tolerance";
            this.layoutControlItem5.Size = new System.Drawing.Size(276, 26);
            this.layoutControlItem5.Text = "Tolerance [°]";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(108, 16);

            this.layoutControlItem8.Control = this.textEditLineGroup;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 104);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(276, 26);
            this.layoutControlItem8.Text = "Line group";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(108, 16);

            this.layoutControlItem9.Control = this.textLenTol;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 52);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(276, 26);
            this.layoutControlItem9.Text = "Length Tolerance [m]";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(108, 16);

            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "xCtrlCreateByPointRaster";
            this.Size = new System.Drawing.Size(300, 271);
            this.Load += new System.EventHandler(this.xCtrlCreateByPointRaster_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textLenTol.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditLineGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboResultType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditThickness.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditTol.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboMaterial.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboHorizon.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
