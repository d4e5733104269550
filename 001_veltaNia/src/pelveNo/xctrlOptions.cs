/*
 * Edits a start OZ, a step width and a long-text setting for the shared
 * Leistungsverzeichnis.Instance, and runs an integrity test on it. On load, the editors are filled
 * from the two public properties and from Data.Settings, which is reloaded first. The type combo
 * gets every GAEBType except AVA_HAENDLER. OK copies the editors back into the properties, saves
 * the setting, clears _isCancel and closes the parent form, so the results stay readable on the
 * control afterwards. The test button checks types against the mask and checks positions; only a
 * failure enables the combo, and changing the combo sets the mask's type and reruns the test.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using System;
using System.Linq;
using System.Windows.Forms;
using solvino;
using fennoNor;
using fennoNor.garvotor_Extensions.Generic;
using sytaTec;

namespace pelveNo
{
    public class xctrlOptions : XtraUserControl
    {
        /// <summary>
        /// Stays false until Load has filled the combo, so SelectedIndexChanged ignores anything
        /// that happens during setup.
        /// </summary>
        private bool fireEvents;

        /// <summary>
        /// Starts at 1, matching the spin editor's minimum; the editor limits values to 1 through
        /// 10000.
        /// </summary>
        private int _schrittweite = 1;

        private string _firstOZString = "";

        public bool _ShowLangtext;

        /// <summary>
        /// Only the OK handler sets this to false, so closing the form any other way leaves it
        /// reporting a cancel.
        /// </summary>
        public bool _isCancel = true;

        private System.ComponentModel.IContainer components;

        private LayoutControl layoutControlOptions;

        private LayoutControlGroup layoutControlGroup1;

        private LabelControl lbl_OZMask;

        private SimpleButton but_OK;

        private SpinEdit spinEdit_Schrittweite;

        private TextEdit tb_OZBegin;

        private LayoutControlItem lc_OZBegin_tb;

        private LayoutControlItem lc_Schrittweite_spinEdit;

        private LayoutControlItem layoutControlItem3;

        private LayoutControlItem lc_OZMaske_lbl;

        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;

        private LayoutControlGroup layoutControlGroup2;

        private EmptySpaceItem emptySpaceItem1;

        private SimpleButton but_EinheitenVerwalten;

        private LayoutControlGroup layoutControlGroup3;

        private LayoutControlItem layoutControlItem1;

        private EmptySpaceItem emptySpaceItem3;

        private CheckEdit checkEditLangtextAnzeigen;

        private LayoutControlItem layoutControlItem2;

        private EmptySpaceItem emptySpaceItem4;

        private SimpleButton butTestType;

        private ComboBoxEdit comboLvType;

        private LayoutControlGroup layoutControlGroup4;

        private LayoutControlItem layoutControlItem5;

        private LayoutControlItem layoutControlItem4;

        private TextEdit textEditOZ;

        private LayoutControlItem layoutControlItem6;

        public int _Schrittweite
        {
            get
            {
                return _schrittweite;
            }
            set
            {
                _schrittweite = value;
            }
        }

        public string _FirstOZString
        {
            get
            {
                return _firstOZString;
            }
            set
            {
                _firstOZString = value;
            }
        }

        public xctrlOptions()
        {
            InitializeComponent();
            setIcons();
        }

        private void setIcons()
        {
            ((ImageOptions)but_OK.ImageOptions).Image = garvotor_Imagemanagement.Management._Instance.GetImage("check", true, 24, 24);
            ((ImageOptions)but_EinheitenVerwalten.ImageOptions).Image = garvotor_Imagemanagement.Management._Instance.GetImage("measure_1", true, 24, 24);
        }

        /// <summary>
        /// Settings are reloaded before _ShowLangtext is read, so the checkbox shows the stored
        /// value rather than a stale in-memory one.
        /// </summary>
        private void xctrlOptions_Load(object sender, EventArgs e)
        {
            lbl_OZMask.Text = Leistungsverzeichnis.Instance.OZMask.Mask;
            tb_OZBegin.Text = _FirstOZString;
            spinEdit_Schrittweite.Value = _Schrittweite;
            Data.Settings._Instance.Laden();
            checkEditLangtextAnzeigen.Checked = Data.Settings._Instance._ShowLangtext;
            comboLvType.Properties.Items.AddRange(Enum.GetValues(typeof(Leistungsverzeichnis.GAEBType)).Cast<Leistungsverzeichnis.GAEBType>().Except(new Leistungsverzeichnis.GAEBType[1]
            {
                Leistungsverzeichnis.GAEBType.AVA_HAENDLER
            }).ToList());
            // Set last, after the combo items exist, which enables the combo's change handler.
            fireEvents = true;
        }

        private void but_OK_Click(object sender, EventArgs e)
        {
            // Cleared before CloseParentForm, so the close call receives false.
            _isCancel = false;
            // Takes the text as shown, which the Leave handler may already have reformatted to
            // match the mask.
            _FirstOZString = tb_OZBegin.Text;
            _Schrittweite = (int)spinEdit_Schrittweite.Value;
            Data.Settings._Instance._ShowLangtext = checkEditLangtextAnzeigen.Checked;
            // Only the long-text flag is persisted here; the OZ and step width stay in this
            // control's properties.
            Data.Settings._Instance.Speichern();
            Functions.CloseParentForm(this, _isCancel);
        }

        private void tb_OZBegin_Leave(object sender, EventArgs e)
        {
            // The out argument writes straight into the backing field of _FirstOZString. Because
            // an out parameter must be assigned, that field changes whether or not formatting
            // succeeds.
            if (Leistungsverzeichnis.TryFormatPositionNr(tb_OZBegin.Text, Leistungsverzeichnis.Instance.OZMask, out _firstOZString))
            {
                dxErrorProvider1.ClearErrors();
                // On success, the box shows the formatted number so the user sees the masked form.
                tb_OZBegin.Text = _firstOZString;
            }
            else
            {
                dxErrorProvider1.SetError(tb_OZBegin, "Die OZ stimmt nicht mit der Maske überein");
            }
        }

        private void but_EinheitenVerwalten_Click(object sender, EventArgs e)
        {
            xctrlEinheitenZuordnen control = new xctrlEinheitenZuordnen(Leistungsverzeichnis.Instance);
            frmDialog frmDialog = new frmDialog("Einheiten Verwalten");
            frmDialog.AddControl(control);
            // The dialog is modal, so the options panel waits until unit editing is finished.
            frmDialog.ShowDialog();
        }

        private void butTestType_Click(object sender, EventArgs e)
        {
            StartTest();
        }

        private void StartTest()
        {
            // Both checks run against the same shared instance. The box first shows the OZ of the
            // first match found by the type test.
            bool lvTypeFoundNoMatch = !Leistungsverzeichnis.TestLV.TypesMatchesMask(Leistungsverzeichnis.Instance, out var firstMatchFoundPos, out var description);
            textEditOZ.Text = firstMatchFoundPos.ValueOZ;
            garvotorMessageBox.ShowMessage(description, "Information", null);
            bool positionCheckFailed = !Leistungsverzeichnis.TestLV.GetAllPositionCheck(Leistungsverzeichnis.Instance, out var firstPositionOZKeyNotFound);
            // When the position check fails, its missing key replaces the OZ shown by the type
            // test.
            if (positionCheckFailed)
            {
                textEditOZ.ErrorText = "Die OZ ist nicht korrekt" + firstPositionOZKeyNotFound;
                textEditOZ.Text = firstPositionOZKeyNotFound;
            }
            // Either failure enables the combo so the user can pick another type; nothing here
            // disables it again. The success message appears only when both checks pass.
            if (positionCheckFailed | lvTypeFoundNoMatch)
            {
                comboLvType.Enabled = true;
            }
            else
            {
                garvotorMessageBox.ShowMessage("Ihr Leistungsverzeichnis entspricht dem Gaeb Standard.", "Information", null);
            }
        }

        /// <summary>
        /// Shows the DescriptionAttribute text of the selected GAEBType in the edit box; values
        /// without the attribute keep their default text.
        /// </summary>
        private void comboLvType_Properties_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            object value = e.Value;
            if (value is Leistungsverzeichnis.GAEBType)
            {
                Leistungsverzeichnis.GAEBType g = (Leistungsverzeichnis.GAEBType)value;
                if (ReflectionExtensions.TryGetAttribute(g, out System.ComponentModel.DescriptionAttribute attribute))
                {
                    e.DisplayText = attribute.Description;
                }
            }
        }

        /// <summary>
        /// Same lookup as the edit-box handler, applied to each entry in the drop-down list.
        /// </summary>
        private void comboLvType_Properties_CustomItemDisplayText(object sender, CustomItemDisplayTextEventArgs e)
        {
            object value = e.Value;
            if (value is Leistungsverzeichnis.GAEBType)
            {
                Leistungsverzeichnis.GAEBType g = (Leistungsverzeichnis.GAEBType)value;
                if (ReflectionExtensions.TryGetAttribute(g, out System.ComponentModel.DescriptionAttribute attribute))
                {
                    e.DisplayText = attribute.Description;
                }
            }
        }

        private void comboLvType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores selection changes made before Load has finished.
            if (!fireEvents)
            {
                return;
            }
            textEditOZ.ErrorText = "";
            // Writes the chosen type into the shared mask before the retest, so StartTest checks
            // against the new type.
            Leistungsverzeichnis.Instance.OZMask.GAEBType = (Leistungsverzeichnis.GAEBType)comboLvType.SelectedItem;
            DialogResult dialogResult = garvotorMessageBox.ShowMessage("Der Typ für das Leistungsverzeichnis wurde erfolgreich geändert. Ein neute Prüfung wird gestartet.", "Information", null);
            StartTest();
        }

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

        /// <summary>
        /// Designer layout. The combo starts disabled until a failed test enables it, and the spin
        /// editor accepts integers from 1 to 10000. Load, Leave, Click and combo events are wired
        /// to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            layoutControlOptions = new DevExpress.XtraLayout.LayoutControl();
            textEditOZ = new DevExpress.XtraEditors.TextEdit();
            butTestType = new DevExpress.XtraEditors.SimpleButton();
            comboLvType = new DevExpress.XtraEditors.ComboBoxEdit();
            checkEditLangtextAnzeigen = new DevExpress.XtraEditors.CheckEdit();
            but_EinheitenVerwalten = new DevExpress.XtraEditors.SimpleButton();
            lbl_OZMask = new DevExpress.XtraEditors.LabelControl();
            but_OK = new DevExpress.XtraEditors.SimpleButton();
            spinEdit_Schrittweite = new DevExpress.XtraEditors.SpinEdit();
            tb_OZBegin = new DevExpress.XtraEditors.TextEdit();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            lc_Schrittweite_spinEdit = new DevExpress.XtraLayout.LayoutControlItem();
            lc_OZMaske_lbl = new DevExpress.XtraLayout.LayoutControlItem();
            lc_OZBegin_tb = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(components);
            ((System.ComponentModel.ISupportInitialize)layoutControlOptions).BeginInit();
            layoutControlOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)textEditOZ.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboLvType.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEditLangtextAnzeigen.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEdit_Schrittweite.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tb_OZBegin.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lc_Schrittweite_spinEdit).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lc_OZMaske_lbl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lc_OZBegin_tb).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dxErrorProvider1).BeginInit();
            SuspendLayout();
            layoutControlOptions.AllowCustomization = false;
            layoutControlOptions.Controls.Add(textEditOZ);
            layoutControlOptions.Controls.Add(butTestType);
            layoutControlOptions.Controls.Add(comboLvType);
            layoutControlOptions.Controls.Add(checkEditLangtextAnzeigen);
            layoutControlOptions.Controls.Add(but_EinheitenVerwalten);
            layoutControlOptions.Controls.Add(lbl_OZMask);
            layoutControlOptions.Controls.Add(but_OK);
            layoutControlOptions.Controls.Add(spinEdit_Schrittweite);
            layoutControlOptions.Controls.Add(tb_OZBegin);
            layoutControlOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControlOptions.Location = new System.Drawing.Point(0, 0);
            layoutControlOptions.Margin = new System.Windows.Forms.Padding(4);
            layoutControlOptions.Name = "layoutControlOptions";
            layoutControlOptions.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-1502, 362, 812, 500);
            layoutControlOptions.Root = layoutControlGroup1;
            layoutControlOptions.Size = new System.Drawing.Size(437, 474);
            layoutControlOptions.TabIndex = 0;
            layoutControlOptions.Text = "layoutControl1";
            textEditOZ.Location = new System.Drawing.Point(156, 168);
            textEditOZ.Margin = new System.Windows.Forms.Padding(4);
            textEditOZ.Name = "textEditOZ";
            textEditOZ.Properties.ReadOnly = true;
            textEditOZ.Size = new System.Drawing.Size(241, 22);
            textEditOZ.StyleController = layoutControlOptions;
            textEditOZ.TabIndex = 12;
            butTestType.Location = new System.Drawing.Point(40, 137);
            butTestType.Margin = new System.Windows.Forms.Padding(4);
            butTestType.Name = "butTestType";
            butTestType.Size = new System.Drawing.Size(357, 27);
            butTestType.StyleController = layoutControlOptions;
            butTestType.TabIndex = 11;
            butTestType.Text = "Integrität testen";
            butTestType.Click += new System.EventHandler(butTestType_Click);
            comboLvType.Enabled = false;
            comboLvType.Location = new System.Drawing.Point(156, 194);
            comboLvType.Margin = new System.Windows.Forms.Padding(4);
            comboLvType.Name = "comboLvType";
            comboLvType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
            {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
            });
            comboLvType.Properties.CustomItemDisplayText += new DevExpress.XtraEditors.CustomItemDisplayTextEventHandler(comboLvType_Properties_CustomItemDisplayText);
            comboLvType.Properties.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(comboLvType_Properties_CustomDisplayText);
            comboLvType.Size = new System.Drawing.Size(241, 22);
            comboLvType.StyleController = layoutControlOptions;
            comboLvType.TabIndex = 10;
            comboLvType.SelectedIndexChanged += new System.EventHandler(comboLvType_SelectedIndexChanged);
            checkEditLangtextAnzeigen.Location = new System.Drawing.Point(27, 388);
            checkEditLangtextAnzeigen.Margin = new System.Windows.Forms.Padding(4);
            checkEditLangtextAnzeigen.Name = "checkEditLangtextAnzeigen";
            checkEditLangtextAnzeigen.Properties.Caption = "Langtexte im Leistungsverzeichnis anzeigen";
            checkEditLangtextAnzeigen.Size = new System.Drawing.Size(383, 24);
            checkEditLangtextAnzeigen.StyleController = layoutControlOptions;
            checkEditLangtextAnzeigen.TabIndex = 9;
            but_EinheitenVerwalten.Location = new System.Drawing.Point(27, 54);
            but_EinheitenVerwalten.Margin = new System.Windows.Forms.Padding(4);
            but_EinheitenVerwalten.Name = "but_EinheitenVerwalten";
            but_EinheitenVerwalten.Size = new System.Drawing.Size(383, 27);
            but_EinheitenVerwalten.StyleController = layoutControlOptions;
            but_EinheitenVerwalten.TabIndex = 8;
            but_EinheitenVerwalten.Text = "Einheiten im Leistungsverzeichnis verwalten";
            but_EinheitenVerwalten.Click += new System.EventHandler(but_EinheitenVerwalten_Click);
            lbl_OZMask.Appearance.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Bold);
            lbl_OZMask.Appearance.Options.UseFont = true;
            lbl_OZMask.Location = new System.Drawing.Point(156, 274);
            lbl_OZMask.Margin = new System.Windows.Forms.Padding(4);
            lbl_OZMask.Name = "lbl_OZMask";
            lbl_OZMask.Size = new System.Drawing.Size(6, 18);
            lbl_OZMask.StyleController = layoutControlOptions;
            lbl_OZMask.TabIndex = 7;
            lbl_OZMask.Text = "- - - - -";
            but_OK.Location = new System.Drawing.Point(14, 430);
            but_OK.Margin = new System.Windows.Forms.Padding(4);
            but_OK.Name = "but_OK";
            but_OK.Size = new System.Drawing.Size(409, 27);
            but_OK.StyleController = layoutControlOptions;
            but_OK.TabIndex = 6;
            but_OK.Text = "OK";
            but_OK.Click += new System.EventHandler(but_OK_Click);
            spinEdit_Schrittweite.EditValue = new decimal(new int[4]
            {
                1,
                0,
                0,
                0
            });
            spinEdit_Schrittweite.Location = new System.Drawing.Point(156, 334);
            spinEdit_Schrittweite.Margin = new System.Windows.Forms.Padding(4);
            spinEdit_Schrittweite.Name = "spinEdit_Schrittweite";
            spinEdit_Schrittweite.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
            {
                new DevExpress.XtraEditors.Controls.EditorButton()
            });
            spinEdit_Schrittweite.Properties.EditFormat.FormatType = FormatType.Numeric;
            spinEdit_Schrittweite.Properties.IsFloatValue = false;
            spinEdit_Schrittweite.Properties.Mask.EditMask = "0";
            spinEdit_Schrittweite.Properties.MaxValue = new decimal(new int[4]
            {
                10000,
                0,
                0,
                0
            });
            spinEdit_Schrittweite.Properties.MinValue = new decimal(new int[4]
            {
                1,
                0,
                0,
                0
            });
            spinEdit_Schrittweite.Size = new System.Drawing.Size(241, 24);
            spinEdit_Schrittweite.StyleController = layoutControlOptions;
            spinEdit_Schrittweite.TabIndex = 5;
            tb_OZBegin.Location = new System.Drawing.Point(156, 308);
            tb_OZBegin.Margin = new System.Windows.Forms.Padding(4);
            tb_OZBegin.Name = "tb_OZBegin";
            tb_OZBegin.Size = new System.Drawing.Size(241, 22);
            tb_OZBegin.StyleController = layoutControlOptions;
            tb_OZBegin.TabIndex = 4;
            tb_OZBegin.Leave += new System.EventHandler(tb_OZBegin_Leave);
            layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[2]
            {
                layoutControlItem3,
                layoutControlGroup3
            });
            layoutControlGroup1.Name = "Root";
            layoutControlGroup1.Size = new System.Drawing.Size(437, 474);
            layoutControlGroup1.TextVisible = false;
            layoutControlItem3.Control = but_OK;
            layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            layoutControlItem3.Location = new System.Drawing.Point(0, 416);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(413, 34);
            layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem3.TextVisible = false;
            layoutControlGroup3.CustomizationFormText = "General";
            layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[6]
            {
                layoutControlGroup2,
                layoutControlItem1,
                emptySpaceItem3,
                layoutControlItem2,
                emptySpaceItem4,
                layoutControlGroup4
            });
            layoutControlGroup3.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup3.Name = "GeneralTab";
            layoutControlGroup3.Size = new System.Drawing.Size(413, 416);
            layoutControlGroup3.Text = "General";
            layoutControlGroup2.CustomizationFormText = "Parameter im Leistungsverzeichnis";
            layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[4]
            {
                lc_Schrittweite_spinEdit,
                lc_OZMaske_lbl,
                lc_OZBegin_tb,
                emptySpaceItem1
            });
            layoutControlGroup2.Location = new System.Drawing.Point(0, 180);
            layoutControlGroup2.Name = "Parameter Leistungsverzeichnis";
            layoutControlGroup2.Size = new System.Drawing.Size(387, 142);
            layoutControlGroup2.Text = "Parameter im Leistungsverzeichnis";
            lc_Schrittweite_spinEdit.Control = spinEdit_Schrittweite;
            lc_Schrittweite_spinEdit.CustomizationFormText = "Schrittweite:";
            lc_Schrittweite_spinEdit.Location = new System.Drawing.Point(0, 60);
            lc_Schrittweite_spinEdit.Name = "lc_Schrittweite_spinEdit";
            lc_Schrittweite_spinEdit.Size = new System.Drawing.Size(361, 28);
            lc_Schrittweite_spinEdit.Text = "Schrittweite:";
            lc_Schrittweite_spinEdit.TextSize = new System.Drawing.Size(102, 16);
            lc_OZMaske_lbl.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Bold);
            lc_OZMaske_lbl.AppearanceItemCaption.Options.UseFont = true;
            lc_OZMaske_lbl.Control = lbl_OZMask;
            lc_OZMaske_lbl.CustomizationFormText = "Maske:";
            lc_OZMaske_lbl.Location = new System.Drawing.Point(0, 0);
            lc_OZMaske_lbl.Name = "lc_OZMaske_lbl";
            lc_OZMaske_lbl.Size = new System.Drawing.Size(361, 22);
            lc_OZMaske_lbl.Text = "Maske:";
            lc_OZMaske_lbl.TextSize = new System.Drawing.Size(102, 18);
            lc_OZBegin_tb.Control = tb_OZBegin;
            lc_OZBegin_tb.CustomizationFormText = "Start-OZ:";
            lc_OZBegin_tb.Location = new System.Drawing.Point(0, 34);
            lc_OZBegin_tb.Name = "lc_OZBegin_tb";
            lc_OZBegin_tb.Size = new System.Drawing.Size(361, 26);
            lc_OZBegin_tb.Text = "Start-OZ:";
            lc_OZBegin_tb.TextSize = new System.Drawing.Size(102, 16);
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            emptySpaceItem1.Location = new System.Drawing.Point(0, 22);
            emptySpaceItem1.MaxSize = new System.Drawing.Size(0, 12);
            emptySpaceItem1.MinSize = new System.Drawing.Size(12, 12);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(361, 12);
            emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem1.Control = but_EinheitenVerwalten;
            layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.MaxSize = new System.Drawing.Size(0, 31);
            layoutControlItem1.MinSize = new System.Drawing.Size(122, 31);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(387, 31);
            layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem1.TextVisible = false;
            emptySpaceItem3.AllowHotTrack = false;
            emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            emptySpaceItem3.Location = new System.Drawing.Point(0, 31);
            emptySpaceItem3.MaxSize = new System.Drawing.Size(0, 12);
            emptySpaceItem3.MinSize = new System.Drawing.Size(12, 12);
            emptySpaceItem3.Name = "emptySpaceItem3";
            emptySpaceItem3.Size = new System.Drawing.Size(387, 12);
            emptySpaceItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem2.Control = checkEditLangtextAnzeigen;
            layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            layoutControlItem2.Location = new System.Drawing.Point(0, 334);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(387, 28);
            layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem2.TextVisible = false;
            emptySpaceItem4.AllowHotTrack = false;
            emptySpaceItem4.CustomizationFormText = "emptySpaceItem4";
            emptySpaceItem4.Location = new System.Drawing.Point(0, 322);
            emptySpaceItem4.MaxSize = new System.Drawing.Size(0, 12);
            emptySpaceItem4.MinSize = new System.Drawing.Size(12, 12);
            emptySpaceItem4.Name = "emptySpaceItem4";
            emptySpaceItem4.Size = new System.Drawing.Size(387, 12);
            emptySpaceItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[3]
            {
                layoutControlItem5,
                layoutControlItem4,
                layoutControlItem6
            });
            layoutControlGroup4.Location = new System.Drawing.Point(0, 43);
            layoutControlGroup4.Name = "layoutControlGroup4";
            layoutControlGroup4.Size = new System.Drawing.Size(387, 137);
            layoutControlGroup4.Text = "Integrität LV - Test:";
            layoutControlItem5.Control = butTestType;
            layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new System.Drawing.Size(361, 31);
            layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem5.TextVisible = false;
            layoutControlItem4.Control = comboLvType;
            layoutControlItem4.Location = new System.Drawing.Point(0, 57);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new System.Drawing.Size(361, 26);
            layoutControlItem4.Text = "GAEB - Typ:";
            layoutControlItem4.TextSize = new System.Drawing.Size(102, 16);
            layoutControlItem6.Control = textEditOZ;
            layoutControlItem6.Location = new System.Drawing.Point(0, 31);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Size = new System.Drawing.Size(361, 26);
            layoutControlItem6.Text = "OZ:";
            layoutControlItem6.TextSize = new System.Drawing.Size(102, 16);
            dxErrorProvider1.ContainerControl = this;
            base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 16f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.Controls.Add(layoutControlOptions);
            base.Margin = new System.Windows.Forms.Padding(4);
            base.MinimumSize = new System.Drawing.Size(323, 219);
            base.Name = "xctrlAuswertungssettings";
            base.Size = new System.Drawing.Size(437, 474);
            base.Load += new System.EventHandler(xctrlOptions_Load);
            ((System.ComponentModel.ISupportInitialize)layoutControlOptions).EndInit();
            layoutControlOptions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)textEditOZ.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboLvType.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEditLangtextAnzeigen.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinEdit_Schrittweite.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)tb_OZBegin.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup2).EndInit();
            ((System.ComponentModel.ISupportInitialize)lc_Schrittweite_spinEdit).EndInit();
            ((System.ComponentModel.ISupportInitialize)lc_OZMaske_lbl).EndInit();
            ((System.ComponentModel.ISupportInitialize)lc_OZBegin_tb).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem4).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup4).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).EndInit();
            ((System.ComponentModel.ISupportInitialize)dxErrorProvider1).EndInit();
            ResumeLayout(false);
        }
    }
}
