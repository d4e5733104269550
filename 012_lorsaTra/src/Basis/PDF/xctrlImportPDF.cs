/*
 * Lets a user review, rename, rescale and rotate a set of PDFImportPage objects before passing
 * them to an import callback. The constructor copies the given pages into _allPages. On Load, the
 * pages are sorted by FileName and listed in a checked list box. Selecting an entry makes it
 * _currentPage and draws it in the 2D preview. Edits write straight into the page objects, either
 * for the current page or, when Shift is held or the scale caption is double-clicked, for every
 * page. Import first copies the check marks into IsSelected and then hands over the whole list,
 * while Close shuts the parent form before calling the close callback.
 */
#nullable disable
using DevExpress.Data.Mask;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using solvino;
using lorlaZa;
using garvotor_Imagemanagement;
using zalrolia;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#nullable enable
namespace lorsaTra.Basis.PDF
{
  public class xctrlImportPDF : XtraUserControl
  {
    /// <summary>
    /// A private list whose elements are the caller's page objects, so sorting reorders only this
    /// list, while name, scale, angle and selection edits are seen by the caller.
    /// </summary>
    private List<PDFImportPage> _allPages = new List<PDFImportPage>();
    /// <summary>
    /// Assigned only in the Load handler, so Redraw needs Load to have run first.
    /// </summary>
    private graphicDataSourceModule? _gcPreview;
    /// <summary>
    /// Null until an entry is selected in the list; the name, scale and rotation handlers
    /// dereference it.
    /// </summary>
    private PDFImportPage? _currentPage;
    private PDFImportTool? _pdfImportTool;
    /// <summary>
    /// Receives all pages, the tool and the parent form; when null, Import only stores the
    /// selection.
    /// </summary>
    private Action<IEnumerable<PDFImportPage>, PDFImportTool, IWin32Window>? _importAction;
    private Action<IEnumerable<PDFImportPage>>? _closeAction;
    private IContainer? components;
    private CheckedListBoxControl checkedListBoxControlPages;
    private graphicControl2D graphicControlPreview2D;
    private SimpleButton simpleButtonImport;
    private SimpleButton simpleButtonClose;
    private LayoutControl layoutControlInput;
    private LayoutControlGroup Root;
    private LayoutControlItem layoutControlItem1;
    private EmptySpaceItem emptySpaceItem1;
    private LayoutControlItem layoutControlItem2;
    private EmptySpaceItem emptySpaceItem2;
    private TextEdit textEditScale;
    private LayoutControlItem layoutControlItemScale;
    private TextEdit textEditName;
    private LayoutControlItem layoutControlItem3;
    private SimpleButton simpleButtonNameReset;
    private LayoutControlItem layoutControlItem4;
    private SimpleButton simpleButtonDrehungRechts;
    private SimpleButton simpleButtonDrehungLinks;
    private LayoutControlItem layoutControlItem5;
    private LayoutControlItem layoutControlItem6;
    private SimpleButton simpleButtonRotationReset;
    private LayoutControlItem layoutControlItem7;
    private LayoutControlItem layoutControlItem8;
    private LayoutControlItem layoutControlItem9;
    private SplitterItem splitterItem2;
    private SplitterItem splitterItem3;
    private BarManager barManager1;
    private Bar bar1;
    private BarButtonItem barButtonItemCheckAll;
    private BarButtonItem barButtonItemUnCheckAll;
    private BarDockControl barDockControlTop;
    private BarDockControl barDockControlBottom;
    private BarDockControl barDockControlLeft;
    private BarDockControl barDockControlRight;
    private BarButtonItem barButtonItemToggleCheckAll;
    private Bar bar2;

    /// <summary>
    /// Leaves the page list empty and both callbacks null.
    /// </summary>
    public xctrlImportPDF()
    {
      this.InitializeComponent();
      this.SetIcons();
    }

    public xctrlImportPDF(
      List<PDFImportPage> pages,
      PDFImportTool pdfTool,
      Action<IEnumerable<PDFImportPage>, PDFImportTool, IWin32Window>? actionImport,
      Action<IEnumerable<PDFImportPage>>? actionClose)
    {
      this.InitializeComponent();
      this.SetIcons();
      // List<T>.AddRange copies the references, so the caller's list keeps its own order.
      this._allPages.AddRange((IEnumerable<PDFImportPage>) pages);
      this._pdfImportTool = pdfTool;
      this._importAction = actionImport;
      this._closeAction = actionClose;
    }

    /// <summary>
    /// Icons come from the shared image manager, at 24 pixels for bar and command buttons and 20
    /// pixels for the small edit buttons.
    /// </summary>
    private void SetIcons()
    {
      this.barButtonItemCheckAll.ImageOptions.Image = (Image) Management._Instance.GetImage("check_square_33565B_128x128_f1738_200.png", true, 24, 24);
      this.barButtonItemUnCheckAll.ImageOptions.Image = (Image) Management._Instance.GetImage("check_square_33565A_128x128_f1738_200.png", true, 24, 24);
      this.barButtonItemToggleCheckAll.ImageOptions.Image = (Image) Management._Instance.GetImage("check_square_43615D_128x128_f1738_200.png", true, 24, 24);
      this.simpleButtonImport.ImageOptions.Image = (Image) Management._Instance.GetImage("electric_64_100.png", true, 24, 24);
      this.simpleButtonClose.ImageOptions.Image = (Image) Management._Instance.GetImage("background_ffe759_69_12.png", true, 24, 24);
      this.simpleButtonNameReset.ImageOptions.Image = (Image) Management._Instance.GetImage("document_33565a_50_50.png", true, 20, 20);
      this.simpleButtonDrehungRechts.ImageOptions.Image = (Image) Management._Instance.GetImage("arrow_cw_b70303_32_32.png", true, 20, 20);
      this.simpleButtonDrehungLinks.ImageOptions.Image = (Image) Management._Instance.GetImage("arrow_ccw_b70303_32_32.png", true, 20, 20);
      this.simpleButtonRotationReset.ImageOptions.Image = (Image) Management._Instance.GetImage("document_33565a_50_50.png", true, 20, 20);
    }

