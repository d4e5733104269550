/*
 * Edits a position's width, thickness and specific weight and the choice to create a parallel
 * line, with all values held in static fields shared by every instance. A caller fills those
 * fields through a SetData overload, and can then pull in earlier input with SetLastInputData or
 * SetBaseWeight, before calling CallInput. CallInput builds the control, copies the fields into
 * the editors and shows it as a modal dialog. On OK, finishEdit parses the editors back into the
 * same fields and records them as the last input. When the last position is flagged, it can open a
 * second dialog before closing.
 */
using calvaTec.DataStructures;
using System;
using System.Drawing;
using System.Windows.Forms;
using static A.cd10fb48a1c5f7c531fc7542c542d8740;
using static lorsaTra.SurfaceManagement;

namespace lorsaTra
{
    public partial class xctrlEasyGMLinienFlaeche : DevExpress.XtraEditors.XtraUserControl
    {
        public xctrlEasyGMLinienFlaeche()
        {
            // setIcons must run after InitializeComponent, because the layout group and buttons it
            // assigns images to are created there.
            InitializeComponent();
            setIcons();
        }

        /// <summary>
        /// These static fields are the only channel between callers and the dialog: SetData writes
        /// them, SetFormData reads them into the editors, and finishEdit writes the parsed results
        /// back.
        /// </summary>
        public static double ValueWidthUserDefined = 0;
        public static double ValueWidth = 0;
        public static double ValueThickness = 0;
        public static double ValueWeight = 0;
        public static double ValueDeltaZ = 0;

        /// <summary>
        /// Written only by finishEdit, so they stay 0 until a dialog has been confirmed once;
        /// SetLastInputData copies them back into the current values.
        /// </summary>
        public static double LastValueWidth = 0;
        public static double LastValueThickness = 0;
        public static double LastValueWeight = 0;

        /// <summary>
        /// The Is*Active flags decide which editors SetFormData enables; IsLineWidthObject enables
        /// the parallel-line controls.
        /// </summary>
        public static bool IsWidthActive = false;
        public static bool IsThicknessActive = false;
        public static bool IsWeightActive = false;
        public static bool IsLineWidthObject = false;
        public static bool IsAreaObject = false;

        public static decimal horizonKz = 0;

        public static string ValuePosNr = "";
        public static string ValuePosText = "";

        public static bool CreateParallel = false;
        /// <summary>
        /// Holds -1, 0 or 1, matching combo indexes 0, 1 and 2 (Links, Mittig, Rechts); SetFormData
        /// selects index ParallelSide + 1.
        /// </summary>
        public static int ParallelSide = 0;

        public static gmObjectBase.VolumeStackDirectionDef VolumeStackDirection = 0;

        public static bool PosFlagLineVisible = true;

        public static bool isReady = false;

        /// <summary>
        /// Set by CallInput; finishEdit closes at once unless this is true.
        /// </summary>
        public static bool isLastPosition = false;

        public static bool IsSecondDialog = true;

        public static bool IsSaveForPosActive = false;
        /// <summary>
        /// Updated only when the save-for-positions checkbox is visible, and SetData never resets
        /// it, so otherwise it keeps its previous value.
        /// </summary>
        public static bool IsSaveForPos = false;



        void setIcons()
        {
            layoutControlGroupPosition.CaptionImage = garvotor_Imagemanagement.Management._Instance.GetImage(c46c92f20195decacad3f1b9a4ae0ad12(4343), true, 24, 24);
            but_OK.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(c46c92f20195decacad3f1b9a4ae0ad12(63929), true, 24, 24);
            but_Cancel.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(c46c92f20195decacad3f1b9a4ae0ad12(6909), true, 24, 24);
        }


        public static void SetData(string posnr, string postext, bool isWidth, bool isThickness, bool isWeight,
            bool isLineWidthObject, double width, double thickness, double weight, bool flagCreateParallel, int parallelSide)
        {
            // Each shorter overload forwards with defaults: secondDialog true, isSaveforPosActive
            // false, isAreaObject false.
            bool secondDialog = true;
            SetData(posnr, postext, isWidth, isThickness, isWeight, isLineWidthObject, width, thickness, weight,
                flagCreateParallel, parallelSide, secondDialog);
        }

