/*
 * Sets layout, styling and event handlers for the easyQP form's toolbars, grids, status strip,
 * tree and settings tabs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using BELVOLIO.Visualisierung;

namespace BELVOLIO.Visualisierung
{
    public partial class easyQP : Form
    {


        /// <summary>
        /// Button and label images are loaded by resource name from the form's resources.
        /// </summary>
        private void InitializeComponentPart6()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(easyQP));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();


            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonRenameMakro,
            this.toolStripButtonDeleteMakro,
            this.toolStripButtonPreviousSegment,
            this.toolStripButtonNextSegment,
            this.toolStripButtonSaveChangesMakro,
            this.toolStripButtonMakroZoomAll});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(252, 40);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButtonRenameMakro
            // 
            this.toolStripButtonRenameMakro.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonRenameMakro.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonRenameMakro.Image")));
            this.toolStripButtonRenameMakro.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonRenameMakro.Name = "toolStripButtonRenameMakro";
            this.toolStripButtonRenameMakro.Size = new System.Drawing.Size(34, 35);
            this.toolStripButtonRenameMakro.Text = "Löschen";
            this.toolStripButtonRenameMakro.Click += new System.EventHandler(this.buttonDrawMakroRename_Click);
            // 
            // toolStripButtonDeleteMakro
            // 
            this.toolStripButtonDeleteMakro.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonDeleteMakro.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonDeleteMakro.Image")));
            this.toolStripButtonDeleteMakro.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDeleteMakro.Name = "toolStripButtonDeleteMakro";
            this.toolStripButtonDeleteMakro.Size = new System.Drawing.Size(34, 35);
            this.toolStripButtonDeleteMakro.Text = "Löschen";
            this.toolStripButtonDeleteMakro.Click += new System.EventHandler(this.buttonDrawMakroDelete_Click);
            // 
            // toolStripButtonPreviousSegment
            // 
            this.toolStripButtonPreviousSegment.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonPreviousSegment.Enabled = false;
            this.toolStripButtonPreviousSegment.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonPreviousSegment.Image")));
            this.toolStripButtonPreviousSegment.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonPreviousSegment.Name = "toolStripButtonPreviousSegment";
            this.toolStripButtonPreviousSegment.Size = new System.Drawing.Size(34, 35);
            this.toolStripButtonPreviousSegment.Click += new System.EventHandler(this.toolStripButtonPreviousSegment_Click);
            // 
            // toolStripButtonNextSegment
            // 
            this.toolStripButtonNextSegment.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonNextSegment.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonNextSegment.Image")));
            this.toolStripButtonNextSegment.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonNextSegment.Name = "toolStripButtonNextSegment";
            this.toolStripButtonNextSegment.Size = new System.Drawing.Size(34, 35);
            this.toolStripButtonNextSegment.Click += new System.EventHandler(this.toolStripButtonNextSegment_Click);
            // 
            // toolStripButtonSaveChangesMakro
            // 
            this.toolStripButtonSaveChangesMakro.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSaveChangesMakro.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSaveChangesMakro.Image")));
            this.toolStripButtonSaveChangesMakro.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSaveChangesMakro.Name = "toolStripButtonSaveChangesMakro";
            this.toolStripButtonSaveChangesMakro.Size = new System.Drawing.Size(34, 35);
            this.toolStripButtonSaveChangesMakro.Text = "Speichern";
            this.toolStripButtonSaveChangesMakro.Click += new System.EventHandler(this.toolStripButtonSaveChangesMakro_Click);
            // 
            // toolStripButtonMakroZoomAll
            // 
            this.toolStripButtonMakroZoomAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonMakroZoomAll.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonMakroZoomAll.Image")));
            this.toolStripButtonMakroZoomAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonMakroZoomAll.Name = "toolStripButtonMakroZoomAll";
            this.toolStripButtonMakroZoomAll.Size = new System.Drawing.Size(34, 35);
            this.toolStripButtonMakroZoomAll.Click += new System.EventHandler(this.toolStripButtonMakroZoomAll_Click);
            // 
            // graphicWindowMacro
            // 
            this.graphicWindowMacro.AccessibleName = "graphicWindowMain";
            this.graphicWindowMacro.AutoScroll = true;
            this.graphicWindowMacro.AutoSize = true;
            this.graphicWindowMacro.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.graphicWindowMacro.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graphicWindowMacro.Location = new System.Drawing.Point(0, 0);
            this.graphicWindowMacro.Margin = new System.Windows.Forms.Padding(4);
            this.graphicWindowMacro.Name = "graphicWindowMacro";
            this.graphicWindowMacro.Size = new System.Drawing.Size(663, 279);
            this.graphicWindowMacro.TabIndex = 3;
            // 
            // dgPoints
            // 
            this.dgPoints.AllowUserToDeleteRows = false;
            this.dgPoints.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.dgPoints.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgPoints.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgPoints.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Punkt_Id,
            this.Punktname,
            this.Y,
            this.Z,
            this.Horizont_Id,
            this.Punktbezeichnung});
            this.dgPoints.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgPoints.EnableHeadersVisualStyles = false;
            this.dgPoints.Location = new System.Drawing.Point(3, 33);
            this.dgPoints.Name = "dgPoints";
            this.dgPoints.RowHeadersWidth = 62;
            this.dgPoints.RowTemplate.Height = 24;
            this.dgPoints.Size = new System.Drawing.Size(880, 106);
            this.dgPoints.TabIndex = 0;
            this.dgPoints.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgPoints_CellFormatting);
            this.dgPoints.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgPoints_CellValidating);
            this.dgPoints.CurrentCellChanged += new System.EventHandler(this.dgPoints_CurrentCellChanged);
            this.dgPoints.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgPoints_DataError);
            this.dgPoints.DefaultValuesNeeded += new System.Windows.Forms.DataGridViewRowEventHandler(this.dg_DefaultValuesNeeded);
            this.dgPoints.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgPoints_RowEnter);
            this.dgPoints.RowLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgPoints_RowLeave);
            this.dgPoints.RowValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgPoints_RowValidated);
            this.dgPoints.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgPoints_RowValidating);
            this.dgPoints.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dg_KeyDown);
            // 
            // Punkt_Id
            // 
            this.Punkt_Id.HeaderText = "Punkt_Id";
            this.Punkt_Id.MinimumWidth = 8;
            this.Punkt_Id.Name = "Punkt_Id";
            this.Punkt_Id.Visible = false;
            this.Punkt_Id.Width = 150;
            // 
            // Punktname
            // 
            this.Punktname.HeaderText = "Punktname";
            this.Punktname.MinimumWidth = 8;
            this.Punktname.Name = "Punktname";
            this.Punktname.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Punktname.Width = 150;
            // 
            // Y
            // 
            this.Y.HeaderText = "Y";
            this.Y.MinimumWidth = 8;
            this.Y.Name = "Y";
            this.Y.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Y.Width = 150;
            // 
            // Z
            // 
            this.Z.HeaderText = "Z";
            this.Z.MinimumWidth = 8;
            this.Z.Name = "Z";
            this.Z.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Z.Width = 150;
            // 
            // Horizont_Id
            // 
            this.Horizont_Id.HeaderText = "Horizont_Id";
            this.Horizont_Id.MinimumWidth = 8;
            this.Horizont_Id.Name = "Horizont_Id";
            this.Horizont_Id.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Horizont_Id.Visible = false;
            this.Horizont_Id.Width = 150;
            // 
            // Punktbezeichnung
            // 
            this.Punktbezeichnung.HeaderText = "Punktbezeichnung";
            this.Punktbezeichnung.MinimumWidth = 8;
            this.Punktbezeichnung.Name = "Punktbezeichnung";
            this.Punktbezeichnung.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Punktbezeichnung.Width = 150;
            // 
            // tableLayoutPanelDrawInfo
            // 
            this.tableLayoutPanelDrawInfo.ColumnCount = 1;
            this.tableLayoutPanelDrawInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelDrawInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanelDrawInfo.Controls.Add(this.dataGridViewInfo, 0, 0);
            this.tableLayoutPanelDrawInfo.Location = new System.Drawing.Point(325, 70);
            this.tableLayoutPanelDrawInfo.Name = "tableLayoutPanelDrawInfo";
            this.tableLayoutPanelDrawInfo.RowCount = 1;
            this.tableLayoutPanelDrawInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelDrawInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 153F));
            this.tableLayoutPanelDrawInfo.Size = new System.Drawing.Size(209, 153);
            this.tableLayoutPanelDrawInfo.TabIndex = 49;
            this.tableLayoutPanelDrawInfo.Visible = false;
            // 
            // dataGridViewInfo
            // 
            this.dataGridViewInfo.AllowUserToAddRows = false;
            this.dataGridViewInfo.AllowUserToResizeColumns = false;
            this.dataGridViewInfo.AllowUserToResizeRows = false;
            this.dataGridViewInfo.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(179)))), ((int)(((byte)(58)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.ControlLightLight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewInfo.ColumnHeadersHeight = 34;
            this.dataGridViewInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.surfaceSummaryPosition,
            this.surfaceSummaryComment,
            this.surfaceSummarySurfaceImage,
            this.surfaceSummarySurface});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(178)))), ((int)(((byte)(59)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewInfo.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewInfo.EnableHeadersVisualStyles = false;
            this.dataGridViewInfo.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewInfo.Name = "dataGridViewInfo";
            this.dataGridViewInfo.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataGridViewInfo.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewInfo.RowHeadersVisible = false;
            this.dataGridViewInfo.RowHeadersWidth = 62;
            this.dataGridViewInfo.RowTemplate.Height = 20;
            this.dataGridViewInfo.RowTemplate.ReadOnly = true;
            this.dataGridViewInfo.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewInfo.Size = new System.Drawing.Size(203, 147);
            this.dataGridViewInfo.TabIndex = 0;
            this.dataGridViewInfo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridViewInfo_KeyDown);
            // 
            // surfaceSummaryPosition
            // 
            this.surfaceSummaryPosition.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.surfaceSummaryPosition.FillWeight = 50F;
            this.surfaceSummaryPosition.HeaderText = "Pos";
            this.surfaceSummaryPosition.MinimumWidth = 8;
            this.surfaceSummaryPosition.Name = "surfaceSummaryPosition";
            this.surfaceSummaryPosition.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.surfaceSummaryPosition.ToolTipText = "Position";
            // 
            // surfaceSummaryComment
            // 
            this.surfaceSummaryComment.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.surfaceSummaryComment.HeaderText = "Punkt-/Linienkommentar";
            this.surfaceSummaryComment.MinimumWidth = 100;
            this.surfaceSummaryComment.Name = "surfaceSummaryComment";
            this.surfaceSummaryComment.ToolTipText = "Punkt-/Linienkommentar";
            // 
            // surfaceSummarySurfaceImage
            // 
            this.surfaceSummarySurfaceImage.FillWeight = 101.5228F;
            this.surfaceSummarySurfaceImage.HeaderText = "";
            this.surfaceSummarySurfaceImage.MinimumWidth = 100;
            this.surfaceSummarySurfaceImage.Name = "surfaceSummarySurfaceImage";
            this.surfaceSummarySurfaceImage.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // surfaceSummarySurface
            // 
            this.surfaceSummarySurface.FillWeight = 50F;
            this.surfaceSummarySurface.HeaderText = "Fläche";
            this.surfaceSummarySurface.MinimumWidth = 100;
            this.surfaceSummarySurface.Name = "surfaceSummarySurface";
            this.surfaceSummarySurface.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.surfaceSummarySurface.ToolTipText = "Fläche";
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.SystemColors.Window;
            this.tableLayoutPanel14.SetColumnSpan(this.groupBox2, 2);
            this.groupBox2.Controls.Add(this.dataGridViewMessage);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(2, 0);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(886, 113);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            // 
            // dataGridViewMessage
            // 
            this.dataGridViewMessage.AllowUserToAddRows = false;
            this.dataGridViewMessage.AllowUserToDeleteRows = false;
            this.dataGridViewMessage.AllowUserToResizeRows = false;
            this.dataGridViewMessage.BackgroundColor = System.Drawing.SystemColors.ControlDark;
            this.dataGridViewMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewMessage.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridViewMessage.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewMessage.ColumnHeadersVisible = false;
            this.dataGridViewMessage.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.MessageIcon,
            this.MessageText,
            this.MessageFirstReference,
            this.MessageSecondReference});
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.ControlDarkDark;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewMessage.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewMessage.GridColor = System.Drawing.Color.DarkGray;
            this.dataGridViewMessage.Location = new System.Drawing.Point(3, 25);
            this.dataGridViewMessage.Margin = new System.Windows.Forms.Padding(0);
            this.dataGridViewMessage.Name = "dataGridViewMessage";
            this.dataGridViewMessage.ReadOnly = true;
            this.dataGridViewMessage.RowHeadersVisible = false;
            this.dataGridViewMessage.RowHeadersWidth = 62;
            this.dataGridViewMessage.RowTemplate.Height = 24;
            this.dataGridViewMessage.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dataGridViewMessage.Size = new System.Drawing.Size(880, 85);
            this.dataGridViewMessage.TabIndex = 2;
            // 
            // MessageIcon
            // 
            this.MessageIcon.Frozen = true;
            this.MessageIcon.HeaderText = "";
            this.MessageIcon.MinimumWidth = 8;
            this.MessageIcon.Name = "MessageIcon";
            this.MessageIcon.ReadOnly = true;
            this.MessageIcon.Width = 25;
            // 
            // MessageText
            // 
            this.MessageText.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.MessageText.HeaderText = "";
            this.MessageText.MinimumWidth = 8;
            this.MessageText.Name = "MessageText";
            this.MessageText.ReadOnly = true;
            // 
            // MessageFirstReference
            // 
            this.MessageFirstReference.HeaderText = "";
            this.MessageFirstReference.MinimumWidth = 8;
            this.MessageFirstReference.Name = "MessageFirstReference";
            this.MessageFirstReference.ReadOnly = true;
            this.MessageFirstReference.Width = 30;
            // 
            // MessageSecondReference
            // 
            this.MessageSecondReference.HeaderText = "";
            this.MessageSecondReference.MinimumWidth = 8;
            this.MessageSecondReference.Name = "MessageSecondReference";
            this.MessageSecondReference.ReadOnly = true;
            this.MessageSecondReference.Width = 30;
            // 
            // toolStripContainer1
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.groupBoxGraphics);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(778, 104);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.Size = new System.Drawing.Size(778, 133);
            this.toolStripContainer1.TabIndex = 0;
            this.toolStripContainer1.Text = "toolStripContainer1";
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.toolStripRecorder);
            // 
            // groupBoxGraphics
            // 
            this.groupBoxGraphics.BackColor = System.Drawing.SystemColors.Window;
            this.groupBoxGraphics.Controls.Add(this.graphicWindowMain);
            this.groupBoxGraphics.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxGraphics.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxGraphics.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(178)))), ((int)(((byte)(59)))));
            this.groupBoxGraphics.Location = new System.Drawing.Point(0, 0);
            this.groupBoxGraphics.Margin = new System.Windows.Forms.Padding(0);
            this.groupBoxGraphics.Name = "groupBoxGraphics";
            this.groupBoxGraphics.Size = new System.Drawing.Size(778, 104);
            this.groupBoxGraphics.TabIndex = 0;
            this.groupBoxGraphics.TabStop = false;
            this.groupBoxGraphics.Text = "2-D Darstellung";
            // 
            // graphicWindowMain
            // 
            this.graphicWindowMain.AutoScroll = true;
            this.graphicWindowMain.AutoSize = true;
            this.graphicWindowMain.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.graphicWindowMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graphicWindowMain.Location = new System.Drawing.Point(3, 33);
            this.graphicWindowMain.Margin = new System.Windows.Forms.Padding(4);
            this.graphicWindowMain.Name = "graphicWindowMain";
            this.graphicWindowMain.Size = new System.Drawing.Size(772, 68);
            this.graphicWindowMain.TabIndex = 22;
            // 
            // toolStripRecorder
            // 
            this.toolStripRecorder.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStripRecorder.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStripRecorder.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbBRecStart,
            this.tbBRecStop,
            this.tbBRecPlayItems,
            this.tbBRecPlay,
            this.tbBRecPlayStations,
            this.cbToolBarRec,
            this.toolStripLabelMakroName});
            this.toolStripRecorder.Location = new System.Drawing.Point(4, 0);
            this.toolStripRecorder.Name = "toolStripRecorder";
            this.toolStripRecorder.Size = new System.Drawing.Size(330, 29);
            this.toolStripRecorder.TabIndex = 0;
            // 
            // tbBRecStart
            // 
            this.tbBRecStart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbBRecStart.Image = ((System.Drawing.Image)(resources.GetObject("tbBRecStart.Image")));
            this.tbBRecStart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbBRecStart.Name = "tbBRecStart";
            this.tbBRecStart.Size = new System.Drawing.Size(34, 24);
            this.tbBRecStart.Text = "Messung starten";
            // 
            // tbBRecStop
            // 
            this.tbBRecStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbBRecStop.Enabled = false;
            this.tbBRecStop.Image = ((System.Drawing.Image)(resources.GetObject("tbBRecStop.Image")));
            this.tbBRecStop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbBRecStop.Name = "tbBRecStop";
            this.tbBRecStop.Size = new System.Drawing.Size(34, 24);
            this.tbBRecStop.Text = "Messung beenden";
            // 
            // tbBRecPlayItems
            // 
            this.tbBRecPlayItems.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbBRecPlayItems.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbBRecPlayOld,
            this.tbBRecPlayStationsOld});
            this.tbBRecPlayItems.Enabled = false;
            this.tbBRecPlayItems.Image = ((System.Drawing.Image)(resources.GetObject("tbBRecPlayItems.Image")));
            this.tbBRecPlayItems.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbBRecPlayItems.Name = "tbBRecPlayItems";
            this.tbBRecPlayItems.Size = new System.Drawing.Size(38, 29);
            this.tbBRecPlayItems.Visible = false;
            // 
            // tbBRecPlayOld
            // 
            this.tbBRecPlayOld.Image = ((System.Drawing.Image)(resources.GetObject("tbBRecPlayOld.Image")));
            this.tbBRecPlayOld.Name = "tbBRecPlayOld";
            this.tbBRecPlayOld.Size = new System.Drawing.Size(234, 34);
            this.tbBRecPlayOld.Text = "nur Messung / Strang";
            this.tbBRecPlayOld.ToolTipText = "Messung / Strang abspielen";
            // 
            // tbBRecPlayStationsOld
            // 
            this.tbBRecPlayStationsOld.Image = ((System.Drawing.Image)(resources.GetObject("tbBRecPlayStationsOld.Image")));
            this.tbBRecPlayStationsOld.Name = "tbBRecPlayStationsOld";
            this.tbBRecPlayStationsOld.Size = new System.Drawing.Size(234, 34);
            this.tbBRecPlayStationsOld.Text = "mit Stock und Stiche";
            this.tbBRecPlayStationsOld.ToolTipText = "alles mit Stationen abspielen";
            // 
            // tbBRecPlay
            // 
            this.tbBRecPlay.Image = ((System.Drawing.Image)(resources.GetObject("tbBRecPlay.Image")));
            this.tbBRecPlay.Name = "tbBRecPlay";
            this.tbBRecPlay.Size = new System.Drawing.Size(36, 29);
            this.tbBRecPlay.ToolTipText = "Messung / Strang abspielen";
            // 
            // tbBRecPlayStations
            // 
            this.tbBRecPlayStations.Image = ((System.Drawing.Image)(resources.GetObject("tbBRecPlayStations.Image")));
            this.tbBRecPlayStations.Name = "tbBRecPlayStations";
            this.tbBRecPlayStations.Size = new System.Drawing.Size(36, 29);
            this.tbBRecPlayStations.ToolTipText = "alles mit Stationen abspielen";
            // 
            // cbToolBarRec
            // 
            this.cbToolBarRec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbToolBarRec.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbToolBarRec.Name = "cbToolBarRec";
            this.cbToolBarRec.Size = new System.Drawing.Size(168, 29);
            // 
            // toolStripLabelMakroName
            // 
            this.toolStripLabelMakroName.ForeColor = System.Drawing.Color.IndianRed;
            this.toolStripLabelMakroName.Name = "toolStripLabelMakroName";
            this.toolStripLabelMakroName.Size = new System.Drawing.Size(0, 24);
            // 
            // tableLayoutPanelPoints
            // 
            this.tableLayoutPanelPoints.ColumnCount = 1;
            this.tableLayoutPanelPoints.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelPoints.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanelPoints.Controls.Add(this.splitContainerPoints, 0, 0);
            this.tableLayoutPanelPoints.Location = new System.Drawing.Point(27, 31);
            this.tableLayoutPanelPoints.Name = "tableLayoutPanelPoints";
            this.tableLayoutPanelPoints.RowCount = 1;
            this.tableLayoutPanelPoints.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelPoints.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 418F));
            this.tableLayoutPanelPoints.Size = new System.Drawing.Size(896, 418);
            this.tableLayoutPanelPoints.TabIndex = 52;
            this.tableLayoutPanelPoints.Visible = false;
            // 
            // statusStripMain
            // 
            this.statusStripMain.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelStationCount,
            this.toolStripStatusLabelX,
            this.toolStripStatusLabelY,
            this.toolStripStatusLabelUser,
            this.toolStripStatusLabelDate,
            this.toolStripStatusLabelErrorMessgage});
            this.statusStripMain.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.statusStripMain.Location = new System.Drawing.Point(0, 594);
            this.statusStripMain.Name = "statusStripMain";
            this.statusStripMain.Size = new System.Drawing.Size(1201, 24);
            this.statusStripMain.SizingGrip = false;
            this.statusStripMain.TabIndex = 65;
            // 
            // toolStripStatusLabelStationCount
            // 
            this.toolStripStatusLabelStationCount.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.toolStripStatusLabelStationCount.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.toolStripStatusLabelStationCount.Margin = new System.Windows.Forms.Padding(0, 3, 1, 2);
            this.toolStripStatusLabelStationCount.Name = "toolStripStatusLabelStationCount";
            this.toolStripStatusLabelStationCount.Size = new System.Drawing.Size(4, 19);
            // 
            // toolStripStatusLabelX
            // 
            this.toolStripStatusLabelX.AutoSize = false;
            this.toolStripStatusLabelX.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.toolStripStatusLabelX.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripStatusLabelX.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.toolStripStatusLabelX.Image = ((System.Drawing.Image)(resources.GetObject("toolStripStatusLabelX.Image")));
            this.toolStripStatusLabelX.Margin = new System.Windows.Forms.Padding(0, 3, 1, 2);
            this.toolStripStatusLabelX.Name = "toolStripStatusLabelX";
            this.toolStripStatusLabelX.Size = new System.Drawing.Size(30, 19);
            this.toolStripStatusLabelX.ToolTipText = "X-Koordinate des Mauszeigers";
            // 
            // toolStripStatusLabelY
            // 
            this.toolStripStatusLabelY.AutoSize = false;
            this.toolStripStatusLabelY.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.toolStripStatusLabelY.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripStatusLabelY.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.toolStripStatusLabelY.Image = ((System.Drawing.Image)(resources.GetObject("toolStripStatusLabelY.Image")));
            this.toolStripStatusLabelY.Margin = new System.Windows.Forms.Padding(0, 3, 1, 2);
            this.toolStripStatusLabelY.Name = "toolStripStatusLabelY";
            this.toolStripStatusLabelY.Size = new System.Drawing.Size(30, 19);
            // 
            // toolStripStatusLabelUser
            // 
            this.toolStripStatusLabelUser.AutoSize = false;
            this.toolStripStatusLabelUser.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.toolStripStatusLabelUser.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.toolStripStatusLabelUser.Image = ((System.Drawing.Image)(resources.GetObject("toolStripStatusLabelUser.Image")));
            this.toolStripStatusLabelUser.Margin = new System.Windows.Forms.Padding(0, 3, 1, 2);
            this.toolStripStatusLabelUser.Name = "toolStripStatusLabelUser";
            this.toolStripStatusLabelUser.Size = new System.Drawing.Size(139, 19);
            // 
            // toolStripStatusLabelDate
            // 
            this.toolStripStatusLabelDate.AutoSize = false;
            this.toolStripStatusLabelDate.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.toolStripStatusLabelDate.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripStatusLabelDate.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.toolStripStatusLabelDate.Image = ((System.Drawing.Image)(resources.GetObject("toolStripStatusLabelDate.Image")));
            this.toolStripStatusLabelDate.Margin = new System.Windows.Forms.Padding(0, 3, 1, 2);
            this.toolStripStatusLabelDate.Name = "toolStripStatusLabelDate";
            this.toolStripStatusLabelDate.Size = new System.Drawing.Size(140, 19);
            // 
            // toolStripStatusLabelErrorMessgage
            // 
            this.toolStripStatusLabelErrorMessgage.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripStatusLabelErrorMessgage.ForeColor = System.Drawing.Color.Red;
            this.toolStripStatusLabelErrorMessgage.Name = "toolStripStatusLabelErrorMessgage";
            this.toolStripStatusLabelErrorMessgage.Size = new System.Drawing.Size(0, 17);
            // 
            // tvQuerprofil
            // 
            this.tvQuerprofil.CheckBoxes = true;
            this.tvQuerprofil.ContextMenuStrip = this.conMTree;
            this.tvQuerprofil.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvQuerprofil.HideSelection = false;
            this.tvQuerprofil.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(23)))), ((int)(((byte)(23)))));
            this.tvQuerprofil.Location = new System.Drawing.Point(0, 0);
            this.tvQuerprofil.Name = "tvQuerprofil";
            this.tvQuerprofil.Size = new System.Drawing.Size(114, 308);
            this.tvQuerprofil.TabIndex = 51;
            this.tvQuerprofil.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvQuerprofil_AfterCheck);
            this.tvQuerprofil.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.myTreeView_DrawNode);
            this.tvQuerprofil.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvSelect_Changing);
            this.tvQuerprofil.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvQuerprofil_MouseDown);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.checkedListBoxShowHorizons);
            this.groupBox8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox8.Location = new System.Drawing.Point(3, 3);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(108, 176);
            this.groupBox8.TabIndex = 58;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Abschnittsfilter";
            // 
            // checkedListBoxShowHorizons
            // 
            this.checkedListBoxShowHorizons.CheckOnClick = true;
            this.checkedListBoxShowHorizons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkedListBoxShowHorizons.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkedListBoxShowHorizons.FormattingEnabled = true;
            this.checkedListBoxShowHorizons.HorizontalScrollbar = true;
            this.checkedListBoxShowHorizons.Location = new System.Drawing.Point(3, 25);
            this.checkedListBoxShowHorizons.Margin = new System.Windows.Forms.Padding(0);
            this.checkedListBoxShowHorizons.Name = "checkedListBoxShowHorizons";
            this.checkedListBoxShowHorizons.Size = new System.Drawing.Size(102, 148);
            this.checkedListBoxShowHorizons.TabIndex = 60;
            this.checkedListBoxShowHorizons.ThreeDCheckBoxes = true;
            this.checkedListBoxShowHorizons.SelectedIndexChanged += new System.EventHandler(this.checkedListBoxShowHorizons_SelectedIndexChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tableLayoutPanelDA50);
            this.panel1.Controls.Add(this.tableLayoutPanelDA67);
            this.panel1.Controls.Add(this.tableLayoutPanelDA68Surface);
            this.panel1.Controls.Add(this.tableLayoutPanelProjektSettings);
            this.panel1.Controls.Add(this.tableLayoutPanelDA68);
            this.panel1.Controls.Add(this.tableLayoutPanelPoints);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(114, 62);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1087, 532);
            this.panel1.TabIndex = 67;
            // 
            // tableLayoutPanelProjektSettings
            // 
            this.tableLayoutPanelProjektSettings.ColumnCount = 1;
            this.tableLayoutPanelProjektSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelProjektSettings.Controls.Add(this.groupBox5, 0, 0);
            this.tableLayoutPanelProjektSettings.Location = new System.Drawing.Point(27, 324);
            this.tableLayoutPanelProjektSettings.Name = "tableLayoutPanelProjektSettings";
            this.tableLayoutPanelProjektSettings.RowCount = 1;
            this.tableLayoutPanelProjektSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelProjektSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 487F));
            this.tableLayoutPanelProjektSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 487F));
            this.tableLayoutPanelProjektSettings.Size = new System.Drawing.Size(813, 487);
            this.tableLayoutPanelProjektSettings.TabIndex = 58;
            this.tableLayoutPanelProjektSettings.Visible = false;
            //
            // groupBox5
            //
            this.groupBox5.Controls.Add(this.tableLayoutPanel3);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox5.Location = new System.Drawing.Point(3, 3);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(807, 481);
            this.groupBox5.TabIndex = 0;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "easyQP Projekt-Einstellungen";
            //
            // tableLayoutPanel3
            //
            this.tableLayoutPanel3.ColumnCount = 3;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 192F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Controls.Add(this.tabControlProjektSettings, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 27);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(801, 451);
            this.tableLayoutPanel3.TabIndex = 0;
            //
            // tabControlProjektSettings
            //
            this.tableLayoutPanel3.SetColumnSpan(this.tabControlProjektSettings, 3);
            this.tabControlProjektSettings.Controls.Add(this.tabPageDatenart00);
            this.tabControlProjektSettings.Controls.Add(this.tabPageOZMaske);
            this.tabControlProjektSettings.Controls.Add(this.tabPageHorizontdefinition);
            this.tabControlProjektSettings.Controls.Add(this.tabPageAdressdefinition);
            this.tabControlProjektSettings.Controls.Add(this.tabPageDGM);
            this.tabControlProjektSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlProjektSettings.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControlProjektSettings.Location = new System.Drawing.Point(3, 3);
            this.tabControlProjektSettings.Multiline = true;
            this.tabControlProjektSettings.Name = "tabControlProjektSettings";
            this.tableLayoutPanel3.SetRowSpan(this.tabControlProjektSettings, 2);
            this.tabControlProjektSettings.SelectedIndex = 0;
            this.tabControlProjektSettings.Size = new System.Drawing.Size(795, 445);
            this.tabControlProjektSettings.TabIndex = 54;
            this.tabControlProjektSettings.SelectedIndexChanged += new System.EventHandler(this.tabControlProjektSettings_SelectedIndexChanged);
            this.tabControlProjektSettings.Deselecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControlProjektSettings_Deselecting);
            this.tabControlProjektSettings.Leave += new System.EventHandler(this.tabControlProjektSettings_Leave);
            //
            // tabPageDatenart00
            //
            this.tabPageDatenart00.BackColor = System.Drawing.Color.Transparent;
            this.tabPageDatenart00.Controls.Add(this.tableLayoutPanel11);
            this.tabPageDatenart00.Location = new System.Drawing.Point(4, 34);
            this.tabPageDatenart00.Name = "tabPageDatenart00";
            this.tabPageDatenart00.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDatenart00.Size = new System.Drawing.Size(787, 407);
            this.tabPageDatenart00.TabIndex = 0;
            this.tabPageDatenart00.Text = "Stammdaten";
            this.tabPageDatenart00.UseVisualStyleBackColor = true;
            //
            // tableLayoutPanel11
            //
            this.tableLayoutPanel11.ColumnCount = 3;
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 192F));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel11.Controls.Add(this.labelBasicDataEasyQP, 2, 3);
            this.tableLayoutPanel11.Controls.Add(this.pictureBoxBasicDataISL, 2, 2);
            this.tableLayoutPanel11.Controls.Add(this.groupBoxDA00, 0, 0);
            this.tableLayoutPanel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel11.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel11.Name = "tableLayoutPanel11";
            this.tableLayoutPanel11.RowCount = 4;
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 188F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 232F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel11.Size = new System.Drawing.Size(781, 401);
            this.tableLayoutPanel11.TabIndex = 4;
            //
            // labelBasicDataEasyQP
            //
            this.labelBasicDataEasyQP.AutoSize = true;
            this.labelBasicDataEasyQP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelBasicDataEasyQP.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelBasicDataEasyQP.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(178)))), ((int)(((byte)(59)))));
            this.labelBasicDataEasyQP.Location = new System.Drawing.Point(636, 366);
            this.labelBasicDataEasyQP.Name = "labelBasicDataEasyQP";
            this.labelBasicDataEasyQP.Size = new System.Drawing.Size(142, 35);
            this.labelBasicDataEasyQP.TabIndex = 58;
            this.labelBasicDataEasyQP.Text = "dalravio® easyQP";
            this.labelBasicDataEasyQP.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            // pictureBoxBasicDataISL
            //
            this.pictureBoxBasicDataISL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxBasicDataISL.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxBasicDataISL.Image")));
            this.pictureBoxBasicDataISL.Location = new System.Drawing.Point(636, 137);
            this.pictureBoxBasicDataISL.Name = "pictureBoxBasicDataISL";
            this.pictureBoxBasicDataISL.Size = new System.Drawing.Size(142, 226);
            this.pictureBoxBasicDataISL.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxBasicDataISL.TabIndex = 57;
            this.pictureBoxBasicDataISL.TabStop = false;
            //
            // groupBoxDA00
            //
            this.tableLayoutPanel11.SetColumnSpan(this.groupBoxDA00, 3);
            this.groupBoxDA00.Controls.Add(this.tableLayoutPanel5);
            this.groupBoxDA00.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxDA00.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxDA00.Location = new System.Drawing.Point(3, 3);
            this.groupBoxDA00.Name = "groupBoxDA00";
            this.groupBoxDA00.Size = new System.Drawing.Size(775, 182);
            this.groupBoxDA00.TabIndex = 3;
            this.groupBoxDA00.TabStop = false;
            this.groupBoxDA00.Text = "Stammdaten Projekt";
            //
            // tableLayoutPanel5
            //
            this.tableLayoutPanel5.ColumnCount = 5;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 224F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 136F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tableLayoutPanel5.Controls.Add(this.lRootAuftraggeber, 1, 3);
            this.tableLayoutPanel5.Controls.Add(this.lRootBaustelle, 1, 2);
            this.tableLayoutPanel5.Controls.Add(this.tbRootName, 2, 1);
            this.tableLayoutPanel5.Controls.Add(this.lRootName, 1, 1);
            this.tableLayoutPanel5.Controls.Add(this.lRootNum, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.tbRootNum, 2, 0);
            this.tableLayoutPanel5.Controls.Add(this.buttonSettingsDA00, 4, 1);
            this.tableLayoutPanel5.Controls.Add(this.tRootBaustelle, 2, 2);
            this.tableLayoutPanel5.Controls.Add(this.tRootAuftraggeber, 2, 3);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(3, 27);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 4;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(769, 152);
            this.tableLayoutPanel5.TabIndex = 2;
            //
            // lRootAuftraggeber
            //
            this.lRootAuftraggeber.AutoSize = true;
            this.lRootAuftraggeber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lRootAuftraggeber.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lRootAuftraggeber.Location = new System.Drawing.Point(163, 108);
            this.lRootAuftraggeber.Margin = new System.Windows.Forms.Padding(3);
            this.lRootAuftraggeber.Name = "lRootAuftraggeber";
            this.lRootAuftraggeber.Size = new System.Drawing.Size(218, 41);
            this.lRootAuftraggeber.TabIndex = 16;
            this.lRootAuftraggeber.Text = "Auftraggeber";
            this.lRootAuftraggeber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lRootBaustelle
            //
            this.lRootBaustelle.AutoSize = true;
            this.lRootBaustelle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lRootBaustelle.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lRootBaustelle.Location = new System.Drawing.Point(163, 73);
            this.lRootBaustelle.Margin = new System.Windows.Forms.Padding(3);
            this.lRootBaustelle.Name = "lRootBaustelle";
            this.lRootBaustelle.Size = new System.Drawing.Size(218, 29);
            this.lRootBaustelle.TabIndex = 14;
            this.lRootBaustelle.Text = "Baustelle";
            this.lRootBaustelle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        }
    }
}
