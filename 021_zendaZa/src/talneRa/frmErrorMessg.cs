/*
 * A dialog that lists error entries in an icon list box and offers print, zoom-to-error, delete,
 * OK and cancel actions. Both constructors run IniForm, which builds the controls, sets title,
 * caption and sort flag, and loads the list icons. The list is filled in the Load handler, from
 * the list passed to the constructor or, when none was passed, from the shared GARVOTOR_errorList
 * instance. Zoom draws the selected entry into the temporary graphic list of currentgraphic and
 * zooms the graphic connection to it. Delete removes the entry from the shared error list and from
 * localErrList, then rebuilds the list box. The designer starts the zoom and delete layout items
 * hidden, and setZoom_ButtonVisible reveals them.
 */
using DevExpress.XtraEditors;
using GeometrieManager;
using Root.Reports;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using A;
using ixderen;
using callator;
using solvino;
using lorlaZa;
using RalleVia;
using garvotor_Imagemanagement;

namespace talneRa
{
    public class frmErrorMessg : DevExpress.XtraEditors.XtraForm
    {
        System.ComponentModel.IContainer components;
        DevExpress.XtraLayout.LayoutControl layoutControl1;
        DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        DevExpress.XtraEditors.SimpleButton sBCancel;
        DevExpress.XtraEditors.SimpleButton sbZoom;
        DevExpress.XtraEditors.SimpleButton sbPrint;
        DevExpress.XtraEditors.SimpleButton sBOK;
        DevExpress.XtraEditors.LabelControl lErrortext;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItemOK;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItemZoom;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItemCancel;
        DevExpress.XtraEditors.SimpleButton sbDelete;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItemDel;
        DevExpress.XtraEditors.ImageListBoxControl listBoxErr;
        DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private ImageList imageList1;
        /// <summary>
        /// Data source module whose temporary graphic list (TGL) the zoom handler clears and draws
        /// into. It is taken from graphicDataSource.StandardDataSourceModule when the form is
        /// constructed.
        /// </summary>
        graphicDataSourceModule currentgraphic = graphicDataSource.StandardDataSourceModule;
        /// <summary>
        /// Sort flag set from isSorted in IniForm. It is passed to GetErrorList when the shared
        /// list is loaded and to printErrors when printing.
        /// </summary>
        private bool sortList = true;
        /// <summary>
        /// Holds the six 24x24 icons added by setErrorListIcons, in order. addErrList relies on
        /// that order: indices 0 to 2 are for warning, error and info entries that are not
        /// GARVOTOR_error2D, and 3 to 5 are for the same kinds when they are.
        /// </summary>
        ImageList errorListIcons = new ImageList();

        /// <summary>
        /// Stays null unless the second constructor supplies a list, and setErrList fills it on
        /// load. Print and delete work on this list rather than on the list box items.
        /// </summary>
        List<GARVOTOR_Error> localErrList;

        public frmErrorMessg(string title, string caption, bool isSorted)
        {
            IniForm(title, caption, isSorted);
        }
        /// <summary>
        /// The caller's list is kept by reference, so a later delete also removes the entry from
        /// the caller's list object.
        /// </summary>
        public frmErrorMessg(List<GARVOTOR_Error> errList, string title, string caption, bool isSorted)
        {
            IniForm(title, caption, isSorted);
            this.localErrList = errList;
        }
        /// <summary>
        /// Write-only property that sets the bold caption label above the list.
        /// </summary>
        public string _MainMessage
        {
            set
            {
                lErrortext.Text = value;
            }
        }
        /// <summary>
        /// InitializeComponent has to run first, because the following lines use lErrortext and
        /// listBoxErr, which it creates.
        /// </summary>
        void IniForm(string title, string caption, bool isSorted)
        {
            InitializeComponent();
            Text = title;
            _MainMessage = caption;
            lErrortext.Text = caption;
            sortList = isSorted;
            setErrorListIcons();
        }
        /// <summary>
        /// The order of the Add calls fixes the image indices that addErrList passes to the list
        /// box, so adding or reordering images shifts every icon.
        /// </summary>
        private void setErrorListIcons()
        {
            Image tmpImage1 = Management._Instance.GetImage(hashes.garvotorStrAppData(1035), true, 24, 24);
            Image tmpImage2 = Management._Instance.GetImage(hashes.garvotorStrAppData(1074), true, 24, 24);
            Image tmpImage3 = Management._Instance.GetImage(hashes.garvotorStrAppData(1117), true, 24, 24);
            Image tmpImage4 = Management._Instance.GetImage(hashes.garvotorStrAppData(1154), true, 24, 24);
            Image tmpImage5 = Management._Instance.GetImage(hashes.garvotorStrAppData(1189), true, 24, 24);
            Image tmpImage6 = Management._Instance.GetImage(hashes.garvotorStrAppData(1230), true, 24, 24);

            errorListIcons.Images.Add(tmpImage1);
            errorListIcons.Images.Add(tmpImage2);
            errorListIcons.Images.Add(tmpImage3);
            errorListIcons.Images.Add(tmpImage4);
            errorListIcons.Images.Add(tmpImage5);
            errorListIcons.Images.Add(tmpImage6);
            listBoxErr.ImageList = errorListIcons;
        }

