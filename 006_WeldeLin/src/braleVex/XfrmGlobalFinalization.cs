/*
 * A DevExpress form where the user picks a completion date, builds a selection of manholes, pipes
 * and connectors, and then writes that date to the selected objects or removes their dates. Each
 * selection button changes the shared selection held by clsEditTools._Instance, redraws it as
 * temporary graphics and refreshes the "selected/total" counter. OK and Delete both need a
 * non-empty selection and a confirmation before clsFinalizationTool changes any objects;
 * afterwards they redraw the selection and the finalized dates. Cancel clears the temporary
 * graphics before the form closes.
 */
namespace braleVex
{
    using braleVex.Properties;
    using garvotor_Imagemanagement;
    using WeldeLin;
    using WeldeLin.toolClasses;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class XfrmGlobalFinalization : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.DateEdit dateTimePickerFinal;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.SimpleButton buttonDeSelObeject;
        private DevExpress.XtraEditors.SimpleButton buttonSelObject;
        private DevExpress.XtraEditors.SimpleButton butDeSelAll;
        private DevExpress.XtraEditors.SimpleButton buttonSelect;
        private DevExpress.XtraEditors.SimpleButton butAllUnsetted;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.SimpleButton buttonShow;
        private DevExpress.XtraEditors.SimpleButton buttonCancel;
        private DevExpress.XtraEditors.SimpleButton buttonDel;
        private DevExpress.XtraEditors.SimpleButton buttonOK;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraEditors.TextEdit textEditDisplay;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;

        /// <summary>
        /// setIcons must run after InitializeComponent, because it assigns images to buttons that
        /// InitializeComponent creates; before that call the button fields are null.
        /// </summary>
        public XfrmGlobalFinalization()
        {
            this.InitializeComponent();
            this.setIcons();
        }

        public void setIcons()
        {
            // The window icon is built from a bitmap handle via GetHicon, because Form.Icon needs
            // an Icon rather than an Image.
            Bitmap icon = new Bitmap(Management._Instance.GetImage(Resources.Icon_Culvert, true, 0x18, 0x18));
            base.Icon = System.Drawing.Icon.FromHandle(icon.GetHicon());
            this.buttonOK.ImageOptions.Image = Management._Instance.GetImage(Resources.Icon_Class_ok, true, 0x18, 0x18);
            this.buttonDel.ImageOptions.Image = Management._Instance.GetImage(Resources.del, true, 0x18, 0x18);
            this.buttonShow.ImageOptions.Image = Management._Instance.GetImage(Resources.step_but, true, 0x18, 0x18);
            this.buttonCancel.ImageOptions.Image = Management._Instance.GetImage(Resources.cancel_4, true, 0x18, 0x18);
        }

        /// <summary>
        /// Every selection handler calls this after changing the selection, so that the drawing and
        /// the counter text match the current selection.
        /// </summary>
        private void drawSelectedObjects()
        {
            WeldeLin.Get().drawNetTempMode();
            this.DisplayCount();
        }

        /// <summary>
        /// Clears the temporary graphics before drawing, so the finalized-date drawing replaces
        /// earlier temporary content instead of stacking on it; RedrawTemp then puts the new
        /// content on screen.
        /// </summary>
        private void drawFinalizedObjects()
        {
            WeldeLin.Get().clearTempGrafic();
            clsFinalizationTool.drawFinalizedDates(WeldeLin.Get().GC.TGL);
            WeldeLin.Get().GC.RedrawTemp();
        }

        private void butAllUnsetted_Click(object sender, EventArgs e)
        {
            clsEditTools._Instance.selectWithOutDate();
            this.drawSelectedObjects();
        }

        /// <summary>
        /// Deselects everything first, so the polygon replaces the previous selection instead of
        /// adding to it. If PickPolygon returns false, nothing is selected, but the context is
        /// still closed and the now empty selection is redrawn.
        /// </summary>
        private void buttonSelect_Click(object sender, EventArgs e)
        {
            clsEditTools._Instance.deSelectAll();
            lorlaZa.graphicInteractiveContext context = kanalModuleInterface.GraficSoureSewerModule.CreateInteractiveContext();
            GeometrieManager.GeoObjectPolyline fGeoPolygon = new GeometrieManager.GeoObjectPolyline();
            if (context.PickPolygon(fGeoPolygon, false, 0.0))
            {
                clsFinalizationTool.selelectByPolygon(fGeoPolygon);
            }
            context.CloseContext();
            this.drawSelectedObjects();
        }

