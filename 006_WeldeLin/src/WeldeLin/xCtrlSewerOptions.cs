/*
 * A DevExpress options panel that copies sewer-calculation settings from the object returned by
 * WeldeLin.Get() into its editors when the control loads. It writes the pit width and the cover
 * and support choice groups back through getRadioGroups. That object is the only state shared with
 * the rest of the program, and every read and write goes through a fresh WeldeLin.Get() call. Load
 * has to fill a combo box's items before it selects one, and it sets dependent check boxes before
 * testCoverInPipeStatus enforces the rule between them. Enum descriptions replace raw enum names
 * in the pit width combo through two display-text handlers.
 */
using System;
using DevExpress.XtraEditors;
using fennoNor.garvotor_Extensions.Generic;
using fennoNor;

namespace WeldeLin
{
    public partial class xCtrlSewerOptions : DevExpress.XtraEditors.XtraUserControl
    {
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage pagegeneral_1;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraTab.XtraTabPage pageManhole;
        private DevExpress.XtraLayout.LayoutControl layoutControl3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraTab.XtraTabPage pageSupport;
        private DevExpress.XtraLayout.LayoutControl layoutControl4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraTab.XtraTabPage pageCover;
        private DevExpress.XtraLayout.LayoutControl layoutControl5;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.SimpleButton buttonCancel;
        private DevExpress.XtraEditors.SimpleButton buttonOK;
        private DevExpress.XtraEditors.SimpleButton buttonPreview;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        /// <summary>
        /// Paired with checkEditPositionsAlt; Load sets the two to opposite values from
        /// isPositionAtObjects, so together they act as a two-option choice.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit checkBoxPositions;
        private DevExpress.XtraEditors.CheckEdit cB_MeterSection;
        private DevExpress.XtraEditors.CheckEdit checkBoxMidDepth;
        private DevExpress.XtraEditors.CheckEdit checkBoxExcavationModeBottom;
        /// <summary>
        /// Paired with checkBoxVertikal; Load checks exactly one of the two, based on
        /// IsHorizontalCut.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit checkBoxHorizontal;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraEditors.CheckEdit checkBoxBasePartDynamic;
        private DevExpress.XtraEditors.CheckEdit cbAutoFall;
        private DevExpress.XtraEditors.CheckEdit checkBoxPosFromPipe;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraEditors.TextEdit textBoxMinHDiff;
        private DevExpress.XtraEditors.TextEdit textBoxArbeitsraumSchacht;
        private DevExpress.XtraEditors.TextEdit textBoxAuflagerSchacht;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraTab.XtraTabPage pageVerbau;
        private DevExpress.XtraEditors.TextEdit textBoxAuflagerRohr;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        private DevExpress.XtraEditors.CheckEdit checkBoxSeparateSupport;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxSupportAngle;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        private DevExpress.XtraEditors.TextEdit textBoxAuflagerhausanschluss;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
        private DevExpress.XtraEditors.CheckEdit checkBoxPipeRecess;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem28;
        private DevExpress.XtraEditors.ComboBoxEdit cbSupportLength;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem29;
        private DevExpress.XtraEditors.TextEdit textBoxDickeScheitel;
        private DevExpress.XtraEditors.CheckEdit checkBoxCoverAsBonus;
        private DevExpress.XtraEditors.CheckEdit checkBoxSeparateCover;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem31;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem32;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem33;
        private DevExpress.XtraEditors.CheckEdit checkButtonZone;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem34;
        private DevExpress.XtraEditors.ComboBoxEdit cbCoverlength;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem35;
        private DevExpress.XtraLayout.LayoutControl layoutControl6;
        private DevExpress.XtraEditors.TextEdit textBoxProtrusionPitLining;
        private DevExpress.XtraEditors.TextEdit textBoxThicknessPitLining;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem36;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem37;
        private DevExpress.XtraEditors.CheckEdit checkBoxShoringEN;
        private DevExpress.XtraEditors.CheckEdit checkBoxCoverInPipe;
        private DevExpress.XtraEditors.CheckEdit checkBoxMidDepthCover;
        private DevExpress.XtraEditors.CheckEdit chkBoxPitLining2012;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem38;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem39;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem40;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem41;
        private DevExpress.XtraEditors.TextEdit textBoxProtrusionPitLining2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem42;
        private DevExpress.XtraEditors.CheckEdit cBShoringDouble;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem43;
        /// <summary>
        /// Load selects by the integer value of ManholeShoringType, so the item order here must
        /// follow that enum's numbering.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxManholeCover;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem44;
        private DevExpress.XtraTab.XtraTabPage pageGeneral_2;
        private DevExpress.XtraLayout.LayoutControl layoutControl7;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
        private DevExpress.XtraEditors.ComboBoxEdit cbPipeLength;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem45;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraEditors.ComboBoxEdit cbVOB;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem50;
        private DevExpress.XtraEditors.CheckEdit checkBoxPipeSection;
        private DevExpress.XtraEditors.TextEdit textBoxFromDN;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem51;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem53;
        private DevExpress.XtraEditors.CheckEdit cb_MeterSectionsAlt;
        private DevExpress.XtraEditors.CheckEdit checkBoxMidDepthAlt;
        private DevExpress.XtraEditors.CheckEdit checkBoxExcavationModeBottomAlt;
        private DevExpress.XtraEditors.CheckEdit checkBoxVertikal;
        private DevExpress.XtraEditors.CheckEdit cBmanholePitPipeAlt;
        private DevExpress.XtraEditors.SpinEdit nUD_fromDiameter;
        /// <summary>
        /// While this box is unchecked, testCoverInPipeStatus disables and clears
        /// checkBoxCoverInPipe.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit cBmanholePitPipe;
        private DevExpress.XtraEditors.CheckEdit checkEditPositionsAlt;
        private DevExpress.XtraEditors.TextEdit textBoxCutback;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem56;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem57;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem58;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem59;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem60;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem49;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem61;
        private DevExpress.XtraEditors.CheckEdit cbFillManhEver;
        private DevExpress.XtraEditors.CheckEdit cbPipeZone;
        private DevExpress.XtraEditors.CheckEdit cbSubstMAnhole;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.TextEdit textBoxPitSlope;
        private DevExpress.XtraEditors.CheckEdit checkBoxPitSub;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem52;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem46;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup9;
        private DevExpress.XtraEditors.CheckEdit cBmanholePitConn;
        private DevExpress.XtraEditors.SimpleButton buttonOf;
        private DevExpress.XtraEditors.SimpleButton buttonOn;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem47;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem48;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup10;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup11;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraEditors.CheckEdit checkEditUmmantelungTabelle;
        private DevExpress.XtraEditors.CheckEdit checkEditUmmantelungFest;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem62;
        private DevExpress.XtraEditors.CheckEdit checkEdit15;
        private DevExpress.XtraEditors.CheckEdit checkEditTabelle;
        private DevExpress.XtraEditors.CheckEdit checkEdit110;
        private DevExpress.XtraEditors.CheckEdit checkEditKonstanteDicke;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem30;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem63;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem64;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem65;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup12;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup13;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemSchliessen;
        private DevExpress.XtraEditors.CheckEdit checkSupportConn;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem66;
        /// <summary>
        /// Filled from UKlist in Load, which also selects the item matching LowerPipeCalcLimit.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit comboUKCalculation;
        /// <summary>
        /// Filled from OKlist in Load, which also selects the item matching UpperPipeCalcLimit.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit comboOKCalculation;
        private DevExpress.XtraLayout.LayoutControlItem layoutCtrlOK_Calc;
        private DevExpress.XtraLayout.LayoutControlItem layoutCtrlUK_Calc;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        /// <summary>
        /// Wraps the values of UpperPipeCalcLimits; Load uses it both to fill comboOKCalculation
        /// and to find the item matching the stored limit, so the selected item is one of the added
        /// objects.
        /// </summary>
        OwnEnumValues OKlist = new OwnEnumValues(typeof(UpperPipeCalcLimits));
        /// <summary>
        /// Same role as OKlist, for LowerPipeCalcLimits and comboUKCalculation.
        /// </summary>
        OwnEnumValues UKlist = new OwnEnumValues(typeof(LowerPipeCalcLimits));
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        /// <summary>
        /// Holds raw PitWidth values added in Load; the two custom display-text handlers show their
        /// descriptions, and getRadioGroups casts the selected item back to PitWidth.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxPitWidth;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem54;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem8;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup15;
        private DevExpress.XtraEditors.TextEdit textEditAngle;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem55;
        /// <summary>
        /// Vorauswahl, falls in Assistent aufgerufen
        /// </summary>
        private bool isAssistent;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The flag defaults to false, and only Load reads it, to decide whether the close button's
        /// layout item is shown.
        /// </summary>
        public xCtrlSewerOptions(System.Boolean startedByAssistant = false)
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            // Stored after InitializeComponent and before any Load event can fire, so Load always
            // sees the caller's value.
            isAssistent = startedByAssistant;
        }
        /// <summary>
        /// Display the PitWidth-Enum's Descriptions as text instead of the Enum-Name
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxPitWidth_Properties_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            // The "as" cast yields null for a null value or for anything that is not an enum, and
            // the handler then leaves the editor's default text untouched.
            var val = e.Value as Enum;
            if (ReferenceEquals(null, val)) return;
            // When the enum value has a DescriptionAttribute, its text replaces the shown text; a
            // value without one keeps the default text.
            if (val.TryGetAttribute(out System.ComponentModel.DescriptionAttribute attr))
            {
                e.DisplayText = attr.Description;
            }
        }
        /// <summary>
        /// Display the PitWidth-Enum's Descriptions as text instead of the Enum-Name
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxPitWidth_Properties_CustomItemDisplayText(object sender, DevExpress.XtraEditors.CustomItemDisplayTextEventArgs e)
        {
            // Same mapping as the edit-value handler, applied to each entry in the dropdown list,
            // so the closed editor and the open list show the same wording.
            var val = e.Value as Enum;
            if (ReferenceEquals(null, val)) return;
            if (val.TryGetAttribute(out System.ComponentModel.DescriptionAttribute attr))
            {
                e.DisplayText = attr.Description;
            }
        }

        /// <summary>
        /// Mirrors two stored enums into check edits that act as radio groups: exactly one box per
        /// group is checked for each handled value. A value not covered by a case leaves the boxes
        /// as they were.
        /// </summary>
        private void setRadioGroups()
        {
            // Cover groups: geometrie checks checkEditUmmantelungFest, liste checks
            // checkEditUmmantelungTabelle, and pool checks checkButtonZone.
            switch (WeldeLin.Get().ummantelungsTyp)
            {
                case WeldeLin.coverType.geometrie:
                    checkEditUmmantelungFest.Checked = true;
                    checkEditUmmantelungTabelle.Checked = false;
                    checkButtonZone.Checked = false;
                    break;
                case WeldeLin.coverType.liste:
                    checkEditUmmantelungFest.Checked = false;
                    checkEditUmmantelungTabelle.Checked = true;
                    checkButtonZone.Checked = false;
                    break;
                case WeldeLin.coverType.pool:
                    checkEditUmmantelungFest.Checked = false;
                    checkEditUmmantelungTabelle.Checked = false;
                    checkButtonZone.Checked = true;
                    break;
            }

            // Support groups: only the constant-thickness case (dicke) enables
            // textBoxAuflagerRohr, because the other three cases, zehntel, fuenftel and liste, set
            // the box's Enabled to false.
            switch (WeldeLin.Get().auflagerTyp)
            {
                case WeldeLin.supportType.dicke:
                    checkEditKonstanteDicke.Checked = true;
                    textBoxAuflagerRohr.Enabled = true;
                    checkEdit110.Checked = false;
                    checkEdit15.Checked = false;
                    checkEditTabelle.Checked = false;
                    break;
                case WeldeLin.supportType.zehntel:
                    checkEditKonstanteDicke.Checked = false;
                    textBoxAuflagerRohr.Enabled = false;
                    checkEdit110.Checked = true;
                    checkEdit15.Checked = false;
                    checkEditTabelle.Checked = false;
                    break;
                case WeldeLin.supportType.fuenftel:
                    checkEditKonstanteDicke.Checked = false;
                    textBoxAuflagerRohr.Enabled = false;
                    checkEdit110.Checked = false;
                    checkEdit15.Checked = true;
                    checkEditTabelle.Checked = false;
                    break;
                case WeldeLin.supportType.liste:
                    checkEditKonstanteDicke.Checked = false;
                    textBoxAuflagerRohr.Enabled = false;
                    checkEdit110.Checked = false;
                    checkEdit15.Checked = false;
                    checkEditTabelle.Checked = true;
                    break;
            }
        }


        /// <summary>
        /// Inverse of setRadioGroups, writing the check states back to the settings object. The
        /// else-if chains give precedence if more than one box is checked; for example, pool wins
        /// over geometrie. If no box in a group is checked, the stored value for that group is left
        /// unchanged.
        /// </summary>
        private void getRadioGroups()
        {
            // This unboxing cast needs a PitWidth item to be selected; Load fills the combo with
            // PitWidth values and selects the stored one.
            WeldeLin.Get().PitWidthDef = (PitWidth)(comboBoxPitWidth.SelectedItem);

            // The precedence order here (pool, geometrie, liste) differs from the case order in
            // setRadioGroups; it only matters when several boxes are checked at once.
            if (checkButtonZone.Checked)
                WeldeLin.Get().ummantelungsTyp = WeldeLin.coverType.pool;
            else if (checkEditUmmantelungFest.Checked)
                WeldeLin.Get().ummantelungsTyp = WeldeLin.coverType.geometrie;
            else if (checkEditUmmantelungTabelle.Checked)
                WeldeLin.Get().ummantelungsTyp = WeldeLin.coverType.liste;

            // Support precedence: dicke first, then liste, then zehntel, then fuenftel.
            if (checkEditKonstanteDicke.Checked)
                WeldeLin.Get().auflagerTyp = WeldeLin.supportType.dicke;
            else if (checkEditTabelle.Checked)
                WeldeLin.Get().auflagerTyp = WeldeLin.supportType.liste;
            else if (checkEdit110.Checked)
                WeldeLin.Get().auflagerTyp = WeldeLin.supportType.zehntel;
            else if (checkEdit15.Checked)
                WeldeLin.Get().auflagerTyp = WeldeLin.supportType.fuenftel;
        }


        /// <summary>
        /// Loads every editor from the settings object. The combo items are added first and the
        /// selection is set afterwards, since an item can only be selected once it is in the list.
        /// </summary>
        private void xCtrlSewerOptions_Load(object sender, System.EventArgs e)
        {
            // The local wrapper both supplies the cbVOB items and maps the stored optVOBmode to
            // the matching item object.
            OwnEnumValues vobModiList = new OwnEnumValues(typeof(vobModus));
            cbVOB.Properties.Items.AddRange(vobModiList.EnumValues);
            // The items are the enum values themselves rather than strings, so selection by the
            // stored PitWidth value below works, and the custom display handlers format the text.
            comboBoxPitWidth.Properties.Items.AddRange(Enum.GetValues(typeof(PitWidth)));
            // Must run before the angle selection further down, which picks index 0 or 1 from the
            // items added here.
            WeldeLin.Get().FillComboSupportAngle(comboBoxSupportAngle);

            cbVOB.SelectedItem = vobModiList.getOwnEnumValue(WeldeLin.Get().optVOBmode);

            comboBoxPitWidth.SelectedItem = (WeldeLin.Get().PitWidthDef);

            textBoxFromDN.Text = WeldeLin.Get().optFromDN.ToString();
            // The SpinEdit takes a decimal Value, so the stored diameter is converted explicitly.
            nUD_fromDiameter.Value = (Decimal)WeldeLin.Get().optFromDiameter;

            textBoxArbeitsraumSchacht.Text = WeldeLin.Get().optArbeitsraumSchacht.ToString();
            textBoxAuflagerhausanschluss.Text = WeldeLin.Get().optDickeAuflagerHausanschl.ToString();
            textBoxAuflagerRohr.Text = WeldeLin.Get().optDickeAuflagerRohr.ToString();
            textBoxAuflagerSchacht.Text = WeldeLin.Get().optDickeAuflagerSchacht.ToString();
            textBoxDickeScheitel.Text = WeldeLin.Get().optDickeUeberScheitel.ToString();
            textBoxThicknessPitLining.Text = WeldeLin.Get().optVerbaustaerke.ToString();
            textBoxProtrusionPitLining.Text = WeldeLin.Get().optVerbauUeberstand.ToString();
            textBoxProtrusionPitLining2.Text = WeldeLin.Get().optVerbauUeberstand2.ToString();
            chkBoxPitLining2012.Checked = WeldeLin.Get().is4124Neu;
            checkBoxPipeSection.Checked = WeldeLin.Get().isPipeOZSections;
            // Only the decision value ja checks the box; every other value of garvotor_Decision
            // leaves it unchecked.
            if (WeldeLin.Get().ModuleOptions.IsAutomaticManholeFall == WeldeLin.garvotor_Decision.ja)
            {
                cbAutoFall.Checked = true;
            }
            else
            {
                cbAutoFall.Checked = false;
            }

            // Each length combo is filled with ObjektLength names and then selected by the stored
            // enum's integer value. For example, a stored value of 2 selects the third name.
            // fillLengthCombo's guard keeps a repeated Load from adding the names twice.
            fillLengthCombo(cbPipeLength);
            cbPipeLength.SelectedIndex = getComboIndex(WeldeLin.Get().pipeLength);
            fillLengthCombo(cbSupportLength);
            cbSupportLength.SelectedIndex = getComboIndex(WeldeLin.Get().supportLength);
            fillLengthCombo(cbCoverlength);
            cbCoverlength.SelectedIndex = getComboIndex(WeldeLin.Get().coverLength);

            // The same boolean feeds both boxes of the pair, the Alt box getting its negation, so
            // the pair always starts with exactly one box checked.
            checkBoxPositions.Checked = WeldeLin.Get().isPositionAtObjects;
            checkEditPositionsAlt.Checked = !WeldeLin.Get().isPositionAtObjects;


            checkBoxBasePartDynamic.Checked = WeldeLin.Get().basePartDynamic;

            textBoxMinHDiff.Text = WeldeLin.Get().optMinDistOK.ToString();
            // Index equals the enum's integer value; an enum member whose number lies outside the
            // item range has no matching item.
            comboBoxManholeCover.SelectedIndex = (int)WeldeLin.Get().ManholeShoringType;
            textBoxPitSlope.Text = WeldeLin.Get().optPitSlope.ToString();

            textBoxCutback.Text = WeldeLin.Get().optCutBack.ToString();

            cBShoringDouble.Checked = WeldeLin.Get().isShoringDouble;
            checkBoxShoringEN.Checked = WeldeLin.Get().isShoringEN;

            cbFillManhEver.Checked = WeldeLin.Get().isManholeFill;
            cbSubstMAnhole.Checked = WeldeLin.Get().isManholeSubstract;
            checkBoxPitSub.Checked = WeldeLin.Get().isPitSub;

            // Runs after the plain fields are loaded; it touches only the cover and support check
            // groups and textBoxAuflagerRohr.Enabled.
            setRadioGroups();

            checkBoxHorizontal.Checked = WeldeLin.Get().IsHorizontalCut;
            checkBoxVertikal.Checked = !WeldeLin.Get().IsHorizontalCut;

            checkBoxMidDepth.Checked = WeldeLin.Get().isCutFromMidDepth;
            checkBoxMidDepthAlt.Checked = !WeldeLin.Get().isCutFromMidDepth;

            checkBoxMidDepthCover.Checked = WeldeLin.Get().isCoverFromMidDepth;
            checkBoxCoverInPipe.Checked = WeldeLin.Get().isCoverInPipe;

            cB_MeterSection.Checked = WeldeLin.Get().isMeterAsSection;
            cb_MeterSectionsAlt.Checked = !WeldeLin.Get().isMeterAsSection;

            checkBoxSeparateCover.Checked = WeldeLin.Get().isSeparateCover;

            checkBoxSeparateSupport.Checked = WeldeLin.Get().isSeparateSupport;
            // This changes the shared settings object during Load, not just the UI, and it has to
            // come before the next line so that checkBoxPipeRecess shows the cleared value.
            if (!WeldeLin.Get().isSeparateSupport) // WRQ689693 wenn es einen Unterschnitt geben soll, muss auch ein Auflager her! (entfällt sonst!)
            {
                WeldeLin.Get().ConsiderRecessConnector = false;
            }
            checkBoxPipeRecess.Checked = WeldeLin.Get().ConsiderRecessConnector;
            // Bound to auflagerTypHaDicke, independent of the auflagerTyp group handled in
            // setRadioGroups.
            checkSupportConn.Checked = WeldeLin.Get().auflagerTypHaDicke;

            checkBoxCoverAsBonus.Checked = WeldeLin.Get().isCoverAsBonus;

            // Index 0 is used for a 90° support angle and index 1 for anything else, so this
            // depends on the item order FillComboSupportAngle produces.
            if (WeldeLin.Get().isSupportAngle90)
            {
                comboBoxSupportAngle.SelectedIndex = 0;
            }
            else
            {
                comboBoxSupportAngle.SelectedIndex = 1;
            }


            // Copies the selected angle item's text, so it must run after SelectedIndex is set
            // above.
            textEditAngle.Text = comboBoxSupportAngle.Text;

            // Both manhole-pit boxes must be set before testCoverInPipeStatus runs below, since
            // that method reads cBmanholePitPipe.
            cBmanholePitPipe.Checked = WeldeLin.Get().isManholePit;
            cBmanholePitPipeAlt.Checked = !WeldeLin.Get().isManholePit;
            cBmanholePitConn.Checked = WeldeLin.Get().isManholePitConn;

            // Another opposite-value pair, driven by optIsAushubNurBisSohle.
            checkBoxExcavationModeBottom.Checked = WeldeLin.Get().optIsAushubNurBisSohle;
            checkBoxExcavationModeBottomAlt.Checked = !WeldeLin.Get().optIsAushubNurBisSohle;
            checkBoxPosFromPipe.Checked = WeldeLin.Get().optIsAushubWieHaltung;
            cbPipeZone.Checked = WeldeLin.Get().isPipeZoneDeduction;

            // Items are added from the wrapper fields, and the selection lookups below return
            // objects from those same wrappers.
            comboOKCalculation.Properties.Items.AddRange(OKlist.EnumValues);
            comboUKCalculation.Properties.Items.AddRange(UKlist.EnumValues);

            comboOKCalculation.SelectedItem = OKlist.getOwnEnumValue(WeldeLin.Get().UpperPipeCalcLimit);
            comboUKCalculation.SelectedItem = UKlist.getOwnEnumValue(WeldeLin.Get().LowerPipeCalcLimit);

            testCoverInPipeStatus();

            // In assistant mode the close button's layout item is set to Never, which removes it
            // from the layout; otherwise it is always shown.
            if (isAssistent)
            {
                layoutControlItemSchliessen.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
            else
            {
                layoutControlItemSchliessen.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
        }

        /// <summary>
        /// Enforces a dependency: checkBoxCoverInPipe can only be used, and only stays checked,
        /// while cBmanholePitPipe is checked. Unchecking the pit box disables the cover-in-pipe box
        /// and clears its check.
        /// </summary>
        private void testCoverInPipeStatus()
        {
            if (cBmanholePitPipe.Checked)
            {
                checkBoxCoverInPipe.Enabled = true;
            }
            else
            {
                checkBoxCoverInPipe.Enabled = false;
                checkBoxCoverInPipe.Checked = false;
            }
        }


        #region User Controls Zugriffe

        /// <summary>
        /// Füllen der Kombo PipeLength - Auswahl der Länge im Schnitt
        /// </summary>
        /// <param name="cB"></param>
        private void fillLengthCombo(DevExpress.XtraEditors.ComboBoxEdit cB)
        {
            // bereits gefüllt - kein Handlungsbedarf
            if (cB.Properties.Items.Count > 0) return;

            // Enum.GetNames lists the names in order of their underlying values, so the item at
            // position n is the member whose value is n when the enum numbers from 0 without gaps,
            // which is the mapping getComboIndex relies on.
            foreach (string zL in System.Enum.GetNames(typeof(ObjektLength)))
            {
                cB.Properties.Items.Add(zL);
            }
        }

        /// <summary>
        /// Pfad des gespeicherten Längentyps auffinden um im Controll zu setzen
        /// </summary>
        /// <param name="oLtype"></param>
        /// <returns></returns>
        private int getComboIndex(ObjektLength oLtype)
        {
            // Returns the enum's underlying integer as the list position; for example, a member
            // with value 1 maps to the second item added by fillLengthCombo.
            return (int)oLtype;
        }

        #endregion
    }
}
