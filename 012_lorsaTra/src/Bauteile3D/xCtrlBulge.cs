/*
 * A dialog control collects a bulge volume's name, height, geometry type, base length and width,
 * and flank slope, checks them, and stores them in a Parameter_Bulge that it passes to the owning
 * CeilingPanel. The create button runs testData. testData builds actVolume on demand through
 * iniData and parses each needed field through testInput. The volume is then named and built,
 * added to the panel, bulgeCreated is raised and the host form closes. For the line geometry type,
 * the border button first checks the height, then lets the user draw a line whose arc polyline
 * becomes the volume's inner outline. The combo box selection decides which size fields can be
 * edited.
 */
namespace lorsaTra.Bauteile3D
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using zendaZa;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class xCtrlBulge : XtraUserControl
    {
        private CeilingPanel parentPanel;
        /// <summary>
        /// Created on demand by iniData and shared by the border and create buttons, so an outline
        /// drawn before clicking create stays on the same object that gets created.
        /// </summary>
        private Parameter_Bulge actVolume;
        private IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton butClose;
        private DevExpress.XtraEditors.SimpleButton butCreateBulge;
        private DevExpress.XtraEditors.TextEdit textEditThickness;
        private DevExpress.XtraEditors.TextEdit textEditWidthBase;
        private DevExpress.XtraEditors.TextEdit textEditLengthBase;
        private DevExpress.XtraEditors.TextEdit textEditWidthTop;
        private DevExpress.XtraEditors.TextEdit textEditLengthTop;
        private DevExpress.XtraEditors.TextEdit textEditName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.ComboBoxEdit comboGeoTyp;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraEditors.SimpleButton butCreateBorder;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private TextEdit textEditSlope;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;

        /// <summary>
        /// The default name uses the panel's counter plus one: a counter of 2 gives "Volume3".
        /// Parent is dereferenced and cast to Parameter_Polygon here, so it must be non-null and
        /// hold that type when the control is built.
        /// </summary>
        public xCtrlBulge(CeilingPanel Parent)
        {
            this.InitializeComponent();
            this.parentPanel = Parent;
            int volumeNumber = ((Parameter_Polygon)this.parentPanel.getParamBaseDef()).bulgeDefCounter + 1;
            this.textEditName.Text = "Volume" + volumeNumber.ToString();
        }

        public event EventHandler bulgeCreated;

        /// <summary>
        /// With no subscribers, nothing is raised.
        /// </summary>
        protected virtual void OnBulgeCreatedEvent(EventArgs e)
        {
            if (this.bulgeCreated != null)
            {
                this.bulgeCreated(this, e);
            }
        }

        /// <summary>
        /// Parses with the current culture and shows a hint naming the field on failure. "abc"
        /// fails parsing, "0" or "-5" fail the minimum check, and "30" passes. calcVal is written
        /// in every case, so callers must check the result before using it.
        /// </summary>
        private bool testInput(string descr, string val, out double calcVal)
        {
            if (!double.TryParse(val, out calcVal))
            {
                garvotorMessageBox.ShowMessage("Der Wert für " + descr, "Hinweis", null);
                return false;
            }
            if (calcVal < 1E-05)
            {
                garvotorMessageBox.ShowMessage("Der Wert für " + descr + " ist unzulässig. (Mindestwert 0.01 mm)", "Hinweis", null);
                return false;
            }
            return true;
        }

        private void iniData()
        {
            if (this.actVolume == null)
            {
                this.actVolume = new Parameter_Bulge();
            }
        }

        /// <summary>
        /// Writes the parsed value into actVolume.Height, so iniData must have run first or
        /// actVolume is null.
        /// </summary>
        private bool testThickness()
        {
            double thickness;
            if (!this.testInput("die Dicke", this.textEditThickness.Text, out thickness))
            {
                return false;
            }
            this.actVolume.Height = thickness;
            return true;
        }

        /// <summary>
        /// The checks run in a fixed order: height, then type, then size, then slope. The first
        /// failure stops the rest, and fields already written on actVolume keep their values.
        /// </summary>
        private bool testData()
        {
            double parsedValue;
            this.iniData();
            if (!this.testThickness())
            {
                return false;
            }
            if (this.comboGeoTyp.SelectedIndex < 0)
            {
                garvotorMessageBox.ShowMessage("Bitte einen Geometrietyp wählen.", "Hinweis", null);
                return false;
            }
            // The cast depends on the combo item order matching bulgeType values. Types other than
            // square and rectangle skip both length and width parsing.
            this.actVolume.MyBulgeType = (bulgeType) this.comboGeoTyp.SelectedIndex;
            if ((this.actVolume.MyBulgeType == bulgeType.square) || (this.actVolume.MyBulgeType == bulgeType.rectangle))
            {
                if (!this.testInput("die Länge", this.textEditLengthBase.Text, out parsedValue))
                {
                    return false;
                }
                this.actVolume.Length = parsedValue;
            }
            if (this.actVolume.MyBulgeType == bulgeType.rectangle)
            {
                if (!this.testInput("die Breite", this.textEditWidthBase.Text, out parsedValue))
                {
                    return false;
                }
                this.actVolume.Width = parsedValue;
            }
            // Parses straight into the vouteAngleDeg field, so the same minimum applies and a
            // slope of 0 is rejected.
            return this.testInput("die Neigung der Flanken", this.textEditSlope.Text, out this.actVolume.vouteAngleDeg);
        }

        private void butClose_Click(object sender, EventArgs e)
        {
            // Closes the host form without creating anything, so the control must sit on a form.
            base.ParentForm.Close();
        }

        private void butCreateBulge_Click(object sender, EventArgs e)
        {
            if (this.testData())
            {
                if (this.actVolume == null)
                {
                    garvotorMessageBox.ShowMessage("Die Definition ist nicht korrekt.", "Hinweis", null);
                }
                else
                {
                    // The name must be set before create() runs. The event fires and the form
                    // closes even when there is no panel to receive the volume.
                    this.actVolume.BulgeName = this.textEditName.Text;
                    this.actVolume.create();
                    if (this.parentPanel != null)
                    {
                        this.parentPanel.addBulge(this.actVolume);
                    }
                    this.OnBulgeCreatedEvent(e);
                    base.ParentForm.Close();
                }
            }
        }

        /// <summary>
        /// Index 0 enables length only, 1 enables length and width, and 2 enables only the border
        /// button. No selection leaves the designer defaults.
        /// </summary>
        private void comboGeoTyp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.comboGeoTyp.SelectedIndex == 0)
            {
                this.enabelLength(true);
                this.enabelWidth(false);
                this.butCreateBorder.Enabled = false;
            }
            else if (this.comboGeoTyp.SelectedIndex == 1)
            {
                this.enabelLength(true);
                this.enabelWidth(true);
                this.butCreateBorder.Enabled = false;
            }
            else if (this.comboGeoTyp.SelectedIndex == 2)
            {
                this.butCreateBorder.Enabled = true;
                this.enabelLength(false);
                this.enabelWidth(false);
            }
        }

        private void enabelWidth(bool enabled)
        {
            this.textEditWidthBase.Enabled = enabled;
            if (!enabled)
            {
                // Clearing the disabled field keeps a stale value from staying visible.
                this.textEditWidthBase.ResetText();
            }
        }

        private void enabelLength(bool enabled)
        {
            this.textEditLengthBase.Enabled = enabled;
            if (!enabled)
            {
                this.textEditLengthBase.ResetText();
            }
        }

        /// <summary>
        /// The height is checked first because it also runs iniData, so actVolume exists before the
        /// drawn outline is stored. If CreateNewLineLocal returns false, the volume is left
        /// unchanged.
        /// </summary>
        private void butCreateBorder_Click(object sender, EventArgs e)
        {
            this.iniData();
            if (this.testThickness())
            {
                torvaRel.CommonDataNamedLine dataP0 = new torvaRel.CommonDataNamedLine();
                if (ixderen.LineDataFunctions.baseModuleLineEdit._Instance.CreateNewLineLocal(true, false, false, false, true, dataP0))
                {
                    this.actVolume.GeomDef_TP.InnerLine = dataP0.CreateArcPolyline3D(5.0, 0.02, false);
                    this.actVolume.setInnerLine();
                }
            }
        }

        /// <summary>
        /// Disposes designer components only on explicit disposal, then defers to the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer-style layout sets "30" as the default for height, base length and slope. It
        /// starts the border button disabled and the combo with no selection, so testData rejects
        /// input until a type is chosen. The constructor then overwrites the name text set here.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.textEditSlope = new TextEdit();
            this.butCreateBorder = new DevExpress.XtraEditors.SimpleButton();
            this.comboGeoTyp = new DevExpress.XtraEditors.ComboBoxEdit();
            this.butClose = new DevExpress.XtraEditors.SimpleButton();
            this.butCreateBulge = new DevExpress.XtraEditors.SimpleButton();
            this.textEditThickness = new DevExpress.XtraEditors.TextEdit();
            this.textEditWidthBase = new DevExpress.XtraEditors.TextEdit();
            this.textEditLengthBase = new DevExpress.XtraEditors.TextEdit();
            this.textEditWidthTop = new DevExpress.XtraEditors.TextEdit();
            this.textEditLengthTop = new DevExpress.XtraEditors.TextEdit();
            this.textEditName = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((ISupportInitialize) this.layoutControl1).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((ISupportInitialize) this.textEditSlope.Properties).BeginInit();
            ((ISupportInitialize) this.comboGeoTyp.Properties).BeginInit();
            ((ISupportInitialize) this.textEditThickness.Properties).BeginInit();
            ((ISupportInitialize) this.textEditWidthBase.Properties).BeginInit();
            ((ISupportInitialize) this.textEditLengthBase.Properties).BeginInit();
            ((ISupportInitialize) this.textEditWidthTop.Properties).BeginInit();
            ((ISupportInitialize) this.textEditLengthTop.Properties).BeginInit();
            ((ISupportInitialize) this.textEditName.Properties).BeginInit();
            ((ISupportInitialize) this.layoutControlGroup1).BeginInit();
            ((ISupportInitialize) this.layoutControlItem1).BeginInit();
            ((ISupportInitialize) this.layoutControlItem2).BeginInit();
            ((ISupportInitialize) this.layoutControlItem3).BeginInit();
            ((ISupportInitialize) this.layoutControlItem6).BeginInit();
            ((ISupportInitialize) this.layoutControlItem8).BeginInit();
            ((ISupportInitialize) this.layoutControlItem9).BeginInit();
            ((ISupportInitialize) this.layoutControlItem10).BeginInit();
            ((ISupportInitialize) this.layoutControlItem5).BeginInit();
            ((ISupportInitialize) this.layoutControlItem4).BeginInit();
            ((ISupportInitialize) this.layoutControlItem12).BeginInit();
            ((ISupportInitialize) this.layoutControlItem11).BeginInit();
            ((ISupportInitialize) this.emptySpaceItem1).BeginInit();
            base.SuspendLayout();
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.textEditSlope);
            this.layoutControl1.Controls.Add(this.butCreateBorder);
            this.layoutControl1.Controls.Add(this.comboGeoTyp);
            this.layoutControl1.Controls.Add(this.butClose);
            this.layoutControl1.Controls.Add(this.butCreateBulge);
            this.layoutControl1.Controls.Add(this.textEditThickness);
            this.layoutControl1.Controls.Add(this.textEditWidthBase);
            this.layoutControl1.Controls.Add(this.textEditLengthBase);
            this.layoutControl1.Controls.Add(this.textEditWidthTop);
            this.layoutControl1.Controls.Add(this.textEditLengthTop);
            this.layoutControl1.Controls.Add(this.textEditName);
            this.layoutControl1.Dock = DockStyle.Fill;
            this.layoutControl1.Location = new Point(0, 0);
            this.layoutControl1.Margin = new Padding(3, 4, 3, 4);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(400, 0x189, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new Size(0x1dc, 215);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            this.textEditSlope.EditValue = "30";
            this.textEditSlope.Location = new Point(0x8f, 0x61);
            this.textEditSlope.Margin = new Padding(3, 4, 3, 4);
            this.textEditSlope.Name = "textEditSlope";
            this.textEditSlope.Size = new Size(0x6b, 0x16);
            this.textEditSlope.StyleController = this.layoutControl1;
            this.textEditSlope.TabIndex = 15;
            this.butCreateBorder.Enabled = false;
            this.butCreateBorder.Location = new Point(0xfe, 40);
            this.butCreateBorder.Margin = new Padding(3, 4, 3, 4);
            this.butCreateBorder.Name = "butCreateBorder";
            this.butCreateBorder.Size = new Size(0xd0, 0x1b);
            this.butCreateBorder.StyleController = this.layoutControl1;
            this.butCreateBorder.TabIndex = 14;
            this.butCreateBorder.Text = "Umriss mit Zeichenbefehl definieren";
            this.butCreateBorder.Click += new EventHandler(this.butCreateBorder_Click);
            this.comboGeoTyp.Location = new Point(0x8f, 40);
            this.comboGeoTyp.Margin = new Padding(3, 4, 3, 4);
            this.comboGeoTyp.Name = "comboGeoTyp";
            this.comboGeoTyp.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.comboGeoTyp.Properties.Items.AddRange(new object[] { "Geometrie: Einzelne Wert", "Geometrie: Längen-/ Breitenwert", "Geometrie: Linienzug" });
            this.comboGeoTyp.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            this.comboGeoTyp.Size = new Size(0x6b, 0x16);
            this.comboGeoTyp.StyleController = this.layoutControl1;
            this.comboGeoTyp.TabIndex = 13;
            this.comboGeoTyp.SelectedIndexChanged += new EventHandler(this.comboGeoTyp_SelectedIndexChanged);
            this.butClose.Location = new Point(0xfe, 0x95);
            this.butClose.Margin = new Padding(3, 4, 3, 4);
            this.butClose.Name = "butClose";
            this.butClose.Size = new Size(0xd0, 0x1b);
            this.butClose.StyleController = this.layoutControl1;
            this.butClose.TabIndex = 12;
            this.butClose.Text = "OK";
            this.butClose.Click += new EventHandler(this.butClose_Click);
            this.butCreateBulge.Location = new Point(14, 0x95);
            this.butCreateBulge.Margin = new Padding(3, 4, 3, 4);
            this.butCreateBulge.Name = "butCreateBulge";
            this.butCreateBulge.Size = new Size(0xec, 0x1b);
            this.butCreateBulge.StyleController = this.layoutControl1;
            this.butCreateBulge.TabIndex = 11;
            this.butCreateBulge.Text = "Körper erzeugen";
            this.butCreateBulge.Click += new EventHandler(this.butCreateBulge_Click);
            this.textEditThickness.EditValue = "30";
            this.textEditThickness.Location = new Point(0x17f, 14);
            this.textEditThickness.Margin = new Padding(3, 4, 3, 4);
            this.textEditThickness.Name = "textEditThickness";
            this.textEditThickness.Size = new Size(0x4f, 0x16);
            this.textEditThickness.StyleController = this.layoutControl1;
            this.textEditThickness.TabIndex = 9;
            this.textEditWidthBase.Location = new Point(0x17f, 0x47);
            this.textEditWidthBase.Margin = new Padding(3, 4, 3, 4);
            this.textEditWidthBase.Name = "textEditWidthBase";
            this.textEditWidthBase.Size = new Size(0x4f, 0x16);
            this.textEditWidthBase.StyleController = this.layoutControl1;
            this.textEditWidthBase.TabIndex = 8;
            this.textEditLengthBase.EditValue = "30";
            this.textEditLengthBase.Location = new Point(0x8f, 0x47);
            this.textEditLengthBase.Margin = new Padding(3, 4, 3, 4);
            this.textEditLengthBase.Name = "textEditLengthBase";
            this.textEditLengthBase.Size = new Size(0x6b, 0x16);
            this.textEditLengthBase.StyleController = this.layoutControl1;
            this.textEditLengthBase.TabIndex = 7;
            this.textEditWidthTop.Enabled = false;
            this.textEditWidthTop.Location = new Point(0x17f, 0x7b);
            this.textEditWidthTop.Margin = new Padding(3, 4, 3, 4);
            this.textEditWidthTop.Name = "textEditWidthTop";
            this.textEditWidthTop.Size = new Size(0x4f, 0x16);
            this.textEditWidthTop.StyleController = this.layoutControl1;
            this.textEditWidthTop.TabIndex = 6;
            this.textEditLengthTop.Enabled = false;
            this.textEditLengthTop.Location = new Point(0x8f, 0x7b);
            this.textEditLengthTop.Margin = new Padding(3, 4, 3, 4);
            this.textEditLengthTop.Name = "textEditLengthTop";
            this.textEditLengthTop.Size = new Size(0x6b, 0x16);
            this.textEditLengthTop.StyleController = this.layoutControl1;
            this.textEditLengthTop.TabIndex = 5;
            this.textEditName.EditValue = "Beule #001";
            this.textEditName.Location = new Point(0x8f, 14);
            this.textEditName.Margin = new Padding(3, 4, 3, 4);
            this.textEditName.Name = "textEditName";
            this.textEditName.Size = new Size(0x6b, 0x16);
            this.textEditName.StyleController = this.layoutControl1;
            this.textEditName.TabIndex = 4;
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem1, this.layoutControlItem2, this.layoutControlItem3, this.layoutControlItem6, this.layoutControlItem8, this.layoutControlItem9, this.layoutControlItem10, this.layoutControlItem5, this.layoutControlItem4, this.layoutControlItem12, this.layoutControlItem11, this.emptySpaceItem1 });
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new Size(0x1dc, 215);
            this.layoutControlGroup1.TextVisible = false;
            this.layoutControlItem1.Control = this.textEditName;
            this.layoutControlItem1.Location = new Point(0, 0);
            this.layoutControlItem1.Name = "itemBeulName";
            this.layoutControlItem1.Size = new Size(240, 0x1a);
            this.layoutControlItem1.Text = "Bezeichnung";
            this.layoutControlItem1.TextSize = new Size(0x7e, 0x10);
            this.layoutControlItem2.Control = this.textEditLengthTop;
            this.layoutControlItem2.Location = new Point(0, 0x6d);
            this.layoutControlItem2.Name = "itemOberLaenge";
            this.layoutControlItem2.Size = new Size(240, 0x1a);
            this.layoutControlItem2.Text = "Länge Oberseite";
            this.layoutControlItem2.TextSize = new Size(0x7e, 0x10);
            this.layoutControlItem3.Control = this.textEditWidthTop;
            this.layoutControlItem3.Location = new Point(240, 0x6d);
            this.layoutControlItem3.Name = "itemOberBreite";
            this.layoutControlItem3.Size = new Size(0xd4, 0x1a);
            this.layoutControlItem3.Text = "Breite Oberseite";
            this.layoutControlItem3.TextSize = new Size(0x7e, 0x10);
            this.layoutControlItem6.Control = this.textEditThickness;
            this.layoutControlItem6.Location = new Point(240, 0);
            this.layoutControlItem6.Name = "itemHoehe";
            this.layoutControlItem6.Size = new Size(0xd4, 0x1a);
            this.layoutControlItem6.Text = "Höhe";
            this.layoutControlItem6.TextSize = new Size(0x7e, 0x10);
            this.layoutControlItem8.Control = this.butCreateBulge;
            this.layoutControlItem8.Location = new Point(0, 0x87);
            this.layoutControlItem8.Name = "itemButCreateBulge";
            this.layoutControlItem8.Size = new Size(240, 0x38);
            this.layoutControlItem8.TextSize = new Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            this.layoutControlItem9.Control = this.butClose;
            this.layoutControlItem9.Location = new Point(240, 0x87);
            this.layoutControlItem9.Name = "itemButClose";
            this.layoutControlItem9.Size = new Size(0xd4, 0x38);
            this.layoutControlItem9.TextSize = new Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            this.layoutControlItem10.Control = this.comboGeoTyp;
            this.layoutControlItem10.Location = new Point(0, 0x1a);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new Size(240, 0x1f);
            this.layoutControlItem10.Text = "Geometrietyp";
            this.layoutControlItem10.TextSize = new Size(0x7e, 0x10);
            this.layoutControlItem5.Control = this.textEditWidthBase;
            this.layoutControlItem5.Location = new Point(240, 0x39);
            this.layoutControlItem5.Name = "itemUnterBreite";
            this.layoutControlItem5.Size = new Size(0xd4, 0x1a);
            this.layoutControlItem5.Text = "Breite Unterseite";
            this.layoutControlItem5.TextSize = new Size(0x7e, 0x10);
            this.layoutControlItem4.Control = this.textEditLengthBase;
            this.layoutControlItem4.Location = new Point(0, 0x39);
            this.layoutControlItem4.Name = "itemUnterLaenge";
            this.layoutControlItem4.Size = new Size(240, 0x1a);
            this.layoutControlItem4.Text = "Länge Unterseite";
            this.layoutControlItem4.TextSize = new Size(0x7e, 0x10);
            this.layoutControlItem12.Control = this.textEditSlope;
            this.layoutControlItem12.Location = new Point(0, 0x53);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new Size(240, 0x1a);
            this.layoutControlItem12.Text = "Böschung";
            this.layoutControlItem12.TextSize = new Size(0x7e, 0x10);
            this.layoutControlItem11.Control = this.butCreateBorder;
            this.layoutControlItem11.Location = new Point(240, 0x1a);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new Size(0xd4, 0x1f);
            this.layoutControlItem11.TextSize = new Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new Point(240, 0x53);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new Size(0xd4, 0x1a);
            this.emptySpaceItem1.TextSize = new Size(0, 0);
            base.AutoScaleDimensions = new SizeF(7f, 16f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.layoutControl1);
            base.Margin = new Padding(3, 4, 3, 4);
            base.Name = "xCtrlBulge";
            base.Size = new Size(0x1dc, 215);
            ((ISupportInitialize) this.layoutControl1).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((ISupportInitialize) this.textEditSlope.Properties).EndInit();
            ((ISupportInitialize) this.comboGeoTyp.Properties).EndInit();
            ((ISupportInitialize) this.textEditThickness.Properties).EndInit();
            ((ISupportInitialize) this.textEditWidthBase.Properties).EndInit();
            ((ISupportInitialize) this.textEditLengthBase.Properties).EndInit();
            ((ISupportInitialize) this.textEditWidthTop.Properties).EndInit();
            ((ISupportInitialize) this.textEditLengthTop.Properties).EndInit();
            ((ISupportInitialize) this.textEditName.Properties).EndInit();
            ((ISupportInitialize) this.layoutControlGroup1).EndInit();
            ((ISupportInitialize) this.layoutControlItem1).EndInit();
            ((ISupportInitialize) this.layoutControlItem2).EndInit();
            ((ISupportInitialize) this.layoutControlItem3).EndInit();
            ((ISupportInitialize) this.layoutControlItem6).EndInit();
            ((ISupportInitialize) this.layoutControlItem8).EndInit();
            ((ISupportInitialize) this.layoutControlItem9).EndInit();
            ((ISupportInitialize) this.layoutControlItem10).EndInit();
            ((ISupportInitialize) this.layoutControlItem5).EndInit();
            ((ISupportInitialize) this.layoutControlItem4).EndInit();
            ((ISupportInitialize) this.layoutControlItem12).EndInit();
            ((ISupportInitialize) this.layoutControlItem11).EndInit();
            ((ISupportInitialize) this.emptySpaceItem1).EndInit();
            base.ResumeLayout(false);
        }
    }
}