        /// <summary>
        /// Clears the items first so that the refill after a delete does not duplicate entries. The
        /// shared list is fetched only while localErrList is null, so later calls reuse the list
        /// already held.
        /// </summary>
        void setErrList()
        {
            listBoxErr.Items.Clear();
            if (localErrList == null)
            {
                localErrList = new List<GARVOTOR_Error>();

                localErrList.AddRange(GARVOTOR_errorList._Instance.GetErrorList(sortList));
            }

            addErrList(localErrList);
        }
        /// <summary>
        /// Adds a list of GARVOTOR_Error objects to the list box on the form
        /// </summary>
        public void addErrList(List<GARVOTOR_Error> errList)
        {
            int idx;

            // Each entry picks its icon from its typ and whether it is a GARVOTOR_error2D. For
            // example, a Fehler entry that is 2D gets index 4, and a plain one gets index 1. Info
            // and Global share indices 2 and 5, and any other typ is added with no image index.
            foreach (GARVOTOR_Error e in errList)
            {
                switch (e.typ)
                {
                    case ISL_ErrorTyp.Warnung:
                        if (e is GARVOTOR_error2D)
                        {
                            idx = listBoxErr.Items.Add(e, 3);
                        }
                        else
                        {
                            idx = listBoxErr.Items.Add(e, 0);
                        }
                        break;
                    case ISL_ErrorTyp.Fehler:
                        if (e is GARVOTOR_error2D)
                        {
                            idx = listBoxErr.Items.Add(e, 4);
                        }
                        else
                        {
                            idx = listBoxErr.Items.Add(e, 1);
                        }
                        break;
                    case ISL_ErrorTyp.Info:
                    case ISL_ErrorTyp.Global:
                        if (e is GARVOTOR_error2D)
                        {
                            idx = listBoxErr.Items.Add(e, 5);
                        }
                        else
                        {
                            idx = listBoxErr.Items.Add(e, 2);
                        }
                        break;
                    default:
                        listBoxErr.Items.Add(e);
                        break;
                }
            }
        }
        /// <summary>
        /// This method can only hide buttons. Passing true leaves a button in its current
        /// visibility and does not show it again.
        /// </summary>
        public void setButtonVisibility(bool showOK, bool showCancel)
        {
            if (!showOK) { setOK_ButtonUnvisible(); }
            if (!showCancel) { SetCancelButtonInvisible(); }
        }
        public void setOK_ButtonUnvisible()
        {
            layoutControlItemOK.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }
        public void SetCancelButtonInvisible()
        {
            layoutControlItemCancel.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }
        /// <summary>
        /// Im Datenpflege Modul wird man den Button einblenden, um auf Fehlerobjekt zu zoomen
        /// </summary>
        public void setZoom_ButtonVisible(bool showDone)
        {
            layoutControlItemZoom.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            if (showDone)
            {
                layoutControlItemDel.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
        }

        /// <summary>
        /// The list is filled before the icons are loaded, and any exception while loading images
        /// is swallowed. The dialog still opens with its entries even if an image cannot be loaded
        /// or cast to Bitmap.
        /// </summary>
        private void frmErrorMessg_Load(object sender, EventArgs e)
        {
            setErrList();
            try
            {
                Image tmpImg = Management._Instance.GetImage(hashes.garvotorStrAppData(926), true, 24, 24);
                Bitmap tmpBmp = (Bitmap)tmpImg;
                this.Icon = Icon.FromHandle(tmpBmp.GetHicon());
                this.sBOK.Image = Management._Instance.GetImage(hashes.garvotorStrAppData(955), true, 24, 24);
                this.sBCancel.Image = Management._Instance.GetImage(hashes.garvotorStrAppData(994), true, 24, 24);
                this.sbZoom.ImageOptions.Image = Management._Instance.GetImage(hashes.garvotorStrAppData(1230), true, 24, 24);
                this.sbPrint.Image = Management._Instance.GetImage(hashes.garvotorStrAppData(1269), true, 24, 24);
            }
            catch
            {

            }
        }

        private void sBOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Builds a PDF from localErrList, today's short date, the caption text and the sort flag.
        /// The output name comes from the string table.
        /// </summary>
        private void sbPrint_Click(object sender, EventArgs e)
        {
            pdfTools.createPDF(new printErrors(localErrList, DateTime.Now.ToShortDateString(), lErrortext.Text, sortList), hashes.garvotorStrAppData(1304), false, true);
        }

        /// <summary>
        /// With no selection, shows a message and returns without touching the graphics.
        /// </summary>
        private void sbZoom_Click(object sender, EventArgs e)
        {
            if (listBoxErr.SelectedItem == null)
            {
                DialogResult result = garvotorMessageBox.ShowMessage(hashes.garvotorStrAppData(1335), hashes.garvotorStrAppData(1398));
                return;
            }
            // The temporary list is cleared first so only the current selection is highlighted. It
            // stays cleared even when the entry's extents turn out invalid and nothing new is
            // drawn.
            currentgraphic.TGL.Clear();
            GARVOTOR_Error err = (GARVOTOR_Error)listBoxErr.SelectedValue;
            if (err is GARVOTOR_error2D)
            {
                // The extent here comes from a single point, so it has no area. Widening it by 5
                // before the zoom gives a margin around the point, which is drawn in red with size
                // 7.
                GeoExtents ext = new GeoExtents();
                bool ok = ext.ExtendByPoint(((GARVOTOR_error2D)err).gP);
                if (ext.IsValid())
                {
                    currentgraphic.TGL.AddAdaptiveModesOn();
                    currentgraphic.TGL.AddColorDef(Color.Red);
                    currentgraphic.TGL.AddPoint2D(((GARVOTOR_error2D)err).gP, 7.0f, 1f);
                    currentgraphic.RedrawTemp();
                    ext.ExtendByOffset(5);
                    baseModuleInterface._Instance.graphicConnection.ZoomToExtents(ext);
                }
            }
            else if (err is GARVOTOR_errorGL)
            {
                // For a display-list entry, the extents are computed from the list itself, and the
                // whole list is added to the temporary graphics before zooming.
                GeoExtents ext = new GeoExtents();
                localDisplayList tmpList = ((GARVOTOR_errorGL)err).gDL;
                bool ok = tmpList.CalculateExtents(ext);
                if (ext.IsValid())
                {
                    displayObjectList tmpgro = currentgraphic.TGL.AddDisplayList(tmpList);
                    currentgraphic.RedrawTemp();
                    baseModuleInterface._Instance.graphicConnection.ZoomToExtents(ext);
                }
            }
            else
            {
                DialogResult result = garvotorMessageBox.ShowMessage(hashes.garvotorStrAppData(1413), hashes.garvotorStrAppData(1398));
                return;
            }
        }

        /// <summary>
        /// Sets exportD11's userHasCanceled flag before closing, so code that checks that flag
        /// after the dialog sees the cancel as well as DialogResult.Cancel.
        /// </summary>
        private void SBCancel_Click(object sender, EventArgs e)
        {
            exportD11._Instance.userHasCanceled = true;
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// The entry is deleted from the shared list first, matched by its ToString text. If that
        /// fails, a message is shown and localErrList is left unchanged. localErrList is non-null
        /// here because Load already ran setErrList.
        /// </summary>
        private void sbDelete_Click(object sender, EventArgs e)
        {
            if (listBoxErr.SelectedItem == null)
            {
                DialogResult result = garvotorMessageBox.ShowMessage(hashes.garvotorStrAppData(1335), hashes.garvotorStrAppData(1398));
                return;
            }
            if (!GARVOTOR_errorList._Instance.DeleteMsg(listBoxErr.SelectedItem.ToString()))
            {
                DialogResult result = garvotorMessageBox.ShowMessage(hashes.garvotorStrAppData(1486), hashes.garvotorStrAppData(1549));
                return;
            }
            localErrList.Remove(listBoxErr.SelectedValue as GARVOTOR_Error);
            setErrList();
        }

        /// <summary>
        /// Scales the row height by the number of lines in the item text. For example, text
        /// containing two NewLine sequences splits into 3 parts, so the default height is tripled,
        /// while single-line items keep their height.
        /// </summary>
        private void listBoxErr_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            string candidate = (sender as ImageListBoxControl).Items[e.Index].ToString();
            if (candidate.Contains(Environment.NewLine))
            {
                string[] breaks = candidate.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
                e.ItemHeight = e.ItemHeight * breaks.Length;
            }
        }

        /// <summary>
        /// Releases the designer container, including imageList1, before the base form disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Vom Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.listBoxErr = new DevExpress.XtraEditors.ImageListBoxControl();
            this.sbDelete = new DevExpress.XtraEditors.SimpleButton();
            this.sBCancel = new DevExpress.XtraEditors.SimpleButton();
            this.sbZoom = new DevExpress.XtraEditors.SimpleButton();
            this.sbPrint = new DevExpress.XtraEditors.SimpleButton();
            this.sBOK = new DevExpress.XtraEditors.SimpleButton();
            this.lErrortext = new DevExpress.XtraEditors.LabelControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemOK = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemZoom = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemCancel = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemDel = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxErr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemZoom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.listBoxErr);
            this.layoutControl1.Controls.Add(this.sbDelete);
            this.layoutControl1.Controls.Add(this.sBCancel);
            this.layoutControl1.Controls.Add(this.sbZoom);
            this.layoutControl1.Controls.Add(this.sbPrint);
            this.layoutControl1.Controls.Add(this.sBOK);
            this.layoutControl1.Controls.Add(this.lErrortext);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = hashes.garvotorStrAppData(736);
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(944, 204, 513, 485);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(634, 349);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = hashes.garvotorStrAppData(736);
            // 
            // listBoxErr
            // 
            this.listBoxErr.Cursor = System.Windows.Forms.Cursors.Default;
            this.listBoxErr.ItemAutoHeight = true;
            this.listBoxErr.Location = new System.Drawing.Point(12, 32);
            this.listBoxErr.Name = hashes.garvotorStrAppData(1562);
            this.listBoxErr.Size = new System.Drawing.Size(610, 279);
            this.listBoxErr.StyleController = this.layoutControl1;
            this.listBoxErr.TabIndex = 11;
            this.listBoxErr.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.listBoxErr_MeasureItem);
            // 
            // sbDelete
            // 
            this.sbDelete.Location = new System.Drawing.Point(270, 315);
            this.sbDelete.Name = hashes.garvotorStrAppData(1583);
            this.sbDelete.Size = new System.Drawing.Size(104, 22);
            this.sbDelete.StyleController = this.layoutControl1;
            this.sbDelete.TabIndex = 10;
            this.sbDelete.Text = hashes.garvotorStrAppData(1600);
            this.sbDelete.Click += new System.EventHandler(this.sbDelete_Click);
            // 
            // sBCancel
            // 
            this.sBCancel.Location = new System.Drawing.Point(505, 315);
            this.sBCancel.Name = hashes.garvotorStrAppData(1617);
            this.sBCancel.Size = new System.Drawing.Size(117, 22);
            this.sBCancel.StyleController = this.layoutControl1;
            this.sBCancel.TabIndex = 9;
            this.sBCancel.Text = hashes.garvotorStrAppData(542);
            this.sBCancel.Click += new System.EventHandler(this.SBCancel_Click);
            // 
            // sbZoom
            // 
            this.sbZoom.Location = new System.Drawing.Point(140, 315);
            this.sbZoom.Name = hashes.garvotorStrAppData(1634);
            this.sbZoom.Size = new System.Drawing.Size(126, 22);
            this.sbZoom.StyleController = this.layoutControl1;
            this.sbZoom.TabIndex = 8;
            this.sbZoom.Text = hashes.garvotorStrAppData(1647);
            this.sbZoom.Visible = false;
            this.sbZoom.Click += new System.EventHandler(this.sbZoom_Click);
            // 
            // sbPrint
            // 
            this.sbPrint.Location = new System.Drawing.Point(12, 315);
            this.sbPrint.Name = hashes.garvotorStrAppData(1664);
            this.sbPrint.Size = new System.Drawing.Size(124, 22);
            this.sbPrint.StyleController = this.layoutControl1;
            this.sbPrint.TabIndex = 7;
            this.sbPrint.Text = hashes.garvotorStrAppData(1679);
            this.sbPrint.Click += new System.EventHandler(this.sbPrint_Click);
            // 
            // sBOK
            // 
            this.sBOK.Location = new System.Drawing.Point(378, 315);
            this.sBOK.Name = hashes.garvotorStrAppData(1694);
            this.sBOK.Size = new System.Drawing.Size(123, 22);
            this.sBOK.StyleController = this.layoutControl1;
            this.sBOK.TabIndex = 6;
            this.sBOK.Text = hashes.garvotorStrAppData(1703);
            this.sBOK.Click += new System.EventHandler(this.sBOK_Click);
            // 
            // lErrortext
            // 
            this.lErrortext.Appearance.Font = new System.Drawing.Font(hashes.garvotorStrAppData(1724), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lErrortext.Appearance.ForeColor = System.Drawing.Color.FromArgb(101, 179, 58);
            this.lErrortext.Appearance.Options.UseFont = true;
            this.lErrortext.Appearance.Options.UseForeColor = true;
            this.lErrortext.Location = new System.Drawing.Point(12, 12);
            this.lErrortext.Name = hashes.garvotorStrAppData(1737);
            this.lErrortext.Size = new System.Drawing.Size(607, 16);
            this.lErrortext.StyleController = this.layoutControl1;
            this.lErrortext.TabIndex = 4;
            this.lErrortext.Text = hashes.garvotorStrAppData(1758);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem4,
            this.layoutControlItemZoom,
            this.layoutControlItemCancel,
            this.layoutControlItemDel,
            this.layoutControlItem2,
            this.layoutControlItemOK});
            this.layoutControlGroup1.Name = hashes.garvotorStrAppData(800);
            this.layoutControlGroup1.Size = new System.Drawing.Size(634, 349);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.lErrortext;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(611, 0);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(611, 20);
            this.layoutControlItem1.Name = hashes.garvotorStrAppData(809);
            this.layoutControlItem1.Size = new System.Drawing.Size(614, 20);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItemOK
            // 
            this.layoutControlItemOK.Control = this.sBOK;
            this.layoutControlItemOK.Location = new System.Drawing.Point(366, 303);
            this.layoutControlItemOK.MaxSize = new System.Drawing.Size(127, 0);
            this.layoutControlItemOK.MinSize = new System.Drawing.Size(127, 26);
            this.layoutControlItemOK.Name = hashes.garvotorStrAppData(1773);
            this.layoutControlItemOK.Size = new System.Drawing.Size(127, 26);
            this.layoutControlItemOK.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemOK.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemOK.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.sbPrint;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 303);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(128, 0);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(128, 26);
            this.layoutControlItem4.Name = hashes.garvotorStrAppData(1812);
            this.layoutControlItem4.Size = new System.Drawing.Size(128, 26);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItemZoom
            // 
            this.layoutControlItemZoom.Control = this.sbZoom;
            this.layoutControlItemZoom.Location = new System.Drawing.Point(128, 303);
            this.layoutControlItemZoom.MaxSize = new System.Drawing.Size(130, 0);
            this.layoutControlItemZoom.MinSize = new System.Drawing.Size(130, 26);
            this.layoutControlItemZoom.Name = hashes.garvotorStrAppData(1849);
            this.layoutControlItemZoom.Size = new System.Drawing.Size(130, 26);
            this.layoutControlItemZoom.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemZoom.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemZoom.TextVisible = false;
            this.layoutControlItemZoom.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItemCancel
            // 
            this.layoutControlItemCancel.Control = this.sBCancel;
            this.layoutControlItemCancel.Location = new System.Drawing.Point(493, 303);
            this.layoutControlItemCancel.MaxSize = new System.Drawing.Size(121, 0);
            this.layoutControlItemCancel.MinSize = new System.Drawing.Size(121, 26);
            this.layoutControlItemCancel.Name = hashes.garvotorStrAppData(1892);
            this.layoutControlItemCancel.Size = new System.Drawing.Size(121, 26);
            this.layoutControlItemCancel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemCancel.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemCancel.TextVisible = false;
            // 
            // layoutControlItemDel
            // 
            this.layoutControlItemDel.Control = this.sbDelete;
            this.layoutControlItemDel.Location = new System.Drawing.Point(258, 303);
            this.layoutControlItemDel.MaxSize = new System.Drawing.Size(108, 0);
            this.layoutControlItemDel.MinSize = new System.Drawing.Size(108, 26);
            this.layoutControlItemDel.Name = hashes.garvotorStrAppData(1939);
            this.layoutControlItemDel.Size = new System.Drawing.Size(108, 26);
            this.layoutControlItemDel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemDel.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemDel.TextVisible = false;
            this.layoutControlItemDel.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.listBoxErr;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 20);
            this.layoutControlItem2.Name = hashes.garvotorStrAppData(1980);
            this.layoutControlItem2.Size = new System.Drawing.Size(614, 283);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // frmErrorMessg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(634, 349);
            this.Controls.Add(this.layoutControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = hashes.garvotorStrAppData(2017);
            this.Text = hashes.garvotorStrAppData(2044);
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmErrorMessg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.listBoxErr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemZoom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
