/*
 * A dialog that collects a new variable's type, name, height and color. On load it fills the type
 * lookup with the enum's names and shows the preset color. OK validates the inputs, stores them in
 * the backing fields, clears the canceled flag and closes. Callers check _isCanceled after the
 * form closes, then read _Name, _Hight, _VariablenTyp and _Color.
 */
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace veltaNia.brilalor
{
  public class frmNewVariableDevEx : XtraForm
  {
    /// <summary>
    /// Starts true, so closing the form any way other than OK reports a cancel.
    /// </summary>
    private bool canceled = true;
    private string name = string.Empty;
    private double height;
    /// <summary>
    /// Callers may set this before showing the form to preselect the picker color; the Load handler
    /// copies it into the picker.
    /// </summary>
    public Color _Color = Color.Black;
    private solsaBex.InterfaceModuleStempelfeld.VariablenTypen variablenTyp;
    private IContainer components;
    private DevExpress.XtraLayout.LayoutControl layoutControl1;
    private DevExpress.XtraLayout.LayoutControlGroup Root;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    private SimpleButton simpleButtonCancel;
    private SimpleButton simpleButtonOK;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemName;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemGröße;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemFarbe;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
    public TextEdit textEditName;
    public TextEdit textEditGröße;
    public DevExpress.XtraEditors.ColorPickEdit colorPickEditFarbe;
    private DevExpress.XtraEditors.LookUpEdit lookUpEditTyp;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItemVariablentyp;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;

    public frmNewVariableDevEx()
    {
      this.InitializeComponent();
      this.setIcons();
    }

    private void setIcons()
    {
      this.simpleButtonOK.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("alarm_stop.png", true, 24, 24);
      this.simpleButtonCancel.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("alarm_stop_2.png", true, 24, 24);
    }

    public solsaBex.InterfaceModuleStempelfeld.VariablenTypen _VariablenTyp
    {
      get => this.variablenTyp;
      set => this.variablenTyp = value;
    }

    public bool _isCanceled
    {
      get => this.canceled;
      set => this.canceled = value;
    }

    public string _Name
    {
      get => this.name;
      set => this.name = value;
    }

    public double _Hight
    {
      get => this.height;
      set => this.height = value;
    }

    private void frmNewVariable_Load(object sender, EventArgs e)
    {
      // The lookup is bound to a plain string array of enum names, so its Text is a name that
      // buttonOK_Click maps back to the enum.
      this.lookUpEditTyp.Properties.DataSource = (object) Enum.GetNames(typeof (solsaBex.InterfaceModuleStempelfeld.VariablenTypen));
      this.colorPickEditFarbe.Color = this._Color;
    }

    private void buttonCancel_Click(object sender, EventArgs e)
    {
      this.canceled = true;
      this.Close();
    }

    private void buttonOK_Click(object sender, EventArgs e)
    {
      if (!this.checkValues())
        return;
      this.name = this.textEditName.Text;
      double result = 0.0;
      // The parse result is ignored, so text such as "abc" stores a height of 0. Parsing uses the
      // current culture, so "2,5" and "2.5" can differ.
      double.TryParse(this.textEditGröße.Text, out result);
      this.height = result;
      // The type is resolved by name through the stempelfeld singleton rather than by parsing the
      // enum locally.
      this.variablenTyp = brilaLor.stempelfeld._Instance.getVariableTypeByName(this.lookUpEditTyp.Text);
      this.canceled = false;
      this.Close();
    }

    private bool checkValues()
    {
      string str = "";
      // Fields are checked in the order Name, Größe, Typ, and the else-if chain stops at the first
      // empty one. If name and height are both empty, only "Name" is listed.
      if (string.IsNullOrEmpty(this.textEditName.Text))
        str = "\nName";
      else if (string.IsNullOrEmpty(this.textEditGröße.Text))
      {
        if (str.Length == 0)
          str = "\nGröße";
        else
          str += "\nGröße";
      }
      else if (string.IsNullOrEmpty(this.lookUpEditTyp.Text))
      {
        if (str.Length == 0)
          str = "\nTyp";
        else
          str += "\nTyp";
      }
      if (str.Length > 0)
      {
        int num = (int) MessageBox.Show("Bitte füllen Sie folgende Angaben vollständig aus: " + str + " \n", "GARVOTOR Stempelfeld Variable", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        // Returning false makes buttonOK_Click leave the form open with nothing stored.
        return false;
      }
      return true;
    }

    private void colorPickEditFarbe_EditValueChanged(object sender, EventArgs e)
    {
      // Copies every pick at once, so _Color keeps the last picked color even after Cancel.
      this._Color = this.colorPickEditFarbe.Color;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout. The Größe item is labelled "Höhe", and its value is stored as the height.
    /// </summary>
    private void InitializeComponent()
    {
      this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
      this.lookUpEditTyp = new DevExpress.XtraEditors.LookUpEdit();
      this.simpleButtonCancel = new SimpleButton();
      this.simpleButtonOK = new SimpleButton();
      this.colorPickEditFarbe = new DevExpress.XtraEditors.ColorPickEdit();
      this.textEditGröße = new TextEdit();
      this.textEditName = new TextEdit();
      this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItemName = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItemGröße = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItemFarbe = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
      this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
      this.layoutControlItemVariablentyp = new DevExpress.XtraLayout.LayoutControlItem();
      this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
      this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
      this.layoutControl1.BeginInit();
      this.layoutControl1.SuspendLayout();
      this.lookUpEditTyp.Properties.BeginInit();
      this.colorPickEditFarbe.Properties.BeginInit();
      this.textEditGröße.Properties.BeginInit();
      this.textEditName.Properties.BeginInit();
      this.Root.BeginInit();
      this.layoutControlItemName.BeginInit();
      this.layoutControlItemGröße.BeginInit();
      this.layoutControlItemFarbe.BeginInit();
      this.layoutControlItem5.BeginInit();
      this.layoutControlItem6.BeginInit();
      this.emptySpaceItem1.BeginInit();
      this.layoutControlItemVariablentyp.BeginInit();
      this.emptySpaceItem2.BeginInit();
      this.emptySpaceItem3.BeginInit();
      this.SuspendLayout();
      this.layoutControl1.Controls.Add((Control) this.lookUpEditTyp);
      this.layoutControl1.Controls.Add((Control) this.simpleButtonCancel);
      this.layoutControl1.Controls.Add((Control) this.simpleButtonOK);
      this.layoutControl1.Controls.Add((Control) this.colorPickEditFarbe);
      this.layoutControl1.Controls.Add((Control) this.textEditGröße);
      this.layoutControl1.Controls.Add((Control) this.textEditName);
      this.layoutControl1.Dock = DockStyle.Fill;
      this.layoutControl1.Location = new System.Drawing.Point(0, 0);
      this.layoutControl1.Name = "layoutControl1";
      this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(551, 20, 650, 400);
      this.layoutControl1.Root = this.Root;
      this.layoutControl1.Size = new System.Drawing.Size(298, 171);
      this.layoutControl1.TabIndex = 0;
      this.layoutControl1.Text = "layoutControl1";
      this.lookUpEditTyp.Location = new System.Drawing.Point(48, 12);
      this.lookUpEditTyp.Name = "lookUpEditTyp";
      this.lookUpEditTyp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
      {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
      });
      this.lookUpEditTyp.Size = new System.Drawing.Size(238, 20);
      this.lookUpEditTyp.StyleController = (IStyleController) this.layoutControl1;
      this.lookUpEditTyp.TabIndex = 10;
      this.simpleButtonCancel.Location = new System.Drawing.Point(151, 137);
      this.simpleButtonCancel.Name = "simpleButtonCancel";
      this.simpleButtonCancel.Size = new System.Drawing.Size(95, 22);
      this.simpleButtonCancel.StyleController = (IStyleController) this.layoutControl1;
      this.simpleButtonCancel.TabIndex = 9;
      this.simpleButtonCancel.Text = "Abbruch";
      this.simpleButtonCancel.Click += new EventHandler(this.buttonCancel_Click);
      this.simpleButtonOK.Location = new System.Drawing.Point(52, 137);
      this.simpleButtonOK.Name = "simpleButtonOK";
      this.simpleButtonOK.Size = new System.Drawing.Size(95, 22);
      this.simpleButtonOK.StyleController = (IStyleController) this.layoutControl1;
      this.simpleButtonOK.TabIndex = 8;
      this.simpleButtonOK.Text = "OK";
      this.simpleButtonOK.Click += new EventHandler(this.buttonOK_Click);
      this.colorPickEditFarbe.EditValue = (object) Color.Empty;
      this.colorPickEditFarbe.Location = new System.Drawing.Point(48, 84);
      this.colorPickEditFarbe.Name = "colorPickEditFarbe";
      this.colorPickEditFarbe.Properties.AutomaticColor = Color.Black;
      this.colorPickEditFarbe.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
      {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
      });
      this.colorPickEditFarbe.Size = new System.Drawing.Size(238, 20);
      this.colorPickEditFarbe.StyleController = (IStyleController) this.layoutControl1;
      this.colorPickEditFarbe.TabIndex = 7;
      this.colorPickEditFarbe.EditValueChanged += new EventHandler(this.colorPickEditFarbe_EditValueChanged);
      this.textEditGröße.Location = new System.Drawing.Point(48, 60);
      this.textEditGröße.Name = "textEditGröße";
      this.textEditGröße.Size = new System.Drawing.Size(238, 20);
      this.textEditGröße.StyleController = (IStyleController) this.layoutControl1;
      this.textEditGröße.TabIndex = 6;
      this.textEditName.Location = new System.Drawing.Point(48, 36);
      this.textEditName.Name = "textEditName";
      this.textEditName.Size = new System.Drawing.Size(238, 20);
      this.textEditName.StyleController = (IStyleController) this.layoutControl1;
      this.textEditName.TabIndex = 5;
      this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this.Root.GroupBordersVisible = false;
      this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[9]
      {
        (DevExpress.XtraLayout.BaseLayoutItem) this.layoutControlItemName,
        (DevExpress.XtraLayout.BaseLayoutItem) this.layoutControlItemGröße,
        (DevExpress.XtraLayout.BaseLayoutItem) this.layoutControlItemFarbe,
        (DevExpress.XtraLayout.BaseLayoutItem) this.layoutControlItem5,
        (DevExpress.XtraLayout.BaseLayoutItem) this.layoutControlItem6,
        (DevExpress.XtraLayout.BaseLayoutItem) this.emptySpaceItem1,
        (DevExpress.XtraLayout.BaseLayoutItem) this.layoutControlItemVariablentyp,
        (DevExpress.XtraLayout.BaseLayoutItem) this.emptySpaceItem2,
        (DevExpress.XtraLayout.BaseLayoutItem) this.emptySpaceItem3
      });
      this.Root.Name = "Root";
      this.Root.Size = new System.Drawing.Size(298, 171);
      this.Root.TextVisible = false;
      this.layoutControlItemName.Control = (Control) this.textEditName;
      this.layoutControlItemName.Location = new System.Drawing.Point(0, 24);
      this.layoutControlItemName.Name = "layoutControlItemName";
      this.layoutControlItemName.Size = new System.Drawing.Size(278, 24);
      this.layoutControlItemName.Text = "Name";
      this.layoutControlItemName.TextSize = new System.Drawing.Size(33, 13);
      this.layoutControlItemGröße.Control = (Control) this.textEditGröße;
      this.layoutControlItemGröße.Location = new System.Drawing.Point(0, 48);
      this.layoutControlItemGröße.Name = "layoutControlItemGröße";
      this.layoutControlItemGröße.Size = new System.Drawing.Size(278, 24);
      this.layoutControlItemGröße.Text = "Höhe";
      this.layoutControlItemGröße.TextSize = new System.Drawing.Size(33, 13);
      this.layoutControlItemFarbe.Control = (Control) this.colorPickEditFarbe;
      this.layoutControlItemFarbe.Location = new System.Drawing.Point(0, 72);
      this.layoutControlItemFarbe.Name = "layoutControlItemFarbe";
      this.layoutControlItemFarbe.Size = new System.Drawing.Size(278, 24);
      this.layoutControlItemFarbe.Text = "Farbe";
      this.layoutControlItemFarbe.TextSize = new System.Drawing.Size(33, 13);
      this.layoutControlItem5.Control = (Control) this.simpleButtonOK;
      this.layoutControlItem5.Location = new System.Drawing.Point(40, 125);
      this.layoutControlItem5.Name = "layoutControlItem5";
      this.layoutControlItem5.Size = new System.Drawing.Size(99, 26);
      this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem5.TextVisible = false;
      this.layoutControlItem6.Control = (Control) this.simpleButtonCancel;
      this.layoutControlItem6.Location = new System.Drawing.Point(139, 125);
      this.layoutControlItem6.Name = "layoutControlItem6";
      this.layoutControlItem6.Size = new System.Drawing.Size(99, 26);
      this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem6.TextVisible = false;
      this.emptySpaceItem1.AllowHotTrack = false;
      this.emptySpaceItem1.Location = new System.Drawing.Point(0, 96);
      this.emptySpaceItem1.Name = "emptySpaceItem1";
      this.emptySpaceItem1.Size = new System.Drawing.Size(278, 29);
      this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItemVariablentyp.Control = (Control) this.lookUpEditTyp;
      this.layoutControlItemVariablentyp.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItemVariablentyp.Name = "layoutControlItemVariablentyp";
      this.layoutControlItemVariablentyp.Size = new System.Drawing.Size(278, 24);
      this.layoutControlItemVariablentyp.Text = "Typ";
      this.layoutControlItemVariablentyp.TextSize = new System.Drawing.Size(33, 13);
      this.emptySpaceItem2.AllowHotTrack = false;
      this.emptySpaceItem2.Location = new System.Drawing.Point(0, 125);
      this.emptySpaceItem2.Name = "emptySpaceItem2";
      this.emptySpaceItem2.Size = new System.Drawing.Size(40, 26);
      this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
      this.emptySpaceItem3.AllowHotTrack = false;
      this.emptySpaceItem3.Location = new System.Drawing.Point(238, 125);
      this.emptySpaceItem3.Name = "emptySpaceItem3";
      this.emptySpaceItem3.Size = new System.Drawing.Size(40, 26);
      this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
      this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(298, 171);
      this.Controls.Add((Control) this.layoutControl1);
      this.Name = "frmNewVariableSDevEx";
      this.Text = "Variable";
      this.Load += new EventHandler(this.frmNewVariable_Load);
      this.layoutControl1.EndInit();
      this.layoutControl1.ResumeLayout(false);
      this.lookUpEditTyp.Properties.EndInit();
      this.colorPickEditFarbe.Properties.EndInit();
      this.textEditGröße.Properties.EndInit();
      this.textEditName.Properties.EndInit();
      this.Root.EndInit();
      this.layoutControlItemName.EndInit();
      this.layoutControlItemGröße.EndInit();
      this.layoutControlItemFarbe.EndInit();
      this.layoutControlItem5.EndInit();
      this.layoutControlItem6.EndInit();
      this.emptySpaceItem1.EndInit();
      this.layoutControlItemVariablentyp.EndInit();
      this.emptySpaceItem2.EndInit();
      this.emptySpaceItem3.EndInit();
      this.ResumeLayout(false);
    }
  }
}