        private void butDeSelAll_Click(object sender, EventArgs e)
        {
            clsEditTools._Instance.deSelectAll();
            this.drawSelectedObjects();
        }

        private void buttonSelObject_Click(object sender, EventArgs e)
        {
            clsEditTools._Instance.selectObject(true);
            this.drawSelectedObjects();
        }

        private void buttonDeSelObeject_Click(object sender, EventArgs e)
        {
            clsEditTools._Instance.selectObject(false);
            this.drawSelectedObjects();
        }

        /// <summary>
        /// The checks run in order: a missing date only sets ErrorText on the picker, which
        /// EditValueChanged clears again. An empty selection shows a message. Otherwise the
        /// confirmation text is built from two strings around the short date, and any answer except
        /// No applies the date.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (this.dateTimePickerFinal.EditValue == null)
            {
                this.dateTimePickerFinal.ErrorText = WeldeLinText.GetGarvotorString(U8618.isKostText);
            }
            else if (!this.HasSelection())
            {
                garvotorMessageBox.ShowMessage(WeldeLinText.GetGarvotorString(U8619.isKostText), WeldeLinText.GetGarvotorString(U5273.isKostText), null);
            }
            else if (garvotorMessageBox.ShowMessage(WeldeLinText.GetGarvotorString(U8600.isKostText) + this.dateTimePickerFinal.DateTime.ToShortDateString() + WeldeLinText.GetGarvotorString(U8601.isKostText), null) != DialogResult.No)
            {
                clsFinalizationTool.setDatesToObjekts(this.dateTimePickerFinal.DateTime);
                this.drawSelectedObjects();
                this.drawFinalizedObjects();
            }
        }

        /// <summary>
        /// Works like OK but needs no date: it checks the selection, asks for confirmation and then
        /// removes the dates from the selected objects.
        /// </summary>
        private void buttonDel_Click(object sender, EventArgs e)
        {
            if (!this.HasSelection())
            {
                garvotorMessageBox.ShowMessage(WeldeLinText.GetGarvotorString(U8619.isKostText), WeldeLinText.GetGarvotorString(U5273.isKostText), null);
            }
            else if (garvotorMessageBox.ShowMessage(WeldeLinText.GetGarvotorString(U8602.isKostText), null) != DialogResult.No)
            {
                clsFinalizationTool.delFinaliseSelected();
                this.drawSelectedObjects();
                this.drawFinalizedObjects();
            }
        }

        /// <summary>
        /// Asks for confirmation only when something is selected, and answering No keeps the form
        /// open. Any other path clears the temporary graphics, so no selection or date drawing is
        /// left after the form closes.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            if (this.HasSelection() && (garvotorMessageBox.ShowMessage(WeldeLinText.GetGarvotorString(U8603.isKostText), null) == DialogResult.No))
            {
                return;
            }
            WeldeLin.Get().clearTempGrafic();
            base.Close();
        }

        private bool HasSelection() => 
            clsEditTools._Instance.hasSelectedObjects;

        private void buttonShow_Click(object sender, EventArgs e)
        {
            this.drawFinalizedObjects();
        }

        /// <summary>
        /// The date is reset to null on load, so OK cannot run with an old date until the user
        /// picks one.
        /// </summary>
        private void XfrmGlobalFinalization_Load(object sender, EventArgs e)
        {
            this.dateTimePickerFinal.EditValue = null;
            this.DisplayCount();
        }

        /// <summary>
        /// The total is manholes plus pipes plus connectors. For example, 10 manholes, 12 pipes, 3
        /// connectors and 5 selected objects give "5/25 Selektiert/Gesamt".
        /// </summary>
        private void DisplayCount()
        {
            int totalCount = ((WeldeLin.Get().dictManholes.Values.Count + WeldeLin.Get().dictPipes.Values.Count) + WeldeLin.Get().dictConnectors.Count);
            this.textEditDisplay.Text = clsEditTools._Instance.SelectedObjects + "/" + totalCount + " Selektiert/Gesamt";
        }

        /// <summary>
        /// Removes the error mark that buttonOK_Click sets on an empty date as soon as the user
        /// enters a value.
        /// </summary>
        private void dateTimePickerFinal_EditValueChanged(object sender, EventArgs e)
        {
            this.dateTimePickerFinal.ErrorText = "";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The BeginInit/SuspendLayout calls at the top and the EndInit/ResumeLayout calls at the
        /// end let the layout be worked out once, after every item is configured. AllowNullInput on
        /// the date editor allows the empty value that buttonOK_Click checks for.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.Utils.SuperToolTip superTip = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem item = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip tip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem item2 = new DevExpress.Utils.ToolTipItem();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.textEditDisplay = new DevExpress.XtraEditors.TextEdit();
            this.buttonShow = new DevExpress.XtraEditors.SimpleButton();
            this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.buttonDel = new DevExpress.XtraEditors.SimpleButton();
            this.buttonOK = new DevExpress.XtraEditors.SimpleButton();
            this.buttonDeSelObeject = new DevExpress.XtraEditors.SimpleButton();
            this.buttonSelObject = new DevExpress.XtraEditors.SimpleButton();
            this.butDeSelAll = new DevExpress.XtraEditors.SimpleButton();
            this.buttonSelect = new DevExpress.XtraEditors.SimpleButton();
            this.butAllUnsetted = new DevExpress.XtraEditors.SimpleButton();
            this.dateTimePickerFinal = new DevExpress.XtraEditors.DateEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControl1.BeginInit();
            this.layoutControl1.SuspendLayout();
            this.textEditDisplay.Properties.BeginInit();
            this.dateTimePickerFinal.Properties.BeginInit();
            this.dateTimePickerFinal.Properties.CalendarTimeProperties.BeginInit();
            this.Root.BeginInit();
            this.layoutControlItem1.BeginInit();
            this.layoutControlItem2.BeginInit();
            this.layoutControlItem3.BeginInit();
            this.layoutControlItem4.BeginInit();
            this.layoutControlItem5.BeginInit();
            this.layoutControlItem6.BeginInit();
            this.layoutControlItem7.BeginInit();
            this.layoutControlItem8.BeginInit();
            this.layoutControlItem10.BeginInit();
            this.layoutControlItem11.BeginInit();
            this.layoutControlItem9.BeginInit();
            this.emptySpaceItem1.BeginInit();
            base.SuspendLayout();
            this.layoutControl1.Controls.Add(this.textEditDisplay);
            this.layoutControl1.Controls.Add(this.buttonShow);
            this.layoutControl1.Controls.Add(this.buttonCancel);
            this.layoutControl1.Controls.Add(this.buttonDel);
            this.layoutControl1.Controls.Add(this.buttonOK);
            this.layoutControl1.Controls.Add(this.buttonDeSelObeject);
            this.layoutControl1.Controls.Add(this.buttonSelObject);
            this.layoutControl1.Controls.Add(this.butDeSelAll);
            this.layoutControl1.Controls.Add(this.buttonSelect);
            this.layoutControl1.Controls.Add(this.butAllUnsetted);
            this.layoutControl1.Controls.Add(this.dateTimePickerFinal);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new Size(0x158, 0xd1);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            this.textEditDisplay.Location = new Point(0xac, 0x72);
            this.textEditDisplay.Name = "textEditDisplay";
            this.textEditDisplay.Properties.ReadOnly = true;
            this.textEditDisplay.Size = new Size(160, 20);
            this.textEditDisplay.StyleController = this.layoutControl1;
            this.textEditDisplay.TabIndex = 14;
            this.buttonShow.Location = new Point(12, 0xaf);
            this.buttonShow.Name = "buttonShow";
            this.buttonShow.Size = new Size(0x9e, 0x16);
            this.buttonShow.StyleController = this.layoutControl1;
            this.buttonShow.TabIndex = 13;
            this.buttonShow.Text = "Anzeigen";
            this.buttonShow.Click += new EventHandler(this.buttonShow_Click);
            this.buttonCancel.Location = new Point(0xae, 0xaf);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(0x9e, 0x16);
            this.buttonCancel.StyleController = this.layoutControl1;
            this.buttonCancel.TabIndex = 12;
            this.buttonCancel.Text = "Abbrechen";
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            this.buttonDel.Location = new Point(0xae, 0x8a);
            this.buttonDel.Name = "buttonDel";
            this.buttonDel.Size = new Size(0x9e, 0x16);
            this.buttonDel.StyleController = this.layoutControl1;
            this.buttonDel.TabIndex = 11;
            this.buttonDel.Text = "Löschen";
            this.buttonDel.Click += new EventHandler(this.buttonDel_Click);
            this.buttonOK.Location = new Point(12, 0x8a);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(0x9e, 0x16);
            this.buttonOK.StyleController = this.layoutControl1;
            this.buttonOK.TabIndex = 10;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            this.buttonDeSelObeject.Location = new Point(0xae, 0x58);
            this.buttonDeSelObeject.Name = "buttonDeSelObeject";
            this.buttonDeSelObeject.Size = new Size(0x9e, 0x16);
            this.buttonDeSelObeject.StyleController = this.layoutControl1;
            item.Text = "ein zu selektierndes Objekt per Maus abklicken";
            superTip.Items.Add(item);
            this.buttonDeSelObeject.SuperTip = superTip;
            this.buttonDeSelObeject.TabIndex = 9;
            this.buttonDeSelObeject.Text = "DeSelektieren";
            this.buttonDeSelObeject.Click += new EventHandler(this.buttonDeSelObeject_Click);
            this.buttonSelObject.Location = new Point(12, 0x58);
            this.buttonSelObject.Name = "buttonSelObject";
            this.buttonSelObject.Size = new Size(0x9e, 0x16);
            this.buttonSelObject.StyleController = this.layoutControl1;
            item2.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
            item2.Text = "ein zu selektierendes Objekt per Maus abklicken";
            tip2.Items.Add(item2);
            this.buttonSelObject.SuperTip = tip2;
            this.buttonSelObject.TabIndex = 8;
            this.buttonSelObject.Text = "Selektieren";
            this.buttonSelObject.Click += new EventHandler(this.buttonSelObject_Click);
            this.butDeSelAll.Location = new Point(0xae, 0x3e);
            this.butDeSelAll.Name = "butDeSelAll";
            this.butDeSelAll.Size = new Size(0x9e, 0x16);
            this.butDeSelAll.StyleController = this.layoutControl1;
            this.butDeSelAll.TabIndex = 7;
            this.butDeSelAll.Text = "Alle DeSelektieren";
            this.butDeSelAll.Click += new EventHandler(this.butDeSelAll_Click);
            this.buttonSelect.Location = new Point(12, 0x3e);
            this.buttonSelect.Name = "buttonSelect";
            this.buttonSelect.Size = new Size(0x9e, 0x16);
            this.buttonSelect.StyleController = this.layoutControl1;
            this.buttonSelect.TabIndex = 6;
            this.buttonSelect.Text = "Mehre per Polygon Auswählen";
            this.buttonSelect.Click += new EventHandler(this.buttonSelect_Click);
            this.butAllUnsetted.Location = new Point(12, 0x24);
            this.butAllUnsetted.Name = "butAllUnsetted";
            this.butAllUnsetted.Size = new Size(320, 0x16);
            this.butAllUnsetted.StyleController = this.layoutControl1;
            this.butAllUnsetted.TabIndex = 5;
            this.butAllUnsetted.Text = "Alle bisher nicht Gefertige selektieren";
            this.butAllUnsetted.Click += new EventHandler(this.butAllUnsetted_Click);
            this.dateTimePickerFinal.EditValue = null;
            this.dateTimePickerFinal.Location = new Point(0xac, 12);
            this.dateTimePickerFinal.Name = "dateTimePickerFinal";
            this.dateTimePickerFinal.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.dateTimePickerFinal.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.dateTimePickerFinal.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.dateTimePickerFinal.Size = new Size(160, 20);
            this.dateTimePickerFinal.StyleController = this.layoutControl1;
            this.dateTimePickerFinal.TabIndex = 4;
            this.dateTimePickerFinal.EditValueChanged += new EventHandler(this.dateTimePickerFinal_EditValueChanged);
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem1, this.layoutControlItem2, this.layoutControlItem3, this.layoutControlItem4, this.layoutControlItem5, this.layoutControlItem6, this.layoutControlItem7, this.layoutControlItem8, this.layoutControlItem10, this.layoutControlItem11, this.layoutControlItem9, this.emptySpaceItem1 });
            this.Root.Name = "Root";
            this.Root.Size = new Size(0x158, 0xd1);
            this.Root.TextVisible = false;
            this.layoutControlItem1.Control = this.dateTimePickerFinal;
            this.layoutControlItem1.Location = new Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new Size(0x144, 0x18);
            this.layoutControlItem1.Text = "Fertigstellungs Datum";
            this.layoutControlItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem1.TextSize = new Size(0x69, 13);
            this.layoutControlItem1.TextToControlDistance = 0x37;
            this.layoutControlItem2.Control = this.butAllUnsetted;
            this.layoutControlItem2.Location = new Point(0, 0x18);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new Size(0x144, 0x1a);
            this.layoutControlItem2.TextSize = new Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            this.layoutControlItem3.Control = this.buttonSelect;
            this.layoutControlItem3.Location = new Point(0, 50);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new Size(0xa2, 0x1a);
            this.layoutControlItem3.TextSize = new Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            this.layoutControlItem4.Control = this.butDeSelAll;
            this.layoutControlItem4.Location = new Point(0xa2, 50);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new Size(0xa2, 0x1a);
            this.layoutControlItem4.TextSize = new Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            this.layoutControlItem5.Control = this.buttonSelObject;
            this.layoutControlItem5.Location = new Point(0, 0x4c);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new Size(0xa2, 0x1a);
            this.layoutControlItem5.TextSize = new Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            this.layoutControlItem6.Control = this.buttonDeSelObeject;
            this.layoutControlItem6.Location = new Point(0xa2, 0x4c);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new Size(0xa2, 0x1a);
            this.layoutControlItem6.TextSize = new Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            this.layoutControlItem7.Control = this.buttonOK;
            this.layoutControlItem7.Location = new Point(0, 0x7e);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new Size(0xa2, 0x1a);
            this.layoutControlItem7.TextSize = new Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            this.layoutControlItem8.Control = this.buttonDel;
            this.layoutControlItem8.Location = new Point(0xa2, 0x7e);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new Size(0xa2, 0x1a);
            this.layoutControlItem8.TextSize = new Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            this.layoutControlItem10.Control = this.buttonShow;
            this.layoutControlItem10.Location = new Point(0, 0xa3);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new Size(0xa2, 0x1a);
            this.layoutControlItem10.TextSize = new Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            this.layoutControlItem11.Control = this.textEditDisplay;
            this.layoutControlItem11.Location = new Point(0, 0x66);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new Size(0x144, 0x18);
            this.layoutControlItem11.Text = "Sel. Abflussrohre/Schachtanzahl";
            this.layoutControlItem11.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem11.TextSize = new Size(0x69, 13);
            this.layoutControlItem11.TextToControlDistance = 0x37;
            this.layoutControlItem9.Control = this.buttonCancel;
            this.layoutControlItem9.Location = new Point(0xa2, 0xa3);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new Size(0xa2, 0x1a);
            this.layoutControlItem9.TextSize = new Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new Point(0, 0x98);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new Size(0x144, 11);
            this.emptySpaceItem1.TextSize = new Size(0, 0);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x158, 0xd1);
            base.Controls.Add(this.layoutControl1);
            base.Name = "XfrmGlobalFinalization";
            this.Text = "Bauwerkes/Bauwerksteilen-Fertigstellung eintragen";
            base.TopMost = true;
            base.Load += new EventHandler(this.XfrmGlobalFinalization_Load);
            this.layoutControl1.EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.textEditDisplay.Properties.EndInit();
            this.dateTimePickerFinal.Properties.CalendarTimeProperties.EndInit();
            this.dateTimePickerFinal.Properties.EndInit();
            this.Root.EndInit();
            this.layoutControlItem1.EndInit();
            this.layoutControlItem2.EndInit();
            this.layoutControlItem3.EndInit();
            this.layoutControlItem4.EndInit();
            this.layoutControlItem5.EndInit();
            this.layoutControlItem6.EndInit();
            this.layoutControlItem7.EndInit();
            this.layoutControlItem8.EndInit();
            this.layoutControlItem10.EndInit();
            this.layoutControlItem11.EndInit();
            this.layoutControlItem9.EndInit();
            this.emptySpaceItem1.EndInit();
            base.ResumeLayout(false);
        }
    }
}