    private void xctrlImportPDF_Load(object sender, EventArgs e)
    {
      // The preview module must exist before any selection triggers Redraw.
      this._gcPreview = this.graphicControlPreview2D.InitLocalGraphicModule();
      this.checkedListBoxControlPages.Items.Clear();
      List<PDFImportPage> allPages = this._allPages;
      Func<PDFImportPage, string> keySelector = (Func<PDFImportPage, string>) (x => x.FileName);
      // Compares FileName with OrdinalIgnoreCase, so names that differ only by letter case are
      // treated as equal by this comparer.
      IComparer<PDFImportPage> comparer = (IComparer<PDFImportPage>) new SuffixNumericComparer<PDFImportPage>(keySelector, StringComparison.OrdinalIgnoreCase);
      allPages.Sort(comparer);
      foreach (PDFImportPage allPage in this._allPages)
      {
        PDFImportPage pageToAdd = allPage;
        this.checkedListBoxControlPages.Items.Add((object) pageToAdd);
      }
      // With exactly one page, that page is checked up front; with zero or several, nothing is
      // checked.
      if (this.checkedListBoxControlPages.Items.Count != 1)
        return;
      this.checkedListBoxControlPages.SetItemChecked(0, true);
    }

    private void checkedListBoxControlPages_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Load added the page objects themselves as items, so SelectedValue is the page.
      this._currentPage = (this.checkedListBoxControlPages.SelectedValue as PDFImportPage)!;
      this.textEditName.Text = this._currentPage.DisplayName;
      this.Redraw();
    }

    private void Redraw()
    {
      this._gcPreview.GL.Clear();
      this._currentPage.drawObject(this._gcPreview.GL);
      this._gcPreview.RedrawNew();
      // Lets pending window messages run, so the new drawing is processed before ZoomAll fits the
      // view to it.
      Application.DoEvents();
      this._gcPreview.ZoomAll();
    }

    private void simpleButtonImport_Click(object sender, EventArgs e)
    {
      // Must come first, so that IsSelected matches the check marks when the callback reads the
      // pages.
      this.SaveSelection();
      Action<IEnumerable<PDFImportPage>, PDFImportTool, IWin32Window> importAction = this._importAction;
      if (importAction == null)
        return;
      // Passes every page, not just the checked ones; the receiver tells them apart by IsSelected.
      importAction((IEnumerable<PDFImportPage>) this._allPages, this._pdfImportTool, (IWin32Window) this.ParentForm);
    }

    private void simpleButtonClose_Click(object sender, EventArgs e)
    {
      // The form is closed before the callback runs, so the callback cannot rely on the form still
      // being open.
      SurfaceManagement.Functions.CloseParentForm(this, false);
      Action<IEnumerable<PDFImportPage>> closeAction = this._closeAction;
      if (closeAction == null)
        return;
      closeAction((IEnumerable<PDFImportPage>) this._allPages);
    }

    /// <summary>
    /// Cancelling keeps focus in the editor. Text that does not parse is rejected, and so is a
    /// parsed value of 0 or below, which fails ValidateScale. The initial text "1:1" does not parse
    /// either.
    /// </summary>
    private void textEditScale_Validating(object sender, CancelEventArgs e)
    {
      int scale;
      if (!int.TryParse((sender as TextEdit).Text, out scale))
      {
        e.Cancel = true;
      }
      else
      {
        if (this.ValidateScale((double) scale))
          return;
        e.Cancel = true;
      }
    }

    /// <summary>
    /// Only CheckState.Checked counts as selected; an indeterminate item gives IsSelected false.
    /// </summary>
    private void SaveSelection()
    {
      foreach (CheckedListBoxItem checkedListBoxItem in (CollectionBase) this.checkedListBoxControlPages.Items)
        (checkedListBoxItem.Value as PDFImportPage).IsSelected = checkedListBoxItem.CheckState == CheckState.Checked;
    }

    /// <summary>
    /// Applies the typed integer to every page without redrawing; unparseable text leaves all pages
    /// unchanged.
    /// </summary>
    private void layoutControlItemScale_DoubleClick(object sender, EventArgs e)
    {
      int scale;
      if (!int.TryParse(this.textEditScale.Text, out scale))
        return;
      this.SetScale((IList<PDFImportPage>) this._allPages, (double) scale);
    }

    private void textEditScale_EditValueChanged(object sender, EventArgs e)
    {
      int scale;
      // Each parseable value is applied at once; the positive-value check happens only in
      // Validating.
      if (!int.TryParse(this.textEditScale.Text, out scale))
        return;
      this.SetScale(this._currentPage, (double) scale);
    }

    private void textEditName_EditValueChanged(object sender, EventArgs e)
    {
      // Runs on every edit, including when the selection handler loads a page's name into the box.
      this._currentPage.DisplayName = this.textEditName.Text;
    }

    private void simpleButtonNameReset_Click(object sender, EventArgs e)
    {
      // Uses == rather than a flag test, so Shift combined with Ctrl or Alt resets only the
      // current page.
      if (Control.ModifierKeys == Keys.Shift)
        this.ResetName((IList<PDFImportPage>) this._allPages);
      else
        this.ResetName(this._currentPage);
      // Reloads the box, because the reset changed DisplayName behind it.
      this.textEditName.Text = this._currentPage.DisplayName;
    }

