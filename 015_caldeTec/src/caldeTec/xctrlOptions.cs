/*
 * Provides a panel for editing two numeric settings kept in the shared caldeTec.Data.Options
 * instance. The constructor loads the stored options, shows both values in the text editors and
 * sets the button images. While the user types, a shared TextChanged handler marks non-numeric
 * input through the error provider. OK converts both fields and saves when no error is marked. OK
 * and Cancel both close the hosting form through Functions.CloseParentForm and pass _IsCancel.
 */
using DevExpress.XtraEditors;
using garvotor_Imagemanagement;
using zendeRa;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace caldeTec {

  public class xctrlOptions : XtraUserControl {

    #region Variablendefinition

    private IContainer components;
    private DevExpress.XtraLayout.LayoutControl layoutControlOptions;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
    private DevExpress.XtraEditors.SimpleButton but_Cancel;
    private DevExpress.XtraEditors.SimpleButton but_OK;
    private DevExpress.XtraEditors.TextEdit textEditPunkttextgroesse;
    private DevExpress.XtraEditors.TextEdit textEditPunktgroesse;
    private DevExpress.XtraLayout.LayoutControlItem lc_textEditPunktgroesse;
    private DevExpress.XtraLayout.LayoutControlItem lc_textEditPunkttextgroesse;
    private DevExpress.XtraLayout.LayoutControlItem lc_but_OK;
    private DevExpress.XtraLayout.LayoutControlItem lc_but_Cancel;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider;
    /// <summary>
    /// Starts true and becomes false only after Speichern succeeds, so any other way of closing
    /// reports a cancel.
    /// </summary>
    public bool _IsCancel = true;

    #endregion Variablendefinition

    #region Konstruktoren und Destruktoren

    public xctrlOptions() {
      InitializeComponent();
      // Laden must run before setControlValues, or the editors would show the instance's values
      // from before loading.
      caldeTec.Data.Options._Instance.Laden();
      setControlValues();
      setIcons();
    }

    private void setControlValues() {
      textEditPunktgroesse.Text = caldeTec.Data.Options._Instance._Punktgroesse.ToString();
      textEditPunkttextgroesse.Text = caldeTec.Data.Options._Instance._Punkttextgroesse.ToString();
    }

    #endregion Konstruktoren und Destruktoren

    #region Events und Methoden

    private void but_OK_Click(object sender, EventArgs e) {
      try {
        if (textEditPunktgroesse.Text.Length > 0) {
          caldeTec.Data.Options._Instance._Punktgroesse = Convert.ToDouble(textEditPunktgroesse.Text);
        }
        else {
          dxErrorProvider.SetError(textEditPunktgroesse, "Bitte geben Sie die Punktgröße ein.");
        }
        if (textEditPunkttextgroesse.Text.Length > 0) {
          caldeTec.Data.Options._Instance._Punkttextgroesse = Convert.ToDouble(textEditPunkttextgroesse.Text);
        }
        else {
          dxErrorProvider.SetError(textEditPunkttextgroesse, "Bitte geben Sie die Punkttextgröße ein.");
        }
        // HasErrors also counts marks set by textEditDoubleValues_TextChanged. So a field showing
        // "not a number" keeps the panel open without saving.
        if (!dxErrorProvider.HasErrors) {
          caldeTec.Data.Options._Instance.Speichern();
          _IsCancel = false;
        }
        else {
          return;
        }
      }
      catch {
        // A failed conversion or save still closes the form, with _IsCancel reporting a cancel.
        _IsCancel = true;
      }
      Functions.CloseParentForm(this, _IsCancel);
    }

    private void textEditDoubleValues_TextChanged(object sender, EventArgs e) {
      TextEdit textEdit = sender as TextEdit;
      double wert = 0;
      if (textEdit.Text.Length > 0) {
        if (double.TryParse(textEdit.Text, out wert)) {
          // ClearErrors removes the marks from both editors, not just the one that changed.
          dxErrorProvider.ClearErrors();
          // When the editor is not being typed into, writes the parsed number back in the current
          // culture's format, e.g. "2,50" becomes "2,5" where the comma is the decimal separator.
          if (!textEdit.ContainsFocus) {
            textEdit.Text = wert.ToString();
          }
        }
        else {
          dxErrorProvider.SetError(textEdit, "Die Eingabe ist keine Zahl.");
        }
      }
      else {
        dxErrorProvider.ClearErrors();
      }
    }

    private void but_Cancel_Click(object sender, EventArgs e) {
      // This passes true unless an earlier OK already saved successfully.
      Functions.CloseParentForm(this, _IsCancel);
    }

    private void setIcons() {
      but_OK.ImageOptions.Image = Management._Instance.GetImage("Ok", true, 24, 24);
      but_Cancel.ImageOptions.Image = Management._Instance.GetImage("Cancel", true, 24, 24);
    }

    #endregion Events und Methoden

    #region Erstellte Methoden

    /// <summary>
    /// Verwendete Ressourcen bereinigen.
    /// </summary>
    /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
    protected override void Dispose(bool disposing) {
      // Only the components container is released here; the error provider was created inside it.
      if (disposing) {
        if (components != null) components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Vom Windows Form-Designer generierter Code

    /// <summary>
    /// Erforderliche Methode für die Designerunterstützung.
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      this.layoutControlOptions = new DevExpress.XtraLayout.LayoutControl();
      this.but_Cancel = new DevExpress.XtraEditors.SimpleButton();
      this.but_OK = new DevExpress.XtraEditors.SimpleButton();
      this.textEditPunkttextgroesse = new DevExpress.XtraEditors.TextEdit();
      this.textEditPunktgroesse = new DevExpress.XtraEditors.TextEdit();
      this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
      this.lc_textEditPunktgroesse = new DevExpress.XtraLayout.LayoutControlItem();
      this.lc_textEditPunkttextgroesse = new DevExpress.XtraLayout.LayoutControlItem();
      this.lc_but_OK = new DevExpress.XtraLayout.LayoutControlItem();
      this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
      this.lc_but_Cancel = new DevExpress.XtraLayout.LayoutControlItem();
      this.dxErrorProvider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlOptions)).BeginInit();
      this.layoutControlOptions.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.textEditPunkttextgroesse.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditPunktgroesse.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_textEditPunktgroesse)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_textEditPunkttextgroesse)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_but_OK)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_but_Cancel)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider)).BeginInit();
      this.SuspendLayout();
      // 
      // layoutControlOptions
      // 
      this.layoutControlOptions.AllowCustomization = false;
      this.layoutControlOptions.Controls.Add(this.but_Cancel);
      this.layoutControlOptions.Controls.Add(this.but_OK);
      this.layoutControlOptions.Controls.Add(this.textEditPunkttextgroesse);
      this.layoutControlOptions.Controls.Add(this.textEditPunktgroesse);
      this.layoutControlOptions.Dock = System.Windows.Forms.DockStyle.Fill;
      this.layoutControlOptions.Location = new System.Drawing.Point(0, 0);
      this.layoutControlOptions.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
      this.layoutControlOptions.Name = "layoutControlOptions";
      this.layoutControlOptions.Root = this.layoutControlGroup1;
      this.layoutControlOptions.Size = new System.Drawing.Size(450, 227);
      this.layoutControlOptions.TabIndex = 0;
      this.layoutControlOptions.Text = "layoutControl1";
      // 
      // but_Cancel
      // 
      this.but_Cancel.Location = new System.Drawing.Point(229, 162);
      this.but_Cancel.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
      this.but_Cancel.Name = "but_Cancel";
      this.but_Cancel.Size = new System.Drawing.Size(194, 34);
      this.but_Cancel.StyleController = this.layoutControlOptions;
      this.but_Cancel.TabIndex = 7;
      this.but_Cancel.Text = "Abbrechen";
      this.but_Cancel.Click += new System.EventHandler(this.but_Cancel_Click);
      // 
      // but_OK
      // 
      this.but_OK.Location = new System.Drawing.Point(27, 162);
      this.but_OK.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
      this.but_OK.Name = "but_OK";
      this.but_OK.Size = new System.Drawing.Size(192, 34);
      this.but_OK.StyleController = this.layoutControlOptions;
      this.but_OK.TabIndex = 6;
      this.but_OK.Text = "OK";
      this.but_OK.Click += new System.EventHandler(this.but_OK_Click);
      // 
      // textEditPunkttextgroesse
      // 
      this.textEditPunkttextgroesse.Location = new System.Drawing.Point(179, 87);
      this.textEditPunkttextgroesse.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
      this.textEditPunkttextgroesse.Name = "textEditPunkttextgroesse";
      this.textEditPunkttextgroesse.Properties.MaskSettings.Set("mask", typeof(DevExpress.Data.Mask.RegExpMaskManager));
      this.textEditPunkttextgroesse.Properties.MaskSettings.Set("MaskExpression", "([0-9])|([0-9]+,)|([0-9]+,[0-9]+)|([,][0-9]+)");
      this.textEditPunkttextgroesse.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
      this.textEditPunkttextgroesse.Properties.MaskSettings.Set("MaskOption", false);
      this.textEditPunkttextgroesse.Size = new System.Drawing.Size(244, 44);
      this.textEditPunkttextgroesse.StyleController = this.layoutControlOptions;
      this.textEditPunkttextgroesse.TabIndex = 5;
      this.textEditPunkttextgroesse.TextChanged += new System.EventHandler(this.textEditDoubleValues_TextChanged);
      // 
      // textEditPunktgroesse
      // 
      this.textEditPunktgroesse.Location = new System.Drawing.Point(179, 31);
      this.textEditPunktgroesse.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
      this.textEditPunktgroesse.Name = "textEditPunktgroesse";
      this.textEditPunktgroesse.Properties.MaskSettings.Set("mask", typeof(DevExpress.Data.Mask.RegExpMaskManager));
      this.textEditPunktgroesse.Properties.MaskSettings.Set("MaskExpression", "([0-9])|([0-9]+,)|([0-9]+,[0-9]+)|([,][0-9]+)");
      this.textEditPunktgroesse.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
      this.textEditPunktgroesse.Size = new System.Drawing.Size(244, 44);
      this.textEditPunktgroesse.StyleController = this.layoutControlOptions;
      this.textEditPunktgroesse.TabIndex = 4;
      this.textEditPunktgroesse.TextChanged += new System.EventHandler(this.textEditDoubleValues_TextChanged);
      // 
      // layoutControlGroup1
      // 
      this.layoutControlGroup1.CustomizationFormText = "Root";
      this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this.layoutControlGroup1.GroupBordersVisible = false;
      this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_textEditPunktgroesse,
            this.lc_textEditPunkttextgroesse,
            this.lc_but_OK,
            this.emptySpaceItem1,
            this.lc_but_Cancel});
      this.layoutControlGroup1.Name = "Root";
      this.layoutControlGroup1.Size = new System.Drawing.Size(450, 227);
      this.layoutControlGroup1.TextVisible = false;
      // 
      // lc_textEditPunktgroesse
      // 
      this.lc_textEditPunktgroesse.Control = this.textEditPunktgroesse;
      this.lc_textEditPunktgroesse.CustomizationFormText = "Punktgrösse";
      this.lc_textEditPunktgroesse.Location = new System.Drawing.Point(0, 0);
      this.lc_textEditPunktgroesse.Name = "lc_textEditPunktgroesse";
      this.lc_textEditPunktgroesse.Size = new System.Drawing.Size(406, 56);
      this.lc_textEditPunktgroesse.Text = "Punktgrösse";
      this.lc_textEditPunktgroesse.TextSize = new System.Drawing.Size(125, 25);
      // 
      // lc_textEditPunkttextgroesse
      // 
      this.lc_textEditPunkttextgroesse.Control = this.textEditPunkttextgroesse;
      this.lc_textEditPunkttextgroesse.CustomizationFormText = "PunkttextgrÃ¶sse";
      this.lc_textEditPunkttextgroesse.Location = new System.Drawing.Point(0, 56);
      this.lc_textEditPunkttextgroesse.Name = "lc_textEditPunkttextgroesse";
      this.lc_textEditPunkttextgroesse.Size = new System.Drawing.Size(406, 56);
      this.lc_textEditPunkttextgroesse.Text = "PunkttextgrÃ¶sse";
      this.lc_textEditPunkttextgroesse.TextSize = new System.Drawing.Size(125, 25);
      // 
      // lc_but_OK
      // 
      this.lc_but_OK.Control = this.but_OK;
      this.lc_but_OK.CustomizationFormText = "lc_but_OK";
      this.lc_but_OK.Location = new System.Drawing.Point(0, 131);
      this.lc_but_OK.Name = "lc_but_OK";
      this.lc_but_OK.Size = new System.Drawing.Size(202, 46);
      this.lc_but_OK.TextSize = new System.Drawing.Size(0, 0);
      this.lc_but_OK.TextVisible = false;
      // 
      // emptySpaceItem1
      // 
      this.emptySpaceItem1.AllowHotTrack = false;
      this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
      this.emptySpaceItem1.Location = new System.Drawing.Point(0, 112);
      this.emptySpaceItem1.Name = "emptySpaceItem1";
      this.emptySpaceItem1.Size = new System.Drawing.Size(406, 19);
      this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
      // 
      // lc_but_Cancel
      // 
      this.lc_but_Cancel.Control = this.but_Cancel;
      this.lc_but_Cancel.CustomizationFormText = "lc_but_Cancel";
      this.lc_but_Cancel.Location = new System.Drawing.Point(202, 131);
      this.lc_but_Cancel.Name = "lc_but_Cancel";
      this.lc_but_Cancel.Size = new System.Drawing.Size(204, 46);
      this.lc_but_Cancel.TextSize = new System.Drawing.Size(0, 0);
      this.lc_but_Cancel.TextVisible = false;
      // 
      // dxErrorProvider
      // 
      this.dxErrorProvider.ContainerControl = this;
      // 
      // xctrlOptions
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 25F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.layoutControlOptions);
      this.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
      this.Name = "xctrlOptions";
      this.Size = new System.Drawing.Size(450, 227);
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlOptions)).EndInit();
      this.layoutControlOptions.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.textEditPunkttextgroesse.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditPunktgroesse.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_textEditPunktgroesse)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_textEditPunkttextgroesse)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_but_OK)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.lc_but_Cancel)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion Vom Windows Form-Designer generierter Code

    #endregion Erstellte Methoden
  }
}
