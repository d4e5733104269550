/*
 * A user control that, on OK, creates an Oberbau from a name, a Sparte and a type, then adds a
 * first Schicht taken from the embedded xctrlSchichtHinzufuegen1 control. Loading fills the Sparte
 * list. Each Sparte change runs RefreshUI, which refills the type list and updates the embedded
 * control for that Sparte. ComboBoxSparte reports any selection from the second entry onward as
 * index 10, so _Sparte is only (Sparte)0, (Sparte)10 or, with no selection, (Sparte)-1.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using static solsaBex.garvotor_interface_oberbauten3D_Definition;

namespace norsaNo {
    public partial class xctrlDeckenmakroAnlegen : DevExpress.XtraEditors.XtraUserControl {
        public xctrlDeckenmakroAnlegen() {
            InitializeComponent();
            // setIcons must run after InitializeComponent because it assigns an image to
            // simpleButtonOK, which only exists from then on.
            setIcons();
        }

        public String _MakroName { get => textEditName.Text; }
        public Sparte _Sparte { get => (Sparte)comboBoxEditSparte.SelectedIndex; }
        /// <summary>
        /// The type is the entry selected in the type list. If none is selected, the sparte value
        /// plus the selected index is used.
        /// </summary>
        public HB_ObjectType _MakroTyp { get => comboBoxEditTyp.SelectedItem is HB_ObjectType selectedTyp ? selectedTyp : (HB_ObjectType)((int)_Sparte + comboBoxEditTyp.SelectedIndex); }

        private void setIcons() {
            simpleButtonOK.Image = garvotor_Imagemanagement.Management._Instance.GetImage(garvotor_Resources.IconImages.Row_x32_green, true, 24, 24);
        }

        private void xctrlDeckenmakroAnlegen_Load(object sender, EventArgs e) {
            // In the designer, the control loads without filling the lists or calling into the
            // embedded control.
            if (DesignMode)
                return;
            fillSparteCombo();
            xctrlSchichtHinzufuegen1._VisibilityButtonHinzufuegen = false;
        }

        private void fillSparteCombo() {
            comboBoxEditSparte.Properties.Items.Clear();
            comboBoxEditSparte.Properties.Items.AddRange(typeof(Sparte).GetEnumValues());
            // ComboBoxSparte reads index 1 back as 10. RefreshUI is also called directly, so the
            // type lists are filled whether or not the index change raises the event.
            comboBoxEditSparte.SelectedIndex = 1;
            RefreshUI();
        }

        private void fillTypCombo(Sparte sparte) {
            comboBoxEditTyp.Properties.Items.Clear();

            foreach (HB_ObjectType objectType in Enum.GetValues(typeof(HB_ObjectType))) {
                // Only types whose value is at least the Sparte value are offered; with _Sparte
                // 10, every type from 10 upward is added.
                if (objectType >= (HB_ObjectType)sparte) {
                    // For SpurweiteRegel04 the lower bound is raised further, to GleisPlanumOK.
                    if (sparte == Sparte.SpurweiteRegel04) {
                        if (objectType < HB_ObjectType.GleisPlanumOK)
                            continue;
                    }
                    comboBoxEditTyp.Properties.Items.Add(objectType);
                }
            }

            // Choosing the first entry makes _MakroTyp equal the lowest offered type.
            comboBoxEditTyp.SelectedIndex = 0;
        }
        private void RefreshUI() {
            // This control and the embedded one are driven by the same Sparte, so their type lists
            // stay aligned.
            fillTypCombo(_Sparte);
            SetTypeVisibility(_Sparte);
            xctrlSchichtHinzufuegen1.fillTypCombo(_Sparte);
            xctrlSchichtHinzufuegen1.SetTypeVisibility(_Sparte);
        }

        private void comboBoxEditSparte_SelectedIndexChanged(object sender, EventArgs e) {
            RefreshUI();
        }

        private void SetTypeVisibility(Sparte sparte) {
            // Visibility is reset to Always first, so leaving SpurweiteSchmal shows the type row
            // again. For SpurweiteSchmal, both the type row and the embedded control's variable
            // checkbox are hidden.
            lc_comboBoxEditTyp.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            if (sparte == Sparte.SpurweiteSchmal) {
                lc_comboBoxEditTyp.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                xctrlSchichtHinzufuegen1.SetCheckboxVariableVisibility(false);
            } else
                xctrlSchichtHinzufuegen1.SetCheckboxVariableVisibility(true);
        }

        private void simpleButtonOK_Click(object sender, EventArgs e) {
            double thickness;
            // Nothing is created unless testData succeeds. Its out thickness is what CreateSchicht
            // receives, and the Schicht is created after CreateOberbau.
            if (xctrlSchichtHinzufuegen1.testData(out thickness)) {
                torviVik.Fachkonzept._Instance.CreateOberbau(_MakroName, _Sparte, _MakroTyp);
                torviVik.Fachkonzept._Instance.CreateSchicht(xctrlSchichtHinzufuegen1._SchichtName, xctrlSchichtHinzufuegen1._KZ, thickness, xctrlSchichtHinzufuegen1._SchichtTyp, xctrlSchichtHinzufuegen1._Gewerk, xctrlSchichtHinzufuegen1._PositionVolume, xctrlSchichtHinzufuegen1._PositionListOther, xctrlSchichtHinzufuegen1._Material, xctrlSchichtHinzufuegen1._DickeIsVariable, xctrlSchichtHinzufuegen1.ComponentType);
                torviVik.Fachkonzept._Instance.ShowSchichtHinzufuegen();
            }
        }
    }

    public class ComboBoxSparte : DevExpress.XtraEditors.ComboBoxEdit {
        public ComboBoxSparte() : base() { }

        public override int SelectedIndex {
            get {
                int selectedIndex = base.SelectedIndex;
                // Any index from 1 upward maps to 10, so 1 and 3 both give 10, while 0 and -1 pass
                // through. The setter stores the real index unchanged.
                if (selectedIndex >= 1)
                    selectedIndex = 10;
                return selectedIndex;
            }
            set { base.SelectedIndex = value; }
        }
    }
}
