/*
 * Edits the list of BorderGap ranges on one PavementSideShape. Each range has a description, start
 * and end station, a macro, a width, an offset and an only-pavement flag. Load binds the list box
 * to the shape's BoderGaps, fills the macro combo and the edit boxes, and only then sets
 * fireEvents so the selection handlers start reacting. Add and Change first call TestInput, which
 * parses the boxes into the testVal fields that those handlers then read. Delete keeps the removed
 * gap in a single backup slot that Undo adds back. Stations can also be picked graphically, by
 * projecting a picked point onto an axis built from the shape's line.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using fennoNor;
using GeometrieManager;
using static GeometrieManager.GeoTool;
using priteRia;
using static dalnoRix.EQPAxisTool;
using zendeRa;

namespace lorsaTra {
  public class xCtrlPavement3DGap : DevExpress.XtraEditors.XtraUserControl {

    /// <summary>
    /// Built on the first pick from the shape's OriginalLine, starting at station 0.0, and reused
    /// for every later pick.
    /// </summary>
    private EQPTAxisDef axisdef;

    //current pavement edge data
    private PavementSideShape currentSideShape;
    //the gap which is displayed in List and text box
    private BorderGap currentGap;
    //the current selected macro
    private garvotorProfileMacro currentMacro;

    //there are two gaps which can be helt in storage
    //one are the current gap selection and one for a gap which has been deleted
    private BorderGap bachkUpGap;

    /// <summary>
    /// 2D length of the shape's original line; TestInput uses it as the upper limit for the end
    /// station, and butEnd copies it into the end box.
    /// </summary>
    double endStation;

    // to avoid access retry ref
    private bool fireEvents;
    //old value storage
    private double testVal1;
    /// <summary>
    /// Together with testVal1, these hold the values from the last TestInput call, not the stored
    /// gap; Add and Change read them right after TestInput returns true.
    /// </summary>
    private double testVal2;
    private double testValOffset;
    private double testValWidth;

    /// <summary>
    /// Set by a macro choice and by New, and cleared after a successful Add or Change; Close asks
    /// for confirmation while it is true.
    /// </summary>
    private bool hasUnusedChanges;

    /// <summary>
    /// Preselects the first existing gap and its macro. The only-pavement row is enabled only when
    /// isHole is true.
    /// </summary>
    public xCtrlPavement3DGap(PavementSideShape externShape, bool isHole) {
      InitializeComponent();
      currentSideShape = externShape;
      if (externShape.BoderGaps.Count > 0) {
        currentGap = externShape.BoderGaps[0];
        currentMacro = currentGap.InternalMacro;
      }
      lcOnlyPavement.Enabled = isHole;
    }

    /// <summary>
    /// fireEvents is still false while the list is rebound and the editors are filled, so the
    /// selection handlers ignore these programmatic changes. The defaults 0.0 and the line length
    /// are overwritten by the first gap when one exists.
    /// </summary>
    private void xCtrlPavemt3DGap_Load(object sender, EventArgs e) {
      RefrehshListBox();

      if (currentSideShape != null) {
        endStation = currentSideShape.OriginalLine.CalculateLength2D();
      }

      this.ParentForm.Text = @"Einbaubereich (Strassen-)Seite: " + currentSideShape.OriginalLine.Name + @" Laenge="
          + garvotorFormat.format(endStation, 3);

      //comboMacro

      comboMacro.Properties.Items.Add(new ixderen.Koerper3DFunctions.ComboDummy());
      // The dummy entry added above is not a garvotorProfileMacro, so choosing it in
      // comboMacro_SelectedIndexChanged sets currentMacro to null.
      foreach (var item in TC_Pavement3D.Macrofiles) {
        comboMacro.Properties.Items.Add(item.Macro);
      }

      textEditStart.Text = "0.0";

      textEditEnd.Text = garvotorFormat.format(endStation, 3);

      if (currentSideShape.BoderGaps.Count > 0) {
        currentGap = currentSideShape.BoderGaps[0];
        SetTextBoxes();
      }

      fireEvents = true;
    }

    /// <summary>
    /// DataSource is set to null before the same collection is assigned again, so the list rebinds
    /// and shows gaps that were added or removed.
    /// </summary>
    private void RefrehshListBox() {
      if (currentSideShape != null) {
        listBoxGaps.DataSource = null;
        listBoxGaps.DataSource = currentSideShape.BoderGaps;
      }
    }

    /// <summary>
    /// Checks run in order: end must exceed start, start must be at least 0, and end must not pass
    /// the line length. On the first failure the offending box is overwritten with a corrected
    /// value and false is returned, so the user must press the button again. Example: start 10, end
    /// 5 sets the end box to 10.001. Offset and width are parsed only after all range checks pass.
    /// </summary>
    private bool TestInput() {
      bool s1 = garvotorFormat.TryParse(textEditStart.Text, out testVal1);
      bool s2 = garvotorFormat.TryParse(textEditEnd.Text, out testVal2);
      if (testVal2 <= testVal1) {
        textEditEnd.Text = garvotorFormat.format(testVal1 + 0.001, 3);
        textEditEnd.ErrorText = @"Stat. End muß größer als Start sein!";
        return false;
      }
      if (testVal1 < 0) {
        textEditStart.Text = @"0";
        garvotorMessageBox.ShowMessage("Stat. Start darf nicht kleiner 0 sein!", "Einbaubereich Fehler", (IWin32Window)null);
        return false;
      }
      // The 0.001 tolerance accepts an end value that was typed from the 3-decimal rounded length,
      // for example 120.000 for a length of 120.0004.
      if (testVal2 > endStation + 0.001) {
        textEditEnd.Text = garvotorFormat.format(endStation, 3);
        DialogResult dr = garvotorMessageBox.ShowMessage(@"Stat. End darf nicht größer als Ende der Trasse [" +
              garvotorFormat.format(endStation, 3) + @"] sein!", "Einbaubereich Fehler", (IWin32Window)null);
        return false;
      }
      bool s3 = garvotorFormat.TryParse(textEditOffset.Text, out testValOffset);
      bool s4 = garvotorFormat.TryParse(textEditWidth.Text, out testValWidth);
      return true;
    }

    /// <summary>
    /// SetNewName replaces the description box before the gap is built, so the new gap is named
    /// Bereich_n. currentGap points to the new object even when AddGap refuses it; in that case the
    /// list and hasUnusedChanges stay unchanged.
    /// </summary>
    private void butAdd_Click(object sender, EventArgs e) {
      if (TestInput()) {
        SetNewName();
        currentGap = new BorderGap(textEditDescr.Text, testVal1, testVal2, currentMacro);
        currentGap.MacroOffset = testValOffset;
        currentGap.MacroWidth = testValWidth;
        currentGap.OnlyPavement = CheckOnlyPavement.Checked;
        string mess;
        if (!currentSideShape.AddGap(currentGap, out mess)) {
          garvotorMessageBox.ShowMessage(mess, "Einbaubereich", (IWin32Window)null);
        } else {
          RefrehshListBox();
          hasUnusedChanges = false;
        }
      }
    }

    /// <summary>
    /// changeGap receives width before offset. OnlyPavement is written directly on the gap object
    /// afterwards.
    /// </summary>
    private void butChange_Click(object sender, EventArgs e) {
      if (!IsCurrentSelected()) return;
      if (TestInput()) {
        currentSideShape.changeGap(currentGap, textEditDescr.Text, testVal1, testVal2, testValWidth, testValOffset, currentMacro);
        currentGap.OnlyPavement = CheckOnlyPavement.Checked;
        RefrehshListBox();
        hasUnusedChanges = false;
      }
    }

    /// <summary>
    /// Only the most recent deletion can be undone, because a second delete replaces bachkUpGap.
    /// </summary>
    private void butDel_Click(object sender, EventArgs e) {
      if (IsCurrentSelected()) {
        currentSideShape.delGap(currentGap);
        bachkUpGap = currentGap;
        currentGap = null;
        butUndo.Enabled = true;
        RefrehshListBox();
      }
    }

    /// <summary>
    /// Shows a hint and returns false when no gap is selected.
    /// </summary>
    private bool IsCurrentSelected() {
      if (currentGap == null) {
        DialogResult dr = garvotorMessageBox.ShowMessage(@"kein Eintrag ausgewählt!", "Hinweis", (IWin32Window)null);
        return false;
      }
      return true;
    }

    /// <summary>
    /// Deregisters from xCtrlPavement3D before closing the hosting form.
    /// </summary>
    private void butClose_Click(object sender, EventArgs e) {
      if (hasUnusedChanges) {
        if ((garvotorMessageBox.ShowMessage("Im Detailbereich sind ungesicherte Änderungen vorhanden. Trotzdem schließen?",
            (IWin32Window)null)) == DialogResult.No)
          return;
      }
      xCtrlPavement3D._DeRegisterSubCtrl();
      this.ParentForm.Close();
    }

    /// <summary>
    /// Re-adds the backup through AddGap, which applies the same checks as Add. If it is refused,
    /// the backup is kept and Undo stays enabled.
    /// </summary>
    private void butUndo_Click(object sender, EventArgs e) {
      currentGap = bachkUpGap;
      string mess;
      if (!currentSideShape.AddGap(currentGap, out mess)) {
        DialogResult dr = garvotorMessageBox.ShowMessage(mess, "Hinweis", (IWin32Window)null);
      } else {
        bachkUpGap = null;
        butUndo.Enabled = false;
        RefrehshListBox();
      }
    }

    /// <summary>
    /// A real macro fills the width box with its maximum width from TC_MacroAnalyser. The dummy
    /// entry clears the macro but leaves the width text as it is.
    /// </summary>
    private void comboMacro_SelectedIndexChanged(object sender, EventArgs e) {
      if (fireEvents) {
        garvotorProfileMacro apm = comboMacro.SelectedItem as garvotorProfileMacro;
        if (apm != null)
          currentMacro = apm;
        else
          currentMacro = null;

        if (currentMacro != null) {
          textEditWidth.Text = garvotorFormat.format(TC_MacroAnalyser.getMaxWidth(currentMacro), 3);
          hasUnusedChanges = true;
        }
      }
    }

    private void listBoxGaps_SelectedIndexChanged(object sender, EventArgs e) {
      if (fireEvents) {
        currentGap = (BorderGap)listBoxGaps.SelectedItem;
        SetTextBoxes();
      }
    }

    /// <summary>
    /// Does nothing when no gap is current. All numbers are shown with 3 decimals.
    /// </summary>
    private void SetTextBoxes() {
      if (currentGap != null) {
        textEditDescr.Text = currentGap.description;
        textEditStart.Text = garvotorFormat.format(currentGap.startStat, 3);
        textEditEnd.Text = garvotorFormat.format(currentGap.endStat, 3);
        textEditWidth.Text = garvotorFormat.format(currentGap.MacroWidth, 3);
        textEditOffset.Text = garvotorFormat.format(currentGap.MacroOffset, 3);
        comboMacro.SelectedItem = currentGap.InternalMacro;
        CheckOnlyPavement.Checked = currentGap.OnlyPavement;
      }
    }

    private void butPickStart_Click(object sender, EventArgs e) {
      textEditStart.Text = garvotorFormat.format(GetPickedStat(), 3);
    }

    /// <summary>
    /// Opens an interactive graphics context, picks one point and closes the context. The point is
    /// then projected onto the axis to get its station along the original line; the side result is
    /// discarded.
    /// </summary>
    private double GetPickedStat() {
      lorlaZa.graphicInteractiveContext gic = ((caltaBex.ModuleBase)ixderen.baseModuleInterface._Instance).graphicConnection.CreateInteractiveContext();
      double x, y;
      bool istpingd = gic.PickPoint(out x, out y, false);
      gic.CloseContext();
      if (axisdef == null) {
        axisdef = new EQPTAxisDef();
        currentSideShape.OriginalLine.AddLineDataToAxis(axisdef, 0.0);
      }
      double retstation = 0.0;
      SideDef seite = default(SideDef);
      bool erg = axisdef.GetStationByPoint(new GeoPoint(x, y), out retstation, out seite);
      return retstation;
    }

    private void butPickEnd_Click(object sender, EventArgs e) {

      textEditEnd.Text = garvotorFormat.format(GetPickedStat(), 3);
    }

    /// <summary>
    /// Keeps the current gap's macro, empties start and end, proposes a new name and marks the
    /// details as unsaved.
    /// </summary>
    private void butNew_Click(object sender, EventArgs e) {
      if (currentGap != null)
        comboMacro.SelectedItem = currentGap.InternalMacro;
      textEditStart.ResetText();
      textEditEnd.ResetText();
      SetNewName();
      hasUnusedChanges = true;
    }

    /// <summary>
    /// The number is the gap count plus one, for example 2 gaps give Bereich_3.
    /// </summary>
    private void SetNewName() {
      textEditDescr.Text = "Bereich_" + (currentSideShape.BoderGaps.Count + 1).ToString();
    }

    /// <summary>
    /// A double-click always jumps to the first gap, whatever row was clicked.
    /// </summary>
    private void listBoxGaps_DoubleClick(object sender, EventArgs e) {
      if (currentSideShape != null) {
        if (currentSideShape.BoderGaps.Count > 0) {
          listBoxGaps.SelectedItem = currentSideShape.BoderGaps[0];
          SetTextBoxes();
        }
      }
    }

    /// <summary>
    /// Sets the end box to the full line length computed in Load.
    /// </summary>
    private void butEnd_Click(object sender, EventArgs e)
    {
      textEditEnd.Text = garvotorFormat.format(endStation, 3);
    }

    private System.ComponentModel.IContainer components = null;
    private DevExpress.XtraLayout.LayoutControl layoutControl1;
    private DevExpress.XtraLayout.LayoutControlGroup Root;
    private DevExpress.XtraEditors.SimpleButton butDel;
    private DevExpress.XtraEditors.SimpleButton butAdd;
    private DevExpress.XtraEditors.SimpleButton butChange;
    private DevExpress.XtraEditors.TextEdit textEditEnd;
    private DevExpress.XtraEditors.TextEdit textEditStart;
    private DevExpress.XtraEditors.SimpleButton butClose;
    private DevExpress.XtraEditors.ListBoxControl listBoxGaps;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
    private DevExpress.XtraEditors.SimpleButton butPickEnd;
    private DevExpress.XtraEditors.SimpleButton butPickStart;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
    private DevExpress.XtraEditors.TextEdit textEditDescr;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
    private DevExpress.XtraEditors.SimpleButton butUndo;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
    private DevExpress.XtraEditors.ComboBoxEdit comboMacro;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
    private DevExpress.XtraEditors.SimpleButton butNew;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
    private DevExpress.XtraEditors.TextEdit textEditOffset;
    private DevExpress.XtraEditors.TextEdit textEditWidth;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
    private DevExpress.XtraEditors.CheckEdit CheckOnlyPavement;
    private DevExpress.XtraLayout.LayoutControlItem lcOnlyPavement;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
    private DevExpress.XtraEditors.SimpleButton butEnd;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;

    /// <summary>
    /// Disposes the designer components container before the base control.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout: a details group with name, start and end rows plus pick buttons, a macro
    /// group with width, offset and checkbox, then Change and Add, the list, Delete and Undo, and
    /// Close. Undo starts disabled until a delete enables it.
    /// </summary>
    private void InitializeComponent() {
      DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
      this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
      this.butEnd = new DevExpress.XtraEditors.SimpleButton();
      this.CheckOnlyPavement = new DevExpress.XtraEditors.CheckEdit();
      this.textEditOffset = new DevExpress.XtraEditors.TextEdit();
      this.textEditWidth = new DevExpress.XtraEditors.TextEdit();
      this.butNew = new DevExpress.XtraEditors.SimpleButton();
      this.comboMacro = new DevExpress.XtraEditors.ComboBoxEdit();
      this.butUndo = new DevExpress.XtraEditors.SimpleButton();
      this.textEditDescr = new DevExpress.XtraEditors.TextEdit();
      this.butPickEnd = new DevExpress.XtraEditors.SimpleButton();
      this.butPickStart = new DevExpress.XtraEditors.SimpleButton();
      this.butDel = new DevExpress.XtraEditors.SimpleButton();
      this.butAdd = new DevExpress.XtraEditors.SimpleButton();
      this.butChange = new DevExpress.XtraEditors.SimpleButton();
      this.textEditEnd = new DevExpress.XtraEditors.TextEdit();
      this.textEditStart = new DevExpress.XtraEditors.TextEdit();
      this.butClose = new DevExpress.XtraEditors.SimpleButton();
      this.listBoxGaps = new DevExpress.XtraEditors.ListBoxControl();
      this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
      this.lcOnlyPavement = new DevExpress.XtraLayout.LayoutControlItem();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
      this.layoutControl1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.CheckOnlyPavement.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditOffset.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditWidth.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboMacro.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditDescr.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditEnd.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditStart.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.listBoxGaps)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcOnlyPavement)).BeginInit();
      this.SuspendLayout();
      // 
      // layoutControl1
      // 
      this.layoutControl1.Controls.Add(this.butEnd);
      this.layoutControl1.Controls.Add(this.CheckOnlyPavement);
      this.layoutControl1.Controls.Add(this.textEditOffset);
      this.layoutControl1.Controls.Add(this.textEditWidth);
      this.layoutControl1.Controls.Add(this.butNew);
      this.layoutControl1.Controls.Add(this.comboMacro);
      this.layoutControl1.Controls.Add(this.butUndo);
      this.layoutControl1.Controls.Add(this.textEditDescr);
      this.layoutControl1.Controls.Add(this.butPickEnd);
      this.layoutControl1.Controls.Add(this.butPickStart);
      this.layoutControl1.Controls.Add(this.butDel);
      this.layoutControl1.Controls.Add(this.butAdd);
      this.layoutControl1.Controls.Add(this.butChange);
      this.layoutControl1.Controls.Add(this.textEditEnd);
      this.layoutControl1.Controls.Add(this.textEditStart);
      this.layoutControl1.Controls.Add(this.butClose);
      this.layoutControl1.Controls.Add(this.listBoxGaps);
      this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.layoutControl1.Location = new System.Drawing.Point(0, 0);
      this.layoutControl1.Name = "";
      this.layoutControl1.Root = this.Root;
      this.layoutControl1.Size = new System.Drawing.Size(367, 468);
      this.layoutControl1.TabIndex = 0;
      this.layoutControl1.Text = "";
      // 
      // butEnd
      // 
      this.butEnd.Location = new System.Drawing.Point(269, 90);
      this.butEnd.Name = "";
      this.butEnd.Size = new System.Drawing.Size(81, 22);
      this.butEnd.StyleController = this.layoutControl1;
      this.butEnd.TabIndex = 36;
      this.butEnd.Text = "";
      this.butEnd.Click += new System.EventHandler(this.butEnd_Click);
      // 
      // CheckOnlyPavement
      // 
      this.CheckOnlyPavement.Location = new System.Drawing.Point(17, 219);
      this.CheckOnlyPavement.Name = "";
      this.CheckOnlyPavement.Properties.Caption = "";
      this.CheckOnlyPavement.Size = new System.Drawing.Size(333, 20);
      this.CheckOnlyPavement.StyleController = this.layoutControl1;
      this.CheckOnlyPavement.TabIndex = 34;
      // 
      // textEditOffset
      // 
      this.textEditOffset.EditValue = "";
      this.textEditOffset.Location = new System.Drawing.Point(119, 195);
      this.textEditOffset.Name = "";
      this.textEditOffset.Properties.MaskSettings.Set("", typeof(DevExpress.Data.Mask.NumericMaskManager));
      this.textEditOffset.Properties.MaskSettings.Set("", "");
      this.textEditOffset.Properties.MaskSettings.Set("", "");
      this.textEditOffset.Size = new System.Drawing.Size(231, 20);
      this.textEditOffset.StyleController = this.layoutControl1;
      toolTipItem1.Text = "";
      superToolTip1.Items.Add(toolTipItem1);
      this.textEditOffset.SuperTip = superToolTip1;
      this.textEditOffset.TabIndex = 33;
      // 
      // textEditWidth
      // 
      this.textEditWidth.Location = new System.Drawing.Point(119, 171);
      this.textEditWidth.Name = "";
      this.textEditWidth.Properties.MaskSettings.Set("", typeof(DevExpress.Data.Mask.NumericMaskManager));
      this.textEditWidth.Properties.MaskSettings.Set("", "");
      this.textEditWidth.Properties.MaskSettings.Set("", "");
      this.textEditWidth.Size = new System.Drawing.Size(231, 20);
      this.textEditWidth.StyleController = this.layoutControl1;
      this.textEditWidth.TabIndex = 32;
      // 
      // butNew
      // 
      this.butNew.Location = new System.Drawing.Point(185, 38);
      this.butNew.Name = "";
      this.butNew.Size = new System.Drawing.Size(165, 22);
      this.butNew.StyleController = this.layoutControl1;
      this.butNew.TabIndex = 29;
      this.butNew.Text = "";
      this.butNew.Click += new System.EventHandler(this.butNew_Click);
      // 
      // comboMacro
      // 
      this.comboMacro.Location = new System.Drawing.Point(119, 147);
      this.comboMacro.Name = "";
      this.comboMacro.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.comboMacro.Size = new System.Drawing.Size(231, 20);
      this.comboMacro.StyleController = this.layoutControl1;
      this.comboMacro.TabIndex = 28;
      this.comboMacro.SelectedIndexChanged += new System.EventHandler(this.comboMacro_SelectedIndexChanged);
      // 
      // butUndo
      // 
      this.butUndo.Enabled = false;
      this.butUndo.Location = new System.Drawing.Point(185, 408);
      this.butUndo.Name = "";
      this.butUndo.Size = new System.Drawing.Size(170, 22);
      this.butUndo.StyleController = this.layoutControl1;
      this.butUndo.TabIndex = 27;
      this.butUndo.Text = "";
      this.butUndo.Click += new System.EventHandler(this.butUndo_Click);
      // 
      // textEditDescr
      // 
      this.textEditDescr.EditValue = "";
      this.textEditDescr.Location = new System.Drawing.Point(119, 38);
      this.textEditDescr.Name = "";
      this.textEditDescr.Size = new System.Drawing.Size(62, 20);
      this.textEditDescr.StyleController = this.layoutControl1;
      this.textEditDescr.TabIndex = 26;
      // 
      // butPickEnd
      // 
      this.butPickEnd.Location = new System.Drawing.Point(185, 90);
      this.butPickEnd.Name = "";
      this.butPickEnd.Size = new System.Drawing.Size(80, 22);
      this.butPickEnd.StyleController = this.layoutControl1;
      this.butPickEnd.TabIndex = 25;
      this.butPickEnd.Text = "";
      this.butPickEnd.Click += new System.EventHandler(this.butPickEnd_Click);
      // 
      // butPickStart
      // 
      this.butPickStart.Location = new System.Drawing.Point(185, 64);
      this.butPickStart.Name = "";
      this.butPickStart.Size = new System.Drawing.Size(165, 22);
      this.butPickStart.StyleController = this.layoutControl1;
      this.butPickStart.TabIndex = 24;
      this.butPickStart.Text = "";
      this.butPickStart.Click += new System.EventHandler(this.butPickStart_Click);
      // 
      // butDel
      // 
      this.butDel.Location = new System.Drawing.Point(12, 408);
      this.butDel.Name = "";
      this.butDel.Size = new System.Drawing.Size(169, 22);
      this.butDel.StyleController = this.layoutControl1;
      this.butDel.TabIndex = 23;
      this.butDel.Text = "";
      this.butDel.Click += new System.EventHandler(this.butDel_Click);
      // 
      // butAdd
      // 
      this.butAdd.Location = new System.Drawing.Point(185, 248);
      this.butAdd.Name = "";
      this.butAdd.Size = new System.Drawing.Size(170, 22);
      this.butAdd.StyleController = this.layoutControl1;
      this.butAdd.TabIndex = 22;
      this.butAdd.Text = "";
      this.butAdd.Click += new System.EventHandler(this.butAdd_Click);
      // 
      // butChange
      // 
      this.butChange.Location = new System.Drawing.Point(12, 248);
      this.butChange.Name = "";
      this.butChange.Size = new System.Drawing.Size(169, 22);
      this.butChange.StyleController = this.layoutControl1;
      this.butChange.TabIndex = 21;
      this.butChange.Text = "";
      this.butChange.Click += new System.EventHandler(this.butChange_Click);
      // 
      // textEditEnd
      // 
      this.textEditEnd.Location = new System.Drawing.Point(119, 90);
      this.textEditEnd.Name = "";
      this.textEditEnd.Properties.MaskSettings.Set("", typeof(DevExpress.Data.Mask.NumericMaskManager));
      this.textEditEnd.Properties.MaskSettings.Set("", "");
      this.textEditEnd.Size = new System.Drawing.Size(62, 20);
      this.textEditEnd.StyleController = this.layoutControl1;
      this.textEditEnd.TabIndex = 20;
      // 
      // textEditStart
      // 
      this.textEditStart.Location = new System.Drawing.Point(119, 64);
      this.textEditStart.Name = "";
      this.textEditStart.Properties.MaskSettings.Set("", typeof(DevExpress.Data.Mask.NumericMaskManager));
      this.textEditStart.Properties.MaskSettings.Set("", "");
      this.textEditStart.Size = new System.Drawing.Size(62, 20);
      this.textEditStart.StyleController = this.layoutControl1;
      this.textEditStart.TabIndex = 19;
      // 
      // butClose
      // 
      this.butClose.Location = new System.Drawing.Point(12, 434);
      this.butClose.Name = "";
      this.butClose.Size = new System.Drawing.Size(343, 22);
      this.butClose.StyleController = this.layoutControl1;
      this.butClose.TabIndex = 18;
      this.butClose.Text = "";
      this.butClose.Click += new System.EventHandler(this.butClose_Click);
      // 
      // listBoxGaps
      // 
      this.listBoxGaps.Location = new System.Drawing.Point(12, 274);
      this.listBoxGaps.Name = "";
      this.listBoxGaps.Size = new System.Drawing.Size(343, 130);
      this.listBoxGaps.StyleController = this.layoutControl1;
      this.listBoxGaps.TabIndex = 17;
      this.listBoxGaps.SelectedIndexChanged += new System.EventHandler(this.listBoxGaps_SelectedIndexChanged);
      this.listBoxGaps.DoubleClick += new System.EventHandler(this.listBoxGaps_DoubleClick);
      // 
      // Root
      // 
      this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this.Root.GroupBordersVisible = false;
      this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
        this.layoutControlItem1,
        this.layoutControlItem2,
        this.layoutControlItem5,
        this.layoutControlItem6,
        this.layoutControlItem7,
        this.layoutControlItem11,
        this.layoutControlGroup1,
        this.layoutControlGroup2});
      this.Root.Name = "";
      this.Root.Size = new System.Drawing.Size(367, 468);
      this.Root.TextVisible = false;
      // 
      // layoutControlItem1
      // 
      this.layoutControlItem1.Control = this.listBoxGaps;
      this.layoutControlItem1.Location = new System.Drawing.Point(0, 262);
      this.layoutControlItem1.Name = "";
      this.layoutControlItem1.Size = new System.Drawing.Size(347, 134);
      this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem1.TextVisible = false;
      // 
      // layoutControlItem2
      // 
      this.layoutControlItem2.Control = this.butClose;
      this.layoutControlItem2.Location = new System.Drawing.Point(0, 422);
      this.layoutControlItem2.Name = "";
      this.layoutControlItem2.Size = new System.Drawing.Size(347, 26);
      this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem2.TextVisible = false;
      // 
      // layoutControlItem5
      // 
      this.layoutControlItem5.Control = this.butChange;
      this.layoutControlItem5.Location = new System.Drawing.Point(0, 236);
      this.layoutControlItem5.Name = "";
      this.layoutControlItem5.Size = new System.Drawing.Size(173, 26);
      this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem5.TextVisible = false;
      // 
      // layoutControlItem6
      // 
      this.layoutControlItem6.Control = this.butAdd;
      this.layoutControlItem6.Location = new System.Drawing.Point(173, 236);
      this.layoutControlItem6.Name = "";
      this.layoutControlItem6.Size = new System.Drawing.Size(174, 26);
      this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem6.TextVisible = false;
      // 
      // layoutControlItem7
      // 
      this.layoutControlItem7.Control = this.butDel;
      this.layoutControlItem7.Location = new System.Drawing.Point(0, 396);
      this.layoutControlItem7.Name = "";
      this.layoutControlItem7.Size = new System.Drawing.Size(173, 26);
      this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem7.TextVisible = false;
      // 
      // layoutControlItem11
      // 
      this.layoutControlItem11.Control = this.butUndo;
      this.layoutControlItem11.Location = new System.Drawing.Point(173, 396);
      this.layoutControlItem11.Name = "";
      this.layoutControlItem11.Size = new System.Drawing.Size(174, 26);
      this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem11.TextVisible = false;
      // 
      // layoutControlGroup1
      // 
      this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
        this.layoutControlItem10,
        this.layoutControlItem3,
        this.layoutControlItem4,
        this.layoutControlItem8,
        this.layoutControlItem13,
        this.layoutControlItem9,
        this.layoutControlItem20});
      this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
      this.layoutControlGroup1.Name = "";
      this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
      this.layoutControlGroup1.Size = new System.Drawing.Size(347, 109);
      this.layoutControlGroup1.Text = "";
      // 
      // layoutControlItem10
      // 
      this.layoutControlItem10.Control = this.textEditDescr;
      this.layoutControlItem10.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItem10.Name = "";
      this.layoutControlItem10.Size = new System.Drawing.Size(168, 26);
      this.layoutControlItem10.Text = "";
      this.layoutControlItem10.TextSize = new System.Drawing.Size(90, 13);
      // 
      // layoutControlItem3
      // 
      this.layoutControlItem3.Control = this.textEditStart;
      this.layoutControlItem3.Location = new System.Drawing.Point(0, 26);
      this.layoutControlItem3.Name = "";
      this.layoutControlItem3.Size = new System.Drawing.Size(168, 26);
      this.layoutControlItem3.Text = "";
      this.layoutControlItem3.TextSize = new System.Drawing.Size(90, 13);
      // 
      // layoutControlItem4
      // 
      this.layoutControlItem4.Control = this.textEditEnd;
      this.layoutControlItem4.Location = new System.Drawing.Point(0, 52);
      this.layoutControlItem4.Name = "";
      this.layoutControlItem4.Size = new System.Drawing.Size(168, 26);
      this.layoutControlItem4.Text = "";
      this.layoutControlItem4.TextSize = new System.Drawing.Size(90, 13);
      // 
      // layoutControlItem8
      // 
      this.layoutControlItem8.Control = this.butPickStart;
      this.layoutControlItem8.Location = new System.Drawing.Point(168, 26);
      this.layoutControlItem8.Name = "";
      this.layoutControlItem8.Size = new System.Drawing.Size(169, 26);
      this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem8.TextVisible = false;
      // 
      // layoutControlItem13
      // 
      this.layoutControlItem13.Control = this.butNew;
      this.layoutControlItem13.Location = new System.Drawing.Point(168, 0);
      this.layoutControlItem13.Name = "";
      this.layoutControlItem13.Size = new System.Drawing.Size(169, 26);
      this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem13.TextVisible = false;
      // 
      // layoutControlItem9
      // 
      this.layoutControlItem9.Control = this.butPickEnd;
      this.layoutControlItem9.Location = new System.Drawing.Point(168, 52);
      this.layoutControlItem9.Name = "";
      this.layoutControlItem9.Size = new System.Drawing.Size(84, 26);
      this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem9.TextVisible = false;
      // 
      // layoutControlItem20
      // 
      this.layoutControlItem20.Control = this.butEnd;
      this.layoutControlItem20.Location = new System.Drawing.Point(252, 52);
      this.layoutControlItem20.Name = "";
      this.layoutControlItem20.Size = new System.Drawing.Size(85, 26);
      this.layoutControlItem20.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem20.TextVisible = false;
      // 
      // layoutControlGroup2
      // 
      this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
        this.layoutControlItem12,
        this.layoutControlItem16,
        this.layoutControlItem17,
        this.lcOnlyPavement});
      this.layoutControlGroup2.Location = new System.Drawing.Point(0, 109);
      this.layoutControlGroup2.Name = "";
      this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
      this.layoutControlGroup2.Size = new System.Drawing.Size(347, 127);
      this.layoutControlGroup2.Text = "";
      // 
      // layoutControlItem12
      // 
      this.layoutControlItem12.Control = this.comboMacro;
      this.layoutControlItem12.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItem12.Name = "";
      this.layoutControlItem12.Size = new System.Drawing.Size(337, 24);
      this.layoutControlItem12.Text = "";
      this.layoutControlItem12.TextSize = new System.Drawing.Size(90, 13);
      // 
      // layoutControlItem16
      // 
      this.layoutControlItem16.Control = this.textEditWidth;
      this.layoutControlItem16.Location = new System.Drawing.Point(0, 24);
      this.layoutControlItem16.Name = "";
      this.layoutControlItem16.Size = new System.Drawing.Size(337, 24);
      this.layoutControlItem16.Text = "";
      this.layoutControlItem16.TextSize = new System.Drawing.Size(90, 13);
      // 
      // layoutControlItem17
      // 
      this.layoutControlItem17.Control = this.textEditOffset;
      this.layoutControlItem17.CustomizationFormText = "";
      this.layoutControlItem17.Location = new System.Drawing.Point(0, 48);
      this.layoutControlItem17.Name = "";
      this.layoutControlItem17.Size = new System.Drawing.Size(337, 24);
      this.layoutControlItem17.Text = "";
      this.layoutControlItem17.TextSize = new System.Drawing.Size(90, 13);
      // 
      // lcOnlyPavement
      // 
      this.lcOnlyPavement.Control = this.CheckOnlyPavement;
      this.lcOnlyPavement.Location = new System.Drawing.Point(0, 72);
      this.lcOnlyPavement.Name = "";
      this.lcOnlyPavement.Size = new System.Drawing.Size(337, 24);
      this.lcOnlyPavement.TextSize = new System.Drawing.Size(0, 0);
      this.lcOnlyPavement.TextVisible = false;
      // 
      // xCtrlPavement3DGap
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.layoutControl1);
      this.Name = "";
      this.Size = new System.Drawing.Size(367, 468);
      this.Load += new System.EventHandler(this.xCtrlPavemt3DGap_Load);
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
      this.layoutControl1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.CheckOnlyPavement.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditOffset.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditWidth.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboMacro.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditDescr.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditEnd.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditStart.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.listBoxGaps)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lcOnlyPavement)).EndInit();
      this.ResumeLayout(false);
    }
  }
}
