using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

namespace BELVOLIO.Visualisierung
{
	public partial class easyQP
	{
		private void InitializeComponentPart9()
		{
			System.ComponentModel.ComponentResourceManager resources =
				new System.ComponentModel.ComponentResourceManager(typeof(easyQP));
			this.toolbQuerprofil.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
											 this.tbBNew,
											 this.tbBOpen,
											 this.tbBSave,
											 this.tbBLDrucken,
											 this.tbBHLDrucken,
											 this.tbBPDrucken,
											 this.tbSeperator1,
											 this.tbBCAbs,
											 this.tbBCRel,
											 this.tbBCPol,
											 this.tbBCNA,
											 this.tbBCNH,
											 this.tbBCNHZ,
											 this.tbBCNL,
											 this.tbBCHL,
											 this.tbBCNN,
											 this.tbBCParallel,
											 this.tbBCOffset,
											 this.cbToolbarHorizon,
											 this.tbBCCopy,
											 this.tbBVerticalMM,
											 this.tbBCConnectHorizons,
											 this.tbBCMessung,
											 this.tbSeperator2,
											 this.tbBUndo,
											 this.tbBRedo,
											 this.tbSeperator3,
											 this.tbBZoomFull,
											 this.toolStripButtonClipRegion,
											 this.tbSeperator4,
											 this.tbBStationFirst,
											 this.tbBStationPrev,
											 this.tbBStationNext,
											 this.tbBStationLast,
											 this.tbSeperator5,
											 this.tsBDrawSurfaces,
											 this.tsBResetDrawSurfaces});
			this.toolbQuerprofil.Location = new System.Drawing.Point(0, 33);
			this.toolbQuerprofil.Name = "toolbQuerprofil";
			this.toolbQuerprofil.Size = new System.Drawing.Size(1201, 29);
			this.toolbQuerprofil.TabIndex = 49;
			this.toolbQuerprofil.Text = "toolbQuerprofil";
			this.toolbQuerprofil.Click += new System.EventHandler(this.toolbQuerprofil_Click);
			//
			// tbBCAbs
			//
			this.tbBCAbs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbBCAbs.Enabled = false;
			this.tbBCAbs.Image = ((System.Drawing.Image)(resources.GetObject("tbBCAbs.Image")));
			this.tbBCAbs.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tbBCAbs.Name = "tbBCAbs";
			this.tbBCAbs.Size = new System.Drawing.Size(34, 24);
			this.tbBCAbs.Text = "StoreAbs";
			this.tbBCAbs.ToolTipText = "Vertikallage definieren";
			this.tbBCAbs.Visible = false;
			this.tbBCAbs.Click += new System.EventHandler(this.tbBCAbs_Click);
			//
			// toolStripButtonAbsolut
			// 
			this.toolStripButtonAbsolut.AutoSize = false;
			this.toolStripButtonAbsolut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonAbsolut.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonAbsolut.Image")));
			this.toolStripButtonAbsolut.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonAbsolut.Name = "toolStripButtonAbsolut";
			this.toolStripButtonAbsolut.Size = new System.Drawing.Size(35, 35);
			this.toolStripButtonAbsolut.Text = "toolStripButton1";
			this.toolStripButtonAbsolut.ToolTipText = "Vertikallage definieren";
			//
			// toolStripButtonRelativ
			// 
			this.toolStripButtonRelativ.AutoSize = false;
			this.toolStripButtonRelativ.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonRelativ.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonRelativ.Image")));
			this.toolStripButtonRelativ.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonRelativ.Name = "toolStripButtonRelativ";
			this.toolStripButtonRelativ.Size = new System.Drawing.Size(35, 35);
			this.toolStripButtonRelativ.Text = "RelStore";
			//
			// toolStripButtonPolar
			// 
			this.toolStripButtonPolar.AutoSize = false;
			this.toolStripButtonPolar.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonPolar.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonPolar.Image")));
			this.toolStripButtonPolar.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonPolar.Name = "toolStripButtonPolar";
			this.toolStripButtonPolar.Size = new System.Drawing.Size(35, 35);
			this.toolStripButtonPolar.Text = "PolarStore";
			//
			// toolStripButtonNA
			//
			this.toolStripButtonNA.AutoSize = false;
			this.toolStripButtonNA.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonNA.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonNA.Image")));
			this.toolStripButtonNA.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonNA.Name = "toolStripButtonNA";
			this.toolStripButtonNA.Size = new System.Drawing.Size(35, 35);
			this.toolStripButtonNA.Text = "NeP.a.";
			//
			// toolStripButtonNH
			//
			this.toolStripButtonNH.AutoSize = false;
			this.toolStripButtonNH.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonNH.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonNH.Image")));
			this.toolStripButtonNH.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonNH.Name = "toolStripButtonNH";
			this.toolStripButtonNH.Size = new System.Drawing.Size(35, 35);
			this.toolStripButtonNH.Text = "NP auf H";
			//
			// toolStripButtonNL
			//
			this.toolStripButtonNL.AutoSize = false;
			this.toolStripButtonNL.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonNL.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonNL.Image")));
			this.toolStripButtonNL.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonNL.Name = "toolStripButtonNL";
			this.toolStripButtonNL.Size = new System.Drawing.Size(35, 35);
			this.toolStripButtonNL.Text = "NP auf L";
			//
			// toolStripButtonNHZ
			//
			this.toolStripButtonNHZ.AutoSize = false;
			this.toolStripButtonNHZ.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonNHZ.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonNHZ.Image")));
			this.toolStripButtonNHZ.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonNHZ.Name = "toolStripButtonNHZ";
			this.toolStripButtonNHZ.Size = new System.Drawing.Size(35, 35);
			this.toolStripButtonNHZ.Text = "ZB";
			//
			// toolStripButtonHL
			//
			this.toolStripButtonHL.AutoSize = false;
			this.toolStripButtonHL.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonHL.Image = ((System.Drawing.Image)(resources.GetObject("tsbStationDelete.Image")));
			this.toolStripButtonHL.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonHL.Name = "toolStripButtonHL";
			this.toolStripButtonHL.Size = new System.Drawing.Size(35, 35);
			this.toolStripButtonHL.Text = "H-Einzelverzug";
			//
			// toolStripButtonNN
			//
			this.toolStripButtonNN.AutoSize = false;
			this.toolStripButtonNN.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonNN.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonNN.Image")));
			this.toolStripButtonNN.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonNN.Name = "toolStripButtonNN";
			this.toolStripButtonNN.Size = new System.Drawing.Size(35, 35);
			this.toolStripButtonNN.Text = "NP-NP";
			//
			// toolStripButtonParallel
			//
			this.toolStripButtonParallel.AutoSize = false;
			this.toolStripButtonParallel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonParallel.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonParallel.Image")));
			this.toolStripButtonParallel.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonParallel.Name = "toolStripButtonParallel";
			this.toolStripButtonParallel.Size = new System.Drawing.Size(35, 35);
			this.toolStripButtonParallel.Text = "Parallel";
			//
			// toolStripButtonOffset
			//
			this.toolStripButtonOffset.AutoSize = false;
			this.toolStripButtonOffset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonOffset.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonOffset.Image")));
			this.toolStripButtonOffset.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonOffset.Name = "toolStripButtonOffset";
			this.toolStripButtonOffset.Size = new System.Drawing.Size(35, 35);
			this.toolStripButtonOffset.Text = "Offset";
			//
			// toolStripButtonCopy
			//
			this.toolStripButtonCopy.AutoSize = false;
			this.toolStripButtonCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonCopy.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonCopy.Image")));
			this.toolStripButtonCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonCopy.Name = "toolStripButtonCopy";
			this.toolStripButtonCopy.Size = new System.Drawing.Size(35, 35);
			this.toolStripButtonCopy.Text = "Kopieren";
			//
			// toolStripButtonVerticalMM
			//
			this.toolStripButtonVerticalMM.AutoSize = false;
			this.toolStripButtonVerticalMM.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonVerticalMM.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonVerticalMM.Image")));
			this.toolStripButtonVerticalMM.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonVerticalMM.Name = "toolStripButtonVerticalMM";
			this.toolStripButtonVerticalMM.Size = new System.Drawing.Size(35, 35);
			this.toolStripButtonVerticalMM.Text = "Abschloss";
			//
			// toolStripButtonConnectHorizons
			//
			this.toolStripButtonConnectHorizons.AutoSize = false;
			this.toolStripButtonConnectHorizons.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonConnectHorizons.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonConnectHorizons.Image")));
			this.toolStripButtonConnectHorizons.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonConnectHorizons.Name = "toolStripButtonConnectHorizons";
			this.toolStripButtonConnectHorizons.Size = new System.Drawing.Size(35, 35);
			this.toolStripButtonConnectHorizons.Text = "Horizonte verbinden";
			//
			// toolStripButtonAH
			//
			this.toolStripButtonAH.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonAH.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonAH.Image")));
			this.toolStripButtonAH.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonAH.Name = "toolStripButtonAH";
			this.toolStripButtonAH.Size = new System.Drawing.Size(34, 24);
			this.toolStripButtonAH.Text = "Abweichung H";
			this.toolStripButtonAH.ToolTipText = "Abweichung H";
			//
			// toolStripButtonNNP
			//
			this.toolStripButtonNNP.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonNNP.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonNNP.Image")));
			this.toolStripButtonNNP.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonNNP.Name = "toolStripButtonNNP";
			this.toolStripButtonNNP.Size = new System.Drawing.Size(34, 24);
			this.toolStripButtonNNP.Text = "Nachbarpunkt";
			//
			// toolStripButtonDelPoint
			//
			this.toolStripButtonDelPoint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonDelPoint.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonDelPoint.Image")));
			this.toolStripButtonDelPoint.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonDelPoint.Name = "toolStripButtonDelPoint";
			this.toolStripButtonDelPoint.Size = new System.Drawing.Size(34, 24);
			this.toolStripButtonDelPoint.Text = "Punkt aus Punktliste löschen";
			//
			// toolStripSeparator1
			//
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 6);
			//
			// toolStripButtonMessung
			//
			this.toolStripButtonMessung.AutoSize = false;
			this.toolStripButtonMessung.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonMessung.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonMessung.Image")));
			this.toolStripButtonMessung.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonMessung.Name = "toolStripButtonMessung";
			this.toolStripButtonMessung.Size = new System.Drawing.Size(35, 35);
			this.toolStripButtonMessung.Text = "Messung";
			//
			// toolStripButtonMessungLot
			//
			this.toolStripButtonMessungLot.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonMessungLot.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonMessungLot.Image")));
			this.toolStripButtonMessungLot.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonMessungLot.Name = "toolStripButtonMessungLot";
			this.toolStripButtonMessungLot.Size = new System.Drawing.Size(34, 24);
			this.toolStripButtonMessungLot.Text = "Messung auf L";
			//
			// toolStripConstruction
			//
			this.toolStripConstruction.Dock = System.Windows.Forms.DockStyle.None;
			this.toolStripConstruction.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.toolStripConstruction.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
											  this.toolStripButtonAbsolut,
											  this.toolStripButtonRelativ,
											  this.toolStripButtonPolar,
											  this.toolStripButtonNA,
											  this.toolStripButtonNH,
											  this.toolStripButtonNL,
											  this.toolStripButtonNHZ,
											  this.toolStripButtonHL,
											  this.toolStripButtonNN,
											  this.toolStripButtonParallel,
											  this.toolStripButtonOffset,
											  this.toolStripButtonCopy,
											  this.toolStripButtonVerticalMM,
											  this.toolStripButtonConnectHorizons,
											  this.toolStripButtonAH,
											  this.toolStripButtonNNP,
											  this.toolStripButtonDelPoint,
											  this.toolStripSeparator1,
											  this.toolStripButtonMessung,
											  this.toolStripButtonMessungLot});
			this.toolStripConstruction.Location = new System.Drawing.Point(0, 3);
			this.toolStripConstruction.Name = "toolStripConstruction";
			this.toolStripConstruction.Size = new System.Drawing.Size(36, 50);
			this.toolStripConstruction.TabIndex = 0;
			//
			// easyQP
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(8, 22);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(1201, 618);
			this.Controls.Add(this.splitter2);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.statusStripMain);
			this.Controls.Add(this.toolbQuerprofil);
			this.Controls.Add(this.menuStrip1);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$Icon")));
			this.KeyPreview = true;
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "easyQP";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Querprofilberechnung";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.easyQP_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.easyQP_FormClosed);
			this.Load += new System.EventHandler(this.form_load);
			this.SizeChanged += new System.EventHandler(this.form_sizechanged);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.easyQP_KeyDown);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.form_mousedown);
			
			this.tableLayoutPanel6.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown8)).EndInit();
			this.conMTree.ResumeLayout(false);
			this.tableLayoutPanelDA67.ResumeLayout(false);
			this.groupBoxDA67.ResumeLayout(false);
			this.tableLayoutPanel4.ResumeLayout(false);
			this.groupBox.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.tableLayoutPanelDA68.ResumeLayout(false);
			this.groupBoxDA68.ResumeLayout(false);
			this.tableLayoutPanel29.ResumeLayout(false);
			this.tableLayoutPanel29.PerformLayout();
			this.toolStrip3.ResumeLayout(false);
			this.toolStrip3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgPositionen)).EndInit();
			this.groupBox12.ResumeLayout(false);
			this.tableLayoutPanel30.ResumeLayout(false);
			this.tableLayoutPanel30.PerformLayout();
			this.tableLayoutPanelDA68Surface.ResumeLayout(false);
			this.groupBoxSurface.ResumeLayout(false);
			this.tableLayoutPanelFD.ResumeLayout(false);
			this.tableLayoutPanelFD.PerformLayout();
			this.groupBoxFDMessage.ResumeLayout(false);
			this.groupBoxFDMessage.PerformLayout();
			this.groupBoxFDStationierung.ResumeLayout(false);
			this.groupBoxFDStationierung.PerformLayout();
			this.groupBox18.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgSurface)).EndInit();
			this.groupBox13.ResumeLayout(false);
			this.groupBox13.PerformLayout();
			this.toolStrip2.ResumeLayout(false);
			this.toolStrip2.PerformLayout();
			this.panelFD.ResumeLayout(false);
			this.tableLayoutPanelAdvanced.ResumeLayout(false);
			this.groupBoxHOAdvanced.ResumeLayout(false);
			this.tableLayoutPanelFDHOAdvanced.ResumeLayout(false);
			this.tableLayoutPanelFDHOAdvanced.PerformLayout();
			this.groupBoxHUAdvanced.ResumeLayout(false);
			this.tableLayoutPanel22.ResumeLayout(false);
			this.tableLayoutPanel22.PerformLayout();
			this.groupBoxHRAdvanced.ResumeLayout(false);
			this.tableLayoutPanel24.ResumeLayout(false);
			this.tableLayoutPanel24.PerformLayout();
			this.groupBoxHLAdvanced.ResumeLayout(false);
			this.tableLayoutPanel23.ResumeLayout(false);
			this.tableLayoutPanel23.PerformLayout();
			this.tableLayoutPanelSimple.ResumeLayout(false);
			this.groupBoxFDHRSimple.ResumeLayout(false);
			this.tableLayoutPanel28.ResumeLayout(false);
			this.tableLayoutPanel28.PerformLayout();
			this.groupBoxFDHLSimple.ResumeLayout(false);
			this.tableLayoutPanel26.ResumeLayout(false);
			this.tableLayoutPanel26.PerformLayout();
			this.groupBoxFDHUSimple.ResumeLayout(false);
			this.tableLayoutPanel27.ResumeLayout(false);
			this.tableLayoutPanel27.PerformLayout();
			this.groupBoxFDHOSimple.ResumeLayout(false);
			this.tableLayoutPanel25.ResumeLayout(false);
			this.tableLayoutPanel25.PerformLayout();
			this.tableLayoutPanelDA50.ResumeLayout(false);
			this.groupBoxDA50.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgBauleiter)).EndInit();
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.tableLayoutPanel15.ResumeLayout(false);
			this.tableLayoutPanel15.PerformLayout();
			this.splitContainerPoints.Panel1.ResumeLayout(false);
			this.splitContainerPoints.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainerPoints)).EndInit();
			this.splitContainerPoints.ResumeLayout(false);
			this.tableLayoutPanel14.ResumeLayout(false);
			this.groupBoxPoints.ResumeLayout(false);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.Panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.tableLayoutPanel19.ResumeLayout(false);
			this.tableLayoutPanel19.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgPoints)).EndInit();
			this.tableLayoutPanelDrawInfo.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewInfo)).EndInit();
			this.groupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewMessage)).EndInit();
			this.toolStripContainer1.ContentPanel.ResumeLayout(false);
			this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
			this.toolStripContainer1.TopToolStripPanel.PerformLayout();
			this.toolStripContainer1.ResumeLayout(false);
			this.toolStripContainer1.PerformLayout();
			this.groupBoxGraphics.ResumeLayout(false);
			this.groupBoxGraphics.PerformLayout();
			this.toolStripRecorder.ResumeLayout(false);
			this.toolStripRecorder.PerformLayout();
			this.tableLayoutPanelPoints.ResumeLayout(false);
			this.statusStripMain.ResumeLayout(false);
			this.statusStripMain.PerformLayout();
			this.groupBox8.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.tableLayoutPanelProjektSettings.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			this.tableLayoutPanel3.ResumeLayout(false);
			this.tabControlProjektSettings.ResumeLayout(false);
			this.tabPageDatenart00.ResumeLayout(false);
			this.tableLayoutPanel11.ResumeLayout(false);
			this.tableLayoutPanel11.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxBasicDataISL)).EndInit();
			this.groupBoxDA00.ResumeLayout(false);
			this.tableLayoutPanel5.ResumeLayout(false);
			this.tableLayoutPanel5.PerformLayout();
			this.tabPageOZMaske.ResumeLayout(false);
			this.tableLayoutPanel10.ResumeLayout(false);
			this.tableLayoutPanel10.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxBasicDataISL2)).EndInit();
			this.groupBoxMask.ResumeLayout(false);
			this.tableLayoutPanel9.ResumeLayout(false);
			this.tableLayoutPanel9.PerformLayout();
			this.tabPageHorizontdefinition.ResumeLayout(false);
			this.tableLayoutPanel17.ResumeLayout(false);
			this.tableLayoutPanel17.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxBasicData3)).EndInit();
			this.groupBoxHorizontdefinition.ResumeLayout(false);
			this.tableLayoutPanel12.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgSettingsHorizonte)).EndInit();
			this.tabPageAdressdefinition.ResumeLayout(false);
			this.tableLayoutPanel18.ResumeLayout(false);
			this.tableLayoutPanel18.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxBasicData4)).EndInit();
			this.groupBox7.ResumeLayout(false);
			this.tableLayoutPanel13.ResumeLayout(false);
			this.tableLayoutPanel13.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxProjektLogo)).EndInit();
			this.tabPageDGM.ResumeLayout(false);
			this.tableLayoutPanel8.ResumeLayout(false);
			this.tableLayoutPanel8.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.tableLayoutPanel20.ResumeLayout(false);
			this.tableLayoutPanel20.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.splitContainer2.Panel1.ResumeLayout(false);
			this.splitContainer2.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
			this.splitContainer2.ResumeLayout(false);
			this.tableLayoutPanel16.ResumeLayout(false);
			this.tableLayoutPanel16.PerformLayout();
			this.contextMenuStripPositionen.ResumeLayout(false);
			this.tableLayoutPanel21.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.groupBox6.ResumeLayout(false);
			this.groupBox6.PerformLayout();
			this.groupBox11.ResumeLayout(false);
			this.groupBox11.PerformLayout();
			this.tableLayoutPanel7.ResumeLayout(false);
			this.tableLayoutPanel7.PerformLayout();
			this.contextMenuHorizon.ResumeLayout(false);
			this.toolbQuerprofil.ResumeLayout(false);
			this.toolbQuerprofil.PerformLayout();
			this.toolStripConstruction.ResumeLayout(false);
			this.toolStripConstruction.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
