/*
 * Lets the user cut segments out of one named line and keep the remaining pieces, either by
 * picking two vertices or by letting the line remove segments by angle. The pieces are held in
 * restList, bound to the list box, and the selected piece is drawn in magenta on the temporary
 * graphics layer. Reset brings back the single original line. Save can remove the original from
 * the project's line source, then adds every listed piece to the current group and closes the
 * parent form. The fireEvents flag keeps list selection events from changing currentLine while the
 * list is being rebuilt.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using ixderen;
using briraVik;
using torvaRel;
using braleVex;
using valtenia.VectorGeometry;
using caltaBex;
using DevExpress.Utils;
using Padding = System.Windows.Forms.Padding;

namespace lorsaTra.Basis
{
    public class xctrlKonstruktionLinienzugSegmentLoeschen : XtraUserControl
    {
        /// <summary>
        /// The line the control was opened with, never reassigned, so reset and the optional
        /// removal on save always refer to it.
        /// </summary>
        private CommonDataNamedLine originalLine;
        /// <summary>
        /// Starts with the source line itself, so saving without any edit adds that same line back
        /// to the group.
        /// </summary>
        private List<CommonDataNamedLine> restList = new List<CommonDataNamedLine>();
        private CommonDataNamedLine currentLine;
        /// <summary>
        /// Stays false until Load has bound the list, and is cleared while the buttons rebuild it.
        /// </summary>
        private bool fireEvents;
        private IContainer components;
        private LayoutControl layoutControl1;
        private LayoutControlGroup Root;
        private SimpleButton butSplit;
        private SimpleButton butSave;
        private SimpleButton butCancel;
        private ListBoxControl listBoxControl1;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem3;
        private LayoutControlItem layoutControlItem4;
        private SimpleButton butAuto;
        private LayoutControlItem layoutControlItem5;
        private CheckEdit checkEditDelete;
        private LayoutControlItem layoutControlItem6;
        private SimpleButton butReset;
        private LayoutControlItem layoutControlItem7;

        public xctrlKonstruktionLinienzugSegmentLoeschen(CommonDataNamedLine sourceLine)
        {
            InitializeComponent();
            currentLine = sourceLine;
            originalLine = sourceLine;
            restList.Add(sourceLine);
        }

        private void xctrlKonstruktionLinienzugSegmentLoeschen_Load(object sender, EventArgs e)
        {
            RefreshList();
            fireEvents = true;
        }

        /// <summary>
        /// Assigning null first makes the list box rebind even when restList is the same list
        /// object as before, for example after reset, and the first piece then becomes the
        /// highlighted one.
        /// </summary>
        private void RefreshList()
        {
            listBoxControl1.DataSource = null;
            listBoxControl1.DataSource = restList;
            if (restList.Count > 0)
            {
                currentLine = restList[0];
            }
            HighLightCurrent();
        }

        private void butSplit_Click(object sender, EventArgs e)
        {
            fireEvents = false;
            var vert1 = ixderen.LineDataFunctions.baseModuleLineEdit.PickVertex();
            var vert2 = ixderen.LineDataFunctions.baseModuleLineEdit.PickVertex();
            // If either vertex pick returns null, nothing is changed and event handling is
            // restored.
            if (vert1 == null || vert2 == null)
            {
                fireEvents = true;
                return;
            }

            if (currentLine != null)
            {
                // Only the current piece is cut, and the result replaces the whole of restList, so
                // other pieces from an earlier cut drop out of the list.
                var pieces = currentLine.DeleteSegment(vert1, vert2);

                if (pieces.Count < 1)
                {
                    fireEvents = true;
                    return;
                }
                restList = pieces;
                RefreshList();
                // The DGL layer is emptied before the full redraw.
                baseModuleInterface._Instance.GC.DGL.Clear();
                baseModuleInterface._Instance.GC.RedrawAll();
                currentLine = restList[0];
            }
            fireEvents = true;
        }

        private void butSave_Click(object sender, EventArgs e)
        {
            // The check box starts checked, as set in InitializeComponent.
            if (checkEditDelete.Checked)
            {
                projectManagermentInterface._Instance.CurrentMasterProject.LineSource.RemoveLine(originalLine);
                ixderen.LineDataFunctions.baseModuleLineEdit._Instance.SetCurrentLine(null);
                ixderen.LineDataFunctions.baseModuleLineEdit._Instance.StopEditLineLocal();
            }
            foreach (CommonDataNamedLine line in restList)
            {
                // Each remaining piece is added to the current group with a refresh.
                ixderen.LineDataFunctions.baseModuleLineEdit._Instance.addToCurrentGroupWithRefresh(line);
            }
            ParentForm.Close();
        }

        private void listBoxControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!fireEvents)
            {
                return;
            }

            currentLine = (CommonDataNamedLine)listBoxControl1.SelectedItem;
            HighLightCurrent();
        }

        private void HighLightCurrent()
        {
            // The temporary layer is cleared each time, so only one piece is highlighted; with no
            // current line it is simply redrawn empty.
            baseModuleInterface._Instance.GC.TGL.Clear();
            if (currentLine != null)
            {
                baseModuleInterface._Instance.GC.TGL.AddColorDef(Color.Magenta);
                baseModuleInterface._Instance.GC.TGL.PerformingHighlight = true;
                currentLine.drawObject(baseModuleInterface._Instance.GC.TGL);
            }
            baseModuleInterface._Instance.GC.RedrawTemp();
        }

        private void butCancel_Click(object sender, EventArgs e)
        {
            ParentForm.Close();
        }

        private void butAuto_Click(object sender, EventArgs e)
        {
            if (currentLine != null)
            {
                if (currentLine.IsClosed())
                {
                    // A closed line with five or fewer vertices is refused before anything
                    // changes; with six or more vertices it goes on.
                    if (currentLine.VertexList.Count <= 5)
                    {
                        var result = garvotorMessageBox.ShowMessage("Zu wenig Punkte", "Fehler", null);
                        return;
                    }
                }

                fireEvents = false;
                var pieces = currentLine.DeleteSegmentByAngle();
                // A null or empty result leaves restList and the display as they were.
                if (pieces == null || pieces.Count < 1)
                {
                    fireEvents = true;
                    var resulti = garvotorMessageBox.ShowMessage("Linie nicht geändert", "Abbruch", null);
                    return;
                }
                restList = pieces;
                RefreshList();
                currentLine = restList[0];
                fireEvents = true;
                baseModuleInterface._Instance.GC.RedrawAll();
            }
        }

        private void butReset_Click(object sender, EventArgs e)
        {
            fireEvents = false;
            // restList is emptied and refilled in place rather than replaced, and the original
            // line becomes current again.
            restList.Clear();
            restList.Add(originalLine);
            currentLine = originalLine;
            RefreshList();
            baseModuleInterface._Instance.GC.RedrawAll();
            HighLightCurrent();
            fireEvents = true;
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
        /// Builds the layout: the list fills the top, the delete check box and reset button sit in
        /// the middle row, and save, auto, split and cancel sit in the bottom row, each wired to
        /// its click handler.
        /// </summary>
        private void InitializeComponent()
        {
            SuperToolTip superToolTip1 = new SuperToolTip();
            ToolTipItem toolTipItem1 = new ToolTipItem();
            this.layoutControl1 = new LayoutControl();
            this.butReset = new SimpleButton();
            this.checkEditDelete = new CheckEdit();
            this.butAuto = new SimpleButton();
            this.butSplit = new SimpleButton();
            this.butSave = new SimpleButton();
            this.butCancel = new SimpleButton();
            this.listBoxControl1 = new ListBoxControl();
            this.Root = new LayoutControlGroup();
            this.layoutControlItem1 = new LayoutControlItem();
            this.layoutControlItem2 = new LayoutControlItem();
            this.layoutControlItem3 = new LayoutControlItem();
            this.layoutControlItem4 = new LayoutControlItem();
            this.layoutControlItem5 = new LayoutControlItem();
            this.layoutControlItem6 = new LayoutControlItem();
            this.layoutControlItem7 = new LayoutControlItem();
            ((ISupportInitialize)this.layoutControl1).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((ISupportInitialize)this.checkEditDelete.Properties).BeginInit();
            ((ISupportInitialize)this.listBoxControl1).BeginInit();
            ((ISupportInitialize)this.Root).BeginInit();
            ((ISupportInitialize)this.layoutControlItem1).BeginInit();
            ((ISupportInitialize)this.layoutControlItem2).BeginInit();
            ((ISupportInitialize)this.layoutControlItem3).BeginInit();
            ((ISupportInitialize)this.layoutControlItem4).BeginInit();
            ((ISupportInitialize)this.layoutControlItem5).BeginInit();
            ((ISupportInitialize)this.layoutControlItem6).BeginInit();
            ((ISupportInitialize)this.layoutControlItem7).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.butReset);
            this.layoutControl1.Controls.Add(this.checkEditDelete);
            this.layoutControl1.Controls.Add(this.butAuto);
            this.layoutControl1.Controls.Add(this.butSplit);
            this.layoutControl1.Controls.Add(this.butSave);
            this.layoutControl1.Controls.Add(this.butCancel);
            this.layoutControl1.Controls.Add(this.listBoxControl1);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new Padding(4, 4, 4, 4);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new Size(552, 267);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // butReset
            // 
            this.butReset.Location = new System.Drawing.Point(278, 195);
            this.butReset.Margin = new Padding(4, 4, 4, 4);
            this.butReset.Name = "butReset";
            this.butReset.Size = new Size(260, 27);
            this.butReset.StyleController = this.layoutControl1;
            this.butReset.TabIndex = 10;
            this.butReset.Text = "Zurücksetzen";
            this.butReset.Click += new EventHandler(this.butReset_Click);
            // 
            // checkEditDelete
            // 
            this.checkEditDelete.EditValue = true;
            this.checkEditDelete.Location = new System.Drawing.Point(14, 195);
            this.checkEditDelete.Margin = new Padding(4, 4, 4, 4);
            this.checkEditDelete.Name = "checkEditDelete";
            this.checkEditDelete.Properties.Caption = "Originallinie löschen";
            this.checkEditDelete.Size = new Size(260, 24);
            this.checkEditDelete.StyleController = this.layoutControl1;
            this.checkEditDelete.TabIndex = 9;
            // 
            // butAuto
            // 
            this.butAuto.Location = new System.Drawing.Point(142, 226);
            this.butAuto.Margin = new Padding(4, 4, 4, 4);
            this.butAuto.Name = "butAuto";
            this.butAuto.Size = new Size(132, 27);
            this.butAuto.StyleController = this.layoutControl1;
            toolTipItem1.Text = "Segmente automatisch anhand des Winkels entfernen";
            superToolTip1.Items.Add(toolTipItem1);
            this.butAuto.SuperTip = superToolTip1;
            this.butAuto.TabIndex = 8;
            this.butAuto.Text = "Automatisch";
            this.butAuto.Click += new EventHandler(this.butAuto_Click);
            // 
            // butSplit
            // 
            this.butSplit.Location = new System.Drawing.Point(278, 226);
            this.butSplit.Margin = new Padding(4, 4, 4, 4);
            this.butSplit.Name = "butSplit";
            this.butSplit.Size = new Size(128, 27);
            this.butSplit.StyleController = this.layoutControl1;
            this.butSplit.TabIndex = 7;
            this.butSplit.Text = "Segment wählen";
            this.butSplit.Click += new EventHandler(this.butSplit_Click);
            // 
            // butSave
            // 
            this.butSave.Location = new System.Drawing.Point(14, 226);
            this.butSave.Margin = new Padding(4, 4, 4, 4);
            this.butSave.Name = "butSave";
            this.butSave.Size = new Size(124, 27);
            this.butSave.StyleController = this.layoutControl1;
            this.butSave.TabIndex = 6;
            this.butSave.Text = "Speichern";
            this.butSave.Click += new EventHandler(this.butSave_Click);
            // 
            // butCancel
            // 
            this.butCancel.Location = new System.Drawing.Point(410, 226);
            this.butCancel.Margin = new Padding(4, 4, 4, 4);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new Size(128, 27);
            this.butCancel.StyleController = this.layoutControl1;
            this.butCancel.TabIndex = 5;
            this.butCancel.Text = "Abbruch";
            this.butCancel.Click += new EventHandler(this.butCancel_Click);
            // 
            // listBoxControl1
            // 
            this.listBoxControl1.Location = new System.Drawing.Point(14, 14);
            this.listBoxControl1.Margin = new Padding(4, 4, 4, 4);
            this.listBoxControl1.Name = "listBoxControl1";
            this.listBoxControl1.Size = new Size(524, 177);
            this.listBoxControl1.StyleController = this.layoutControl1;
            this.listBoxControl1.TabIndex = 4;
            this.listBoxControl1.SelectedIndexChanged += new EventHandler(this.listBoxControl1_SelectedIndexChanged);
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new BaseLayoutItem[] {
                this.layoutControlItem1,
                this.layoutControlItem4,
                this.layoutControlItem5,
                this.layoutControlItem6,
                this.layoutControlItem7,
                this.layoutControlItem3,
                this.layoutControlItem2});
            this.Root.Name = "Root";
            this.Root.Size = new Size(552, 267);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.listBoxControl1;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new Size(528, 181);
            this.layoutControlItem1.TextSize = new Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.butCancel;
            this.layoutControlItem2.Location = new System.Drawing.Point(396, 212);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new Size(132, 31);
            this.layoutControlItem2.TextSize = new Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.butSave;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 212);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new Size(128, 31);
            this.layoutControlItem3.TextSize = new Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.butSplit;
            this.layoutControlItem4.Location = new System.Drawing.Point(264, 212);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new Size(132, 31);
            this.layoutControlItem4.TextSize = new Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.butAuto;
            this.layoutControlItem5.Location = new System.Drawing.Point(128, 212);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new Size(136, 31);
            this.layoutControlItem5.TextSize = new Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.checkEditDelete;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 181);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new Size(264, 31);
            this.layoutControlItem6.TextSize = new Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.butReset;
            this.layoutControlItem7.Location = new System.Drawing.Point(264, 181);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new Size(264, 31);
            this.layoutControlItem7.TextSize = new Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // xctrlKonstruktionLinienzugSegmentLoeschen
            // 
            this.AutoScaleDimensions = new SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Margin = new Padding(4, 4, 4, 4);
            this.Name = "xctrlKonstruktionLinienzugSegmentLoeschen";
            this.Size = new Size(552, 267);
            this.Load += new EventHandler(this.xctrlKonstruktionLinienzugSegmentLoeschen_Load);
            ((ISupportInitialize)this.layoutControl1).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)this.checkEditDelete.Properties).EndInit();
            ((ISupportInitialize)this.listBoxControl1).EndInit();
            ((ISupportInitialize)this.Root).EndInit();
            ((ISupportInitialize)this.layoutControlItem1).EndInit();
            ((ISupportInitialize)this.layoutControlItem2).EndInit();
            ((ISupportInitialize)this.layoutControlItem3).EndInit();
            ((ISupportInitialize)this.layoutControlItem4).EndInit();
            ((ISupportInitialize)this.layoutControlItem5).EndInit();
            ((ISupportInitialize)this.layoutControlItem6).EndInit();
            ((ISupportInitialize)this.layoutControlItem7).EndInit();
            this.ResumeLayout(false);
        }
    }
}
