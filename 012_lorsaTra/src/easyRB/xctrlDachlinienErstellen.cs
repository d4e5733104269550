/*
 * A singleton WinForms panel for roof lines: four check buttons pick the line type (First, Grate,
 * Traufe, Drempel), and the choice is kept in lineType. Choosing a button opens the construction
 * section with the construction-type control in easyRB mode. drawObject then starts the shared
 * line creation, with the static drawObjectActive flag set while it runs. The line container
 * decides which buttons are enabled, and the height control supplies the height for each type
 * through the interface methods. SetLineContainer must be called before RefreshLineList, because
 * both reach setButtonAvailability, which reads the container.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using lorsaTra.Basis;
using lorsaTra.Common;
using static solsaBex.isl_interface_HB_Definition;

namespace lorsaTra.easyRB;

public class xctrlDachlinienErstellen : XtraUserControl, garvotor_interface_LineCreationControl {
  private static xctrlDachlinienErstellen _instance;
  private solsaBex.isl_interface_HB_DachLineContainer lineContainer;
  /// <summary>
  /// Static, so the one flag is shared across all instances. It is true only while drawObject is
  /// inside PerformDachlineCreation, and CancelCurrentDrawing uses it to tell a click made during
  /// drawing from an idle click.
  /// </summary>
  public static bool drawObjectActive;
  /// <summary>
  /// Starts as First, which matches the button that setButtonAvailability falls back to.
  /// </summary>
  private DachLineType lineType = DachLineType.First;

  public xctrlDachlinienHeights userControlHeightMode = new xctrlDachlinienHeights { Dock = DockStyle.Fill };

  private xctrlKonstruktionLinienzugAnlegenModus userControlKonstruktionstyp = new() { Dock = DockStyle.Fill };
  private xctrlDachlinienList userControlDachlinienListe = new() { Dock = DockStyle.Fill };

  /// <summary>
  /// Holds the four type buttons in one list so they can be reset together. SetButtonsToList
  /// refills it after InitializeComponent has created the buttons.
  /// </summary>
  public List<CheckButton> checkButtonsObjekterzeugung = new();

  /// <summary>
  /// The order matters: InitializeComponent must run first, because setIcons reads button sizes and
  /// SetButtonsToList stores the button instances. The shared line-edit module is then switched to
  /// the individual roof-line height mode.
  /// </summary>
  private xctrlDachlinienErstellen() {
    InitializeComponent();
    setIcons();
    _instance = this;
    SetButtonsToList();

    showControlElements();
    userControlHeightMode.Dock = DockStyle.Fill;

    ixderen.LineDataFunctions.baseModuleLineEdit._Instance.setHeightStatus(ixderen.LineDataFunctions.baseModuleLineEdit.ZModeDef.RB_Dachlinien_individuell);
  }

  /// <summary>
  /// Lazily creates the single panel on first read. Setting it to null makes the next read build a
  /// fresh one.
  /// </summary>
  public static xctrlDachlinienErstellen _Instance {
    get {
      if (_instance == null) {
        _instance = new xctrlDachlinienErstellen();
      }

      return _instance;
    }
    set => _instance = value;
  }

  private void SetButtonsToList() => checkButtonsObjekterzeugung = new List<CheckButton> { checkButtonFirst, checkButtonGrate, checkButtonTraufe, checkButtonDrempel };

  public void SetLineContainer(solsaBex.isl_interface_HB_DachLineContainer container) {
    lineContainer = container;
    userControlDachlinienListe.SetLineContainer(container);
    setButtonAvailability();
  }

  /// <summary>
  /// Only stores the three heights in the height control. IF_GetLineHeight later picks one of them
  /// by lineType.
  /// </summary>
  public void SetHeights(double traufenhoehe, double drempelhoehe, double firsthoehe) {
    userControlHeightMode._Traufenhoehe = traufenhoehe;
    userControlHeightMode._Drempelhoehe = drempelhoehe;
    userControlHeightMode._Firsthoehe = firsthoehe;
  }

  /// <summary>
  /// One flag drives the expanded state, content visibility and header of the creation section
  /// together. The second flag shows or hides the two arc buttons of the construction-type control.
  /// </summary>
  public void showControlElements(bool ObjekterzeugungAktiv = true, bool arcsVisible = true) {
    acObjekterzeugung.Expanded = ObjekterzeugungAktiv;
    acObjekterzeugungControl.Visible = ObjekterzeugungAktiv;
    acObjekterzeugung.HeaderVisible = ObjekterzeugungAktiv;
    showCheckButtonsArc(arcsVisible);
  }

  private void showCheckButtonsArc(bool show) {
    userControlKonstruktionstyp.checkButtonArc2.Visible = show;
    userControlKonstruktionstyp.checkButtonArc3.Visible = show;
  }

  public AccordionControlElement GetAccordionControlElementHeightMode() {
    return acHeight;
  }

  /// <summary>
  /// Small icons are sized from the Grate button's client area minus 5. Grate and Drempel get a
  /// further 10 off, so a 48-pixel client width gives 43 for First and Traufe and 33 for Grate and
  /// Drempel.
  /// </summary>
  private void setIcons() {
    var iconWidthSmall = checkButtonGrate.ClientSize.Width - 5;
    var iconHeightSmall = checkButtonGrate.ClientSize.Height - 5;

    var iconWidth = 16;
    var iconHeight = 16;

    acObjekterzeugung.Image = garvotor_Imagemanagement.Management._Instance.GetImage("geoconnex_edges_16.ico", true, iconWidth, iconHeight);
    acKonstruktion.Image = garvotor_Imagemanagement.Management._Instance.GetImage("002_094_109_Triangle_Create.ico", true, iconWidth, iconHeight);

    checkButtonFirst.Image = garvotor_Imagemanagement.Management._Instance.GetImage("icons8-zuschnittwinkel-noctis-96.ico", true, iconWidthSmall, iconHeightSmall);
    checkButtonGrate.Image = garvotor_Imagemanagement.Management._Instance.GetImage("icons8-zuschnittwinkel-noctis-96.ico", true, iconWidthSmall - 10, iconHeightSmall - 10);
    checkButtonTraufe.Image = garvotor_Imagemanagement.Management._Instance.GetImage("icons8-zuschnittwinkel-noctis-96.ico", true, iconWidthSmall, iconHeightSmall);
    checkButtonDrempel.Image = garvotor_Imagemanagement.Management._Instance.GetImage("icons8-zuschnittwinkel-noctis-96.ico", true, iconWidthSmall - 10, iconHeightSmall - 10);
  }

  /// <summary>
  /// Reads the type from the first checked button in the order First, Grate, Traufe, Drempel. If no
  /// button is checked, lineType keeps its last value.
  /// </summary>
  public void drawObject() {
    drawObjectActive = true;

    if (checkButtonFirst.Checked) {
      lineType = DachLineType.First;
    }
    else if (checkButtonGrate.Checked) {
      lineType = DachLineType.Grate;
    }
    else if (checkButtonTraufe.Checked) {
      lineType = DachLineType.Traufe;
    }
    else if (checkButtonDrempel.Checked) {
      lineType = DachLineType.Drempel;
    }

    // Runs the line creation synchronously. If the user cancels input, only the graphic is
    // redrawn, and the flag is cleared and the marker hidden after either outcome.
    try {
      evneVio.Fachkonzept._Instance.PerformDachlineCreation();
    }
    catch (lorlaZa.InputFunctionCancelledException) {
      evneVio.Fachkonzept._Instance.refreshCompleteGraphic();
    }

    drawObjectActive = false;

    pictureBoxObject.Visible = false;
  }

  public DachLineType GetCurrentLineType() => lineType;

  /// <summary>
  /// Maps a button to its type. A button outside the four leaves lineType unchanged.
  /// </summary>
  private void SetLineType(CheckButton button) {
    if (button == checkButtonFirst) {
      lineType = DachLineType.First;
    } else if (button == checkButtonGrate) {
      lineType = DachLineType.Grate;
    } else if (button == checkButtonTraufe) {
      lineType = DachLineType.Traufe;
    } else if (button == checkButtonDrempel) {
      lineType = DachLineType.Drempel;
    }
  }

  /// <summary>
  /// Traufe and Drempel can each exist only once, so their buttons are disabled once the container
  /// holds that type. If the current type just became unavailable, First is selected as if clicked.
  /// For example, with Traufe current and a Traufe line stored, the panel switches to First.
  /// </summary>
  private void setButtonAvailability() {
    checkButtonTraufe.Enabled = !lineContainer.IF_HasLineType(DachLineType.Traufe);
    checkButtonDrempel.Enabled = !lineContainer.IF_HasLineType(DachLineType.Drempel);

    if (lineType == DachLineType.Traufe && !checkButtonTraufe.Enabled || lineType == DachLineType.Drempel && !checkButtonDrempel.Enabled) {
      SimulateButtonClick(checkButtonFirst);
    }
  }

  /// <summary>
  /// Returns true only when a line with two or more vertices is being drawn and the user agrees to
  /// discard it; the pending line is then cancelled. If the user declines, or the line has at most
  /// one vertex, drawing continues with the new type and the marker moves under the clicked button.
  /// When nothing is being drawn, only the type is set.
  /// </summary>
  public bool CancelCurrentDrawing(CheckButton button) {
    var currentLine = ixderen.LineDataFunctions.baseModuleLineEdit._Instance.GetCurrentLine();

    if (drawObjectActive && currentLine != null && currentLine.VertexList.Count > 1) {
      if (XtraMessageBox.Show("Linie wird nicht erfasst.\nTrotzdem fortfahren?", "Anfrage", MessageBoxButtons.YesNo) == DialogResult.Yes) {
        ixderen.LineDataFunctions.baseModuleLineEdit.CancelNewLocalLineCreation();
        return true;
      } else {
        SetLineType(button);
        AccordionControlHelper.MovePictureBox(button, pictureBoxObject);
        return false;
      }
    }

    if (drawObjectActive && currentLine != null && currentLine.VertexList.Count <= 1) {
      SetLineType(button);
      AccordionControlHelper.MovePictureBox(button, pictureBoxObject);
      return false;
    }

    SetLineType(button);
    return false;
  }

  private void showAcKonstruktion(bool show) {
    accordionControlObjekterstellung.BeginUpdate();
    resetAccordionElementsKonstruktion();
    acKonstruktion.Visible = show;
    acKonstruktion.Expanded = show;
    accordionControlObjekterstellung.EndUpdate();
  }

  private void resetAccordionElementsKonstruktion() {
    acFreieKonstruktion.Visible = false;
  }

  public void RefreshLineList() {
    userControlDachlinienListe.FillObjectList();
    setButtonAvailability();
  }

  private void resetCheckButtonsObjekterzeugung() {
    foreach (var button in checkButtonsObjekterzeugung) {
      AccordionControlHelper.ResetCheck(button);
    }
  }

  /// <summary>
  /// Clears every type button and checks the sender. The construction items are reset only when a
  /// drawing was discarded or none is active, so a running drawing keeps its construction state.
  /// The construction section is reopened in every case.
  /// </summary>
  private void checkButtons_Click(object sender, EventArgs e) {
    var sel_checkButton = (CheckButton)sender;
    resetCheckButtons(checkButtonsObjekterzeugung);
    sel_checkButton.Checked = true;

    accordionControlObjekterstellung.BeginUpdate();

    if (CancelCurrentDrawing((CheckButton)sender)) {
      showNecessaryItems();
    }

    if (!drawObjectActive) {
      showNecessaryItems();
    }

    accordionControlObjekterstellung.EndUpdate();
    performKonstruktion();

    void showNecessaryItems() {
      AccordionControlHelper.MovePictureBox((CheckButton)sender, pictureBoxObject, true);
      showAcKonstruktion(false);
      userControlKonstruktionstyp.resetCheckButtons(userControlKonstruktionstyp.checkButtons);
    }
  }

  /// <summary>
  /// Does what a click does, but without the cancel prompt, and sets the type directly.
  /// </summary>
  private void SimulateButtonClick(CheckButton currentButton) {
    resetCheckButtons(checkButtonsObjekterzeugung);
    currentButton.Checked = true;
    accordionControlObjekterstellung.BeginUpdate();
    AccordionControlHelper.MovePictureBox(currentButton, pictureBoxObject, true);
    showAcKonstruktion(false);
    userControlKonstruktionstyp.resetCheckButtons(userControlKonstruktionstyp.checkButtons);
    SetLineType(currentButton);
    accordionControlObjekterstellung.EndUpdate();
    performKonstruktion();
  }

  public void resetCheckButtons(List<CheckButton> checkButtonListe) {
    foreach (CheckButton button in checkButtonListe) {
      ResetCheck(button);
    }
  }

  /// <summary>
  /// The buttons share GroupIndex 1, which normally keeps one of them checked. AllowAllUnchecked is
  /// allowed for a moment so that Checked = false takes effect, then restored.
  /// </summary>
  private void ResetCheck(CheckButton button) {
    button.AllowAllUnchecked = true;
    button.Checked = false;
    button.AllowAllUnchecked = false;
  }

  /// <summary>
  /// showAcKonstruktion hides the free-construction element first, and the control is then attached
  /// and expanded inside it. prepareControl comes last, after the layout update has ended.
  /// </summary>
  private void performKonstruktion() {
    showAcKonstruktion(true);
    accordionControlObjekterstellung.BeginUpdate();
    AccordionControlHelper.ChangeActiveContentContainerControl(acFreieKonstruktion, userControlKonstruktionstyp);
    AccordionControlHelper.ExpandControlElement(acFreieKonstruktion);
    accordionControlObjekterstellung.EndUpdate();
    userControlKonstruktionstyp.prepareControl(xctrlKonstruktionLinienzugAnlegenModus.mode.easyRB);
  }

  /// <summary>
  /// Registers the RB panel mode and fills the list, construction and height containers. Dock is
  /// set again after loading into each container.
  /// </summary>
  private void xctrlDachlinienErstellen_Load(object sender, EventArgs e) {
    BaseModuleLineEditUI.MyPanelMode = BaseModuleLineEditUI.panelMode.RB;

    showAcKonstruktion(false);

    accordionControlObjekterstellung.BeginUpdate();
    AccordionControlHelper.ChangeActiveContentContainerControl(acObjektlisteContainer, userControlDachlinienListe);
    AccordionControlHelper.ExpandControlElement(acObjektlisteContainer);
    accordionControlObjekterstellung.EndUpdate();

    AccordionControlHelper.LoadContentContainer(acFreieKonstruktion, userControlKonstruktionstyp, 0, 8);
    userControlKonstruktionstyp.Dock = DockStyle.Fill;

    AccordionControlHelper.LoadContentContainer(acHeightContainer, userControlHeightMode, 0, 8);
    userControlHeightMode.Dock = DockStyle.Fill;
  }

  public void closeAllElements() {
    accordionControlObjekterstellung.BeginUpdate();
    resetCheckButtonsObjekterzeugung();
    showAcKonstruktion(false);
    accordionControlObjekterstellung.EndUpdate();
  }

  /// <summary>
  /// The panel mode and the current construction-type control are static and shared, so both are
  /// claimed again each time this panel becomes visible.
  /// </summary>
  private void xctrlDachlinienErstellen_VisibleChanged(object sender, EventArgs e) {
    if (Visible) {
      accordionControlObjekterstellung.SuspendLayout();

      BaseModuleLineEditUI.MyPanelMode = BaseModuleLineEditUI.panelMode.RB;
      BaseModuleLineEditUI.currentConstructionTypeControl = userControlKonstruktionstyp;

      accordionControlObjekterstellung.ResumeLayout();
    }
  }

  #region interface-implementation

  public double GetTraufehoehe() => userControlHeightMode._Traufenhoehe;

  public double GetDrempelhoehe() => userControlHeightMode._Drempelhoehe;

  public double GetFirsthoehe() => userControlHeightMode._Firsthoehe;

  public void IF_EnableFromPointSequence(bool enabled) {
    return;
  }

  public DevExpress.XtraBars.Navigation.AccordionControlElement IF_GetAccordionControlElementHeightMode() => GetAccordionControlElementHeightMode();

  /// <summary>
  /// Grate, and any other type not named here, gets height 0.
  /// </summary>
  public double IF_GetLineHeight() {
    if (lineType == DachLineType.Traufe) {
      return userControlHeightMode._Traufenhoehe;
    }
    if (lineType == DachLineType.Drempel) {
      return userControlHeightMode._Drempelhoehe;
    }
    if (lineType == DachLineType.First) {
      return userControlHeightMode._Firsthoehe;
    }

    return 0;
  }

  /// <summary>
  /// The height control decides the mode from the current line type.
  /// </summary>
  public ixderen.LineDataFunctions.baseModuleLineEdit.ZModeDef IF_GetCurrentHeightMode() => userControlHeightMode.getCurrentHeightMode(lineType);

  #endregion

  #region designer

  private System.ComponentModel.IContainer components;
  private garvotorAccordionControl accordionControlObjekterstellung;
  private AccordionControlElement acObjekterzeugung;
  private AccordionControlElement acKonstruktion;
  private AccordionControlElement acObjekterzeugungControl;
  private AccordionContentContainer acObjekterzeugungContainer;
  private AccordionControlElement acFreieKonstruktion;
  public CheckButton checkButtonTraufe;
  public CheckButton checkButtonFirst;
  private PictureBox pictureBoxObject;
  private LabelControl labelControl8;
  private LabelControl labelControl3;
  private LabelControl labelControl2;
  private AccordionControlElement acObjektliste;
  private AccordionControlElement acObjektlisteContainer;
  private AccordionControlElement acHeight;
  private AccordionControlElement acHeightContainer;
  private LabelControl labelControl1;
  public CheckButton checkButtonDrempel;
  public CheckButton checkButtonGrate;

  protected override void Dispose(bool disposing) {
    if (disposing && components != null) {
      components.Dispose();
    }

    base.Dispose(disposing);
  }

  /// <summary>
  /// All four type buttons share GroupIndex 1 and the checkButtons_Click handler. Drempel starts
  /// hidden, and the construction elements start invisible until a type is chosen.
  /// </summary>
  private void InitializeComponent() {
    var superToolTipDrempel = new DevExpress.Utils.SuperToolTip();
    var toolTipTitleItemDrempel = new DevExpress.Utils.ToolTipTitleItem();
    var toolTipItemDrempel = new DevExpress.Utils.ToolTipItem();
    var toolTipSeparatorItemDrempel = new DevExpress.Utils.ToolTipSeparatorItem();
    var toolTipFooterItemDrempel = new DevExpress.Utils.ToolTipTitleItem();
    var superToolTipTraufe = new DevExpress.Utils.SuperToolTip();
    var toolTipTitleItemTraufe = new DevExpress.Utils.ToolTipTitleItem();
    var toolTipItemTraufe = new DevExpress.Utils.ToolTipItem();
    var toolTipSeparatorItemTraufe = new DevExpress.Utils.ToolTipSeparatorItem();
    var toolTipFooterItemTraufe = new DevExpress.Utils.ToolTipTitleItem();
    var superToolTipFirst = new DevExpress.Utils.SuperToolTip();
    var toolTipTitleItemFirst = new DevExpress.Utils.ToolTipTitleItem();
    var toolTipItemFirst = new DevExpress.Utils.ToolTipItem();
    var toolTipSeparatorItemFirst = new DevExpress.Utils.ToolTipSeparatorItem();
    var toolTipFooterItemFirst = new DevExpress.Utils.ToolTipTitleItem();
    var superToolTipGrate = new DevExpress.Utils.SuperToolTip();
    var toolTipTitleItemGrate = new DevExpress.Utils.ToolTipTitleItem();
    var toolTipItemGrate = new DevExpress.Utils.ToolTipItem();
    var toolTipSeparatorItemGrate = new DevExpress.Utils.ToolTipSeparatorItem();
    var toolTipFooterItemGrate = new DevExpress.Utils.ToolTipTitleItem();
    accordionControlObjekterstellung = new garvotorAccordionControl();
    acObjekterzeugungContainer = new AccordionContentContainer();
    labelControl1 = new LabelControl();
    checkButtonDrempel = new CheckButton();
    labelControl8 = new LabelControl();
    labelControl3 = new LabelControl();
    labelControl2 = new LabelControl();
    pictureBoxObject = new PictureBox();
    checkButtonTraufe = new CheckButton();
    checkButtonFirst = new CheckButton();
    checkButtonGrate = new CheckButton();
    acObjektliste = new AccordionControlElement();
    acObjektlisteContainer = new AccordionControlElement();
    acObjekterzeugung = new AccordionControlElement();
    acObjekterzeugungControl = new AccordionControlElement();
    acHeight = new AccordionControlElement();
    acHeightContainer = new AccordionControlElement();
    acKonstruktion = new AccordionControlElement();
    acFreieKonstruktion = new AccordionControlElement();
    ((System.ComponentModel.ISupportInitialize)accordionControlObjekterstellung).BeginInit();
    accordionControlObjekterstellung.SuspendLayout();
    acObjekterzeugungContainer.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)pictureBoxObject).BeginInit();
    SuspendLayout();
    // accordionControlObjekterstellung
    accordionControlObjekterstellung.Controls.Add(acObjekterzeugungContainer);
    accordionControlObjekterstellung.DistanceBetweenRootGroups = 0;
    accordionControlObjekterstellung.Dock = DockStyle.Fill;
    accordionControlObjekterstellung.Elements.AddRange(new AccordionControlElement[] { acObjektliste, acObjekterzeugung, acHeight, acKonstruktion });
    accordionControlObjekterstellung.ExpandElementMode = DevExpress.XtraBars.Navigation.ExpandElementMode.Multiple;
    accordionControlObjekterstellung.Location = new System.Drawing.Point(0, 0);
    accordionControlObjekterstellung.Name = "accordionControlObjekterstellung";
    accordionControlObjekterstellung.ScrollBarMode = DevExpress.XtraBars.Navigation.ScrollBarMode.Auto;
    accordionControlObjekterstellung.Size = new System.Drawing.Size(260, 810);
    accordionControlObjekterstellung.TabIndex = 0;
    accordionControlObjekterstellung.Text = "";
    // acObjekterzeugungContainer
    acObjekterzeugungContainer.Appearance.BackColor = System.Drawing.SystemColors.Control;
    acObjekterzeugungContainer.Appearance.Options.UseBackColor = true;
    acObjekterzeugungContainer.Controls.Add(labelControl1);
    acObjekterzeugungContainer.Controls.Add(checkButtonDrempel);
    acObjekterzeugungContainer.Controls.Add(labelControl8);
    acObjekterzeugungContainer.Controls.Add(labelControl3);
    acObjekterzeugungContainer.Controls.Add(labelControl2);
    acObjekterzeugungContainer.Controls.Add(pictureBoxObject);
    acObjekterzeugungContainer.Controls.Add(checkButtonTraufe);
    acObjekterzeugungContainer.Controls.Add(checkButtonFirst);
    acObjekterzeugungContainer.Controls.Add(checkButtonGrate);
    acObjekterzeugungContainer.Name = "acObjekterzeugungContainer";
    acObjekterzeugungContainer.Size = new System.Drawing.Size(241, 85);
    acObjekterzeugungContainer.TabIndex = 1;
    // labelControl1
    labelControl1.Appearance.Font = new System.Drawing.Font("", 6.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
    labelControl1.Appearance.Options.UseFont = true;
    labelControl1.Location = new System.Drawing.Point(172, 3);
    labelControl1.Name = "labelControl1";
    labelControl1.Size = new System.Drawing.Size(35, 11);
    labelControl1.TabIndex = 20;
    labelControl1.Text = "";
    labelControl1.Visible = false;
    // checkButtonDrempel
    checkButtonDrempel.Appearance.Options.UseTextOptions = true;
    checkButtonDrempel.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
    checkButtonDrempel.GroupIndex = 1;
    checkButtonDrempel.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
    checkButtonDrempel.Location = new System.Drawing.Point(165, 19);
    checkButtonDrempel.Name = "checkButtonDrempel";
    checkButtonDrempel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
    checkButtonDrempel.Size = new System.Drawing.Size(48, 48);
    superToolTipDrempel.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
    toolTipTitleItemDrempel.Text = "";
    toolTipItemDrempel.LeftIndent = 6;
    toolTipItemDrempel.Text = "";
    toolTipFooterItemDrempel.LeftIndent = 6;
    toolTipFooterItemDrempel.Text = "";
    superToolTipDrempel.Items.Add(toolTipTitleItemDrempel);
    superToolTipDrempel.Items.Add(toolTipItemDrempel);
    superToolTipDrempel.Items.Add(toolTipSeparatorItemDrempel);
    superToolTipDrempel.Items.Add(toolTipFooterItemDrempel);
    checkButtonDrempel.SuperTip = superToolTipDrempel;
    checkButtonDrempel.TabIndex = 3;
    checkButtonDrempel.TabStop = false;
    checkButtonDrempel.Visible = false;
    checkButtonDrempel.Click += new EventHandler(checkButtons_Click);
    // labelControl8
    labelControl8.Appearance.Font = new System.Drawing.Font("", 7f);
    labelControl8.Appearance.Options.UseFont = true;
    labelControl8.Location = new System.Drawing.Point(122, 3);
    labelControl8.Name = "labelControl8";
    labelControl8.Size = new System.Drawing.Size(27, 11);
    labelControl8.TabIndex = 18;
    labelControl8.Text = "";
    // labelControl3
    labelControl3.Appearance.Font = new System.Drawing.Font("", 7f);
    labelControl3.Appearance.Options.UseFont = true;
    labelControl3.Location = new System.Drawing.Point(69, 3);
    labelControl3.Name = "labelControl3";
    labelControl3.Size = new System.Drawing.Size(23, 11);
    labelControl3.TabIndex = 17;
    labelControl3.Text = "";
    // labelControl2
    labelControl2.Appearance.Font = new System.Drawing.Font("", 7f);
    labelControl2.Appearance.Options.UseFont = true;
    labelControl2.Location = new System.Drawing.Point(18, 3);
    labelControl2.Name = "labelControl2";
    labelControl2.Size = new System.Drawing.Size(18, 11);
    labelControl2.TabIndex = 16;
    labelControl2.Text = "";
    // pictureBoxObject
    pictureBoxObject.BackColor = System.Drawing.Color.FromArgb(212, 41, 196);
    pictureBoxObject.Location = new System.Drawing.Point(57, 75);
    pictureBoxObject.Name = "pictureBoxObject";
    pictureBoxObject.Size = new System.Drawing.Size(48, 4);
    pictureBoxObject.TabIndex = 11;
    pictureBoxObject.TabStop = false;
    pictureBoxObject.Visible = false;
    // checkButtonTraufe
    checkButtonTraufe.Appearance.Options.UseTextOptions = true;
    checkButtonTraufe.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
    checkButtonTraufe.GroupIndex = 1;
    checkButtonTraufe.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
    checkButtonTraufe.Location = new System.Drawing.Point(111, 19);
    checkButtonTraufe.Name = "checkButtonTraufe";
    checkButtonTraufe.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
    checkButtonTraufe.Size = new System.Drawing.Size(48, 48);
    superToolTipTraufe.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
    toolTipTitleItemTraufe.Text = "";
    toolTipItemTraufe.LeftIndent = 6;
    toolTipItemTraufe.Text = "";
    toolTipFooterItemTraufe.LeftIndent = 6;
    toolTipFooterItemTraufe.Text = "";
    superToolTipTraufe.Items.Add(toolTipTitleItemTraufe);
    superToolTipTraufe.Items.Add(toolTipItemTraufe);
    superToolTipTraufe.Items.Add(toolTipSeparatorItemTraufe);
    superToolTipTraufe.Items.Add(toolTipFooterItemTraufe);
    checkButtonTraufe.SuperTip = superToolTipTraufe;
    checkButtonTraufe.TabIndex = 2;
    checkButtonTraufe.TabStop = false;
    checkButtonTraufe.Click += new EventHandler(checkButtons_Click);
    // checkButtonFirst
    checkButtonFirst.Appearance.Options.UseTextOptions = true;
    checkButtonFirst.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
    checkButtonFirst.GroupIndex = 1;
    checkButtonFirst.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
    checkButtonFirst.Location = new System.Drawing.Point(3, 19);
    checkButtonFirst.Name = "checkButtonFirst";
    checkButtonFirst.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
    checkButtonFirst.Size = new System.Drawing.Size(48, 48);
    superToolTipFirst.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
    toolTipTitleItemFirst.Text = "";
    toolTipItemFirst.LeftIndent = 6;
    toolTipItemFirst.Text = "";
    toolTipFooterItemFirst.LeftIndent = 6;
    toolTipFooterItemFirst.Text = "";
    superToolTipFirst.Items.Add(toolTipTitleItemFirst);
    superToolTipFirst.Items.Add(toolTipItemFirst);
    superToolTipFirst.Items.Add(toolTipSeparatorItemFirst);
    superToolTipFirst.Items.Add(toolTipFooterItemFirst);
    checkButtonFirst.SuperTip = superToolTipFirst;
    checkButtonFirst.TabIndex = 0;
    checkButtonFirst.TabStop = false;
    checkButtonFirst.Click += new EventHandler(checkButtons_Click);
    // checkButtonGrate
    checkButtonGrate.Appearance.Options.UseTextOptions = true;
    checkButtonGrate.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
    checkButtonGrate.GroupIndex = 1;
    checkButtonGrate.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
    checkButtonGrate.Location = new System.Drawing.Point(57, 19);
    checkButtonGrate.Name = "checkButtonGrate";
    checkButtonGrate.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
    checkButtonGrate.Size = new System.Drawing.Size(48, 48);
    superToolTipGrate.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;
    toolTipTitleItemGrate.Text = "";
    toolTipItemGrate.LeftIndent = 6;
    toolTipItemGrate.Text = "";
    toolTipFooterItemGrate.LeftIndent = 6;
    toolTipFooterItemGrate.Text = "";
    superToolTipGrate.Items.Add(toolTipTitleItemGrate);
    superToolTipGrate.Items.Add(toolTipItemGrate);
    superToolTipGrate.Items.Add(toolTipSeparatorItemGrate);
    superToolTipGrate.Items.Add(toolTipFooterItemGrate);
    checkButtonGrate.SuperTip = superToolTipGrate;
    checkButtonGrate.TabIndex = 1;
    checkButtonGrate.TabStop = false;
    checkButtonGrate.Click += new EventHandler(checkButtons_Click);
    // acObjektliste
    acObjektliste.Elements.AddRange(new AccordionControlElement[] { acObjektlisteContainer });
    acObjektliste.Expanded = true;
    acObjektliste.Name = "acObjektliste";
    acObjektliste.Text = "";
    // acObjektlisteContainer
    acObjektlisteContainer.Expanded = true;
    acObjektlisteContainer.HeaderVisible = false;
    acObjektlisteContainer.Name = "acObjektlisteContainer";
    acObjektlisteContainer.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
    acObjektlisteContainer.Text = "";
    // acObjekterzeugung
    acObjekterzeugung.Elements.AddRange(new AccordionControlElement[] { acObjekterzeugungControl });
    acObjekterzeugung.Expanded = true;
    acObjekterzeugung.Name = "acObjekterzeugung";
    acObjekterzeugung.Text = "";
    // acObjekterzeugungControl
    acObjekterzeugungControl.ContentContainer = acObjekterzeugungContainer;
    acObjekterzeugungControl.Expanded = true;
    acObjekterzeugungControl.HeaderVisible = false;
    acObjekterzeugungControl.Name = "acObjekterzeugungControl";
    acObjekterzeugungControl.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
    acObjekterzeugungControl.Text = "";
    // acHeight
    acHeight.Elements.AddRange(new AccordionControlElement[] { acHeightContainer });
    acHeight.Expanded = true;
    acHeight.Name = "acHeight";
    acHeight.Text = "";
    // acHeightContainer
    acHeightContainer.Expanded = true;
    acHeightContainer.HeaderVisible = false;
    acHeightContainer.Name = "acHeightContainer";
    acHeightContainer.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
    acHeightContainer.Text = "";
    // acKonstruktion
    acKonstruktion.Elements.AddRange(new AccordionControlElement[] { acFreieKonstruktion });
    acKonstruktion.Expanded = true;
    acKonstruktion.Name = "acKonstruktion";
    acKonstruktion.Text = "";
    acKonstruktion.Visible = false;
    // acFreieKonstruktion
    acFreieKonstruktion.Expanded = true;
    acFreieKonstruktion.HeaderVisible = false;
    acFreieKonstruktion.Name = "acFreieKonstruktion";
    acFreieKonstruktion.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
    acFreieKonstruktion.Text = "";
    acFreieKonstruktion.Visible = false;
    // xctrlDachlinienErstellen
    AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
    AutoScaleMode = AutoScaleMode.Font;
    Controls.Add(accordionControlObjekterstellung);
    Name = "xctrlDachlinienErstellen";
    Size = new System.Drawing.Size(260, 810);
    Load += new EventHandler(xctrlDachlinienErstellen_Load);
    VisibleChanged += new EventHandler(xctrlDachlinienErstellen_VisibleChanged);
    ((System.ComponentModel.ISupportInitialize)accordionControlObjekterstellung).EndInit();
    accordionControlObjekterstellung.ResumeLayout(false);
    acObjekterzeugungContainer.ResumeLayout(false);
    acObjekterzeugungContainer.PerformLayout();
    ((System.ComponentModel.ISupportInitialize)pictureBoxObject).EndInit();
    ResumeLayout(false);
  }

  #endregion
}
