/*
 * Provides a user control for editing a formula string. A text box holds the formula, and a combo
 * box lists the profile's variables except those of type Feldtyp. Picking a variable appends its
 * name to the text. OK copies the text into _Formel, clears _IsCancel and then closes the parent
 * form, while Cancel sets _IsCancel and leaves _Formel untouched. The host reads both public
 * fields once the control has handed its flag to Functions.CloseParentForm.
 */
using garvotor_Imagemanagement;
using zendeRa;
using fennoNor;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace caldeTec {
  public class xctrlFormelErstellen : DevExpress.XtraEditors.XtraUserControl {
    /// <summary>
    /// Starts as true, so a host form closed without either button reads as cancelled.
    /// </summary>
    public bool _IsCancel = true;
    /// <summary>
    /// Stays empty until OK is pressed; the constructor argument fills only the text box, not this
    /// field.
    /// </summary>
    public string _Formel = "";

    #region --- Init

    public xctrlFormelErstellen(string formel) {
      InitializeComponent();

      this.textEditFormel.Text = formel;
      this.setDataSources();
      this.setIcons();
    }

    public xctrlFormelErstellen() {
      InitializeComponent();

      this.setDataSources();
      this.setIcons();
    }

    /// <summary>
    /// Adds items without clearing the list first, so each further call appends every variable
    /// again.
    /// </summary>
    public void setDataSources() {
      // Filter in Combobox
      foreach (userVariable uservariable in Data._Instance._ProfileMacro._Variables.Values) {
        // Variables of type Feldtyp are never offered for insertion.
        if (uservariable._Typ != userVariable.variableTyp.Feldtyp) {
          this.comboBoxEditVariableHinzufuegen.Properties.Items.Add(uservariable);
        }
      }
    }
    #endregion

    #region --- Events
    private void but_OK_Click(object sender, EventArgs e) {
      this._Formel = this.textEditFormel.Text;
      this._IsCancel = false;
      // Both fields are assigned before the close call, so they already hold the result when the
      // host reads them.
      Functions.CloseParentForm(this, this._IsCancel);
    }

    private void but_Cancel_Click(object sender, EventArgs e) {
      this._IsCancel = true;
      Functions.CloseParentForm(this, this._IsCancel);
    }

    private void comboBoxEditVariableHinzufuegen_SelectedIndexChanged(object sender, EventArgs e) {
      if (this.comboBoxEditVariableHinzufuegen.SelectedItem != null) {
        if (this.comboBoxEditVariableHinzufuegen.SelectedItem is userVariable) {
          // Appends the name to the end with no separator, whatever the caret position; for
          // example, "a+" becomes "a+x".
          this.textEditFormel.Text += (this.comboBoxEditVariableHinzufuegen.SelectedItem as userVariable)._Name;
        }
      }
    }
    #endregion

    #region --- Icons
    private void setIcons() {
      this.but_OK.ImageOptions.Image = Management._Instance.GetImage(Information._Ok, true, 24, 24);
      this.but_Cancel.ImageOptions.Image = Management._Instance.GetImage(Information._Cancel, true, 24, 24);
    }
    #endregion


    #region Component Designer generated code

    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    private DevExpress.XtraLayout.LayoutControl layoutControl1;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
    private DevExpress.XtraEditors.SimpleButton but_Cancel;
    private DevExpress.XtraEditors.SimpleButton but_OK;
    private DevExpress.XtraEditors.TextEdit textEditFormel;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditVariableHinzufuegen;
    private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditVariableHinzufuegen;
    private DevExpress.XtraLayout.LayoutControlItem lc_textEditFormel;
    private DevExpress.XtraLayout.LayoutControlItem lc_but_OK;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    private DevExpress.XtraLayout.LayoutControlItem lc_but_Cancel;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing && (this.components != null)) {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
      this.but_Cancel = new DevExpress.XtraEditors.SimpleButton();
      this.but_OK = new DevExpress.XtraEditors.SimpleButton();
      this.textEditFormel = new DevExpress.XtraEditors.TextEdit();
      this.comboBoxEditVariableHinzufuegen = new DevExpress.XtraEditors.ComboBoxEdit();
      this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
      this.lc_comboBoxEditVariableHinzufuegen = new DevExpress.XtraLayout.LayoutControlItem();
      this.lc_textEditFormel = new DevExpress.XtraLayout.LayoutControlItem();
      this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
      this.lc_but_Cancel = new DevExpress.XtraLayout.LayoutControlItem();
      this.lc_but_OK = new DevExpress.XtraLayout.LayoutControlItem();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
      this.layoutControl1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.textEditFormel.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditVariableHinzufuegen.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditVariableHinzufuegen)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_textEditFormel)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_but_Cancel)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_but_OK)).BeginInit();
      this.SuspendLayout();
      // 
      // layoutControl1
      // 
      this.layoutControl1.AllowCustomization = false;
      this.layoutControl1.Controls.Add(this.but_Cancel);
      this.layoutControl1.Controls.Add(this.but_OK);
      this.layoutControl1.Controls.Add(this.textEditFormel);
      this.layoutControl1.Controls.Add(this.comboBoxEditVariableHinzufuegen);
      this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.layoutControl1.Location = new System.Drawing.Point(0, 0);
      this.layoutControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.layoutControl1.Name = "layoutControl1";
      this.layoutControl1.Root = this.layoutControlGroup1;
      this.layoutControl1.Size = new System.Drawing.Size(392, 134);
      this.layoutControl1.TabIndex = 0;
      this.layoutControl1.Text = "layoutControl1";
      // 
      // but_Cancel
      // 
      this.but_Cancel.Location = new System.Drawing.Point(198, 95);
      this.but_Cancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.but_Cancel.Name = "but_Cancel";
      this.but_Cancel.Size = new System.Drawing.Size(182, 27);
      this.but_Cancel.StyleController = this.layoutControl1;
      this.but_Cancel.TabIndex = 7;
      this.but_Cancel.Text = "Cancel";
      this.but_Cancel.Click += new System.EventHandler(this.but_Cancel_Click);
      // 
      // but_OK
      // 
      this.but_OK.Location = new System.Drawing.Point(12, 95);
      this.but_OK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.but_OK.Name = "but_OK";
      this.but_OK.Size = new System.Drawing.Size(182, 27);
      this.but_OK.StyleController = this.layoutControl1;
      this.but_OK.TabIndex = 6;
      this.but_OK.Text = "Ok";
      this.but_OK.Click += new System.EventHandler(this.but_OK_Click);
      // 
      // textEditFormel
      // 
      this.textEditFormel.Location = new System.Drawing.Point(133, 38);
      this.textEditFormel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.textEditFormel.Name = "textEditFormel";
      this.textEditFormel.Size = new System.Drawing.Size(247, 22);
      this.textEditFormel.StyleController = this.layoutControl1;
      this.textEditFormel.TabIndex = 5;
      // 
      // comboBoxEditVariableHinzufuegen
      // 
      this.comboBoxEditVariableHinzufuegen.Location = new System.Drawing.Point(133, 12);
      this.comboBoxEditVariableHinzufuegen.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.comboBoxEditVariableHinzufuegen.Name = "comboBoxEditVariableHinzufuegen";
      this.comboBoxEditVariableHinzufuegen.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.comboBoxEditVariableHinzufuegen.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
      this.comboBoxEditVariableHinzufuegen.Size = new System.Drawing.Size(247, 22);
      this.comboBoxEditVariableHinzufuegen.StyleController = this.layoutControl1;
      this.comboBoxEditVariableHinzufuegen.TabIndex = 4;
      this.comboBoxEditVariableHinzufuegen.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditVariableHinzufuegen_SelectedIndexChanged);
      // 
      // layoutControlGroup1
      // 
      this.layoutControlGroup1.CustomizationFormText = "Root";
      this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this.layoutControlGroup1.GroupBordersVisible = false;
      this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_comboBoxEditVariableHinzufuegen,
            this.lc_textEditFormel,
            this.emptySpaceItem1,
            this.lc_but_Cancel,
            this.lc_but_OK});
      this.layoutControlGroup1.Name = "Root";
      this.layoutControlGroup1.Size = new System.Drawing.Size(392, 134);
      this.layoutControlGroup1.TextVisible = false;
      // 
      // lc_comboBoxEditVariableHinzufuegen
      // 
      this.lc_comboBoxEditVariableHinzufuegen.Control = this.comboBoxEditVariableHinzufuegen;
      this.lc_comboBoxEditVariableHinzufuegen.CustomizationFormText = "Variable hinzufügen:";
      this.lc_comboBoxEditVariableHinzufuegen.Location = new System.Drawing.Point(0, 0);
      this.lc_comboBoxEditVariableHinzufuegen.Name = "lc_comboBoxEditVariableHinzufuegen";
      this.lc_comboBoxEditVariableHinzufuegen.Size = new System.Drawing.Size(372, 26);
      this.lc_comboBoxEditVariableHinzufuegen.Text = "Variable hinzufügen:";
      this.lc_comboBoxEditVariableHinzufuegen.TextSize = new System.Drawing.Size(118, 16);
      // 
      // lc_textEditFormel
      // 
      this.lc_textEditFormel.Control = this.textEditFormel;
      this.lc_textEditFormel.CustomizationFormText = "Formel:";
      this.lc_textEditFormel.Location = new System.Drawing.Point(0, 26);
      this.lc_textEditFormel.Name = "lc_textEditFormel";
      this.lc_textEditFormel.Size = new System.Drawing.Size(372, 26);
      this.lc_textEditFormel.Text = "Formel:";
      this.lc_textEditFormel.TextSize = new System.Drawing.Size(118, 16);
      // 
      // emptySpaceItem1
      // 
      this.emptySpaceItem1.AllowHotTrack = false;
      this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
      this.emptySpaceItem1.Location = new System.Drawing.Point(0, 52);
      this.emptySpaceItem1.Name = "emptySpaceItem1";
      this.emptySpaceItem1.Size = new System.Drawing.Size(372, 31);
      this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
      // 
      // lc_but_Cancel
      // 
      this.lc_but_Cancel.Control = this.but_Cancel;
      this.lc_but_Cancel.CustomizationFormText = "lc_but_Cancel";
      this.lc_but_Cancel.Location = new System.Drawing.Point(186, 83);
      this.lc_but_Cancel.Name = "lc_but_Cancel";
      this.lc_but_Cancel.Size = new System.Drawing.Size(186, 31);
      this.lc_but_Cancel.TextSize = new System.Drawing.Size(0, 0);
      this.lc_but_Cancel.TextVisible = false;
      // 
      // lc_but_OK
      // 
      this.lc_but_OK.Control = this.but_OK;
      this.lc_but_OK.CustomizationFormText = "lc_but_OK";
      this.lc_but_OK.Location = new System.Drawing.Point(0, 83);
      this.lc_but_OK.Name = "lc_but_OK";
      this.lc_but_OK.Size = new System.Drawing.Size(186, 31);
      this.lc_but_OK.TextSize = new System.Drawing.Size(0, 0);
      this.lc_but_OK.TextVisible = false;
      // 
      // xctrlFormelErstellen
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.layoutControl1);
      this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.Name = "xctrlFormelErstellen";
      this.Size = new System.Drawing.Size(392, 134);
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
      this.layoutControl1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.textEditFormel.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditVariableHinzufuegen.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditVariableHinzufuegen)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_textEditFormel)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_but_Cancel)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_but_OK)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion

    #endregion
  }
}
