/*
 * A DevExpress user control that gathers settings for a new line and passes each edit to one
 * shared BaseModuleLineCreation tool. Button clicks start a picking, selection or grip-editing
 * step on that tool and then ask it for a preview. Editor changes copy orientation, width, open or
 * closed state, name and code into the tool's properties. Save refreshes the preview first.
 * InitializeComponent must run before SetEnums and the width assignment, because both touch
 * editors it creates.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using zendaZa.ixderen.LineDataFunctions;
using fennoNor.garvotor_Extensions.Generic;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace lorsaTra.Basis {
    public class xctrlKonstruktionLinienzugSchnellerfassung : XtraUserControl {
        /// <summary>
        /// Created during field initialization, before either constructor body runs, so its
        /// SearchCorridorDistance is already set when the width editor is seeded from it.
        /// </summary>
        private BaseModuleLineCreation _creationTool = new BaseModuleLineCreation(ixderen.baseModuleInterface.GI);

        public xctrlKonstruktionLinienzugSchnellerfassung() {
            InitializeComponent();
            SetEnums();
            // Replaces the designer's default of 10 with the tool's distance. If the value
            // differs, EditValueChanged copies it back into the tool and clears
            // UseCorridorOutline.
            textEditLineWidth.EditValue = _creationTool.SearchCorridorDistance;
        }

        /// <summary>
        /// SetEnums selects an orientation, which runs a preview, before PointAccess and
        /// ModuleConnection are assigned below.
        /// </summary>
        public xctrlKonstruktionLinienzugSchnellerfassung(ILineCreationToolPointProvider pointaccess, ILineCreationToolModuleConnection connection) {
            InitializeComponent();
            SetEnums();
            textEditLineWidth.EditValue = _creationTool.SearchCorridorDistance;

            _creationTool.PointAccess = pointaccess;
            _creationTool.ModuleConnection = connection;
        }

        /// <summary>
        /// Adds every enum member in declaration order and selects the last one; with three members
        /// that is index 2. This replaces the designer's text value with a real enum item.
        /// </summary>
        private void SetEnums() {
            comboBoxEditLineOrientation.Properties.Items.AddRange(
                Enum.GetValues(typeof(BaseModuleLineCreation.SearchCorridorOrientation))
                    .Cast<BaseModuleLineCreation.SearchCorridorOrientation>().ToArray());

           comboBoxEditLineOrientation.SelectedIndex = comboBoxEditLineOrientation.Properties.Items.Count-1;
        }

        #region EventHandler

        #region ButtonEvents
        /// <summary>
        /// Each action handler calls its tool operation first and previews afterwards, so the
        /// preview reflects the selection just made.
        /// </summary>
        private void simpleButtonSelectLines_Click(object sender, EventArgs e) {
            _creationTool.SelectAxisLine();
            UpdateData();
        }

        private void simpleButtonDrawLine_Click(object sender, EventArgs e) {
            _creationTool.PickAxisLine();
            UpdateData();
        }

        private void simpleButtonChangeCorridorLine_Click(object sender, EventArgs e) {
            _creationTool.ChangeOutlinePerGrip();
            UpdateData();
        }

        private void simpleButtonPreview_Click(object sender, EventArgs e) {
            UpdateData();
        }

        /// <summary>
        /// Preview runs before SaveNewLine, in this order.
        /// </summary>
        private void simpleButtonCreate_Click(object sender, EventArgs e) {
            UpdateData();
            _creationTool.SaveNewLine();
        }
        #endregion

        #region Display
        /// <summary>
        /// The cast relies on the combo holding only enum items, as SetEnums fills it. A new
        /// orientation turns off UseCorridorOutline before the preview.
        /// </summary>
        private void comboBoxEditLineOrientation_SelectedIndexChanged(object sender, EventArgs e) {
            _creationTool.OrientationsearchCorridor = (BaseModuleLineCreation.SearchCorridorOrientation)comboBoxEditLineOrientation.EditValue;
            _creationTool.UseCorridorOutline = false;
            UpdateData();
        }

        private void textEditLineWidth_EditValueChanged(object sender, EventArgs e) {
            // The numeric mask is declared for double; a cleared field leaves the width as it was. A
            // width change does not refresh the preview by itself; it takes effect on the next
            // preview or save.
            if (textEditLineWidth.EditValue is double width)
                _creationTool.SearchCorridorDistance = width;
            // Runs even when the field was cleared, so any width edit turns off the corridor
            // outline.
            _creationTool.UseCorridorOutline = false;
        }

        private void textEditLineWidth_Validating(object sender, CancelEventArgs e) {
            // Rejects only negative widths, so zero passes; entering -1.5 cancels validation and
            // keeps focus in the editor. A non-double value passes.
            e.Cancel = textEditLineWidth.EditValue is double width && width < 0.0;
        }

        private void radioGroupCloseLine_EditValueChanged(object sender, EventArgs e) {
            // Index 1 is the second item, "Geschlossen". Index 0 or no selection (-1) gives an
            // open line.
            _creationTool.CloseLine = (radioGroupCloseLine.SelectedIndex == 1);
            UpdateData();
        }
        #endregion

        /// <summary>
        /// The layout item holding this button has LayoutVisibility.Never, so the button is not
        /// shown. Calling Preview directly has the same effect as UpdateData.
        /// </summary>
        private void simpleButtonSelectCorridorLine_Click(object sender, EventArgs e) {
            _creationTool.SelectCorridorLine();
            _creationTool.Preview();
        }

        private void textEditLineName_EditValueChanged(object sender, EventArgs e) {
            // Name and code are stored on every keystroke and do not trigger a preview.
            _creationTool.LineName = textEditLineName.Text;
        }

        private void textEditLineCode_EditValueChanged(object sender, EventArgs e) {
            _creationTool.LineCode = textEditLineCode.Text;
        }

        private void comboBoxEditLineOrientation_Properties_CustomDisplayText(object sender, CustomDisplayTextEventArgs e) {
            // Shows the DescriptionAttribute text for enum values. Other values, such as the
            // designer's initial string, fall back to ToString, and null shows as null.
            e.DisplayText = e.Value is Enum value ? value.GetAttribute<DescriptionAttribute>().Description : e.Value?.ToString();
        }

        private void comboBoxEditLineOrientation_Properties_CustomItemDisplayText(object sender, CustomItemDisplayTextEventArgs e) {
            // Same mapping as above, applied to the entries in the dropdown list.
            e.DisplayText = e.Value is Enum value ? value.GetAttribute<DescriptionAttribute>().Description : e.Value?.ToString();
        }

        #endregion

        #region Helper
        /// <summary>
        /// The single refresh point used by the handlers, so preview behaviour can be changed here
        /// in one place.
        /// </summary>
        private void UpdateData() {
            _creationTool.Preview();
        }
        #endregion

        #region Designer
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControlMain;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.SimpleButton simpleButtonDrawLine;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSelectLines;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSelectLines;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDrawLine;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditLineOrientation;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemLineOrientation;
        private DevExpress.XtraEditors.TextEdit textEditLineWidth;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemLineWidth;
        private DevExpress.XtraEditors.RadioGroup radioGroupCloseLine;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCloseLine;
        private DevExpress.XtraEditors.TextEdit textEditLineName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemLineName;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCreate;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPreview;
        private DevExpress.XtraEditors.TextEdit textEditLineCode;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemLineCode;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemPreview;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemCreate;
        private DevExpress.XtraEditors.SimpleButton simpleButtonChangeCorridorLine;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSelectCorridorLine;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemUpper;

        /// <summary>
        /// Only the components container is disposed here; the editors are disposed through the
        /// control tree by base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The width editor uses an f3 numeric mask typed as double with a
        /// default of 10, the closing radio defaults to its second item, and layoutControlItem2 is
        /// hidden.
        /// </summary>
        private void InitializeComponent() {
            this.layoutControlMain = new DevExpress.XtraLayout.LayoutControl();
            this.simpleButtonSelectCorridorLine = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonChangeCorridorLine = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCreate = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonPreview = new DevExpress.XtraEditors.SimpleButton();
            this.textEditLineCode = new DevExpress.XtraEditors.TextEdit();
            this.textEditLineName = new DevExpress.XtraEditors.TextEdit();
            this.radioGroupCloseLine = new DevExpress.XtraEditors.RadioGroup();
            this.textEditLineWidth = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEditLineOrientation = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButtonDrawLine = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonSelectLines = new DevExpress.XtraEditors.SimpleButton();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemSelectLines = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemDrawLine = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemPreview = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemCreate = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItemUpper = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemLineName = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemLineCode = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemLineOrientation = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemLineWidth = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemCloseLine = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).BeginInit();
            this.layoutControlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditLineCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditLineName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupCloseLine.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditLineWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditLineOrientation.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSelectLines)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDrawLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPreview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCreate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemUpper)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLineName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLineCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLineOrientation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLineWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCloseLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControlMain
            // 
            this.layoutControlMain.Controls.Add(this.simpleButtonSelectCorridorLine);
            this.layoutControlMain.Controls.Add(this.simpleButtonChangeCorridorLine);
            this.layoutControlMain.Controls.Add(this.simpleButtonCreate);
            this.layoutControlMain.Controls.Add(this.simpleButtonPreview);
            this.layoutControlMain.Controls.Add(this.textEditLineCode);
            this.layoutControlMain.Controls.Add(this.textEditLineName);
            this.layoutControlMain.Controls.Add(this.radioGroupCloseLine);
            this.layoutControlMain.Controls.Add(this.textEditLineWidth);
            this.layoutControlMain.Controls.Add(this.comboBoxEditLineOrientation);
            this.layoutControlMain.Controls.Add(this.simpleButtonDrawLine);
            this.layoutControlMain.Controls.Add(this.simpleButtonSelectLines);
            this.layoutControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlMain.Location = new System.Drawing.Point(0, 0);
            this.layoutControlMain.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.layoutControlMain.Name = "layoutControlMain";
            this.layoutControlMain.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-1116, 520, 975, 600);
            this.layoutControlMain.Root = this.Root;
            this.layoutControlMain.Size = new System.Drawing.Size(611, 542);
            this.layoutControlMain.TabIndex = 0;
            this.layoutControlMain.Text = "layoutControl1";
            // 
            // simpleButtonSelectCorridorLine
            // 
            this.simpleButtonSelectCorridorLine.Location = new System.Drawing.Point(17, 354);
            this.simpleButtonSelectCorridorLine.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButtonSelectCorridorLine.Name = "simpleButtonSelectCorridorLine";
            this.simpleButtonSelectCorridorLine.Size = new System.Drawing.Size(577, 34);
            this.simpleButtonSelectCorridorLine.StyleController = this.layoutControlMain;
            this.simpleButtonSelectCorridorLine.TabIndex = 14;
            this.simpleButtonSelectCorridorLine.Text = "Bearbeitungskorridor-Linie auswählen";
            this.simpleButtonSelectCorridorLine.Click += new System.EventHandler(this.simpleButtonSelectCorridorLine_Click);
            // 
            // simpleButtonChangeCorridorLine
            // 
            this.simpleButtonChangeCorridorLine.Location = new System.Drawing.Point(17, 396);
            this.simpleButtonChangeCorridorLine.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButtonChangeCorridorLine.Name = "simpleButtonChangeCorridorLine";
            this.simpleButtonChangeCorridorLine.Size = new System.Drawing.Size(577, 34);
            this.simpleButtonChangeCorridorLine.StyleController = this.layoutControlMain;
            this.simpleButtonChangeCorridorLine.TabIndex = 13;
            this.simpleButtonChangeCorridorLine.Text = "Bearbeitungskorridor-Linie nach Rechtsklick auf Linie bearbeiten";
            this.simpleButtonChangeCorridorLine.Click += new System.EventHandler(this.simpleButtonChangeCorridorLine_Click);
            // 
            // simpleButtonCreate
            // 
            this.simpleButtonCreate.Location = new System.Drawing.Point(307, 487);
            this.simpleButtonCreate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButtonCreate.Name = "simpleButtonCreate";
            this.simpleButtonCreate.Size = new System.Drawing.Size(287, 34);
            this.simpleButtonCreate.StyleController = this.layoutControlMain;
            this.simpleButtonCreate.TabIndex = 12;
            this.simpleButtonCreate.Text = "Aktuelle Linie speichern";
            this.simpleButtonCreate.Click += new System.EventHandler(this.simpleButtonCreate_Click);
            // 
            // simpleButtonPreview
            // 
            this.simpleButtonPreview.Location = new System.Drawing.Point(17, 487);
            this.simpleButtonPreview.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButtonPreview.Name = "simpleButtonPreview";
            this.simpleButtonPreview.Size = new System.Drawing.Size(284, 34);
            this.simpleButtonPreview.StyleController = this.layoutControlMain;
            this.simpleButtonPreview.TabIndex = 11;
            this.simpleButtonPreview.Text = "Vorschau";
            this.simpleButtonPreview.Click += new System.EventHandler(this.simpleButtonPreview_Click);
            // 
            // textEditLineCode
            // 
            this.textEditLineCode.Location = new System.Drawing.Point(193, 225);
            this.textEditLineCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditLineCode.Name = "textEditLineCode";
            this.textEditLineCode.Size = new System.Drawing.Size(550, 55);
            this.textEditLineCode.StyleController = this.layoutControlMain;
            this.textEditLineCode.TabIndex = 10;
            this.textEditLineCode.EditValueChanged += new System.EventHandler(this.textEditLineCode_EditValueChanged);
            // 
            // textEditLineName
            // 
            this.textEditLineName.Location = new System.Drawing.Point(193, 159);
            this.textEditLineName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditLineName.Name = "textEditLineName";
            this.textEditLineName.Size = new System.Drawing.Size(550, 55);
            this.textEditLineName.StyleController = this.layoutControlMain;
            this.textEditLineName.TabIndex = 9;
            this.textEditLineName.EditValueChanged += new System.EventHandler(this.textEditLineName_EditValueChanged);
            // 
            // radioGroupCloseLine
            // 
            this.radioGroupCloseLine.EditValue = "Geschlossen";
            this.radioGroupCloseLine.Location = new System.Drawing.Point(193, 291);
            this.radioGroupCloseLine.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioGroupCloseLine.Name = "radioGroupCloseLine";
            this.radioGroupCloseLine.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("Offen", "Offen", true, "Offen", "Offen"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("Geschlossen", "Geschlossen", true, "Geschlossen", "Geschlossen")});
            this.radioGroupCloseLine.Properties.ItemsLayout = DevExpress.XtraEditors.RadioGroupItemsLayout.Flow;
            this.radioGroupCloseLine.Size = new System.Drawing.Size(550, 61);
            this.radioGroupCloseLine.StyleController = this.layoutControlMain;
            this.radioGroupCloseLine.TabIndex = 8;
            this.radioGroupCloseLine.EditValueChanged += new System.EventHandler(this.radioGroupCloseLine_EditValueChanged);
            // 
            // textEditLineWidth
            // 
            this.textEditLineWidth.EditValue = 10D;
            this.textEditLineWidth.Location = new System.Drawing.Point(193, 93);
            this.textEditLineWidth.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textEditLineWidth.Name = "textEditLineWidth";
            this.textEditLineWidth.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditLineWidth.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEditLineWidth.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEditLineWidth.Properties.MaskSettings.Set("mask", "f3");
            this.textEditLineWidth.Properties.MaskSettings.Set("MaskManagerSignature", typeof(double));
            this.textEditLineWidth.Properties.UseMaskAsDisplayFormat = true;
            this.textEditLineWidth.Size = new System.Drawing.Size(550, 55);
            this.textEditLineWidth.StyleController = this.layoutControlMain;
            this.textEditLineWidth.TabIndex = 7;
            this.textEditLineWidth.EditValueChanged += new System.EventHandler(this.textEditLineWidth_EditValueChanged);
            this.textEditLineWidth.Validating += new System.ComponentModel.CancelEventHandler(this.textEditLineWidth_Validating);
            // 
            // comboBoxEditLineOrientation
            // 
            this.comboBoxEditLineOrientation.EditValue = "Beidseitig";
            this.comboBoxEditLineOrientation.Location = new System.Drawing.Point(193, 26);
            this.comboBoxEditLineOrientation.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboBoxEditLineOrientation.Name = "comboBoxEditLineOrientation";
            this.comboBoxEditLineOrientation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditLineOrientation.Properties.CustomItemDisplayText += new DevExpress.XtraEditors.CustomItemDisplayTextEventHandler(this.comboBoxEditLineOrientation_Properties_CustomItemDisplayText);
            this.comboBoxEditLineOrientation.Properties.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.comboBoxEditLineOrientation_Properties_CustomDisplayText);
            this.comboBoxEditLineOrientation.Size = new System.Drawing.Size(550, 55);
            this.comboBoxEditLineOrientation.StyleController = this.layoutControlMain;
            this.comboBoxEditLineOrientation.TabIndex = 6;
            this.comboBoxEditLineOrientation.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditLineOrientation_SelectedIndexChanged);
            // 
            // simpleButtonDrawLine
            // 
            this.simpleButtonDrawLine.Location = new System.Drawing.Point(300, 312);
            this.simpleButtonDrawLine.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButtonDrawLine.Name = "simpleButtonDrawLine";
            this.simpleButtonDrawLine.Size = new System.Drawing.Size(294, 34);
            this.simpleButtonDrawLine.StyleController = this.layoutControlMain;
            this.simpleButtonDrawLine.TabIndex = 5;
            this.simpleButtonDrawLine.Text = "Achslinie zeichnen";
            this.simpleButtonDrawLine.Click += new System.EventHandler(this.simpleButtonDrawLine_Click);
            // 
            // simpleButtonSelectLines
            // 
            this.simpleButtonSelectLines.Location = new System.Drawing.Point(17, 312);
            this.simpleButtonSelectLines.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.simpleButtonSelectLines.Name = "simpleButtonSelectLines";
            this.simpleButtonSelectLines.Size = new System.Drawing.Size(277, 34);
            this.simpleButtonSelectLines.StyleController = this.layoutControlMain;
            this.simpleButtonSelectLines.TabIndex = 4;
            this.simpleButtonSelectLines.Text = "Achslinie aus DGM wählen";
            this.simpleButtonSelectLines.Click += new System.EventHandler(this.simpleButtonSelectLines_Click);
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemSelectLines,
            this.layoutControlItemDrawLine,
            this.layoutControlItemPreview,
            this.layoutControlItemCreate,
            this.emptySpaceItemUpper,
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItemLineName,
            this.layoutControlItemLineCode,
            this.layoutControlItemLineOrientation,
            this.layoutControlItemLineWidth,
            this.layoutControlItemCloseLine,
            this.emptySpaceItem2});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(611, 542);
            this.Root.TextVisible = false;
            // 
            // layoutControlItemSelectLines
            // 
            this.layoutControlItemSelectLines.Control = this.simpleButtonSelectLines;
            this.layoutControlItemSelectLines.Location = new System.Drawing.Point(0, 291);
            this.layoutControlItemSelectLines.MaxSize = new System.Drawing.Size(0, 42);
            this.layoutControlItemSelectLines.MinSize = new System.Drawing.Size(171, 42);
            this.layoutControlItemSelectLines.Name = "layoutControlItemSelectLines";
            this.layoutControlItemSelectLines.Size = new System.Drawing.Size(283, 42);
            this.layoutControlItemSelectLines.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemSelectLines.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemSelectLines.TextVisible = false;
            // 
            // layoutControlItemDrawLine
            // 
            this.layoutControlItemDrawLine.Control = this.simpleButtonDrawLine;
            this.layoutControlItemDrawLine.Location = new System.Drawing.Point(283, 291);
            this.layoutControlItemDrawLine.MaxSize = new System.Drawing.Size(0, 42);
            this.layoutControlItemDrawLine.MinSize = new System.Drawing.Size(157, 42);
            this.layoutControlItemDrawLine.Name = "layoutControlItemDrawLine";
            this.layoutControlItemDrawLine.Size = new System.Drawing.Size(300, 42);
            this.layoutControlItemDrawLine.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemDrawLine.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemDrawLine.TextVisible = false;
            // 
            // layoutControlItemPreview
            // 
            this.layoutControlItemPreview.Control = this.simpleButtonPreview;
            this.layoutControlItemPreview.Location = new System.Drawing.Point(0, 466);
            this.layoutControlItemPreview.Name = "layoutControlItemPreview";
            this.layoutControlItemPreview.Size = new System.Drawing.Size(290, 42);
            this.layoutControlItemPreview.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemPreview.TextVisible = false;
            // 
            // layoutControlItemCreate
            // 
            this.layoutControlItemCreate.Control = this.simpleButtonCreate;
            this.layoutControlItemCreate.Location = new System.Drawing.Point(290, 466);
            this.layoutControlItemCreate.Name = "layoutControlItemCreate";
            this.layoutControlItemCreate.Size = new System.Drawing.Size(293, 42);
            this.layoutControlItemCreate.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemCreate.TextVisible = false;
            // 
            // emptySpaceItemUpper
            // 
            this.emptySpaceItemUpper.AllowHotTrack = false;
            this.emptySpaceItemUpper.Location = new System.Drawing.Point(0, 417);
            this.emptySpaceItemUpper.MinSize = new System.Drawing.Size(106, 28);
            this.emptySpaceItemUpper.Name = "emptySpaceItemUpper";
            this.emptySpaceItemUpper.Size = new System.Drawing.Size(583, 49);
            this.emptySpaceItemUpper.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItemUpper.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.simpleButtonChangeCorridorLine;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 375);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 42);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(324, 42);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(583, 42);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.simpleButtonSelectCorridorLine;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 333);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(0, 42);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(224, 42);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(583, 42);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            this.layoutControlItem2.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItemLineName
            // 
            this.layoutControlItemLineName.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.layoutControlItemLineName.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItemLineName.Control = this.textEditLineName;
            this.layoutControlItemLineName.Location = new System.Drawing.Point(0, 106);
            this.layoutControlItemLineName.MaxSize = new System.Drawing.Size(0, 53);
            this.layoutControlItemLineName.MinSize = new System.Drawing.Size(224, 53);
            this.layoutControlItemLineName.Name = "layoutControlItemLineName";
            this.layoutControlItemLineName.Size = new System.Drawing.Size(583, 53);
            this.layoutControlItemLineName.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemLineName.Text = "Anzeigename";
            this.layoutControlItemLineName.TextSize = new System.Drawing.Size(119, 23);
            // 
            // layoutControlItemLineCode
            // 
            this.layoutControlItemLineCode.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.layoutControlItemLineCode.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItemLineCode.Control = this.textEditLineCode;
            this.layoutControlItemLineCode.Location = new System.Drawing.Point(0, 159);
            this.layoutControlItemLineCode.MaxSize = new System.Drawing.Size(0, 53);
            this.layoutControlItemLineCode.MinSize = new System.Drawing.Size(224, 53);
            this.layoutControlItemLineCode.Name = "layoutControlItemLineCode";
            this.layoutControlItemLineCode.Size = new System.Drawing.Size(583, 53);
            this.layoutControlItemLineCode.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemLineCode.Text = "Liniencode";
            this.layoutControlItemLineCode.TextSize = new System.Drawing.Size(119, 23);
            // 
            // layoutControlItemLineOrientation
            // 
            this.layoutControlItemLineOrientation.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.layoutControlItemLineOrientation.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItemLineOrientation.Control = this.comboBoxEditLineOrientation;
            this.layoutControlItemLineOrientation.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemLineOrientation.MaxSize = new System.Drawing.Size(0, 53);
            this.layoutControlItemLineOrientation.MinSize = new System.Drawing.Size(253, 53);
            this.layoutControlItemLineOrientation.Name = "layoutControlItemLineOrientation";
            this.layoutControlItemLineOrientation.Size = new System.Drawing.Size(583, 53);
            this.layoutControlItemLineOrientation.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemLineOrientation.Text = "Seite";
            this.layoutControlItemLineOrientation.TextSize = new System.Drawing.Size(119, 23);
            // 
            // layoutControlItemLineWidth
            // 
            this.layoutControlItemLineWidth.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.layoutControlItemLineWidth.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItemLineWidth.Control = this.textEditLineWidth;
            this.layoutControlItemLineWidth.Location = new System.Drawing.Point(0, 53);
            this.layoutControlItemLineWidth.MaxSize = new System.Drawing.Size(0, 53);
            this.layoutControlItemLineWidth.MinSize = new System.Drawing.Size(224, 53);
            this.layoutControlItemLineWidth.Name = "layoutControlItemLineWidth";
            this.layoutControlItemLineWidth.Size = new System.Drawing.Size(583, 53);
            this.layoutControlItemLineWidth.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemLineWidth.Text = "Breite";
            this.layoutControlItemLineWidth.TextSize = new System.Drawing.Size(119, 23);
            // 
            // layoutControlItemCloseLine
            // 
            this.layoutControlItemCloseLine.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.layoutControlItemCloseLine.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItemCloseLine.Control = this.radioGroupCloseLine;
            this.layoutControlItemCloseLine.Location = new System.Drawing.Point(0, 212);
            this.layoutControlItemCloseLine.MaxSize = new System.Drawing.Size(0, 57);
            this.layoutControlItemCloseLine.MinSize = new System.Drawing.Size(224, 57);
            this.layoutControlItemCloseLine.Name = "layoutControlItemCloseLine";
            this.layoutControlItemCloseLine.Size = new System.Drawing.Size(583, 57);
            this.layoutControlItemCloseLine.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemCloseLine.Text = "Linientyp";
            this.layoutControlItemCloseLine.TextSize = new System.Drawing.Size(119, 23);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 269);
            this.emptySpaceItem2.MaxSize = new System.Drawing.Size(0, 22);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(11, 22);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 11, 3, 13);
            this.emptySpaceItem2.Size = new System.Drawing.Size(583, 22);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 11, 0, 13);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // xctrlKonstruktionLinienzugSchnellerfassung
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControlMain);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "xctrlKonstruktionLinienzugSchnellerfassung";
            this.Size = new System.Drawing.Size(611, 542);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlMain)).EndInit();
            this.layoutControlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditLineCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditLineName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroupCloseLine.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditLineWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditLineOrientation.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemSelectLines)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDrawLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPreview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCreate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemUpper)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLineName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLineCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLineOrientation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemLineWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemCloseLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
