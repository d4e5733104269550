/*
 * Lets the user pick how a height is obtained for the HeightInterpolation tool: interpolation, a
 * typed fixed value, a point group or a DGM horizon. Load calls InitData, which resets the four
 * mode buttons, loads their icons, fills both combo boxes, checks the easyDGM licence and then
 * starts in interpolation mode. checkButton_Click makes the four buttons act as one exclusive
 * group, moving the coloured bar, showing the matching editor row and switching the tool's
 * calculation mode. The text and combo handlers then write the chosen height, point group or
 * horizon straight into HeightInterpolation, so that field must be assigned before the control
 * loads.
 */
using System.Linq;
using DevExpress.XtraEditors;
using lorlaVex;
using torvaRel;
using solsaBex;
using bridaVik;
using bridaVik.DataStructures;
using garvotor_Imagemanagement;
using caltaBex;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace lorsaTra.Basis
{
    public partial class xctrlBasisHeightInterpolation : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Holds the four mode buttons so that checkButton_Click can reset every button except the
        /// one clicked; it is filled in InitData.
        /// </summary>
        private List<CheckButton> CheckButtonListe = new List<CheckButton>();

        /// <summary>
        /// Set by checkEasyDGMLicence and read by loadEasyDGMHorizonsToComboBox, so the licence
        /// check has to run first.
        /// </summary>
        private bool DGMActive;
        #region DGM
        /// <summary>
        /// Static, so the horizon list last loaded is shared by every instance of this control.
        /// </summary>
        private static List<dgmHorizon> DGMList = new List<dgmHorizon>();
        #endregion

        public HeightInterpolationTool HeightInterpolation;
        public xctrlBasisHeightInterpolation()
        {
            InitializeComponent();
            layoutControlMain.BestFit();
        }

        

        /// <summary>
        /// Initialisiert die Daten beim Laden
        /// </summary>
		/// <param name="sender"></param>
        /// <param name="e"></param>
        private void xctrlBasisHeightInterpolation_Load(object sender, EventArgs e)
        {
            // In the designer no project, licence or image data is touched; the control is shown
            // only with its designer layout.
            if (DesignMode == true)
            {
                return;
            }

            InitData();
        }

        private void InitData()
        {
            checkButtonInterpolation.Checked = false;
            checkButtonEingabe.Checked = false;
            checkButtonPunktgruppe.Checked = false;
            checkButtonHorizont.Checked = false;
            // Matches the 48x48 button size; the icons are scaled to 43x43 for interpolation and
            // manual height, 48x48 for horizon and 33x33 for point group.
            int size = 48;
            checkButtonInterpolation.ImageOptions.Image = Management._Instance.GetImage("Interpolation.png", true, size - 5, size - 5);
            checkButtonEingabe.ImageOptions.Image = Management._Instance.GetImage("ManuellHeight.png", true, size - 5, size - 5);
            checkButtonHorizont.ImageOptions.Image = Management._Instance.GetImage("Horizont.png", true, size, size);
            checkButtonPunktgruppe.ImageOptions.Image = Management._Instance.GetImage("PointGroup.png", true, size - 15, size - 15);
            // Clearing first keeps the list at exactly four buttons if InitData runs again.
            CheckButtonListe.Clear();
            CheckButtonListe.Add(checkButtonInterpolation);
            CheckButtonListe.Add(checkButtonEingabe);
            CheckButtonListe.Add(checkButtonHorizont);
            CheckButtonListe.Add(checkButtonPunktgruppe);

            // The point group button is usable only when the project has at least one point group.
            checkButtonPunktgruppe.Enabled = loadPointsGroupsToCombobBox();
            // Must come before the horizon loading on the next line, which fills the combo only
            // when DGMActive is true.
            checkEasyDGMLicence();
            checkButtonHorizont.Enabled = loadEasyDGMHorizonsToComboBox();

            if (HeightInterpolation != null)
            {
                // Shows the current height with two decimals, e.g. 12.3456 becomes "12.35".
                textEditHeight.Text = string.Format("{0:0.00}", HeightInterpolation.HeightValue);
            }

            // Interpolation is the starting mode, so its button is checked and the tool is
            // switched to match.
            checkButtonInterpolation.Checked = true;
            HeightInterpolation.SetCalculationMode(HeightInterpolationTool.CalculationModes.Interpolation);
        }

        /// <summary>
        /// Check der Buttons
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkButton_Click(object sender, EventArgs e)
        {
            CheckButton cb = (CheckButton)sender;
            // Unchecks the other buttons through the shared helper, so only the clicked one stays
            // checked.
            CheckButtonListe.ForEach(c =>
            {
                if (c != cb)
                {
                    lorsaTra.Common.AccordionControlHelper.ResetCheck(c);
                }
            });

            if (cb == checkButtonInterpolation)
            {
                // Moves the coloured bar inside groupControl1 to the X of the chosen layout item
                // while keeping its Y, marking the active mode.
                pictureBoxButton.Location = new Point(layoutControlItemInterpolation.Location.X, pictureBoxButton.Location.Y);
                // Interpolation needs no extra input, so all three editor rows are hidden.
                layoutControlItemHoehe.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlItemComboPunktgruppe.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlItemComboHorizont.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                HeightInterpolation.SetCalculationMode(HeightInterpolationTool.CalculationModes.Interpolation);
                return;
            }

            if (cb == checkButtonEingabe)
            {
                pictureBoxButton.Location = new Point(layoutControlItemEingabe.Location.X, pictureBoxButton.Location.Y);
                // Only the height text row is shown; its value is used as the fixed height.
                layoutControlItemHoehe.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                layoutControlItemComboPunktgruppe.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlItemComboHorizont.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                HeightInterpolation.SetCalculationMode(HeightInterpolationTool.CalculationModes.FixValue);
                return;
            }

            if (cb == checkButtonHorizont)
            {
                pictureBoxButton.Location = new Point(layoutControlItemComboHorizont.Location.X, pictureBoxButton.Location.Y);
                layoutControlItemHoehe.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlItemComboPunktgruppe.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlItemComboHorizont.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

                HeightInterpolation.SetCalculationMode(HeightInterpolationTool.CalculationModes.Horizon);
                return;
            }

            if (cb == checkButtonPunktgruppe)
            {
                pictureBoxButton.Location = new Point(layoutControlItemComboPunktgruppe.Location.X, pictureBoxButton.Location.Y);
                layoutControlItemHoehe.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlItemComboPunktgruppe.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                layoutControlItemComboHorizont.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                HeightInterpolation.SetCalculationMode(HeightInterpolationTool.CalculationModes.PointGroup);
                return;
            }
        }

        /// <summary>
        /// lädt die Punktgruppen in die Combobox
        /// </summary>
        /// <returns></returns>
        private bool loadPointsGroupsToCombobBox()
        {
            if (DesignMode == true)
            {
                return false;
            }

            // Cleared before filling so the list reflects the current project's point groups.
            comboBoxEditPunktgruppe.Properties.Items.Clear();

            if (projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.PointGroupList.Count > 0)
            {
                comboBoxEditPunktgruppe.Properties.Items.AddRange(projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.PointGroupList.ToArray());
                // Selecting index 0 raises SelectedIndexChanged, which hands the first point group
                // to the tool right away.
                comboBoxEditPunktgruppe.SelectedIndex = 0;
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// lädt die Horizonte in die Combobox
        /// </summary>
        /// <returns></returns>
        private bool loadEasyDGMHorizonsToComboBox()
        {
            if (DesignMode == true)
            {
                return false;
            }

            if (DGMActive == true)
            {
                // The list comes from the DGM module and is only fetched when the licence check
                // succeeded.
                DGMList = dgmModuleInterface._Instance.GetHorizonList();
                DGMList.ForEach(x =>
                {
                    var i = comboBoxEditHorizont.Properties.Items.Add(x);
                });

                // Returns true only if at least one horizon was added; with none, the horizon
                // button stays disabled.
                if (comboBoxEditHorizont.Properties.Items.Count > 0)
                {
                    // Raises SelectedIndexChanged, so the first horizon is passed to the tool
                    // immediately.
                    comboBoxEditHorizont.SelectedIndex = 0;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// prüft die easyDGM-Lizenz
        /// </summary>
        /// <returns></returns>
        private bool checkEasyDGMLicence()
        {
            if (DesignMode == true)
            {
                return false;
            }

            // Reset before validating so a failed check leaves DGMActive false.
            DGMActive = false;
            if (easyLC.LicenceManager.Instance.ValidateAndEnsureModuleLicense(easyLC.ModuleRegistry.easyDGM).Success == true)
            {
                DGMActive = true;
            }

            // The horizon combo row is enabled only with a valid easyDGM licence.
            layoutControlItemComboHorizont.Enabled = DGMActive;
            return DGMActive;
        }

        /// <summary>
        /// setzt den Wert in das Interpolationstool
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textEditHeight_EditValueChanged(object sender, EventArgs e)
        {
            // Text that does not parse as a number leaves the tool's HeightValue at its previous
            // value.
            if (double.TryParse(textEditHeight.Text, out double height) == true)
            {
                HeightInterpolation.HeightValue = height;
            }
        }

        /// <summary>
        /// setzt die Punktgruppe in das Interpolationstool
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxEditPunktgruppe_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A selection of -1 yields a null SelectedItem, which is passed on as a null point
            // group.
            HeightInterpolation.PointGroup = (CommonDataPointGroupBase)comboBoxEditPunktgruppe.SelectedItem;
        }

        /// <summary>
        /// setzt den Horizont in das Interpolationstool
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxEditHorizont_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Casts the selected list entry to the horizon interface the tool expects.
            HeightInterpolation.Horizon = (isl_interface_dgmHorizon)comboBoxEditHorizont.SelectedItem;
        }
    }
}
