/*
 * A DevExpress user control that lets the user choose one GAEB structure type and the digit count
 * and options for the position number, then writes these into a GAEBOZMask when Add is clicked.
 * Four check boxes share one handler that keeps at most one of them checked and refreshes the
 * read-only description memo. The digit spin editor is bounded by a limit from
 * Leistungsverzeichnis.Instance.OZMask and shows an information hint for any count other than 4.
 * Add fills the mask and closes the parent form with _IsCancel false, while Cancel closes it with
 * _IsCancel true.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using zendaZa;
using garvotor_Imagemanagement;
using sytaTec;
using static sytaTec.Leistungsverzeichnis;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace pelveNo
{
  public class xctrlMaskeErstellen : XtraUserControl
  {
    /// <summary>
    /// Set to false by Add and to true by Cancel before the parent form closes.
    /// </summary>
    public bool _IsCancel;
    /// <summary>
    /// Created with the control and filled only by but_OK_Click; _Mask exposes this same instance.
    /// </summary>
    private GAEBOZMask _mask = new GAEBOZMask();
    private IContainer components;
    private LayoutControl layoutControl1;
    private CheckEdit checkEditGAEB2000;
    private CheckEdit checkEditGAEB90;
    private CheckEdit checkEditGAEBFrei;
    private LayoutControlGroup layoutControlGroup1;
    private LayoutControlGroup layoutControlGroupTyp;
    private LayoutControlItem lc_Gaeb90_checkEdit;
    private LayoutControlItem lc_Gaeb2000_checkEdit;
    private LayoutControlItem lc_GaebFrei_checkEdit;
    private LayoutControlGroup layoutControlGrouBeschreibung;
    private MemoEdit memoEditBeschreibung;
    private LayoutControlItem layoutControlItem1;
    private EmptySpaceItem emptySpaceItem1;
    private SimpleButton but_Cancel;
    private SimpleButton but_OK;
    private CheckEdit checkEditLeerstellen0;
    private CheckEdit checkEdit_PositionsIndex;
    private SpinEdit spinEditStellenanzahlPosition;
    private LayoutControlGroup layoutControlGroupPosition;
    private LayoutControlItem lc_StellenanzahlPosition_spinEdit;
    private LayoutControlItem lc_PositionsIndex_checkEdit;
    private LayoutControlItem lc_Leerstellen0_checkEdit;
    private LayoutControlItem lc_OK_but;
    private LayoutControlItem lc_Cancel_but;
    private EmptySpaceItem emptySpaceItem2;
    private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProviderMaskeErstellen;
    private CheckEdit checkEditGAEBXML;
    private LayoutControlItem lc_checkEditGAEBXML;
    private EmptySpaceItem emptySpaceItem3;

    public GAEBOZMask _Mask
    {
      get => this._mask;
    }

    /// <summary>
    /// The first checked box in the order 90, 2000, frei, XML wins. If no box is checked, for
    /// example after the user unchecks the only checked box, GAEB_90 is returned.
    /// </summary>
    public GAEBType _SelectedGAEBType
    {
      get
      {
        if (this.checkEditGAEB90.Checked)
          return GAEBType.GAEB_90;
        if (this.checkEditGAEB2000.Checked)
          return GAEBType.GAEB_2000;
        if (this.checkEditGAEBFrei.Checked)
          return GAEBType.frei;
        return this.checkEditGAEBXML.Checked ? GAEBType.GAEB_XML : GAEBType.GAEB_90;
      }
    }

    /// <summary>
    /// GAEB_2000 and GAEB_XML share one text. Any type not matched here yields an empty string.
    /// </summary>
    public string _GAEBTypeBeschreibung
    {
      get
      {
        if (this._SelectedGAEBType == GAEBType.GAEB_90)
          return "Empty Text: \"\".";
        if (this._SelectedGAEBType == GAEBType.GAEB_2000)
          return "Positions Index = CHECKSUM(Item) + Two Dummy Digits; Item ({0} Digits)";
        if (this._SelectedGAEBType == GAEBType.GAEB_XML)
          return "Positions Index = CHECKSUM(Item) + Two Dummy Digits; Item ({0} Digits)";
        return this._SelectedGAEBType == GAEBType.frei ? "With this Position Number, all Adresses 1-16 will be looked up." : "";
      }
    }

    public xctrlMaskeErstellen()
    {
      this.InitializeComponent();
      this.setIcons();
    }

    private void setIcons()
    {
      this.but_OK.ImageOptions.Image = Management._Instance.GetImage("img_Apply", true, 24, 24);
      this.but_Cancel.ImageOptions.Image = Management._Instance.GetImage("img_Cancel", true, 24, 24);
    }

    private void checkEditGAEBTypes_CheckedChanged(object sender, EventArgs e)
    {
      // The handlers are detached so that setting Checked on the other boxes below does not
      // re-enter this method. They are attached again after the memo update.
      this.checkEditGAEB90.CheckedChanged -= new EventHandler(this.checkEditGAEBTypes_CheckedChanged);
      this.checkEditGAEB2000.CheckedChanged -= new EventHandler(this.checkEditGAEBTypes_CheckedChanged);
      this.checkEditGAEBFrei.CheckedChanged -= new EventHandler(this.checkEditGAEBTypes_CheckedChanged);
      this.checkEditGAEBXML.CheckedChanged -= new EventHandler(this.checkEditGAEBTypes_CheckedChanged);
      // Only a box that became checked clears the others. Unchecking a box changes nothing else,
      // so all four can end up unchecked.
      if ((sender as CheckEdit).Checked)
      {
        if (sender == this.checkEditGAEB90)
        {
          this.checkEditGAEB2000.Checked = !this.checkEditGAEB90.Checked;
          this.checkEditGAEBFrei.Checked = !this.checkEditGAEB90.Checked;
          this.checkEditGAEBXML.Checked = !this.checkEditGAEB90.Checked;
        }
        else if (sender == this.checkEditGAEB2000)
        {
          this.checkEditGAEB90.Checked = !this.checkEditGAEB2000.Checked;
          this.checkEditGAEBFrei.Checked = !this.checkEditGAEB2000.Checked;
          this.checkEditGAEBXML.Checked = !this.checkEditGAEB2000.Checked;
        }
        else if (sender == this.checkEditGAEBFrei)
        {
          this.checkEditGAEB90.Checked = !this.checkEditGAEBFrei.Checked;
          this.checkEditGAEB2000.Checked = !this.checkEditGAEBFrei.Checked;
          this.checkEditGAEBXML.Checked = !this.checkEditGAEBFrei.Checked;
        }
        else if (sender == this.checkEditGAEBXML)
        {
          this.checkEditGAEB90.Checked = !this.checkEditGAEBXML.Checked;
          this.checkEditGAEB2000.Checked = !this.checkEditGAEBXML.Checked;
          this.checkEditGAEBFrei.Checked = !this.checkEditGAEBXML.Checked;
        }
      }
      // Runs on every check or uncheck, so the memo always follows _SelectedGAEBType.
      this.memoEditBeschreibung.Text = this._GAEBTypeBeschreibung;
      this.checkEditGAEB90.CheckedChanged += new EventHandler(this.checkEditGAEBTypes_CheckedChanged);
      this.checkEditGAEB2000.CheckedChanged += new EventHandler(this.checkEditGAEBTypes_CheckedChanged);
      this.checkEditGAEBFrei.CheckedChanged += new EventHandler(this.checkEditGAEBTypes_CheckedChanged);
      this.checkEditGAEBXML.CheckedChanged += new EventHandler(this.checkEditGAEBTypes_CheckedChanged);
    }

    private void spinEditStellenanzahlPosition_EditValueChanged(object sender, EventArgs e)
    {
      // TryParse overwrites this 4 and sets it to 0 if parsing fails.
      int result = 4;
      int.TryParse(this.spinEditStellenanzahlPosition.Value.ToString(), out result);
      this.spinEditStellenanzahlPosition.Properties.MinValue = 1M;
      // A non-positive allowed length means no usable limit, so the maximum falls back to 100.
      int allowedLength = Leistungsverzeichnis.Instance.OZMask.GetAllowedLength();
      if (allowedLength > 0)
        this.spinEditStellenanzahlPosition.Properties.MaxValue = (Decimal) allowedLength;
      else
        this.spinEditStellenanzahlPosition.Properties.MaxValue = 100M;
      // The value is written back after the bounds are set, so it is checked against the new
      // MinValue and MaxValue.
      this.spinEditStellenanzahlPosition.Value = (Decimal) result;
      // For example, 6 shows the information hint, while 4 clears every error on this provider.
      if (Convert.ToInt32(this.spinEditStellenanzahlPosition.Text) != 4)
        this.dxErrorProviderMaskeErstellen.SetError((Control) this.spinEditStellenanzahlPosition, "Please don't change the number of position numbers of existing Leistungsverzeichnisse.", DevExpress.XtraEditors.DXErrorProvider.ErrorType.Information);
      else
        this.dxErrorProviderMaskeErstellen.ClearErrors();
    }

    /// <summary>
    /// Steps are added in a fixed order: the Position step with the entered digit count first, then
    /// an Index step of length 1 if the box is checked. If the text does not parse, no Position
    /// step is added.
    /// </summary>
    private void but_OK_Click(object sender, EventArgs e)
    {
      this._mask.GAEBType = this._SelectedGAEBType;
      int result;
      if (int.TryParse(this.spinEditStellenanzahlPosition.Text.ToString(), out result))
        this._mask.AddStep(result, GAEBOZMask.GAEBStep.StepType.Position);
      if (this.checkEdit_PositionsIndex.Checked)
        this._mask.AddStep(1, GAEBOZMask.GAEBStep.StepType.Index);
      this._mask.FillOZWithZero = this.checkEditLeerstellen0.Checked;
      this._IsCancel = false;
      // The cancel flag is passed to the helper that closes the hosting form.
      Functions.CloseParentForm(this, this._IsCancel);
    }

    private void but_Cancel_Click(object sender, EventArgs e)
    {
      this._IsCancel = true;
      Functions.CloseParentForm(this, this._IsCancel);
    }

    /// <summary>
    /// GAEB90 is preselected in InitializeComponent before its handler is attached, so the memo
    /// text for that default is set here.
    /// </summary>
    private void xctrlMaskeErstellen_Load(object sender, EventArgs e)
    {
      this.memoEditBeschreibung.Text = this._GAEBTypeBeschreibung;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout. It sets the digit count to 4 with a three-digit edit mask, preselects
    /// GAEB90, and wires the shared type handler to all four boxes.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = (IContainer) new Container();
      this.layoutControl1 = new LayoutControl();
      this.checkEditGAEBXML = new CheckEdit();
      this.but_Cancel = new SimpleButton();
      this.but_OK = new SimpleButton();
      this.checkEditLeerstellen0 = new CheckEdit();
      this.checkEdit_PositionsIndex = new CheckEdit();
      this.spinEditStellenanzahlPosition = new SpinEdit();
      this.memoEditBeschreibung = new MemoEdit();
      this.checkEditGAEB2000 = new CheckEdit();
      this.checkEditGAEB90 = new CheckEdit();
      this.checkEditGAEBFrei = new CheckEdit();
      this.layoutControlGroup1 = new LayoutControlGroup();
      this.layoutControlGroupTyp = new LayoutControlGroup();
      this.lc_Gaeb90_checkEdit = new LayoutControlItem();
      this.lc_Gaeb2000_checkEdit = new LayoutControlItem();
      this.lc_GaebFrei_checkEdit = new LayoutControlItem();
      this.layoutControlGrouBeschreibung = new LayoutControlGroup();
      this.layoutControlItem1 = new LayoutControlItem();
      this.emptySpaceItem1 = new EmptySpaceItem();
      this.lc_checkEditGAEBXML = new LayoutControlItem();
      this.layoutControlGroupPosition = new LayoutControlGroup();
      this.lc_StellenanzahlPosition_spinEdit = new LayoutControlItem();
      this.lc_PositionsIndex_checkEdit = new LayoutControlItem();
      this.lc_Leerstellen0_checkEdit = new LayoutControlItem();
      this.emptySpaceItem2 = new EmptySpaceItem();
      this.lc_OK_but = new LayoutControlItem();
      this.lc_Cancel_but = new LayoutControlItem();
      this.dxErrorProviderMaskeErstellen = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
      this.emptySpaceItem3 = new EmptySpaceItem();
      this.layoutControl1.BeginInit();
      this.layoutControl1.SuspendLayout();
      this.checkEditGAEBXML.Properties.BeginInit();
      this.checkEditLeerstellen0.Properties.BeginInit();
      this.checkEdit_PositionsIndex.Properties.BeginInit();
      this.spinEditStellenanzahlPosition.Properties.BeginInit();
      this.memoEditBeschreibung.Properties.BeginInit();
      this.checkEditGAEB2000.Properties.BeginInit();
      this.checkEditGAEB90.Properties.BeginInit();
      this.checkEditGAEBFrei.Properties.BeginInit();
      this.layoutControlGroup1.BeginInit();
      this.layoutControlGroupTyp.BeginInit();
      this.lc_Gaeb90_checkEdit.BeginInit();
      this.lc_Gaeb2000_checkEdit.BeginInit();
      this.lc_GaebFrei_checkEdit.BeginInit();
      this.layoutControlGrouBeschreibung.BeginInit();
      this.layoutControlItem1.BeginInit();
      this.emptySpaceItem1.BeginInit();
      this.lc_checkEditGAEBXML.BeginInit();
      this.layoutControlGroupPosition.BeginInit();
      this.lc_StellenanzahlPosition_spinEdit.BeginInit();
      this.lc_PositionsIndex_checkEdit.BeginInit();
      this.lc_Leerstellen0_checkEdit.BeginInit();
      this.emptySpaceItem2.BeginInit();
      this.lc_OK_but.BeginInit();
      this.lc_Cancel_but.BeginInit();
      this.dxErrorProviderMaskeErstellen.BeginInit();
      this.emptySpaceItem3.BeginInit();
      this.SuspendLayout();
      this.layoutControl1.AllowCustomization = false;
      this.layoutControl1.Controls.Add((Control) this.checkEditGAEBXML);
      this.layoutControl1.Controls.Add((Control) this.but_Cancel);
      this.layoutControl1.Controls.Add((Control) this.but_OK);
      this.layoutControl1.Controls.Add((Control) this.checkEditLeerstellen0);
      this.layoutControl1.Controls.Add((Control) this.checkEdit_PositionsIndex);
      this.layoutControl1.Controls.Add((Control) this.spinEditStellenanzahlPosition);
      this.layoutControl1.Controls.Add((Control) this.memoEditBeschreibung);
      this.layoutControl1.Controls.Add((Control) this.checkEditGAEB2000);
      this.layoutControl1.Controls.Add((Control) this.checkEditGAEB90);
      this.layoutControl1.Controls.Add((Control) this.checkEditGAEBFrei);
      this.layoutControl1.Dock = DockStyle.Fill;
      this.layoutControl1.Location = new System.Drawing.Point(0, 0);
      this.layoutControl1.Name = nameof (layoutControl1);
      this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(826, -899, 250, 350);
      this.layoutControl1.Root = this.layoutControlGroup1;
      this.layoutControl1.Size = new System.Drawing.Size(275, 388);
      this.layoutControl1.TabIndex = 0;
      this.layoutControl1.Text = nameof (layoutControl1);
      this.checkEditGAEBXML.Location = new System.Drawing.Point(11, 78);
      this.checkEditGAEBXML.Name = "checkEditGAEBXML";
      this.checkEditGAEBXML.Properties.Caption = "ss";
      this.checkEditGAEBXML.Properties.CheckStyle = (DevExpress.XtraEditors.Controls.CheckStyles) (-1);
      this.checkEditGAEBXML.Size = new System.Drawing.Size(253, 20);
      this.checkEditGAEBXML.StyleController = (IStyleController) this.layoutControl1;
      this.checkEditGAEBXML.TabIndex = 13;
      this.checkEditGAEBXML.CheckedChanged += new EventHandler(this.checkEditGAEBTypes_CheckedChanged);
      this.but_Cancel.Location = new System.Drawing.Point(140, 351);
      this.but_Cancel.Name = "but_Cancel";
      this.but_Cancel.Size = new System.Drawing.Size(130, 22);
      this.but_Cancel.StyleController = (IStyleController) this.layoutControl1;
      this.but_Cancel.TabIndex = 12;
      this.but_Cancel.Text = "Cancel";
      this.but_Cancel.Click += new EventHandler(this.but_Cancel_Click);
      this.but_OK.Location = new System.Drawing.Point(5, 351);
      this.but_OK.Name = "but_OK";
      this.but_OK.Size = new System.Drawing.Size(131, 22);
      this.but_OK.StyleController = (IStyleController) this.layoutControl1;
      this.but_OK.TabIndex = 11;
      this.but_OK.Text = "Add";
      this.but_OK.Click += new EventHandler(this.but_OK_Click);
      this.checkEditLeerstellen0.Location = new System.Drawing.Point(11, 321);
      this.checkEditLeerstellen0.Name = "checkEditLeerstellen0";
      this.checkEditLeerstellen0.Properties.Caption = "Fill with 0\'s from the left side.";
      this.checkEditLeerstellen0.Size = new System.Drawing.Size(253, 20);
      this.checkEditLeerstellen0.StyleController = (IStyleController) this.layoutControl1;
      this.checkEditLeerstellen0.TabIndex = 10;
      this.checkEdit_PositionsIndex.Location = new System.Drawing.Point(11, 297);
      this.checkEdit_PositionsIndex.Name = "checkEdit_PositionsIndex";
      this.checkEdit_PositionsIndex.Properties.Caption = "Positions Index";
      this.checkEdit_PositionsIndex.Size = new System.Drawing.Size(253, 20);
      this.checkEdit_PositionsIndex.StyleController = (IStyleController) this.layoutControl1;
      this.checkEdit_PositionsIndex.TabIndex = 9;
      this.spinEditStellenanzahlPosition.EditValue = (object) new Decimal(new int[4]
      {
        4,
        0,
        0,
        0
      });
      this.spinEditStellenanzahlPosition.Location = new System.Drawing.Point(140, 273);
      this.spinEditStellenanzahlPosition.Name = "spinEditStellenanzahlPosition";
      this.spinEditStellenanzahlPosition.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
      {
        new DevExpress.XtraEditors.Controls.EditorButton()
      });
      this.spinEditStellenanzahlPosition.Properties.IsFloatValue = false;
      this.spinEditStellenanzahlPosition.Properties.Mask.EditMask = "000";
      this.spinEditStellenanzahlPosition.Size = new System.Drawing.Size(100, 20);
      this.spinEditStellenanzahlPosition.StyleController = (IStyleController) this.layoutControl1;
      this.spinEditStellenanzahlPosition.TabIndex = 8;
      this.spinEditStellenanzahlPosition.EditValueChanged += new EventHandler(this.spinEditStellenanzahlPosition_EditValueChanged);
      this.memoEditBeschreibung.Location = new System.Drawing.Point(14, 159);
      this.memoEditBeschreibung.Name = "memoEditBeschreibung";
      this.memoEditBeschreibung.Properties.ReadOnly = true;
      this.memoEditBeschreibung.Properties.ScrollBars = ScrollBars.None;
      this.memoEditBeschreibung.Size = new System.Drawing.Size(247, 74);
      this.memoEditBeschreibung.StyleController = (IStyleController) this.layoutControl1;
      this.memoEditBeschreibung.TabIndex = 7;
      this.checkEditGAEB2000.Location = new System.Drawing.Point(11, 55);
      this.checkEditGAEB2000.Name = "checkEditGAEB2000";
      this.checkEditGAEB2000.Properties.Caption = "GAEB 2000 Stellenstruktur";
      this.checkEditGAEB2000.Properties.CheckStyle = (DevExpress.XtraEditors.Controls.CheckStyles) (-1);
      this.checkEditGAEB2000.Size = new System.Drawing.Size(253, 20);
      this.checkEditGAEB2000.StyleController = (IStyleController) this.layoutControl1;
      this.checkEditGAEB2000.TabIndex = 6;
      this.checkEditGAEB2000.CheckedChanged += new EventHandler(this.checkEditGAEBTypes_CheckedChanged);
      this.checkEditGAEB90.EditValue = (object) true;
      this.checkEditGAEB90.Location = new System.Drawing.Point(11, 32);
      this.checkEditGAEB90.Name = "checkEditGAEB90";
      this.checkEditGAEB90.Properties.Caption = "GAEB90 OZ-Lkd. Stellenstruktur";
      this.checkEditGAEB90.Properties.CheckStyle = (DevExpress.XtraEditors.Controls.CheckStyles) (-1);
      this.checkEditGAEB90.Size = new System.Drawing.Size(253, 20);
      this.checkEditGAEB90.StyleController = (IStyleController) this.layoutControl1;
      this.checkEditGAEB90.TabIndex = 5;
      this.checkEditGAEB90.CheckedChanged += new EventHandler(this.checkEditGAEBTypes_CheckedChanged);
      this.checkEditGAEBFrei.Location = new System.Drawing.Point(11, 102);
      this.checkEditGAEBFrei.Name = "checkEditGAEBFrei";
      this.checkEditGAEBFrei.Properties.Caption = "GAEB-frei Stellenstruktur";
      this.checkEditGAEBFrei.Properties.CheckStyle = (DevExpress.XtraEditors.Controls.CheckStyles) (-1);
      this.checkEditGAEBFrei.Size = new System.Drawing.Size(253, 20);
      this.checkEditGAEBFrei.StyleController = (IStyleController) this.layoutControl1;
      this.checkEditGAEBFrei.TabIndex = 4;
      this.checkEditGAEBFrei.CheckedChanged += new EventHandler(this.checkEditGAEBTypes_CheckedChanged);
      this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
      this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this.layoutControlGroup1.GroupBordersVisible = false;
      this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[5]
      {
        (BaseLayoutItem) this.layoutControlGroupTyp,
        (BaseLayoutItem) this.layoutControlGroupPosition,
        (BaseLayoutItem) this.lc_OK_but,
        (BaseLayoutItem) this.lc_Cancel_but,
        (BaseLayoutItem) this.emptySpaceItem3
      });
      this.layoutControlGroup1.Name = "layoutControlGroup1";
      this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
      this.layoutControlGroup1.Size = new System.Drawing.Size(275, 388);
      this.layoutControlGroup1.TextVisible = false;
      this.layoutControlGroupTyp.CustomizationFormText = "GAEB Typ";
      this.layoutControlGroupTyp.Items.AddRange(new BaseLayoutItem[6]
      {
        (BaseLayoutItem) this.lc_Gaeb90_checkEdit,
        (BaseLayoutItem) this.lc_Gaeb2000_checkEdit,
        (BaseLayoutItem) this.lc_GaebFrei_checkEdit,
        (BaseLayoutItem) this.layoutControlGrouBeschreibung,
        (BaseLayoutItem) this.emptySpaceItem1,
        (BaseLayoutItem) this.lc_checkEditGAEBXML
      });
      this.layoutControlGroupTyp.Location = new System.Drawing.Point(0, 0);
      this.layoutControlGroupTyp.Name = "layoutControlGroupTyp";
      this.layoutControlGroupTyp.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
      this.layoutControlGroupTyp.Size = new System.Drawing.Size(269, 241);
      this.layoutControlGroupTyp.Text = "GAEB Typ";
      this.lc_Gaeb90_checkEdit.Control = (Control) this.checkEditGAEB90;
      this.lc_Gaeb90_checkEdit.CustomizationFormText = "GAEB 90 Struktur";
      this.lc_Gaeb90_checkEdit.Location = new System.Drawing.Point(0, 0);
      this.lc_Gaeb90_checkEdit.MaxSize = new System.Drawing.Size(0, 23);
      this.lc_Gaeb90_checkEdit.MinSize = new System.Drawing.Size(68, 23);
      this.lc_Gaeb90_checkEdit.Name = "lc_Gaeb90_checkEdit";
      this.lc_Gaeb90_checkEdit.Size = new System.Drawing.Size(257, 23);
      this.lc_Gaeb90_checkEdit.SizeConstraintsType = SizeConstraintsType.Custom;
      this.lc_Gaeb90_checkEdit.TextSize = new System.Drawing.Size(0, 0);
      this.lc_Gaeb90_checkEdit.TextVisible = false;
      this.lc_Gaeb2000_checkEdit.Control = (Control) this.checkEditGAEB2000;
      this.lc_Gaeb2000_checkEdit.CustomizationFormText = "GAEB 2000";
      this.lc_Gaeb2000_checkEdit.Location = new System.Drawing.Point(0, 23);
      this.lc_Gaeb2000_checkEdit.MaxSize = new System.Drawing.Size(0, 23);
      this.lc_Gaeb2000_checkEdit.MinSize = new System.Drawing.Size(80, 23);
      this.lc_Gaeb2000_checkEdit.Name = "lc_Gaeb2000_checkEdit";
      this.lc_Gaeb2000_checkEdit.Size = new System.Drawing.Size(257, 23);
      this.lc_Gaeb2000_checkEdit.SizeConstraintsType = SizeConstraintsType.Custom;
      this.lc_Gaeb2000_checkEdit.TextSize = new System.Drawing.Size(0, 0);
      this.lc_Gaeb2000_checkEdit.TextVisible = false;
      this.lc_GaebFrei_checkEdit.Control = (Control) this.checkEditGAEBFrei;
      this.lc_GaebFrei_checkEdit.CustomizationFormText = "GAEB Frei";
      this.lc_GaebFrei_checkEdit.Location = new System.Drawing.Point(0, 70);
      this.lc_GaebFrei_checkEdit.MaxSize = new System.Drawing.Size(0, 23);
      this.lc_GaebFrei_checkEdit.MinSize = new System.Drawing.Size(43, 23);
      this.lc_GaebFrei_checkEdit.Name = "lc_GaebFrei_checkEdit";
      this.lc_GaebFrei_checkEdit.Size = new System.Drawing.Size(257, 23);
      this.lc_GaebFrei_checkEdit.SizeConstraintsType = SizeConstraintsType.Custom;
      this.lc_GaebFrei_checkEdit.TextSize = new System.Drawing.Size(0, 0);
      this.lc_GaebFrei_checkEdit.TextVisible = false;
      this.layoutControlGrouBeschreibung.CustomizationFormText = "Beschreibung";
      this.layoutControlGrouBeschreibung.Items.AddRange(new BaseLayoutItem[1]
      {
        (BaseLayoutItem) this.layoutControlItem1
      });
      this.layoutControlGrouBeschreibung.Location = new System.Drawing.Point(0, 103);
      this.layoutControlGrouBeschreibung.Name = "layoutControlGrouBeschreibung";
      this.layoutControlGrouBeschreibung.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.layoutControlGrouBeschreibung.Size = new System.Drawing.Size(257, 105);
      this.layoutControlGrouBeschreibung.Text = "Beschreibung";
      this.layoutControlItem1.Control = (Control) this.memoEditBeschreibung;
      this.layoutControlItem1.CustomizationFormText = "GAEB Frei";
      this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItem1.Name = "GAEB Frei";
      this.layoutControlItem1.Size = new System.Drawing.Size(251, 78);
      this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem1.TextVisible = false;
      this.emptySpaceItem1.AllowHotTrack = false;
      this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
      this.emptySpaceItem1.Location = new System.Drawing.Point(0, 93);
      this.emptySpaceItem1.MaxSize = new System.Drawing.Size(0, 10);
      this.emptySpaceItem1.MinSize = new System.Drawing.Size(10, 10);
      this.emptySpaceItem1.Name = "emptySpaceItem1";
      this.emptySpaceItem1.Size = new System.Drawing.Size(257, 10);
      this.emptySpaceItem1.SizeConstraintsType = SizeConstraintsType.Custom;
      this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
      this.lc_checkEditGAEBXML.Control = (Control) this.checkEditGAEBXML;
      this.lc_checkEditGAEBXML.CustomizationFormText = "lc_checkEditGAEBXML";
      this.lc_checkEditGAEBXML.Location = new System.Drawing.Point(0, 46);
      this.lc_checkEditGAEBXML.Name = "lc_checkEditGAEBXML";
      this.lc_checkEditGAEBXML.Size = new System.Drawing.Size(257, 24);
      this.lc_checkEditGAEBXML.TextSize = new System.Drawing.Size(0, 0);
      this.lc_checkEditGAEBXML.TextVisible = false;
      this.layoutControlGroupPosition.CustomizationFormText = "Positions Nummer";
      this.layoutControlGroupPosition.Items.AddRange(new BaseLayoutItem[4]
      {
        (BaseLayoutItem) this.lc_StellenanzahlPosition_spinEdit,
        (BaseLayoutItem) this.lc_PositionsIndex_checkEdit,
        (BaseLayoutItem) this.lc_Leerstellen0_checkEdit,
        (BaseLayoutItem) this.emptySpaceItem2
      });
      this.layoutControlGroupPosition.Location = new System.Drawing.Point(0, 241);
      this.layoutControlGroupPosition.Name = "layoutControlGroupPosition";
      this.layoutControlGroupPosition.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
      this.layoutControlGroupPosition.Size = new System.Drawing.Size(269, 105);
      this.layoutControlGroupPosition.Text = "Positions Nummer";
      this.lc_StellenanzahlPosition_spinEdit.Control = (Control) this.spinEditStellenanzahlPosition;
      this.lc_StellenanzahlPosition_spinEdit.CustomizationFormText = "Stellenanzahl:";
      this.lc_StellenanzahlPosition_spinEdit.Location = new System.Drawing.Point(0, 0);
      this.lc_StellenanzahlPosition_spinEdit.Name = "StellenanzahlPosition";
      this.lc_StellenanzahlPosition_spinEdit.Size = new System.Drawing.Size(233, 24);
      this.lc_StellenanzahlPosition_spinEdit.Text = "Stellenanzahl:";
      this.lc_StellenanzahlPosition_spinEdit.TextSize = new System.Drawing.Size(126, 13);
      this.lc_PositionsIndex_checkEdit.Control = (Control) this.checkEdit_PositionsIndex;
      this.lc_PositionsIndex_checkEdit.CustomizationFormText = "GAEB 2000";
      this.lc_PositionsIndex_checkEdit.Location = new System.Drawing.Point(0, 24);
      this.lc_PositionsIndex_checkEdit.Name = "lc_PositionsIndex_checkEdit";
      this.lc_PositionsIndex_checkEdit.Size = new System.Drawing.Size(257, 24);
      this.lc_PositionsIndex_checkEdit.TextSize = new System.Drawing.Size(0, 0);
      this.lc_PositionsIndex_checkEdit.TextVisible = false;
      this.lc_Leerstellen0_checkEdit.Control = (Control) this.checkEditLeerstellen0;
      this.lc_Leerstellen0_checkEdit.CustomizationFormText = "leerstellen mit 0 auffüllen";
      this.lc_Leerstellen0_checkEdit.Location = new System.Drawing.Point(0, 48);
      this.lc_Leerstellen0_checkEdit.Name = "lc_Leerstellen0_checkEdit";
      this.lc_Leerstellen0_checkEdit.Size = new System.Drawing.Size(257, 24);
      this.lc_Leerstellen0_checkEdit.TextSize = new System.Drawing.Size(0, 0);
      this.lc_Leerstellen0_checkEdit.TextVisible = false;
      this.emptySpaceItem2.AllowHotTrack = false;
      this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
      this.emptySpaceItem2.Location = new System.Drawing.Point(233, 0);
      this.emptySpaceItem2.Name = "emptySpaceItem2";
      this.emptySpaceItem2.Size = new System.Drawing.Size(24, 24);
      this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
      this.lc_OK_but.Control = (Control) this.but_OK;
      this.lc_OK_but.CustomizationFormText = "but_OK";
      this.lc_OK_but.Location = new System.Drawing.Point(0, 346);
      this.lc_OK_but.Name = "lc_OK_but";
      this.lc_OK_but.Size = new System.Drawing.Size(135, 26);
      this.lc_OK_but.TextSize = new System.Drawing.Size(0, 0);
      this.lc_OK_but.TextVisible = false;
      this.lc_Cancel_but.Control = (Control) this.but_Cancel;
      this.lc_Cancel_but.CustomizationFormText = "lc_Cancel_but";
      this.lc_Cancel_but.Location = new System.Drawing.Point(135, 346);
      this.lc_Cancel_but.Name = "lc_Cancel_but";
      this.lc_Cancel_but.Size = new System.Drawing.Size(134, 26);
      this.lc_Cancel_but.TextSize = new System.Drawing.Size(0, 0);
      this.lc_Cancel_but.TextVisible = false;
      this.dxErrorProviderMaskeErstellen.ContainerControl = (ContainerControl) this;
      this.emptySpaceItem3.AllowHotTrack = false;
      this.emptySpaceItem3.Location = new System.Drawing.Point(0, 372);
      this.emptySpaceItem3.Name = "emptySpaceItem3";
      this.emptySpaceItem3.Size = new System.Drawing.Size(269, 10);
      this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
      this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add((Control) this.layoutControl1);
      this.MinimumSize = new System.Drawing.Size(275, 385);
      this.Name = nameof (xctrlMaskeErstellen);
      this.Size = new System.Drawing.Size(275, 388);
      this.Load += new EventHandler(this.xctrlMaskeErstellen_Load);
      this.layoutControl1.EndInit();
      this.layoutControl1.ResumeLayout(false);
      this.checkEditGAEBXML.Properties.EndInit();
      this.checkEditLeerstellen0.Properties.EndInit();
      this.checkEdit_PositionsIndex.Properties.EndInit();
      this.spinEditStellenanzahlPosition.Properties.EndInit();
      this.memoEditBeschreibung.Properties.EndInit();
      this.checkEditGAEB2000.Properties.EndInit();
      this.checkEditGAEB90.Properties.EndInit();
      this.checkEditGAEBFrei.Properties.EndInit();
      this.layoutControlGroup1.EndInit();
      this.layoutControlGroupTyp.EndInit();
      this.lc_Gaeb90_checkEdit.EndInit();
      this.lc_Gaeb2000_checkEdit.EndInit();
      this.lc_GaebFrei_checkEdit.EndInit();
      this.layoutControlGrouBeschreibung.EndInit();
      this.layoutControlItem1.EndInit();
      this.emptySpaceItem1.EndInit();
      this.lc_checkEditGAEBXML.EndInit();
      this.layoutControlGroupPosition.EndInit();
      this.lc_StellenanzahlPosition_spinEdit.EndInit();
      this.lc_PositionsIndex_checkEdit.EndInit();
      this.lc_Leerstellen0_checkEdit.EndInit();
      this.emptySpaceItem2.EndInit();
      this.lc_OK_but.EndInit();
      this.lc_Cancel_but.EndInit();
      this.dxErrorProviderMaskeErstellen.EndInit();
      this.emptySpaceItem3.EndInit();
      this.ResumeLayout(false);
    }
  }
}