    private void checkedListBoxControlPages_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
    {
      // Import stays enabled only while at least one page is checked.
      this.simpleButtonImport.Enabled = this.checkedListBoxControlPages.CheckedItemsCount > 0;
    }

    private void simpleButtonDrehungLinks_Click(object sender, EventArgs e)
    {
      // Even in the all-pages case, the new angle comes from the current page, so every page
      // receives that page's angle plus 90.
      double angle = this._currentPage.PDFAngle + 90.0;
      if (Control.ModifierKeys == Keys.Shift)
        this.SetRotationAngle((IList<PDFImportPage>) this._allPages, angle);
      else
        this.SetRotationAngle(this._currentPage, angle);
    }

    private void simpleButtonDrehungRechts_Click(object sender, EventArgs e)
    {
      // Subtracting can go negative: 0 gives -90, and -270 gives -360, which the modulo turns into
      // 0.
      double angle = this._currentPage.PDFAngle - 90.0;
      if (Control.ModifierKeys == Keys.Shift)
        this.SetRotationAngle((IList<PDFImportPage>) this._allPages, angle);
      else
        this.SetRotationAngle(this._currentPage, angle);
    }

    private void simpleButtonRotationReset_Click(object sender, EventArgs e)
    {
      if (Control.ModifierKeys == Keys.Shift)
        this.SetRotationAngle((IList<PDFImportPage>) this._allPages, 0.0);
      else
        this.SetRotationAngle(this._currentPage, 0.0);
    }

    private void ResetName(PDFImportPage page) => page.DisplayName = page.FileName;

    private void ResetName(IList<PDFImportPage> pages)
    {
      foreach (PDFImportPage page in (IEnumerable<PDFImportPage>) pages)
        page.DisplayName = page.FileName;
    }

    private bool ValidateScale(double scale) => scale > 0.0;

    private void SetScale(PDFImportPage page, double scale) => page.PageScale = scale;

    private void SetScale(IList<PDFImportPage> pages, double scale)
    {
      foreach (PDFImportPage page in (IEnumerable<PDFImportPage>) pages)
        this.SetScale(page, scale);
    }

    private void SetRotationAngle(PDFImportPage page, double angle)
    {
      // C# % keeps the sign, so angles stay strictly between -360 and 360; for example, 450
      // becomes 90 and -450 becomes -90.
      angle %= 360.0;
      page.PDFAngle = angle;
      // Converts degrees to radians, so 90 gives π/2 (about 1.5708), while PDFAngle keeps the
      // degrees.
      page.PageAngle = angle / 180.0 * Math.PI;
      this.Redraw();
    }

    private void SetRotationAngle(IList<PDFImportPage> pages, double angle)
    {
      // Every page gets the same angle, and the preview is redrawn once after the loop.
      angle %= 360.0;
      foreach (PDFImportPage page in (IEnumerable<PDFImportPage>) pages)
      {
        page.PDFAngle = angle;
        page.PageAngle = angle / 180.0 * Math.PI;
      }
      this.Redraw();
    }

    private void barButtonItemCheckAll_ItemClick(object sender, ItemClickEventArgs e)
    {
      this.checkedListBoxControlPages.CheckAll();
    }

    private void barButtonItemUnCheckAll_ItemClick(object sender, ItemClickEventArgs e)
    {
      this.checkedListBoxControlPages.UnCheckAll();
    }

    private void barButtonItemToggleCheckAll_ItemClick(object sender, ItemClickEventArgs e)
    {
      this.ToggleCheckedState();
    }

    /// <summary>
    /// Only Checked and Unchecked are swapped; indeterminate items stay as they are.
    /// </summary>
    private void ToggleCheckedState()
    {
      foreach (CheckedListBoxItem checkedListBoxItem in (CollectionBase) this.checkedListBoxControlPages.Items)
      {
        switch (checkedListBoxItem.CheckState)
        {
          case CheckState.Unchecked:
            checkedListBoxItem.CheckState = CheckState.Checked;
            break;
          case CheckState.Checked:
            checkedListBoxItem.CheckState = CheckState.Unchecked;
            break;
        }
      }
    }

