/*
 * A WinForms user control that collects a surface's settings and hands them to
 * Fachkonzept._Instance, either to create a new surface or to edit ism._ActSurface. These settings
 * are the name, code number, type, the surface to intersect with its cut and fill slopes and
 * units, and where the axis heights come from. Call setValues before use: it fixes the mode, fills
 * the combo boxes through fillCombo and, in edit mode, copies the current surface into the
 * editors. The properties in the Formwerte region read the editors back, and the axis-height ones
 * also mark bad input and set the shared FormatFehler flag. simpleButtonOK_Click resets that flag,
 * reads those getters and then checks the flag before submitting.
 */
using LanbeTec;

using TorlaVia;

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using garvotor_Imagemanagement;


namespace WelveTia
{
    using A = LanguageTest;
    public partial class xctrlSurfaceDefinition : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Set by setValues; true makes OK call SurfaceDefinition, false makes it call editSurface
        /// on ism._ActSurface.
        /// </summary>
        bool create = true;

        /// <summary>
        /// Starts true and becomes false only in simpleButtonOK_Click, after the name check and,
        /// for type index 1, the axis-height checks pass; nothing in this class sets it back to
        /// true.
        /// </summary>
        public bool isCanceled = true;

        /// <summary>
        /// Set to true by the axis-height getters on missing or unparsable input and cleared at the
        /// start of each OK click, so it reflects only the current click.
        /// </summary>
        bool FormatFehler = false;

        public xctrlSurfaceDefinition()
        {
            InitializeComponent();

            textEditName.Select();

            setIcons();
        }

        #region Formwerte

        public string _SurfaceName
        {
            get
            {
                return textEditName.Text;
            }
            set
            {
                this.textEditName.Text = value;
            }
        }

        /// <summary>
        /// In the designer the spin editor is limited to 10 through 99 in steps of 10; setValues
        /// overwrites it from getNextKennziffer or from the edited surface.
        /// </summary>
        public string _SurfaceKZ
        {
            get
            {
                return this.spinEditREB.Value.ToString();
            }
        }

        public int _TypeIndex
        {
            get
            {
                return this.comboBoxEditType.SelectedIndex;
            }
        }

        public bridaVik.DataStructures.dgmSelectionBase _DgmToCut
        {
            get
            {
                bridaVik.DataStructures.dgmSelectionBase _dgmToCut = null;
                // Index 0 is the placeholder that fillCombo adds first, so both the placeholder
                // and no selection (-1) give null.
                if (comboBoxEditSurfaceToCut.SelectedIndex > 0)
                    _dgmToCut = (bridaVik.DataStructures.dgmSelectionBase)comboBoxEditSurfaceToCut.Properties.Items[comboBoxEditSurfaceToCut.SelectedIndex];
                return _dgmToCut;
            }
        }

        public string _UnitCut
        {
            get
            {
                return comboBoxEditUnitCut.Text;
            }
        }

        public string _UnitFill
        {
            get
            {
                return comboBoxEditUnitFill.Text;
            }
        }

        public double _SlopeFill
        {
            get
            {
                double slope = 0;
                // On a failed parse TryParse sets slope to 0, so empty or invalid text such as
                // "abc" returns 0 with no error shown; _SlopeCut behaves the same way.
                bool test = double.TryParse(textEditSlopeFill.Text, out slope);
                return slope;
            }
        }

        public double _SlopeCut
        {
            get
            {
                double slope = 0;
                bool test = double.TryParse(textEditSlopeCut.Text, out slope);
                return slope;
            }
        }

