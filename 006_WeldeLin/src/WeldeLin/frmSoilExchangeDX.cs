/*
 * A dialog that edits, in place, the soil-exchange list (BodenAustausch) of the one pipe object
 * passed to its constructor. Load copies a non-empty list into a backup. The add, whole-pipe and
 * delete buttons change the pipe's list directly and then re-bind the list box. Selecting an entry
 * in the list box shows it in the property grid for editing. On closing, testData runs first. The
 * form then closes either through Save or through a save/cancel prompt, and cancelling copies the
 * backup back into the live list.
 */
using DevExpress.Data.Mask;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraLayout;
using DevExpress.XtraVerticalGrid;
using fennoNor;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace WeldeLin
{
    public class frmSoilExchangeDX : XtraForm
    {
        /// <summary>
        /// Every edit goes straight into this object's BodenAustausch list, so changes exist before
        /// any save; only restoreData undoes them.
        /// </summary>
        private GarvotorHaltung currentPipe;
        /// <summary>
        /// Stays null when the list was empty at load, and restoreData then leaves the list empty.
        /// </summary>
        private GARVOTOR_soilExchangeList backUp;
        /// <summary>
        /// The entry that the delete button removes; list selection, Load, the whole-pipe button
        /// and delete all set it.
        /// </summary>
        private GARVOTOR_soilExchange currentExchange;
        /// <summary>
        /// Only bSave sets this flag, and it makes FormClosing skip the save/cancel prompt.
        /// </summary>
        private bool saveByUser;
        private IContainer components;
        private LayoutControl layoutControl1;
        private LayoutControlGroup Root;
        private SimpleButton buttonAdd;
        private SimpleButton buttonDel;
        private SimpleButton buttonTotalPipe;
        private SimpleButton bCopy;
        private SimpleButton bPick;
        private TextEdit textBoxThickness;
        private TextEdit textBoxFrom;
        private LayoutControlItem layoutControlItem1;
        private EmptySpaceItem emptySpaceItem1;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem3;
        private LayoutControlItem layoutControlItem4;
        private LayoutControlItem layoutControlItem5;
        private LayoutControlItem layoutControlItem6;
        private LayoutControlItem layoutControlItem7;
        private SimpleButton bSave;
        private SimpleButton bCancel;
        private PropertyDescriptionControl propertyDescriptionControl1;
        private PropertyGridControl propertyGridExchange;
        private ListBoxControl listBoxExchange;
        private LayoutControlItem layoutControlItem8;
        private LayoutControlItem layoutControlItem9;
        private LayoutControlItem layoutControlItem10;
        private LayoutControlItem layoutControlItem12;
        private LayoutControlItem layoutControlItem11;
        private EmptySpaceItem emptySpaceItem2;
        private TextEdit textBoxInfo;
        private LayoutControlItem layoutControlItem13;
        private SimpleButton bEnd;
        private LayoutControlItem layoutControlItem14;
        private EmptySpaceItem emptySpaceItem3;
        private SimpleButton bStart;
        private LayoutControlItem layoutControlItem15;
        private EmptySpaceItem emptySpaceItem4;

        public frmSoilExchangeDX(GarvotorHaltung locPipe)
        {
            // Must run before setImages, which assigns images to buttons that InitializeComponent
            // creates.
            this.InitializeComponent();
            this.currentPipe = locPipe;
            this.setImages();
        }

        public void setImages()
        {
            // The icon is made from an HICON taken from a copy of the image.
            Bitmap image = new Bitmap(garvotor_Imagemanagement.Management._Instance.GetImage(187, true, 24, 24));
            this.Icon = System.Drawing.Icon.FromHandle(image.GetHicon());
            this.bStart.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(874, true, 24, 24);
            this.bEnd.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(904, true, 24, 24);
            this.bPick.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(2451, true, 24, 24);
            this.buttonAdd.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(201, true, 24, 24);
            this.buttonDel.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(217, true, 24, 24);
            this.buttonTotalPipe.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(859, true, 24, 24);
            this.bCopy.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(1526, true, 24, 24);
            this.buttonAdd.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(201, true, 24, 24);
            this.bSave.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(853, true, 24, 24);
            this.bCancel.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(593, true, 24, 24);
        }

        /// <summary>
        /// Shows a message and returns false when the station is below 0, beyond Haltungslaenge, or
        /// (for a new entry) below the last entry's station. For example, with a length of 40 and a
        /// last entry at 12.5, a new entry at 10.0 fails, while 12.5 and 40.0 pass because both
        /// comparisons are strict.
        /// </summary>
        private bool testvalues(double stat, bool isNew)
        {
            if (stat < 0.0)
            {
                garvotorMessageBox.ShowMessage(garvotor_Common.Management.get().getText(187, (string) null), garvotor_Common.Management.get().getText(25, (string) null), (IWin32Window) null);
                return false;
            }
            if (stat > this.currentPipe.Haltungslaenge)
            {
                garvotorMessageBox.ShowMessage("", garvotor_Common.Management.get().getText(25, (string) null), (IWin32Window) null);
                return false;
            }
            // Only the last entry is compared, so ascending order holds only as long as entries
            // are appended through this check.
            if (isNew && this.currentPipe.BodenAustausch.Count > 0)
            {
                double station = this.currentPipe.BodenAustausch[this.currentPipe.BodenAustausch.Count - 1].Station;
                if (station > stat)
                {
                    garvotorMessageBox.ShowMessage("" + string.Format("{0:0.000}", (object) station) + "", garvotor_Common.Management.get().getText(4, (string) null), (IWin32Window) null);
                    return false;
                }
            }
            return true;
        }

        private void buttonTotalPipe_Click(object sender, EventArgs e)
        {
            // A whole-pipe exchange can only be created when the list is empty.
            if (this.currentPipe.BodenAustausch.Count > 0)
            {
                garvotorMessageBox.ShowMessage("", garvotor_Common.Management.get().getText(4, (string) null), (IWin32Window) null);
            }
            else
            {
                double resultat;
                if (!garvotorFormat.TryParse(this.textBoxThickness.Text, out resultat))
                    this.textBoxThickness.ErrorText = "";
                else
                {
                    // The pipe builds and returns the entry, which then becomes the selection in
                    // the property grid.
                    this.currentExchange = this.currentPipe.AddTotalSoilExchange(resultat);
                    this.propertyGridExchange.SelectedObject = (object) this.currentExchange;
                    this.refreshSource();
                    this.buttonDel.Enabled = true;
                    this.textBoxFrom.Text = "";
                    this.textBoxThickness.Text = "";
                }
            }
        }

        private void createItem(double stat, double thickness) => this.currentPipe.AddSoilExchange("", stat, thickness);

        /// <summary>
        /// Rejects the new entry if the last entry already sits at the pipe end within 0.001. For
        /// example, with a length of 25.0, a last entry at 24.9995 differs by 0.0005, so adding is
        /// blocked.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            if (this.currentPipe.BodenAustausch.Count > 0 && Math.Abs(this.currentPipe.BodenAustausch.Last<GARVOTOR_soilExchange>().Station - this.currentPipe.Haltungslaenge) < 0.001)
            {
                garvotorMessageBox.ShowMessage("", garvotor_Common.Management.get().getText(6, (string) null), (IWin32Window) null);
                return;
            }
            double station;
            garvotorFormat.TryParse(this.textBoxFrom.Text, out station);
            double thickness;
            garvotorFormat.TryParse(this.textBoxThickness.Text, out thickness);
            // Only the station is range-checked. The thickness is passed through as parsed.
            if (!this.testvalues(station, true))
                return;
            this.createItem(station, thickness);
            this.propertyGridExchange.SelectedObject = (object) this.currentExchange;
            this.refreshSource();
            this.buttonDel.Enabled = true;
            // Only the start field is cleared, so the thickness carries over to the next entry.
            this.textBoxFrom.Text = "";
        }

        private void frmSoilExchange_Load(object sender, EventArgs e)
        {
            this.refreshSource();
            this.Text = "" + this.currentPipe.Nummer;
            this.textBoxInfo.Text = "" + this.currentPipe.Nummer + "" + this.currentPipe.Haltungslaenge.ToString();
            // An empty list pre-fills the start field with 0.000, so the first entry starts at the
            // pipe's beginning.
            if (this.currentPipe.BodenAustausch.Count == 0)
            {
                this.textBoxFrom.Text = "0.000";
            }
            else
            {
                // The backup is taken only here, so Cancel returns the list to its state when the
                // form opened.
                this.backUp = new GARVOTOR_soilExchangeList();
                this.backUp.createByOther(this.currentPipe.BodenAustausch);
                this.buttonDel.Enabled = true;
                this.currentExchange = this.currentPipe.BodenAustausch[0];
                this.propertyGridExchange.SelectedObject = (object) this.currentPipe.BodenAustausch[0];
            }
        }

        /// <summary>
        /// Clearing the data source before reassigning it makes the list box re-read a list that
        /// was changed in place.
        /// </summary>
        private void refreshSource()
        {
            this.listBoxExchange.DataSource = (object) null;
            this.listBoxExchange.DataSource = (object) this.currentPipe.BodenAustausch;
        }

        private void listBoxExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.currentExchange = (GARVOTOR_soilExchange) this.listBoxExchange.SelectedItem;
            // SelectedItem can be null, for example while the list is empty; the grid then keeps
            // its previous object.
            if (this.currentExchange == null)
                return;
            this.propertyGridExchange.SelectedObject = (object) this.currentExchange;
        }

        private void buttonDel_Click(object sender, EventArgs e)
        {
            if (this.currentExchange == null)
            {
                garvotorMessageBox.ShowMessage("", garvotor_Common.Management.get().getText(25, (string) null), (IWin32Window) null);
            }
            else
            {
                this.currentPipe.deleteSoilExchange(this.currentExchange);
                this.refreshSource();
                // With none left, delete is disabled; with exactly one left, that entry becomes
                // the delete target.
                if (this.currentPipe.BodenAustausch.Count == 0)
                    this.buttonDel.Enabled = false;
                else if (this.currentPipe.BodenAustausch.Count == 1)
                    this.currentExchange = this.currentPipe.BodenAustausch[0];
            }
        }

        /// <summary>
        /// Validation comes before the prompt, so an incomplete list keeps the form open even after
        /// Save or Cancel. The shared dialog's closeMode decides the outcome: cancelClosing keeps
        /// the form open, cancelChanges restores the backup, and saveData keeps the edits.
        /// </summary>
        private void frmSoilExchange_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!this.testData())
            {
                e.Cancel = true;
            }
            else
            {
                if (this.saveByUser)
                    return;
                xFrmSaveOrCancel.Get().ShowDialog();
                if (xFrmSaveOrCancel.Get().closeMode == windowCloseMode.cancelClosing)
                    e.Cancel = true;
                else if (xFrmSaveOrCancel.Get().closeMode != windowCloseMode.saveData && xFrmSaveOrCancel.Get().closeMode == windowCloseMode.cancelChanges)
                    this.restoreData();
            }
        }

        private void bStart_Click(object sender, EventArgs e) => this.textBoxFrom.Text = "";

        /// <summary>
        /// Fills the start field with the pipe length to three decimals.
        /// </summary>
        private void bEnd_Click(object sender, EventArgs e) => this.textBoxFrom.Text = garvotorFormat.format(this.currentPipe.Haltungslaenge, 3);

        /// <summary>
        /// Fills the start field with a station picked for this pipe through clsInputTestTools.
        /// </summary>
        private void bPick_Click(object sender, EventArgs e) => this.textBoxFrom.Text = clsInputTestTools.getPickedStationAsText(this.currentPipe);

        /// <summary>
        /// Close still raises FormClosing, so testData can stop the close even after Save.
        /// </summary>
        private void bSave_Click(object sender, EventArgs e)
        {
            this.saveByUser = true;
            this.Close();
        }

        private void bCancel_Click(object sender, EventArgs e)
        {
            // The restore happens before Close, so the list is already reverted when FormClosing
            // shows its prompt.
            this.restoreData();
            this.Close();
        }

        /// <summary>
        /// The live list is cleared first, and the backup's contents are then copied back into that
        /// same list object.
        /// </summary>
        private void restoreData()
        {
            this.currentPipe.BodenAustausch.Clear();
            if (this.backUp == null)
                return;
            this.backUp.restoreOther(this.currentPipe.BodenAustausch);
        }

        /// <summary>
        /// A list with exactly one entry counts as incomplete. The method shows a message, appends
        /// a copy of that entry with Station set to the pipe length, selects the copy, and returns
        /// false to stop the caller. For example, one entry at 0.0 on a pipe 30 long gains a copy
        /// at 30.0, and the next call then passes because the count is 2.
        /// </summary>
        private bool testData()
        {
            if (this.currentPipe.BodenAustausch.Count != 1)
                return true;
            garvotorMessageBox.ShowMessage("" + Environment.NewLine + "", garvotor_Common.Management.get().getText(25, (string) null), (IWin32Window) null);
            GARVOTOR_soilExchange firstExchange = this.currentPipe.BodenAustausch[0];
            GARVOTOR_soilExchange endExchange = firstExchange.createCopy();
            endExchange.Station = this.currentPipe.Haltungslaenge;
            this.currentPipe.BodenAustausch.Add(endExchange);
            this.propertyGridExchange.SelectedObject = (object) endExchange;
            return false;
        }

        private void bCopy_Click(object sender, EventArgs e)
        {
            string explanaion;
            // Runs testData first; a false result from CopyExchangeToAll is reported with its
            // explanation text.
            if (!this.testData() || WeldeLin.Get().CopyExchangeToAll(this.currentPipe, out explanaion))
                return;
            garvotorMessageBox.ShowMessage(explanaion, garvotor_Common.Management.get().getText(7, (string) null), (IWin32Window) null);
        }

        /// <summary>
        /// Re-checks the edited entry's station with isNew false, so only the range is tested, not
        /// the order. The list is re-bound only when the check passes.
        /// </summary>
        private void propertyGridExchange_CellValueChanged(object sender, DevExpress.XtraVerticalGrid.Events.CellValueChangedEventArgs e)
        {
            double station = ((GARVOTOR_soilExchange) this.propertyGridExchange.SelectedObject).Station;
            if (!this.testvalues(station, false))
                return;
            this.refreshSource();
        }

        /// <summary>
        /// Typing in either field clears its error text.
        /// </summary>
        private void textBoxFrom_EditValueChanged(object sender, EventArgs e) => this.textBoxFrom.ErrorText = "";

        private void textBoxThickness_EditValueChanged(object sender, EventArgs e) => this.textBoxThickness.ErrorText = "";

        /// <summary>
        /// Disposes the designer's component container, if there is one, before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The start and thickness fields get numeric masks with a double value
        /// type. The form is TopMost, and Load and FormClosing are connected to this form's
        /// handlers.
        /// </summary>
        private void InitializeComponent()
        {
            SuperToolTip superToolTip1 = new SuperToolTip();
            ToolTipItem toolTipItem1 = new ToolTipItem();
            SuperToolTip superToolTip2 = new SuperToolTip();
            ToolTipItem toolTipItem2 = new ToolTipItem();
            SuperToolTip superToolTip3 = new SuperToolTip();
            ToolTipItem toolTipItem3 = new ToolTipItem();
            this.layoutControl1 = new LayoutControl();
            this.bStart = new SimpleButton();
            this.bEnd = new SimpleButton();
            this.textBoxInfo = new TextEdit();
            this.bSave = new SimpleButton();
            this.bCancel = new SimpleButton();
            this.propertyDescriptionControl1 = new PropertyDescriptionControl();
            this.propertyGridExchange = new PropertyGridControl();
            this.listBoxExchange = new ListBoxControl();
            this.buttonAdd = new SimpleButton();
            this.buttonDel = new SimpleButton();
            this.buttonTotalPipe = new SimpleButton();
            this.bCopy = new SimpleButton();
            this.bPick = new SimpleButton();
            this.textBoxThickness = new TextEdit();
            this.textBoxFrom = new TextEdit();
            this.Root = new LayoutControlGroup();
            this.layoutControlItem1 = new LayoutControlItem();
            this.layoutControlItem2 = new LayoutControlItem();
            this.layoutControlItem5 = new LayoutControlItem();
            this.layoutControlItem7 = new LayoutControlItem();
            this.layoutControlItem8 = new LayoutControlItem();
            this.emptySpaceItem1 = new EmptySpaceItem();
            this.layoutControlItem9 = new LayoutControlItem();
            this.layoutControlItem10 = new LayoutControlItem();
            this.layoutControlItem12 = new LayoutControlItem();
            this.layoutControlItem11 = new LayoutControlItem();
            this.layoutControlItem4 = new LayoutControlItem();
            this.layoutControlItem6 = new LayoutControlItem();
            this.layoutControlItem3 = new LayoutControlItem();
            this.emptySpaceItem2 = new EmptySpaceItem();
            this.layoutControlItem13 = new LayoutControlItem();
            this.layoutControlItem14 = new LayoutControlItem();
            this.emptySpaceItem3 = new EmptySpaceItem();
            this.layoutControlItem15 = new LayoutControlItem();
            this.emptySpaceItem4 = new EmptySpaceItem();
            ((ISupportInitialize) this.layoutControl1).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((ISupportInitialize) this.textBoxInfo.Properties).BeginInit();
            ((ISupportInitialize) this.propertyGridExchange).BeginInit();
            ((ISupportInitialize) this.listBoxExchange).BeginInit();
            ((ISupportInitialize) this.textBoxThickness.Properties).BeginInit();
            ((ISupportInitialize) this.textBoxFrom.Properties).BeginInit();
            ((ISupportInitialize) this.Root).BeginInit();
            ((ISupportInitialize) this.layoutControlItem1).BeginInit();
            ((ISupportInitialize) this.layoutControlItem2).BeginInit();
            ((ISupportInitialize) this.layoutControlItem5).BeginInit();
            ((ISupportInitialize) this.layoutControlItem7).BeginInit();
            ((ISupportInitialize) this.layoutControlItem8).BeginInit();
            ((ISupportInitialize) this.emptySpaceItem1).BeginInit();
            ((ISupportInitialize) this.layoutControlItem9).BeginInit();
            ((ISupportInitialize) this.layoutControlItem10).BeginInit();
            ((ISupportInitialize) this.layoutControlItem12).BeginInit();
            ((ISupportInitialize) this.layoutControlItem11).BeginInit();
            ((ISupportInitialize) this.layoutControlItem4).BeginInit();
            ((ISupportInitialize) this.layoutControlItem6).BeginInit();
            ((ISupportInitialize) this.layoutControlItem3).BeginInit();
            ((ISupportInitialize) this.emptySpaceItem2).BeginInit();
            ((ISupportInitialize) this.layoutControlItem13).BeginInit();
            ((ISupportInitialize) this.layoutControlItem14).BeginInit();
            ((ISupportInitialize) this.emptySpaceItem3).BeginInit();
            ((ISupportInitialize) this.layoutControlItem15).BeginInit();
            ((ISupportInitialize) this.emptySpaceItem4).BeginInit();
            this.SuspendLayout();
            this.layoutControl1.Controls.Add((Control) this.bStart);
            this.layoutControl1.Controls.Add((Control) this.bEnd);
            this.layoutControl1.Controls.Add((Control) this.textBoxInfo);
            this.layoutControl1.Controls.Add((Control) this.bSave);
            this.layoutControl1.Controls.Add((Control) this.bCancel);
            this.layoutControl1.Controls.Add((Control) this.propertyDescriptionControl1);
            this.layoutControl1.Controls.Add((Control) this.propertyGridExchange);
            this.layoutControl1.Controls.Add((Control) this.listBoxExchange);
            this.layoutControl1.Controls.Add((Control) this.buttonAdd);
            this.layoutControl1.Controls.Add((Control) this.buttonDel);
            this.layoutControl1.Controls.Add((Control) this.buttonTotalPipe);
            this.layoutControl1.Controls.Add((Control) this.bCopy);
            this.layoutControl1.Controls.Add((Control) this.bPick);
            this.layoutControl1.Controls.Add((Control) this.textBoxThickness);
            this.layoutControl1.Controls.Add((Control) this.textBoxFrom);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new Size(497, 405);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            this.bStart.Location = new Point(172, 52);
            this.bStart.Name = "bStart";
            this.bStart.Size = new Size(22, 20);
            this.bStart.StyleController = (IStyleController) this.layoutControl1;
            toolTipItem1.Text = "";
            superToolTip1.Items.Add((BaseToolTipItem) toolTipItem1);
            this.bStart.SuperTip = superToolTip1;
            this.bStart.TabIndex = 18;
            this.bStart.Click += new EventHandler(this.bStart_Click);
            this.bEnd.Location = new Point(198, 52);
            this.bEnd.Name = "bEnd";
            this.bEnd.Size = new Size(22, 20);
            this.bEnd.StyleController = (IStyleController) this.layoutControl1;
            toolTipItem2.Text = "";
            superToolTip2.Items.Add((BaseToolTipItem) toolTipItem2);
            this.bEnd.SuperTip = superToolTip2;
            this.bEnd.TabIndex = 17;
            this.bEnd.Click += new EventHandler(this.bEnd_Click);
            this.textBoxInfo.Location = new Point(12, 12);
            this.textBoxInfo.Name = "textBoxInfo";
            this.textBoxInfo.Properties.ReadOnly = true;
            this.textBoxInfo.Size = new Size(473, 20);
            this.textBoxInfo.StyleController = (IStyleController) this.layoutControl1;
            this.textBoxInfo.TabIndex = 16;
            this.bSave.Location = new Point(12, 371);
            this.bSave.Name = "bSave";
            this.bSave.Size = new Size(234, 22);
            this.bSave.StyleController = (IStyleController) this.layoutControl1;
            this.bSave.TabIndex = 15;
            this.bSave.Text = "";
            this.bSave.Click += new EventHandler(this.bSave_Click);
            this.bCancel.Location = new Point(250, 371);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new Size(235, 22);
            this.bCancel.StyleController = (IStyleController) this.layoutControl1;
            this.bCancel.TabIndex = 14;
            this.bCancel.Text = "";
            this.bCancel.Click += new EventHandler(this.bCancel_Click);
            this.propertyDescriptionControl1.Location = new Point(12, 288);
            this.propertyDescriptionControl1.Name = "propertyDescriptionControl1";
            this.propertyDescriptionControl1.PropertyGrid = this.propertyGridExchange;
            this.propertyDescriptionControl1.Size = new Size(234, 51);
            this.propertyDescriptionControl1.StyleController = (IStyleController) this.layoutControl1;
            this.propertyDescriptionControl1.TabIndex = 13;
            this.propertyGridExchange.Cursor = Cursors.Hand;
            this.propertyGridExchange.Location = new Point(12, 128);
            this.propertyGridExchange.Name = "propertyGridExchange";
            this.propertyGridExchange.OptionsView.AllowReadOnlyRowAppearance = DefaultBoolean.True;
            this.propertyGridExchange.Size = new Size(234, 156);
            this.propertyGridExchange.TabIndex = 12;
            this.propertyGridExchange.CellValueChanged += new DevExpress.XtraVerticalGrid.Events.CellValueChangedEventHandler(this.propertyGridExchange_CellValueChanged);
            this.listBoxExchange.Location = new Point(250, 128);
            this.listBoxExchange.Name = "listBoxExchange";
            this.listBoxExchange.Size = new Size(235, 211);
            this.listBoxExchange.StyleController = (IStyleController) this.layoutControl1;
            this.listBoxExchange.TabIndex = 11;
            this.listBoxExchange.SelectedIndexChanged += new EventHandler(this.listBoxExchange_SelectedIndexChanged);
            this.buttonAdd.Location = new Point(12, 76);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new Size(234, 22);
            this.buttonAdd.StyleController = (IStyleController) this.layoutControl1;
            this.buttonAdd.TabIndex = 10;
            this.buttonAdd.Text = "";
            this.buttonAdd.Click += new EventHandler(this.buttonAdd_Click);
            this.buttonDel.Location = new Point(250, 76);
            this.buttonDel.Name = "buttonDel";
            this.buttonDel.Size = new Size(235, 22);
            this.buttonDel.StyleController = (IStyleController) this.layoutControl1;
            this.buttonDel.TabIndex = 9;
            this.buttonDel.Text = "";
            this.buttonDel.Click += new EventHandler(this.buttonDel_Click);
            this.buttonTotalPipe.Location = new Point(12, 102);
            this.buttonTotalPipe.Name = "buttonTotalPipe";
            this.buttonTotalPipe.Size = new Size(234, 22);
            this.buttonTotalPipe.StyleController = (IStyleController) this.layoutControl1;
            this.buttonTotalPipe.TabIndex = 8;
            this.buttonTotalPipe.Text = "";
            this.buttonTotalPipe.Click += new EventHandler(this.buttonTotalPipe_Click);
            this.bCopy.Location = new Point(250, 102);
            this.bCopy.Name = "bCopy";
            this.bCopy.Size = new Size(235, 22);
            this.bCopy.StyleController = (IStyleController) this.layoutControl1;
            this.bCopy.TabIndex = 7;
            this.bCopy.Text = "";
            this.bCopy.Click += new EventHandler(this.bCopy_Click);
            this.bPick.Location = new Point(224, 52);
            this.bPick.Name = "bPick";
            this.bPick.Size = new Size(22, 20);
            this.bPick.StyleController = (IStyleController) this.layoutControl1;
            toolTipItem3.Text = "";
            superToolTip3.Items.Add((BaseToolTipItem) toolTipItem3);
            this.bPick.SuperTip = superToolTip3;
            this.bPick.TabIndex = 6;
            this.bPick.Click += new EventHandler(this.bPick_Click);
            this.textBoxThickness.Location = new Point(250, 52);
            this.textBoxThickness.Name = "textBoxThickness";
            this.textBoxThickness.Properties.MaskSettings.Set("MaskManagerType", (object) typeof(NumericMaskManager));
            this.textBoxThickness.Properties.MaskSettings.Set("MaskManagerSignature", (object) "");
            this.textBoxThickness.Properties.MaskSettings.Set("mask", (object) "");
            this.textBoxThickness.Properties.MaskSettings.Set("valueType", (object) typeof(double));
            this.textBoxThickness.Size = new Size(235, 20);
            this.textBoxThickness.StyleController = (IStyleController) this.layoutControl1;
            this.textBoxThickness.TabIndex = 5;
            this.textBoxThickness.EditValueChanged += new EventHandler(this.textBoxThickness_EditValueChanged);
            this.textBoxFrom.Location = new Point(12, 52);
            this.textBoxFrom.Name = "textBoxFrom";
            this.textBoxFrom.Properties.MaskSettings.Set("MaskManagerType", (object) typeof(NumericMaskManager));
            this.textBoxFrom.Properties.MaskSettings.Set("MaskManagerSignature", (object) "");
            this.textBoxFrom.Properties.MaskSettings.Set("mask", (object) "");
            this.textBoxFrom.Properties.MaskSettings.Set("valueType", (object) typeof(double));
            this.textBoxFrom.Size = new Size(156, 20);
            this.textBoxFrom.StyleController = (IStyleController) this.layoutControl1;
            this.textBoxFrom.TabIndex = 4;
            this.textBoxFrom.EditValueChanged += new EventHandler(this.textBoxFrom_EditValueChanged);
            this.Root.EnableIndentsWithoutBorders = DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new BaseLayoutItem[]
            {
                (BaseLayoutItem) this.layoutControlItem1,
                (BaseLayoutItem) this.layoutControlItem2,
                (BaseLayoutItem) this.layoutControlItem5,
                (BaseLayoutItem) this.layoutControlItem7,
                (BaseLayoutItem) this.layoutControlItem8,
                (BaseLayoutItem) this.emptySpaceItem1,
                (BaseLayoutItem) this.layoutControlItem9,
                (BaseLayoutItem) this.layoutControlItem10,
                (BaseLayoutItem) this.layoutControlItem12,
                (BaseLayoutItem) this.layoutControlItem11,
                (BaseLayoutItem) this.layoutControlItem4,
                (BaseLayoutItem) this.layoutControlItem6,
                (BaseLayoutItem) this.layoutControlItem3,
                (BaseLayoutItem) this.emptySpaceItem2,
                (BaseLayoutItem) this.layoutControlItem13,
                (BaseLayoutItem) this.layoutControlItem14,
                (BaseLayoutItem) this.emptySpaceItem3,
                (BaseLayoutItem) this.layoutControlItem15,
                (BaseLayoutItem) this.emptySpaceItem4
            });
            this.Root.Name = "Root";
            this.Root.Size = new Size(497, 405);
            this.Root.TextVisible = false;
            this.layoutControlItem1.Control = (Control) this.textBoxFrom;
            this.layoutControlItem1.Location = new Point(0, 24);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new Size(160, 40);
            this.layoutControlItem1.Text = "";
            this.layoutControlItem1.TextLocation = Locations.Top;
            this.layoutControlItem1.TextSize = new Size(38, 13);
            this.layoutControlItem2.Control = (Control) this.textBoxThickness;
            this.layoutControlItem2.Location = new Point(238, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new Size(239, 40);
            this.layoutControlItem2.Text = "";
            this.layoutControlItem2.TextLocation = Locations.Top;
            this.layoutControlItem2.TextSize = new Size(38, 13);
            this.layoutControlItem5.Control = (Control) this.buttonTotalPipe;
            this.layoutControlItem5.Location = new Point(0, 90);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new Size(238, 26);
            this.layoutControlItem5.TextSize = new Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            this.layoutControlItem7.Control = (Control) this.buttonAdd;
            this.layoutControlItem7.Location = new Point(0, 64);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new Size(238, 26);
            this.layoutControlItem7.TextSize = new Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            this.layoutControlItem8.Control = (Control) this.listBoxExchange;
            this.layoutControlItem8.Location = new Point(238, 116);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new Size(239, 215);
            this.layoutControlItem8.TextSize = new Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new Point(0, 331);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new Size(477, 28);
            this.emptySpaceItem1.TextSize = new Size(0, 0);
            this.layoutControlItem9.Control = (Control) this.propertyGridExchange;
            this.layoutControlItem9.Location = new Point(0, 116);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new Size(238, 160);
            this.layoutControlItem9.TextSize = new Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            this.layoutControlItem10.Control = (Control) this.propertyDescriptionControl1;
            this.layoutControlItem10.Location = new Point(0, 276);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new Size(238, 55);
            this.layoutControlItem10.TextSize = new Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            this.layoutControlItem12.Control = (Control) this.bSave;
            this.layoutControlItem12.Location = new Point(0, 359);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new Size(238, 26);
            this.layoutControlItem12.TextSize = new Size(0, 0);
            this.layoutControlItem12.TextVisible = false;
            this.layoutControlItem11.Control = (Control) this.bCancel;
            this.layoutControlItem11.Location = new Point(238, 359);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new Size(239, 26);
            this.layoutControlItem11.TextSize = new Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            this.layoutControlItem4.Control = (Control) this.bCopy;
            this.layoutControlItem4.Location = new Point(238, 90);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new Size(239, 26);
            this.layoutControlItem4.TextSize = new Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            this.layoutControlItem6.Control = (Control) this.buttonDel;
            this.layoutControlItem6.Location = new Point(238, 64);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new Size(239, 26);
            this.layoutControlItem6.TextSize = new Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            this.layoutControlItem3.Control = (Control) this.bPick;
            this.layoutControlItem3.Location = new Point(212, 40);
            this.layoutControlItem3.MaxSize = new Size(26, 24);
            this.layoutControlItem3.MinSize = new Size(26, 24);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new Size(26, 24);
            this.layoutControlItem3.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new Point(212, 24);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new Size(26, 16);
            this.emptySpaceItem2.TextSize = new Size(0, 0);
            this.layoutControlItem13.Control = (Control) this.textBoxInfo;
            this.layoutControlItem13.Location = new Point(0, 0);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new Size(477, 24);
            this.layoutControlItem13.TextSize = new Size(0, 0);
            this.layoutControlItem13.TextVisible = false;
            this.layoutControlItem14.Control = (Control) this.bEnd;
            this.layoutControlItem14.Location = new Point(186, 40);
            this.layoutControlItem14.MaxSize = new Size(26, 24);
            this.layoutControlItem14.MinSize = new Size(26, 24);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new Size(26, 24);
            this.layoutControlItem14.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem14.TextSize = new Size(0, 0);
            this.layoutControlItem14.TextVisible = false;
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new Point(186, 24);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new Size(26, 16);
            this.emptySpaceItem3.TextSize = new Size(0, 0);
            this.layoutControlItem15.Control = (Control) this.bStart;
            this.layoutControlItem15.Location = new Point(160, 40);
            this.layoutControlItem15.MaxSize = new Size(26, 24);
            this.layoutControlItem15.MinSize = new Size(26, 24);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new Size(26, 24);
            this.layoutControlItem15.SizeConstraintsType = SizeConstraintsType.Custom;
            this.layoutControlItem15.TextSize = new Size(0, 0);
            this.layoutControlItem15.TextVisible = false;
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.Location = new Point(160, 24);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new Size(26, 16);
            this.emptySpaceItem4.TextSize = new Size(0, 0);
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(497, 405);
            this.Controls.Add((Control) this.layoutControl1);
            this.Name = "frmSoilExchangeDX";
            this.Text = "";
            this.TopMost = true;
            this.FormClosing += new FormClosingEventHandler(this.frmSoilExchange_FormClosing);
            this.Load += new EventHandler(this.frmSoilExchange_Load);
            ((ISupportInitialize) this.layoutControl1).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((ISupportInitialize) this.textBoxInfo.Properties).EndInit();
            ((ISupportInitialize) this.propertyGridExchange).EndInit();
            ((ISupportInitialize) this.listBoxExchange).EndInit();
            ((ISupportInitialize) this.textBoxThickness.Properties).EndInit();
            ((ISupportInitialize) this.textBoxFrom.Properties).EndInit();
            ((ISupportInitialize) this.Root).EndInit();
            ((ISupportInitialize) this.layoutControlItem1).EndInit();
            ((ISupportInitialize) this.layoutControlItem2).EndInit();
            ((ISupportInitialize) this.layoutControlItem5).EndInit();
            ((ISupportInitialize) this.layoutControlItem7).EndInit();
            ((ISupportInitialize) this.layoutControlItem8).EndInit();
            ((ISupportInitialize) this.emptySpaceItem1).EndInit();
            ((ISupportInitialize) this.layoutControlItem9).EndInit();
            ((ISupportInitialize) this.layoutControlItem10).EndInit();
            ((ISupportInitialize) this.layoutControlItem12).EndInit();
            ((ISupportInitialize) this.layoutControlItem11).EndInit();
            ((ISupportInitialize) this.layoutControlItem4).EndInit();
            ((ISupportInitialize) this.layoutControlItem6).EndInit();
            ((ISupportInitialize) this.layoutControlItem3).EndInit();
            ((ISupportInitialize) this.emptySpaceItem2).EndInit();
            ((ISupportInitialize) this.layoutControlItem13).EndInit();
            ((ISupportInitialize) this.layoutControlItem14).EndInit();
            ((ISupportInitialize) this.emptySpaceItem3).EndInit();
            ((ISupportInitialize) this.layoutControlItem15).EndInit();
            ((ISupportInitialize) this.emptySpaceItem4).EndInit();
            this.ResumeLayout(false);
        }
    }
}