        public static void SetData(string posnr, string postext, bool isWidth, bool isThickness, bool isWeight,
            bool isLineWidthObject, double width, double thickness, double weight, bool flagCreateParallel, int parallelSide,
            bool secondDialog)
        {
            SetData(posnr, postext, isWidth, isThickness, isWeight, isLineWidthObject, width, thickness, weight,
                flagCreateParallel, parallelSide, secondDialog, false);
        }


        public static void SetData(string posnr, string postext, bool isWidth, bool isThickness, bool isWeight,
            bool isLineWidthObject, double width, double thickness, double weight, bool flagCreateParallel, int parallelSide,
            bool secondDialog, bool isSaveforPosActive)
        {
            SetData(posnr, postext, isWidth, isThickness, isWeight, isLineWidthObject, false, width, thickness, weight,
                flagCreateParallel, parallelSide, secondDialog, isSaveforPosActive);
        }


        public static void SetData(string posnr, string postext, bool isWidth, bool isThickness, bool isWeight,
            bool isLineWidthObject, bool isAreaObject, double width, double thickness, double weight, bool flagCreateParallel, int parallelSide,
            bool secondDialog, bool isSaveforPosActive)
        {
            ValuePosNr = posnr;
            ValuePosText = postext;
            IsWidthActive = isWidth;
            IsThicknessActive = isThickness;
            IsWeightActive = isWeight;
            IsLineWidthObject = isLineWidthObject;
            IsAreaObject = isAreaObject;
            // The user-defined width is cleared on every call, whichever overload is used.
            ValueWidthUserDefined = 0;
            ValueWidth = width;
            ValueThickness = thickness;
            ValueWeight = weight;
            CreateParallel = flagCreateParallel;
            ParallelSide = parallelSide;
            IsSecondDialog = secondDialog;
            IsSaveForPosActive = isSaveforPosActive;
        }



        public static void SetLastInputData()
        {
            // Only fields whose editor is active take the last input; the others keep the values
            // passed to SetData.
            if (IsWidthActive)
            {
                ValueWidth = LastValueWidth;
            }
            if (IsThicknessActive)
            {
                ValueThickness = LastValueThickness;
            }
            if (IsWeightActive)
            {
                ValueWeight = LastValueWeight;
            }
        }

        public static void SetBaseWeight (double weight)
        {
            ValueWeight = weight;
        }

        /// <summary>
        /// Returns true only when the modal dialog ends with DialogResult.OK; results are read
        /// afterwards from the static fields.
        /// </summary>
        public static bool CallInput(bool isNew, bool isLast)
        {
            bool OK = false;
            isLastPosition = isLast;

            lorsaTra.xctrlEasyGMLinienFlaeche actCtrl = new lorsaTra.xctrlEasyGMLinienFlaeche();
            // Fills the editors before showing; the Load handler runs SetFormData again from the
            // same static fields.
            actCtrl.SetFormData();

            frmDialog f = new frmDialog(c46c92f20195decacad3f1b9a4ae0ad12(319284), true, true, actCtrl);


            DialogResult res = f.ShowDialog();
            if (res == DialogResult.OK)
            {
                OK = true;
            }

            return OK;
        }

        private void but_OK_Click(object sender, EventArgs e)
        {
            finishEdit();
        }