        /// <summary>
        /// Gibt an ob die Achshöhen aus einem DGM oder des Start und EndWertes Berechnet werden sollen.
        /// </summary>
        public bool _DGMforAxisHeight
        {
            get
            {
                if (checkEditAusDGM.Checked)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Gibt Das quellDGM für die Achshöhenberechnung an.
        /// </summary>
        public bridaVik.DataStructures.dgmSelectionBase _dgmSelectionBaseForAxisHeight
        {
            get
            {
                bridaVik.DataStructures.dgmSelectionBase dgm = null;
                // comboBoxEditDGM holds only dgmSelectionBase items, so any valid index can be
                // cast directly.
                if (comboBoxEditDGM.SelectedIndex >= 0)
                {
                    dgm = (bridaVik.DataStructures.dgmSelectionBase)comboBoxEditDGM.Properties.Items[comboBoxEditDGM.SelectedIndex];
                }
                else if (_DGMforAxisHeight)
                {
                    // No DGM is selected although heights should come from a DGM: show the error
                    // on the combo and raise FormatFehler; the getter still returns null.
                    comboBoxEditDGM.ErrorText = A.LanguageTest.DGMNotSelected;
                    comboBoxEditDGM.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleLeft;
                    FormatFehler = true;
                }
                return dgm;
            }
        }

        /// <summary>
        /// Gibt die Anfangshöhe der Achse an.
        /// </summary>
        public double _HeightStartStation
        {
            get
            {
                double result = 0;
                // A failed parse leaves result at 0. The error is marked only for hand-entered
                // heights, because in DGM mode checkEditAusDGM_CheckedChanged disables these
                // fields.
                if (!double.TryParse(textEditHeightStartStation.Text, out result))
                {
                    if (!_DGMforAxisHeight)
                    {
                        textEditHeightStartStation.ErrorText = A.LanguageTest.NotDouble;
                        textEditHeightStartStation.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleLeft;
                        FormatFehler = true;
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Gibt die Endhöhe der Achse an.
        /// </summary>
        public double _HeightEndStation
        {
            get
            {
                double result = 0;
                // Same rule as _HeightStartStation: bad text gives 0, and the error is marked only
                // outside DGM mode.
                if (!double.TryParse(textEditHeightEndStation.Text, out result))
                {
                    if (!_DGMforAxisHeight)
                    {
                        textEditHeightEndStation.ErrorText = A.LanguageTest.NotDouble;
                        textEditHeightEndStation.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleLeft;
                        FormatFehler = true;
                    }
                }
                return result;
            }
        }

        #endregion Formwerte

        /// <summary>
        /// setzt Icons.
        /// </summary> 
        public void setIcons()
        {
            simpleButtonOK.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(A.LanguageTest.Button_OK_Vollständig_24px, true, 24, 24);
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // Reset before the getters below run, because they only ever set the flag to true.
            FormatFehler = false;
            // An empty name stops here with a message box and leaves isCanceled unchanged.
            if (textEditName.Text == "")
            {
                DialogResult result = MessageBox.Show(A.LanguageTest.InputMissing, A.LanguageTest.InputName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // These three reads must come before the FormatFehler check, because reading them is
            // what marks errors and sets the flag.
            double startHeight = _HeightStartStation;
            double endHeight = _HeightEndStation;
            bridaVik.DataStructures.dgmSelectionBase dgm = _dgmSelectionBaseForAxisHeight;

            // Errors block only type index 1, the type for which
            // comboBoxEditType_SelectedIndexChanged shows the axis-height group; other types
            // submit the parsed values as they are.
            if (_TypeIndex == 1 && FormatFehler)
                return;
            isCanceled = false;

            if (create)
            {
                // The combo index is cast back to SurfaceType, matching the order in which
                // fillCombo added the enum values.
                bool Oberfläche = TorlaVia.Fachkonzept._Instance.SurfaceDefinition(isCanceled, _SurfaceName, _SurfaceKZ, (GARVOTOR_Surface.SurfaceType)_TypeIndex, _DgmToCut, _UnitCut, _UnitFill, _SlopeFill, _SlopeCut, startHeight, endHeight, _DGMforAxisHeight, dgm);
            }
            else
            {
                Fachkonzept._Instance.editSurface(Fachkonzept._Instance.ism._ActSurface, _SurfaceName, _SurfaceKZ, (GARVOTOR_Surface.SurfaceType)_TypeIndex, _DgmToCut, _UnitCut, _UnitFill, _SlopeFill, _SlopeCut, startHeight, endHeight, _DGMforAxisHeight, dgm);
            }
        }

        private void xctrlSurfaceDefinition_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// regelt ob die GUI für das editieren oder das erstellen eingestellt werden soll.
        /// </summary>
        /// <param name="toCreate">bei false wird eine Oberfläche zum editieren geladen.</param>
        public void setValues(bool toCreate)
        {
            create = toCreate;
            // fillCombo runs first so that the indexes and item lookups below find the lists
            // filled.
            fillCombo();
            if (create)
            {
                lc_comboBoxEditType.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

                spinEditREB.Value = Convert.ToDecimal(Fachkonzept._Instance.ism.getNextKennziffer());
                comboBoxEditType.SelectedIndex = 0;

                // Checking this runs checkEditAusHöhenangabe_CheckedChanged, which unchecks the
                // DGM option, disables the DGM combo and enables the height fields.
                checkEditAusHöhenangabe.Checked = true;
                simpleButtonOK.Text = A.LanguageTest.BTNCreateSurface;
            }
            else
            {
                textEditName.Text = Fachkonzept._Instance.ism._ActSurface._SurfaceName;
                spinEditREB.Value = Convert.ToDecimal(Fachkonzept._Instance.ism._ActSurface.KzREB);
                // In edit mode the type row is hidden, so the stored type cannot be changed.
                lc_comboBoxEditType.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                // The stored enum value is used as the list position, which holds when its numeric
                // values match the order in which fillCombo added them.
                comboBoxEditType.SelectedIndex = (int)Fachkonzept._Instance.ism._ActSurface._SurfaceType;

                if (Fachkonzept._Instance.ism._ActSurface._DgmToCut != null)
                {
                    // The items are the placeholder at index 0, plain name strings and
                    // dgmSelectionBase objects; only the objects after index 0 are compared by
                    // SelectedObject, and the last match wins.
                    foreach (object dgm in comboBoxEditSurfaceToCut.Properties.Items)
                    {
                        if (comboBoxEditSurfaceToCut.Properties.Items.IndexOf(dgm) != 0 && dgm is bridaVik.DataStructures.dgmSelectionBase)
                        {
                            if (((bridaVik.DataStructures.dgmSelectionBase)dgm).SelectedObject == Fachkonzept._Instance.ism._ActSurface._DgmToCut.SelectedObject)
                            {
                                int index = comboBoxEditSurfaceToCut.Properties.Items.IndexOf(dgm);
                                comboBoxEditSurfaceToCut.SelectedItem = comboBoxEditSurfaceToCut.Properties.Items[index];
                            }
                        }
                    }
                }

                textEditSlopeCut.Text = Fachkonzept._Instance.ism._ActSurface._CutSlope.slopeVal.ToString();
                textEditSlopeFill.Text = Fachkonzept._Instance.ism._ActSurface._FillSlope.slopeVal.ToString();

                // locUnit's numeric value is taken as the position in the list from
                // getElevationUnitAsString.
                comboBoxEditUnitCut.SelectedIndex = (int)Fachkonzept._Instance.ism._ActSurface._CutSlope.locUnit;
                comboBoxEditUnitFill.SelectedIndex = (int)Fachkonzept._Instance.ism._ActSurface._FillSlope.locUnit;

                // Setting this to true runs checkEditAusDGM_CheckedChanged, which unchecks the
                // manual option. Setting false from the default unchecked state fires nothing, so
                // the else branch checks the manual option explicitly.
                checkEditAusDGM.Checked = Fachkonzept._Instance.ism._ActSurface._DGMforAxisHeight;

                if (checkEditAusDGM.Checked)
                {
                    // If no entry matches, nothing is selected, and _dgmSelectionBaseForAxisHeight
                    // will later report a missing DGM.
                    foreach (bridaVik.DataStructures.dgmSelectionBase dgm in comboBoxEditDGM.Properties.Items)
                    {
                        if (dgm.SelectedObject == Fachkonzept._Instance.ism._ActSurface._dgmSelectionBaseForAxisHeight.SelectedObject)
                        {
                            int index = comboBoxEditDGM.Properties.Items.IndexOf(dgm);
                            comboBoxEditDGM.SelectedItem = comboBoxEditDGM.Properties.Items[index];
                        }
                    }
                }
                else
                {
                    checkEditAusHöhenangabe.Checked = true;
                    // The heights are the Z of the first and last axis vertices, for example
                    // indices 0 and 2 for three vertices; with no vertices the fields keep their
                    // text.
                    if (Fachkonzept._Instance.ism._ActSurface._MyAchse.VertexList.Count > 0)
                    {
                        textEditHeightStartStation.Text = Fachkonzept._Instance.ism._ActSurface._MyAchse.VertexList[0].Z.ToString();
                        textEditHeightEndStation.Text = Fachkonzept._Instance.ism._ActSurface._MyAchse.VertexList[(Fachkonzept._Instance.ism._ActSurface._MyAchse.VertexList.Count) - 1].Z.ToString();
                    }
                }

                simpleButtonOK.Text = A.LanguageTest.BTNEditSurface;
            }
        }

        /// <summary>
        /// setzt comboboxwerte.
        /// </summary>
        private void fillCombo()
        {
            comboBoxEditUnitCut.Properties.Items.Clear();
            comboBoxEditUnitFill.Properties.Items.Clear();
            comboBoxEditType.Properties.Items.Clear();
            comboBoxEditType.Properties.Items.AddRange(typeof(GARVOTOR_Surface.SurfaceType).GetEnumValues());
            comboBoxEditType.SelectedIndex = 0;

            List<string> arrNotation = GARVOTOR_Slope.getElevationUnitAsString();
            foreach (string s in arrNotation)
            {
                comboBoxEditUnitCut.Properties.Items.Add(s);
                comboBoxEditUnitFill.Properties.Items.Add(s);
            }
            // Both unit combos start at the fourth entry of the unit list.
            comboBoxEditUnitCut.SelectedIndex = 3;
            comboBoxEditUnitFill.SelectedIndex = 3;

            /*
             * DGM comboBox
             */
            arrNotation.Clear();
            arrNotation = TorlaVia.TorlaViaCLS._Instance.getDGMNames();
            // The placeholder is added first so that it is index 0, which _DgmToCut, the
            // SelectedIndexChanged handler and setValues all treat as no surface.
            int value = comboBoxEditSurfaceToCut.Properties.Items.Add(A.LanguageTest.emptyListCombo);
            foreach (string s in arrNotation)
            {
                comboBoxEditSurfaceToCut.Properties.Items.Add(s);
            }
            // Each selection object goes into both combos. In comboBoxEditDGM it is the only kind
            // of item; in comboBoxEditSurfaceToCut it follows the placeholder and the name
            // strings.
            foreach (bridaVik.DataStructures.dgmSelectionBase item in TorlaVia.TorlaViaCLS._Instance.getDGMSelectionBase())
            {
                this.comboBoxEditDGM.Properties.Items.Add(item);
                this.comboBoxEditSurfaceToCut.Properties.Items.Add(item);
            }

            comboBoxEditSurfaceToCut.SelectedIndex = 0;
        }

        private void comboBoxEditSurfaceToCut_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Only a real surface enables the intersection controls; picking the placeholder again
            // leaves them as they are, since enableControls is only called with true.
            if (comboBoxEditSurfaceToCut.SelectedIndex > 0)
            {
                enableControls(true);
            }
        }

        /// <summary>
        /// Switches all intersection inputs together, including the round-edge and edge-angle rows
        /// that the designer hides.
        /// </summary>
        private void enableControls(bool isActive)
        {
            comboBoxEditUnitCut.Enabled = isActive;
            comboBoxEditUnitFill.Enabled = isActive;
            textEditSlopeCut.Enabled = isActive;
            textEditSlopeFill.Enabled = isActive;
            checkEditRoundEdges.Enabled = isActive;
            textEditEdgeAngle.Enabled = isActive;
        }

        private void comboBoxEditType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 hides the axis-height group and index 1 shows it; any other index keeps the
            // current visibility.
            if (comboBoxEditType.SelectedIndex == 0)
            {
                layoutControlGroupAchshoehe.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
            else if (comboBoxEditType.SelectedIndex == 1)
            {
                layoutControlGroupAchshoehe.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
        }

        private void checkEditAusDGM_CheckedChanged(object sender, EventArgs e)
        {
            // With the handler below, this keeps exactly one height source checked: checking one
            // unchecks the other, and unchecking the last checked box re-checks it. That nested
            // change re-enters this handler, finds the box checked and applies the DGM layout.
            if (checkEditAusDGM.Checked)
            {
                this.checkEditAusHöhenangabe.Checked = false;
                this.comboBoxEditDGM.Enabled = true;
                this.textEditHeightStartStation.Enabled = false;
                this.textEditHeightEndStation.Enabled = false;
            }
            else
            {
                if (!checkEditAusHöhenangabe.Checked)
                    checkEditAusDGM.Checked = true;
            }
        }

        private void checkEditAusHöhenangabe_CheckedChanged(object sender, EventArgs e)
        {
            // Mirrors checkEditAusDGM_CheckedChanged for hand-entered heights. Unchecking the DGM
            // box here fires its handler, which does nothing more because this box is already
            // checked.
            if (checkEditAusHöhenangabe.Checked)
            {
                this.checkEditAusDGM.Checked = false;
                this.comboBoxEditDGM.Enabled = false;
                this.textEditHeightStartStation.Enabled = true;
                this.textEditHeightEndStation.Enabled = true;
            }
            else
            {
                if (!checkEditAusDGM.Checked)
                    checkEditAusHöhenangabe.Checked = true;
            }
        }
    }
}