    protected override void Dispose(bool disposing)
    {
      // components holds the bar manager, so this releases it as well.
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout with the page list on the left, the preview in the middle and the edit
    /// column on the right, separated by two splitters. The scale editor uses an integer-only
    /// numeric mask, and Import starts disabled until a page is checked.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = (IContainer) new Container();
      SuperToolTip superToolTip1 = new SuperToolTip();
      ToolTipTitleItem toolTipTitleItem1 = new ToolTipTitleItem();
      ToolTipItem toolTipItem1 = new ToolTipItem();
      SuperToolTip superToolTip2 = new SuperToolTip();
      ToolTipTitleItem toolTipTitleItem2 = new ToolTipTitleItem();
      ToolTipItem toolTipItem2 = new ToolTipItem();
      SuperToolTip superToolTip3 = new SuperToolTip();
      ToolTipTitleItem toolTipTitleItem3 = new ToolTipTitleItem();
      ToolTipItem toolTipItem3 = new ToolTipItem();
      SuperToolTip superToolTip4 = new SuperToolTip();
      ToolTipTitleItem toolTipTitleItem4 = new ToolTipTitleItem();
      ToolTipItem toolTipItem4 = new ToolTipItem();
      ToolTipItem toolTipItem5 = new ToolTipItem();
      SuperToolTip superToolTip5 = new SuperToolTip();
      ToolTipTitleItem toolTipTitleItem5 = new ToolTipTitleItem();
      ToolTipItem toolTipItem6 = new ToolTipItem();
      this.checkedListBoxControlPages = new CheckedListBoxControl();
      this.layoutControlInput = new LayoutControl();
      this.graphicControlPreview2D = new graphicControl2D();
      this.simpleButtonRotationReset = new SimpleButton();
      this.simpleButtonDrehungRechts = new SimpleButton();
      this.simpleButtonDrehungLinks = new SimpleButton();
      this.simpleButtonNameReset = new SimpleButton();
      this.textEditName = new TextEdit();
      this.textEditScale = new TextEdit();
      this.simpleButtonImport = new SimpleButton();
      this.simpleButtonClose = new SimpleButton();
      this.Root = new LayoutControlGroup();
      this.layoutControlItem1 = new LayoutControlItem();
      this.emptySpaceItem2 = new EmptySpaceItem();
      this.layoutControlItemScale = new LayoutControlItem();
      this.layoutControlItem3 = new LayoutControlItem();
      this.emptySpaceItem1 = new EmptySpaceItem();
      this.layoutControlItem4 = new LayoutControlItem();
      this.layoutControlItem5 = new LayoutControlItem();
      this.layoutControlItem6 = new LayoutControlItem();
      this.layoutControlItem7 = new LayoutControlItem();
      this.layoutControlItem8 = new LayoutControlItem();
      this.layoutControlItem9 = new LayoutControlItem();
      this.layoutControlItem2 = new LayoutControlItem();
      this.splitterItem2 = new SplitterItem();
      this.splitterItem3 = new SplitterItem();
      this.barManager1 = new BarManager(this.components);
      this.bar1 = new Bar();
      this.barButtonItemCheckAll = new BarButtonItem();
      this.barButtonItemUnCheckAll = new BarButtonItem();
      this.barButtonItemToggleCheckAll = new BarButtonItem();
      this.barDockControlTop = new BarDockControl();
      this.barDockControlBottom = new BarDockControl();
      this.barDockControlLeft = new BarDockControl();
      this.barDockControlRight = new BarDockControl();
      this.bar2 = new Bar();
      ((ISupportInitialize) this.checkedListBoxControlPages).BeginInit();
      ((ISupportInitialize) this.layoutControlInput).BeginInit();
      this.layoutControlInput.SuspendLayout();
      this.textEditName.Properties.BeginInit();
      this.textEditScale.Properties.BeginInit();
      ((ISupportInitialize) this.Root).BeginInit();
      this.layoutControlItem1.BeginInit();
      this.emptySpaceItem2.BeginInit();
      this.layoutControlItemScale.BeginInit();
      this.layoutControlItem3.BeginInit();
      this.emptySpaceItem1.BeginInit();
      this.layoutControlItem4.BeginInit();
      this.layoutControlItem5.BeginInit();
      this.layoutControlItem6.BeginInit();
      this.layoutControlItem7.BeginInit();
      this.layoutControlItem8.BeginInit();
      this.layoutControlItem9.BeginInit();
      this.layoutControlItem2.BeginInit();
      this.splitterItem2.BeginInit();
      this.splitterItem3.BeginInit();
      ((ISupportInitialize) this.barManager1).BeginInit();
      this.SuspendLayout();
      this.checkedListBoxControlPages.Anchor = AnchorStyles.Left;
      this.checkedListBoxControlPages.Location = new Point(12, 12);
      this.checkedListBoxControlPages.Margin = new Padding(2);
      this.checkedListBoxControlPages.Name = "checkedListBoxControlPages";
      this.checkedListBoxControlPages.Size = new Size(216, 632);
      this.checkedListBoxControlPages.StyleController = (IStyleController) this.layoutControlInput;
      this.checkedListBoxControlPages.TabIndex = 0;
      this.checkedListBoxControlPages.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.checkedListBoxControlPages_ItemCheck);
      this.checkedListBoxControlPages.SelectedIndexChanged += new EventHandler(this.checkedListBoxControlPages_SelectedIndexChanged);
      this.layoutControlInput.AllowCustomization = false;
      this.layoutControlInput.Controls.Add((Control) this.checkedListBoxControlPages);
      this.layoutControlInput.Controls.Add((Control) this.graphicControlPreview2D);
      this.layoutControlInput.Controls.Add((Control) this.simpleButtonRotationReset);
      this.layoutControlInput.Controls.Add((Control) this.simpleButtonDrehungRechts);
      this.layoutControlInput.Controls.Add((Control) this.simpleButtonDrehungLinks);
      this.layoutControlInput.Controls.Add((Control) this.simpleButtonNameReset);
      this.layoutControlInput.Controls.Add((Control) this.textEditName);
      this.layoutControlInput.Controls.Add((Control) this.textEditScale);
      this.layoutControlInput.Controls.Add((Control) this.simpleButtonImport);
      this.layoutControlInput.Controls.Add((Control) this.simpleButtonClose);
      this.layoutControlInput.Dock = DockStyle.Fill;
      this.layoutControlInput.Location = new Point(0, 28);
      this.layoutControlInput.Margin = new Padding(2);
      this.layoutControlInput.Name = "layoutControlInput";
      this.layoutControlInput.Root = this.Root;
      this.layoutControlInput.Size = new Size(1173, 656);
      this.layoutControlInput.TabIndex = 4;
      this.layoutControlInput.Text = "layoutControl1";
      this.graphicControlPreview2D.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
      this.graphicControlPreview2D.BorderStyle = BorderStyle.Fixed3D;
      this.graphicControlPreview2D.Location = new Point(247, 12);
      this.graphicControlPreview2D.Margin = new Padding(4, 5, 4, 5);
      this.graphicControlPreview2D.Name = "graphicControlPreview2D";
      this.graphicControlPreview2D.Size = new Size(626, 632);
      this.graphicControlPreview2D.TabIndex = 1;
      this.simpleButtonRotationReset.Location = new Point(1022, 94);
      this.simpleButtonRotationReset.Margin = new Padding(2);
      this.simpleButtonRotationReset.MaximumSize = new Size(53, 0);
      this.simpleButtonRotationReset.Name = "simpleButtonRotationReset";
      this.simpleButtonRotationReset.Size = new Size(22, 22);
      this.simpleButtonRotationReset.StyleController = (IStyleController) this.layoutControlInput;
      toolTipTitleItem1.Text = "Drehung zurücksetzen";
      toolTipItem1.Text = "Gild bei Shift für Alle";
      superToolTip1.Items.Add((BaseToolTipItem) toolTipTitleItem1);
      superToolTip1.Items.Add((BaseToolTipItem) toolTipItem1);
      this.simpleButtonRotationReset.SuperTip = superToolTip1;
      this.simpleButtonRotationReset.TabIndex = 16;
      this.simpleButtonRotationReset.Click += new EventHandler(this.simpleButtonRotationReset_Click);
      this.simpleButtonDrehungRechts.Location = new Point(1048, 94);
      this.simpleButtonDrehungRechts.Name = "simpleButtonDrehungRechts";
      this.simpleButtonDrehungRechts.Size = new Size(113, 32);
      this.simpleButtonDrehungRechts.StyleController = (IStyleController) this.layoutControlInput;
      toolTipTitleItem2.Text = "Drehung nach Rechts";
      toolTipItem2.Text = "Gild bei Shift für Alle";
      superToolTip2.Items.Add((BaseToolTipItem) toolTipTitleItem2);
      superToolTip2.Items.Add((BaseToolTipItem) toolTipItem2);
      this.simpleButtonDrehungRechts.SuperTip = superToolTip2;
      this.simpleButtonDrehungRechts.TabIndex = 15;
      this.simpleButtonDrehungRechts.Text = "Drehung nach Rechts";
      this.simpleButtonDrehungRechts.Click += new EventHandler(this.simpleButtonDrehungRechts_Click);
      this.simpleButtonDrehungLinks.Location = new Point(892, 94);
      this.simpleButtonDrehungLinks.Name = "simpleButtonDrehungLinks";
      this.simpleButtonDrehungLinks.Size = new Size(126, 32);
      this.simpleButtonDrehungLinks.StyleController = (IStyleController) this.layoutControlInput;
      toolTipTitleItem3.Text = "Drehung nach Links";
      toolTipItem3.Text = "Gild bei Shift für Alle";
      superToolTip3.Items.Add((BaseToolTipItem) toolTipTitleItem3);
      superToolTip3.Items.Add((BaseToolTipItem) toolTipItem3);
      this.simpleButtonDrehungLinks.SuperTip = superToolTip3;
      this.simpleButtonDrehungLinks.TabIndex = 14;
      this.simpleButtonDrehungLinks.Text = "Drehung nach Links";
      this.simpleButtonDrehungLinks.Click += new EventHandler(this.simpleButtonDrehungLinks_Click);
      this.simpleButtonNameReset.Location = new Point(1139, 60);
      this.simpleButtonNameReset.Margin = new Padding(2);
      this.simpleButtonNameReset.Name = "simpleButtonNameReset";
      this.simpleButtonNameReset.Size = new Size(22, 22);
      this.simpleButtonNameReset.StyleController = (IStyleController) this.layoutControlInput;
      toolTipTitleItem4.Text = "Seiten-Name zurücksetzen";
      toolTipItem4.Text = "Setzt den Seiten-Name auf den Datei-Name zurück";
      toolTipItem5.Text = "Gild bei Shift für Alle";
      superToolTip4.Items.Add((BaseToolTipItem) toolTipTitleItem4);
      superToolTip4.Items.Add((BaseToolTipItem) toolTipItem4);
      superToolTip4.Items.Add((BaseToolTipItem) toolTipItem5);
      this.simpleButtonNameReset.SuperTip = superToolTip4;
      this.simpleButtonNameReset.TabIndex = 6;
      this.simpleButtonNameReset.Click += new EventHandler(this.simpleButtonNameReset_Click);
      this.textEditName.EditValue = (object) "";
      this.textEditName.Location = new Point(1060, 60);
      this.textEditName.Margin = new Padding(2);
      this.textEditName.Name = "textEditName";
      this.textEditName.Properties.Appearance.Font = new Font("Tahoma", 10f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.textEditName.Properties.Appearance.Options.UseFont = true;
      this.textEditName.Size = new Size(75, 30);
      this.textEditName.StyleController = (IStyleController) this.layoutControlInput;
      this.textEditName.TabIndex = 5;
      this.textEditName.EditValueChanged += new EventHandler(this.textEditName_EditValueChanged);
      this.textEditScale.EditValue = (object) "1:1";
      this.textEditScale.Location = new Point(1060, 12);
      this.textEditScale.Margin = new Padding(2);
      this.textEditScale.Name = "textEditScale";
      this.textEditScale.Properties.Appearance.Font = new Font("Tahoma", 10f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      this.textEditScale.Properties.Appearance.Options.UseFont = true;
      this.textEditScale.Properties.MaskSettings.Set("MaskManagerType", (object) typeof (NumericMaskManager));
      this.textEditScale.Properties.MaskSettings.Set("MaskManagerSignature", (object) "allowInt");
      this.textEditScale.Size = new Size(101, 30);
      this.textEditScale.StyleController = (IStyleController) this.layoutControlInput;
      toolTipTitleItem5.Text = "Maßstab einstellen";
      toolTipItem6.Text = "Maßstab doppel klicken um auf alle Seiten zu übernehmen.(Nur bei mehreren Seiten sichtbarg)";
      superToolTip5.Items.Add((BaseToolTipItem) toolTipTitleItem5);
      superToolTip5.Items.Add((BaseToolTipItem) toolTipItem6);
      this.textEditScale.SuperTip = superToolTip5;
      this.textEditScale.TabIndex = 4;
      this.textEditScale.EditValueChanged += new EventHandler(this.textEditScale_EditValueChanged);
      this.textEditScale.Validating += new CancelEventHandler(this.textEditScale_Validating);
      this.simpleButtonImport.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      this.simpleButtonImport.Enabled = false;
      this.simpleButtonImport.Location = new Point(892, 612);
      this.simpleButtonImport.Margin = new Padding(2);
      this.simpleButtonImport.Name = "simpleButtonImport";
      this.simpleButtonImport.Size = new Size(156, 32);
      this.simpleButtonImport.StyleController = (IStyleController) this.layoutControlInput;
      this.simpleButtonImport.TabIndex = 2;
      this.simpleButtonImport.Text = "Importieren";
      this.simpleButtonImport.Click += new EventHandler(this.simpleButtonImport_Click);
      this.simpleButtonClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      this.simpleButtonClose.Location = new Point(1052, 612);
      this.simpleButtonClose.Margin = new Padding(2);
      this.simpleButtonClose.Name = "simpleButtonClose";
      this.simpleButtonClose.Size = new Size(109, 32);
      this.simpleButtonClose.StyleController = (IStyleController) this.layoutControlInput;
      this.simpleButtonClose.TabIndex = 3;
      this.simpleButtonClose.Text = "Schließen";
      this.simpleButtonClose.Click += new EventHandler(this.simpleButtonClose_Click);
      this.Root.EnableIndentsWithoutBorders = DefaultBoolean.True;
      this.Root.GroupBordersVisible = false;
      this.Root.Items.AddRange(new BaseLayoutItem[14]
      {
        (BaseLayoutItem) this.layoutControlItem1,
        (BaseLayoutItem) this.emptySpaceItem2,
        (BaseLayoutItem) this.layoutControlItemScale,
        (BaseLayoutItem) this.layoutControlItem3,
        (BaseLayoutItem) this.emptySpaceItem1,
        (BaseLayoutItem) this.layoutControlItem4,
        (BaseLayoutItem) this.layoutControlItem5,
        (BaseLayoutItem) this.layoutControlItem6,
        (BaseLayoutItem) this.layoutControlItem7,
        (BaseLayoutItem) this.layoutControlItem8,
        (BaseLayoutItem) this.layoutControlItem9,
        (BaseLayoutItem) this.layoutControlItem2,
        (BaseLayoutItem) this.splitterItem2,
        (BaseLayoutItem) this.splitterItem3
      });
      this.Root.Name = "Root";
      ((BaseLayoutItem) this.Root).Size = new Size(1173, 656);
      ((BaseLayoutItem) this.Root).TextVisible = false;
      this.layoutControlItem1.Control = (Control) this.simpleButtonClose;
      ((BaseLayoutItem) this.layoutControlItem1).Location = new Point(1040, 600);
      ((BaseLayoutItem) this.layoutControlItem1).Name = "layoutControlItem3";
      ((BaseLayoutItem) this.layoutControlItem1).Size = new Size(113, 36);
      ((BaseLayoutItem) this.layoutControlItem1).TextSize = new Size(0, 0);
      ((BaseLayoutItem) this.layoutControlItem1).TextVisible = false;
      this.emptySpaceItem2.AllowHotTrack = false;
      ((BaseLayoutItem) this.emptySpaceItem2).Location = new Point(880, 118);
      ((BaseLayoutItem) this.emptySpaceItem2).MinSize = new Size(7, 7);
      ((BaseLayoutItem) this.emptySpaceItem2).Name = "emptySpaceItem2";
      ((BaseLayoutItem) this.emptySpaceItem2).Size = new Size(273, 482);
      this.emptySpaceItem2.SizeConstraintsType = SizeConstraintsType.Custom;
      ((BaseLayoutItem) this.emptySpaceItem2).TextSize = new Size(0, 0);
      ((BaseLayoutItem) this.layoutControlItemScale).AppearanceItemCaption.Font = new Font("Tahoma", 10f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
      ((BaseLayoutItem) this.layoutControlItemScale).AppearanceItemCaption.Options.UseFont = true;
      this.layoutControlItemScale.Control = (Control) this.textEditScale;
      ((BaseLayoutItem) this.layoutControlItemScale).Location = new Point(880, 0);
      ((BaseLayoutItem) this.layoutControlItemScale).Name = "layoutControlItem1";
      ((BaseLayoutItem) this.layoutControlItemScale).Size = new Size(273, 34);
      ((BaseLayoutItem) this.layoutControlItemScale).Text = "Maßstab";
      ((BaseLayoutItem) this.layoutControlItemScale).TextSize = new Size(156, 24);
      ((BaseLayoutItem) this.layoutControlItemScale).DoubleClick += new EventHandler(this.layoutControlItemScale_DoubleClick);
      ((BaseLayoutItem) this.layoutControlItem3).AppearanceItemCaption.Font = new Font("Tahoma", 10f, FontStyle.Bold);
      ((BaseLayoutItem) this.layoutControlItem3).AppearanceItemCaption.Options.UseFont = true;
      this.layoutControlItem3.Control = (Control) this.textEditName;
      ((BaseLayoutItem) this.layoutControlItem3).Location = new Point(880, 48);
      ((BaseLayoutItem) this.layoutControlItem3).Name = "layoutControlItem4";
      ((BaseLayoutItem) this.layoutControlItem3).Size = new Size(247, 34);
      ((BaseLayoutItem) this.layoutControlItem3).Text = "Seiten-Name";
      ((BaseLayoutItem) this.layoutControlItem3).TextSize = new Size(156, 24);
      this.emptySpaceItem1.AllowHotTrack = false;
      ((BaseLayoutItem) this.emptySpaceItem1).Location = new Point(880, 34);
      ((BaseLayoutItem) this.emptySpaceItem1).Name = "emptySpaceItem1";
      ((BaseLayoutItem) this.emptySpaceItem1).Size = new Size(273, 14);
      ((BaseLayoutItem) this.emptySpaceItem1).TextSize = new Size(0, 0);
      this.layoutControlItem4.Control = (Control) this.simpleButtonNameReset;
      ((BaseLayoutItem) this.layoutControlItem4).Location = new Point(1127, 48);
      ((BaseLayoutItem) this.layoutControlItem4).MaxSize = new Size(26, 26);
      ((BaseLayoutItem) this.layoutControlItem4).MinSize = new Size(26, 26);
      ((BaseLayoutItem) this.layoutControlItem4).Name = "layoutControlItem6";
      ((BaseLayoutItem) this.layoutControlItem4).Size = new Size(26, 34);
      this.layoutControlItem4.SizeConstraintsType = SizeConstraintsType.Custom;
      ((BaseLayoutItem) this.layoutControlItem4).TextSize = new Size(0, 0);
      ((BaseLayoutItem) this.layoutControlItem4).TextVisible = false;
      this.layoutControlItem5.Control = (Control) this.simpleButtonDrehungRechts;
      ((BaseLayoutItem) this.layoutControlItem5).Location = new Point(1036, 82);
      ((BaseLayoutItem) this.layoutControlItem5).Name = "layoutControlItem7";
      ((BaseLayoutItem) this.layoutControlItem5).Size = new Size(117, 36);
      ((BaseLayoutItem) this.layoutControlItem5).TextSize = new Size(0, 0);
      ((BaseLayoutItem) this.layoutControlItem5).TextVisible = false;
      this.layoutControlItem6.Control = (Control) this.simpleButtonDrehungLinks;
      ((BaseLayoutItem) this.layoutControlItem6).Location = new Point(880, 82);
      ((BaseLayoutItem) this.layoutControlItem6).Name = "layoutControlItem8";
      ((BaseLayoutItem) this.layoutControlItem6).Size = new Size(130, 36);
      ((BaseLayoutItem) this.layoutControlItem6).TextSize = new Size(0, 0);
      ((BaseLayoutItem) this.layoutControlItem6).TextVisible = false;
      this.layoutControlItem7.Control = (Control) this.simpleButtonRotationReset;
      ((BaseLayoutItem) this.layoutControlItem7).Location = new Point(1010, 82);
      ((BaseLayoutItem) this.layoutControlItem7).MaxSize = new Size(26, 26);
      ((BaseLayoutItem) this.layoutControlItem7).MinSize = new Size(26, 26);
      ((BaseLayoutItem) this.layoutControlItem7).Name = "layoutControlItem9";
      ((BaseLayoutItem) this.layoutControlItem7).Size = new Size(26, 36);
      this.layoutControlItem7.SizeConstraintsType = SizeConstraintsType.Custom;
      ((BaseLayoutItem) this.layoutControlItem7).TextSize = new Size(0, 0);
      ((BaseLayoutItem) this.layoutControlItem7).TextVisible = false;
      this.layoutControlItem8.Control = (Control) this.graphicControlPreview2D;
      ((BaseLayoutItem) this.layoutControlItem8).Location = new Point(235, 0);
      ((BaseLayoutItem) this.layoutControlItem8).Name = "layoutControlItem10";
      ((BaseLayoutItem) this.layoutControlItem8).Size = new Size(630, 636);
      ((BaseLayoutItem) this.layoutControlItem8).TextSize = new Size(0, 0);
      ((BaseLayoutItem) this.layoutControlItem8).TextVisible = false;
      this.layoutControlItem9.Control = (Control) this.checkedListBoxControlPages;
      ((BaseLayoutItem) this.layoutControlItem9).Location = new Point(0, 0);
      ((BaseLayoutItem) this.layoutControlItem9).Name = "layoutControlItem5";
      ((BaseLayoutItem) this.layoutControlItem9).Size = new Size(220, 636);
      ((BaseLayoutItem) this.layoutControlItem9).TextSize = new Size(0, 0);
      ((BaseLayoutItem) this.layoutControlItem9).TextVisible = false;
      this.layoutControlItem2.Control = (Control) this.simpleButtonImport;
      ((BaseLayoutItem) this.layoutControlItem2).Location = new Point(880, 600);
      ((BaseLayoutItem) this.layoutControlItem2).Name = "layoutControlItem5";
      ((BaseLayoutItem) this.layoutControlItem2).Size = new Size(160, 36);
      ((BaseLayoutItem) this.layoutControlItem2).TextSize = new Size(0, 0);
      ((BaseLayoutItem) this.layoutControlItem2).TextVisible = false;
      this.splitterItem2.AllowHotTrack = true;
      ((BaseLayoutItem) this.splitterItem2).Location = new Point(220, 0);
      ((BaseLayoutItem) this.splitterItem2).Name = "splitterItem1";
      ((BaseLayoutItem) this.splitterItem2).Size = new Size(15, 636);
      this.splitterItem3.AllowHotTrack = true;
      ((BaseLayoutItem) this.splitterItem3).Location = new Point(865, 0);
      ((BaseLayoutItem) this.splitterItem3).Name = "splitterItem2";
      ((BaseLayoutItem) this.splitterItem3).Size = new Size(15, 636);
      this.barManager1.AllowCustomization = false;
      this.barManager1.Bars.AddRange(new Bar[1]{ this.bar1 });
      this.barManager1.DockControls.Add(this.barDockControlTop);
      this.barManager1.DockControls.Add(this.barDockControlBottom);
      this.barManager1.DockControls.Add(this.barDockControlLeft);
      this.barManager1.DockControls.Add(this.barDockControlRight);
      this.barManager1.Form = (Control) this;
      this.barManager1.Items.AddRange(new BarItem[3]
      {
        (BarItem) this.barButtonItemCheckAll,
        (BarItem) this.barButtonItemUnCheckAll,
        (BarItem) this.barButtonItemToggleCheckAll
      });
      this.barManager1.MaxItemId = 3;
      this.bar1.BarName = "Standard";
      this.bar1.DockCol = 0;
      this.bar1.DockRow = 0;
      this.bar1.DockStyle = BarDockStyle.Top;
      this.bar1.FloatLocation = new Point(571, 120);
      this.bar1.LinksPersistInfo.AddRange(new LinkPersistInfo[3]
      {
        new LinkPersistInfo((BarItem) this.barButtonItemCheckAll),
        new LinkPersistInfo((BarItem) this.barButtonItemUnCheckAll),
        new LinkPersistInfo((BarItem) this.barButtonItemToggleCheckAll)
      });
      this.bar1.Offset = 7;
      this.bar1.OptionsBar.AllowQuickCustomization = false;
      this.bar1.Text = "Standard";
      this.barButtonItemCheckAll.Hint = "Alle Seiten auswählen";
      this.barButtonItemCheckAll.Id = 0;
      this.barButtonItemCheckAll.Name = "barButtonItemCheckAll";
      this.barButtonItemCheckAll.ItemClick += new ItemClickEventHandler(this.barButtonItemCheckAll_ItemClick);
      this.barButtonItemUnCheckAll.Hint = "Alle Seiten abwählen";
      this.barButtonItemUnCheckAll.Id = 1;
      this.barButtonItemUnCheckAll.Name = "barButtonItemUnCheckAll";
      this.barButtonItemUnCheckAll.ItemClick += new ItemClickEventHandler(this.barButtonItemUnCheckAll_ItemClick);
      this.barButtonItemToggleCheckAll.Hint = "Alle Auswahlen umkehren";
      this.barButtonItemToggleCheckAll.Id = 2;
      this.barButtonItemToggleCheckAll.Name = "barButtonItemToggleCheckAll";
      this.barButtonItemToggleCheckAll.ItemClick += new ItemClickEventHandler(this.barButtonItemToggleCheckAll_ItemClick);
      this.barDockControlTop.CausesValidation = false;
      this.barDockControlTop.Dock = DockStyle.Top;
      this.barDockControlTop.Location = new Point(0, 0);
      this.barDockControlTop.Manager = this.barManager1;
      this.barDockControlTop.Size = new Size(1173, 28);
      this.barDockControlBottom.CausesValidation = false;
      this.barDockControlBottom.Dock = DockStyle.Bottom;
      this.barDockControlBottom.Location = new Point(0, 684);
      this.barDockControlBottom.Manager = this.barManager1;
      this.barDockControlBottom.Size = new Size(1173, 0);
      this.barDockControlLeft.CausesValidation = false;
      this.barDockControlLeft.Dock = DockStyle.Left;
      this.barDockControlLeft.Location = new Point(0, 28);
      this.barDockControlLeft.Manager = this.barManager1;
      this.barDockControlLeft.Size = new Size(0, 656);
      this.barDockControlRight.CausesValidation = false;
      this.barDockControlRight.Dock = DockStyle.Right;
      this.barDockControlRight.Location = new Point(1173, 28);
      this.barDockControlRight.Manager = this.barManager1;
      this.barDockControlRight.Size = new Size(0, 656);
      this.bar2.BarName = "Tools";
      this.bar2.DockCol = 0;
      this.bar2.DockRow = 1;
      this.bar2.FloatLocation = new Point(2282, -913);
      this.bar2.Offset = 85;
      this.bar2.Text = "Tools";
      this.AutoScaleMode = AutoScaleMode.Inherit;
      this.Controls.Add((Control) this.layoutControlInput);
      this.Controls.Add((Control) this.barDockControlLeft);
      this.Controls.Add((Control) this.barDockControlRight);
      this.Controls.Add((Control) this.barDockControlBottom);
      this.Controls.Add((Control) this.barDockControlTop);
      this.Margin = new Padding(2);
      this.Name = nameof (xctrlImportPDF);
      this.Size = new Size(1173, 684);
      this.Load += new EventHandler(this.xctrlImportPDF_Load);
      ((ISupportInitialize) this.checkedListBoxControlPages).EndInit();
      ((ISupportInitialize) this.layoutControlInput).EndInit();
      this.layoutControlInput.ResumeLayout(false);
      this.textEditName.Properties.EndInit();
      this.textEditScale.Properties.EndInit();
      ((ISupportInitialize) this.Root).EndInit();
      this.layoutControlItem1.EndInit();
      this.emptySpaceItem2.EndInit();
      this.layoutControlItemScale.EndInit();
      this.layoutControlItem3.EndInit();
      this.emptySpaceItem1.EndInit();
      this.layoutControlItem4.EndInit();
      this.layoutControlItem5.EndInit();
      this.layoutControlItem6.EndInit();
      this.layoutControlItem7.EndInit();
      this.layoutControlItem8.EndInit();
      this.layoutControlItem9.EndInit();
      this.layoutControlItem2.EndInit();
      this.splitterItem2.EndInit();
      this.splitterItem3.EndInit();
      ((ISupportInitialize) this.barManager1).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