        private void finishEdit()
        {
            // Each "." is replaced with the current culture's decimal separator, so "2.5" becomes
            // "2,5" under a comma culture and parses as 2.5. When parsing fails, TryParse writes 0
            // into the field.
            double.TryParse(textEditBreite.Text.Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator), out ValueWidth);
            double.TryParse(textEditDicke.Text.Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator), out ValueThickness);
            double.TryParse(textEditSpezGewicht.Text.Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator), out ValueWeight);

            // Rounds to three decimals, e.g. 1.23456 becomes 1.235, so the stored value matches
            // what SetFormData shows next time.
            ValueWidth = Math.Round(ValueWidth, 3);
            ValueThickness = Math.Round(ValueThickness, 3);
            ValueWeight = Math.Round(ValueWeight, 3);

            LastValueWidth = ValueWidth;
            LastValueThickness = ValueThickness;
            LastValueWeight = ValueWeight;


            // The checkbox is read only when SetFormData made its layout item visible, which
            // happens when IsSaveForPosActive was set.
            if (lci_SaveForPos.Visibility == DevExpress.XtraLayout.Utils.LayoutVisibility.Always)
            {
                IsSaveForPos = buttonEdit_SaveForPos.Checked;
            }



            // Reset first so that an unchecked box always yields CreateParallel false and
            // ParallelSide 0. A combo index outside 0 to 2 also leaves the side at 0.
            CreateParallel = false;
            ParallelSide = 0;
            if (checkEditParalleleErzeugen.Checked == true)
            {
                CreateParallel = true;
                if (comboBoxEditAusrichtungParallele.SelectedIndex == 0)
                {
                    ParallelSide = -1;
                }
                else if (comboBoxEditAusrichtungParallele.SelectedIndex == 1)
                {
                    ParallelSide = 0;
                }
                else if (comboBoxEditAusrichtungParallele.SelectedIndex == 2)
                {
                    ParallelSide = 1;
                }
            }

            // For any position but the last, the dialog closes with the cancel argument false, the
            // same value the final close uses.
            if (!isLastPosition)
            {
                SurfaceManagement.Functions.CloseParentForm(this, false);
                return;
            }

            // The current form is hidden while the second dialog runs modally, owned by this
            // control. Its result is not examined: the parent form is closed afterwards in every
            // case.
            if (IsSecondDialog)
            {
                Functions.HideParentForm(this);

                lorsaTra.easyGM.xctrlEasyGMLinienFlaeche2 actCtrl1 = new lorsaTra.easyGM.xctrlEasyGMLinienFlaeche2();
                actCtrl1.SetData();
                actCtrl1.SetFormData();


                frmDialog f1 = new frmDialog(c46c92f20195decacad3f1b9a4ae0ad12(319313), true, true, actCtrl1);
                f1.ShowDialog(this);
            }
            SurfaceManagement.Functions.CloseParentForm(this, false);
        }

        private void but_Cancel_Click(object sender, EventArgs e)
        {
            // Cancel closes with true and leaves every static value unchanged, including the Last
            // values.
            SurfaceManagement.Functions.CloseParentForm(this, true);
        }

        private void xctrlEasyGMLinienFlaeche_Load(object sender, EventArgs e)
        {
            SetFormData();
        }

        public void SetFormData()
        {
            // isReady is false while the editors are being written and becomes true once they all
            // hold the static values.
            isReady = false;

            textEditBreite.Enabled = false;
            textEditDicke.Enabled = false;
            textEditSpezGewicht.Enabled = false;
            checkEditParalleleErzeugen.Enabled = false;
            checkEditParalleleErzeugen.Checked = CreateParallel;
            comboBoxEditAusrichtungParallele.Enabled = false;
            // Maps the stored side -1, 0 or 1 to combo index 0, 1 or 2.
            comboBoxEditAusrichtungParallele.SelectedIndex = ParallelSide + 1;

            lc_lbl_PositionOZ.Control.Text = ValuePosNr;
            lc_lbl_PositionKurztext.Control.Text = ValuePosText;
            textEditBreite.Text = Math.Round(ValueWidth, 3).ToString();
            textEditDicke.Text = Math.Round(ValueThickness, 3).ToString();
            textEditSpezGewicht.Text = Math.Round(ValueWeight, 3).ToString();

            if (IsWidthActive)
            {
                textEditBreite.Enabled = true;
            }
            if (IsThicknessActive)
            {
                textEditDicke.Enabled = true;
            }
            if (IsWeightActive)
            {
                textEditSpezGewicht.Enabled = true;
            }
            if (IsLineWidthObject)
            {
                checkEditParalleleErzeugen.Enabled = true;
                comboBoxEditAusrichtungParallele.Enabled = true;
            }
            if (IsSaveForPosActive)
            {
                lci_SaveForPos.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                buttonEdit_SaveForPos.Enabled = true;
            }

            isReady = true;
        }

        private void textEditBreite_EditValueChanged(object sender, EventArgs e)
        {
            // Any change to the width editor ticks the parallel-line checkbox.
            checkEditParalleleErzeugen.Checked = true;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // On Return, a key sequence is sent with SendKeys before normal command-key processing
            // continues.
            if (keyData == Keys.Return)
            {
                SendKeys.Send(c46c92f20195decacad3f1b9a4ae0ad12(319356));
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void but_OK_KeyDown(object sender, KeyEventArgs e)
        {
            // Return pressed while the OK button has focus confirms the input just as a click
            // does.
            if (e.KeyData == Keys.Return)
            {
                finishEdit();
            }
        }
    }
}
