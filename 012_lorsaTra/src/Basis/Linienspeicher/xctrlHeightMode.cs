/*
 * Lets the user choose where line heights (Z values) come from: points, a fixed typed value, text,
 * a DGM horizon or, in the dialog, a point source. The control runs in one of two roles chosen by
 * _isDialog before Load: embedded, where each button click writes the mode straight into
 * baseModuleLineEdit._Instance.HeightMode and ZModeMainControl, or dialog, where a click records
 * the mode only in the static ZModeDialog. Load fills the button list and then starts the role by
 * programmatically clicking a button, so checkButtonsHeight_Click sets the first state. Static
 * fields carry DGM availability, the last modes and the dialog's input value across instances.
 */
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using lorsaTra.Common;
using torvaRel;
using veltaNia.garvotor_commonUI;
using bridaVik;
using bridaVik.DataStructures;
using garvotor_Imagemanagement;
using caltaBex;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace lorsaTra.Basis.Linienspeicher
{
    public partial class xctrlHeightMode : XtraUserControl
    {
        public static CommonDataNamedPointGroupInternal PointGroup { get; set; } = null;
        /// <summary>
        /// Set only by checkDGMHorizons: true when the DGM module reports at least one horizon.
        /// PrepareDialog and loadDGMHorizonsToComboBox read it without querying again, so they see
        /// whatever the last check found, or false if none has run.
        /// </summary>
        private static bool _dgmActive = false;
        /// <summary>
        /// Cached horizon list, refreshed from the DGM module by checkDGMHorizons and by
        /// loadDGMHorizonsToComboBox.
        /// </summary>
        private static List<dgmHorizon> dgmList = new List<dgmHorizon>();
        /// <summary>
        /// Filled in Load; the click handler walks it to reset every button before applying the new
        /// mode.
        /// </summary>
        private List<CheckButton> checkButtonListe = new List<CheckButton>();
        /// <summary>
        /// Must be set before Load, which picks PrepareEmbedded or PrepareDialog from it;
        /// getCurrentHeightMode also branches on it.
        /// </summary>
        public bool _isDialog = false;
        /// <summary>
        /// Mode last chosen in the embedded control; dialog clicks also copy the module's current
        /// HeightMode into it.
        /// </summary>
        public static ixderen.LineDataFunctions.baseModuleLineEdit.ZModeDef ZModeMainControl = ixderen.LineDataFunctions.baseModuleLineEdit.ZModeDef.IsNull;
        /// <summary>
        /// Mode picked in the dialog; embedded clicks and ResetZModeDialog set it back to IsNull.
        /// </summary>
        public static ixderen.LineDataFunctions.baseModuleLineEdit.ZModeDef ZModeDialog = ixderen.LineDataFunctions.baseModuleLineEdit.ZModeDef.IsNull;
        /// <summary>
        /// In the dialog role, selects the edit start (Punkte or Fixed) rather than the insert
        /// start (Fixed only).
        /// </summary>
        public bool _isEditMode = false;
        /// <summary>
        /// Shown in the height field when the dialog opens; in edit mode a nonzero value starts the
        /// dialog on Fixed.
        /// </summary>
        public static double dialogInputValue = 0;

        public xctrlHeightMode()
        {
            InitializeComponent();

            if (DesignMode)
                return;

            UiExtensions.SetCheckButtonStyles(this);
        }

        private void xctrlHeightMode_Load(object sender, EventArgs e)
        {
            if (DesignMode)
                return;

            setIcons();

            //Dialog oder Standarcontrol ?
            AddButtonsToList();
            // Both rows start hidden; the click handler shows the input row for Fixed and the
            // horizon row for DGM.
            layoutControlItemHorizon.Visibility = LayoutVisibility.Never;
            layoutControlItemInput.Visibility = LayoutVisibility.Never;
            SetTextEditMask();

            if (_isDialog == false)
            {
                PrepareEmbedded();
                return;
            }

            PrepareDialog();
        }

        private void PrepareEmbedded()
        {
            layoutControlItemPunkte.Visibility = LayoutVisibility.Always;
            layoutControlItemPointSource.Visibility = LayoutVisibility.Never;
            lcPointSource.Visibility = LayoutVisibility.Never;

            ixderen.LineDataFunctions.baseModuleLineEdit._Instance.SetPointLink = true;
            layoutControlItemPunkte.Text = "Punkte";
            // Queries the DGM module now, so the DGM button is enabled only when at least one
            // horizon exists.
            enableDGMButton(checkDGMHorizons());
            // Goes through checkButtonsHeight_Click, which sets the module to ByInput and stores
            // it in ZModeMainControl.
            checkButtonPunkte.PerformClick();
        }

        private void PrepareDialog()
        {
            // ToString and the later double.TryParse in GetLineHeight both use the current
            // culture, so the value reads back the same way.
            textEditHoehe.Text = dialogInputValue.ToString();
            setFocusOnFixHeightInputField();
            // Relies on _dgmActive from an earlier checkDGMHorizons call, for example by the
            // embedded control.
            checkButtonDGM.Enabled = _dgmActive;
            layoutControlItemPointSource.Visibility = LayoutVisibility.Always;
            layoutControlItemDGM.Visibility = LayoutVisibility.Always;
            layoutControlItemHorizon.Visibility = LayoutVisibility.Always;
            // Setting index 0 raises SelectedIndexChanged, which makes the first point group the
            // project's current and interpolation group.
            comboBoxPointSource.Properties.Items.AddRange(projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.PointGroupList.ToArray());
            comboBoxPointSource.SelectedIndex = 0;

            //Bearbeitungs-Mode instantiiert das Control
            if (_isEditMode)
            {
                layoutControlItemPunkte.Visibility = LayoutVisibility.Always;
                ixderen.LineDataFunctions.baseModuleLineEdit._Instance.SetPointLink = true;
                layoutControlItemPunkte.Text = "Punkte";
                // A nonzero value means a fixed height was supplied, e.g. 12.5 starts on Fixed
                // while 0 starts on Punkte.
                if (dialogInputValue != 0)
                {
                    checkButtonFixed.PerformClick();
                }
                else
                {
                    checkButtonPunkte.PerformClick();
                }

                return;
            }

            // Einfügen Mode
            layoutControlItemPunkte.Text = "Punkte";
            // Insert mode hides the Punkte choice and starts on Fixed.
            layoutControlItemPunkte.Visibility = LayoutVisibility.Never;
            checkButtonFixed.PerformClick();
            setFocusOnFixHeightInputField();
        }

        private void AddButtonsToList()
        {
            checkButtonListe.Add(checkButtonDGM);
            checkButtonListe.Add(checkButtonPunkte);
            checkButtonListe.Add(checkButtonTextwahl);
            checkButtonListe.Add(checkButtonFixed);
            checkButtonListe.Add(checkButtonPseudoDGM);
        }

        private void SetTextEditMask()
        {
            textEditHoehe.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            // Numeric mask with eight decimal places, also used for display, e.g. 12.5 shows as
            // 12.50000000.
            textEditHoehe.Properties.Mask.EditMask = "n8";
            textEditHoehe.Properties.Mask.UseMaskAsDisplayFormat = true;
        }

        /// <summary>
        /// Collapses the control to the height input alone, hiding the button row, marker strip,
        /// horizon and point-source rows, then forces IsFix and reports it to the module.
        /// </summary>
        private void setFixHeightOnly()
        {
            checkButtonFixed.PerformClick();
            layoutControlItem2.Visibility = LayoutVisibility.Never;
            layoutControlItem9.Visibility = LayoutVisibility.Never;
            layoutControlItemHorizon.Visibility = LayoutVisibility.Never;
            layoutControlItemPointSource.Visibility = LayoutVisibility.Never;
            lcPointSource.Visibility = LayoutVisibility.Never;
            layoutControlItemInput.Visibility = LayoutVisibility.Always;
            ZModeMainControl = ixderen.LineDataFunctions.baseModuleLineEdit.ZModeDef.IsFix;
            ixderen.LineDataFunctions.baseModuleLineEdit._Instance.setHeightStatus(ZModeMainControl);
        }

        private CommonDataNamedPointGroupInternal setPointGroup()
        {
            // Null passes through both casts; any other item type throws InvalidCastException. The
            // result becomes both the project's current group and the static interpolation group.
            var PointGroup = (CommonDataNamedPointGroupInternal)(CommonDataPointGroupBase)comboBoxPointSource.SelectedItem;
            projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.CurrentPointGroup = PointGroup;
            CommonDataPointSource.InterpolationPointgroup = PointGroup;
            return PointGroup;
        }

        private void setIcons()
        {
            // Images are scaled relative to the 48-pixel buttons, e.g. Point.png to 33x33,
            // Fixed.png to 43x43 and the text icon to 38x38.
            var size = 48;
            checkButtonTextwahl.ImageOptions.Image = Management._Instance.GetImage("texteditor2016.png", true, size - 10, size - 10);
            checkButtonPunkte.ImageOptions.Image = Management._Instance.GetImage("Point.png", true, size - 15, size - 15);
            checkButtonFixed.ImageOptions.Image = Management._Instance.GetImage("Fixed.png", true, size - 5, size - 5);
            checkButtonDGM.ImageOptions.Image = Management._Instance.GetImage("Horizons.png", true, 48, 48);
            checkButtonPseudoDGM.ImageOptions.Image = Management._Instance.GetImage("Amtk_final.png", true, size - 15, size - 15);
        }

        /// <summary>
        /// Embedded controls report ZModeMainControl, dialogs report ZModeDialog.
        /// </summary>
        public ixderen.LineDataFunctions.baseModuleLineEdit.ZModeDef getCurrentHeightMode()
        {
            if (_isDialog == false)
                return ZModeMainControl;

            return ZModeDialog;
        }

        public void setFixHeightValue(double zcoord)
        {
            checkButtonFixed.PerformClick();
            // Zero is treated as no value and leaves dialogInputValue unchanged. The field itself
            // is not updated here; PrepareDialog copies dialogInputValue into it.
            if (zcoord != 0)
            {
                dialogInputValue = zcoord;
            }
        }

        public void setFocusOnFixHeightInputField()
        {
            // Selecting all after focusing lets typing replace the whole value.
            textEditHoehe.Focus();
            textEditHoehe.SelectAll();
        }

        public void ResetZModeDialog()
        {
            ZModeDialog = ixderen.LineDataFunctions.baseModuleLineEdit.ZModeDef.IsNull;
        }

        public void enableDGMButton(bool isActive)
        {
            checkButtonDGM.Enabled = isActive;
        }

        public static bool checkDGMHorizons()
        {
            dgmList = dgmModuleInterface._Instance.GetHorizonList();
            if (dgmList.Count == 0)
            {
                _dgmActive = false;
            }
            else
            {
                _dgmActive = true;
            }
            return _dgmActive;
        }

        private void loadDGMHorizonsToComboBox()
        {
            if (_dgmActive)
            {
                dgmList = dgmModuleInterface._Instance.GetHorizonList();

                // Clearing first keeps repeated DGM clicks from adding the horizons twice; index 0
                // then becomes the module's active horizon.
                comboBoxEditHorizons.Properties.Items.Clear();
                foreach (var dgm in dgmList)
                {
                    int i = comboBoxEditHorizons.Properties.Items.Add(dgm);
                }

                comboBoxEditHorizons.SelectedIndex = 0;
                ixderen.LineDataFunctions.baseModuleLineEdit._Instance.Horizon = (dgmHorizon)comboBoxEditHorizons.SelectedItem;
            }
        }

        private void enableFromPointSequence(bool enabled)
        {
            ixderen.LineDataFunctions.baseModuleLineEdit._Instance.enableFromPointSequence(enabled);
        }

        private void checkButtonsHeight_Click(object sender, EventArgs e)
        {
            // Every one of the five buttons is wired to this handler in the designer, so the cast
            // holds for them.
            var button = (CheckButton)sender;

            foreach (CheckButton item in checkButtonListe)
            {
                AccordionControlHelper.ResetCheck(item);
            }

            //Default

            layoutControlItemDGM.Visibility = LayoutVisibility.Always;
            // Defaults for each click: the input, horizon and point-source rows hidden, to be
            // shown again by the matching branch.
            layoutControlItemInput.Visibility = LayoutVisibility.Never;
            layoutControlItemHorizon.Visibility = LayoutVisibility.Never;
            lcPointSource.Visibility = LayoutVisibility.Never;

            if (_isDialog == false)
            {
                // Standardcontrol
                if (button == checkButtonPunkte)
                {
                    // The coloured strip pictureBox1 marks the active button by taking that layout
                    // item's X and keeping its own Y, e.g. X 63 for Fixed.
                    var p = new System.Drawing.Point(layoutControlItemPunkte.Location.X, pictureBox1.Location.Y);
                    pictureBox1.Location = p;
                    ixderen.LineDataFunctions.baseModuleLineEdit._Instance.HeightMode = ixderen.LineDataFunctions.baseModuleLineEdit.ZModeDef.ByInput;
                    ixderen.LineDataFunctions.baseModuleLineEdit._Instance.SetPointLink = true;
                    enableFromPointSequence(true);
                }
                else if (button == checkButtonFixed)
                {
                    // festergehobene Höhe
                    var p = new System.Drawing.Point(layoutControlItemFixed.Location.X, pictureBox1.Location.Y);
                    pictureBox1.Location = p;
                    layoutControlItemInput.Visibility = LayoutVisibility.Always;
                    setFocusOnFixHeightInputField();
                    ixderen.LineDataFunctions.baseModuleLineEdit._Instance.HeightMode = ixderen.LineDataFunctions.baseModuleLineEdit.ZModeDef.IsFix;
                    enableFromPointSequence(true);
                }
                else if (button == checkButtonTextwahl)
                {
                    var p = new System.Drawing.Point(layoutControlItemText.Location.X, pictureBox1.Location.Y);
                    pictureBox1.Location = p;
                    ixderen.LineDataFunctions.baseModuleLineEdit._Instance.HeightMode = ixderen.LineDataFunctions.baseModuleLineEdit.ZModeDef.ByText;
                    enableFromPointSequence(false);
                }
                else if (button.Name == "checkButtonDGM")
                {
                    var p = new System.Drawing.Point(layoutControlItemDGM.Location.X, pictureBox1.Location.Y);
                    pictureBox1.Location = p;

                    loadDGMHorizonsToComboBox();

                    layoutControlItemHorizon.Visibility = LayoutVisibility.Always;
                    // Selecting index 0 again raises comboBoxEditHorizons_SelectedIndexChanged,
                    // which also sets the module's horizon.
                    comboBoxEditHorizons.SelectedIndex = 0;
                    ixderen.LineDataFunctions.baseModuleLineEdit._Instance.HeightMode = ixderen.LineDataFunctions.baseModuleLineEdit.ZModeDef.ByHorizon;
                    ixderen.LineDataFunctions.baseModuleLineEdit._Instance.Horizon = (dgmHorizon)comboBoxEditHorizons.SelectedItem;

                    enableFromPointSequence(true);
                }
                // The embedded control owns the module's mode: it stores it, clears any dialog
                // choice and reports the status. The PseudoDGM button, hidden in this role,
                // matches no branch and leaves the module's mode unchanged.
                ZModeMainControl = ixderen.LineDataFunctions.baseModuleLineEdit._Instance.HeightMode;
                ZModeDialog = ixderen.LineDataFunctions.baseModuleLineEdit.ZModeDef.IsNull;
                ixderen.LineDataFunctions.baseModuleLineEdit._Instance.setHeightStatus(ZModeMainControl);
            }
            else
            {
                //Dialog
                ZModeMainControl = ixderen.LineDataFunctions.baseModuleLineEdit._Instance.HeightMode;
                if (button == checkButtonFixed)
                {
                    layoutControlItemInput.Visibility = LayoutVisibility.Always;
                    var p = new System.Drawing.Point(layoutControlItemFixed.Location.X, pictureBox1.Location.Y);
                    pictureBox1.Location = p;
                    setFocusOnFixHeightInputField();

                    ZModeDialog = ixderen.LineDataFunctions.baseModuleLineEdit.ZModeDef.IsFix;
                }
                else if (button == checkButtonTextwahl)
                {
                    var p = new System.Drawing.Point(layoutControlItemText.Location.X, pictureBox1.Location.Y);
                    pictureBox1.Location = p;

                    ZModeDialog = ixderen.LineDataFunctions.baseModuleLineEdit.ZModeDef.ByText;
                }
                else if (button == checkButtonDGM)
                {
                    var p = new System.Drawing.Point(layoutControlItemDGM.Location.X, pictureBox1.Location.Y);
                    pictureBox1.Location = p;

                    loadDGMHorizonsToComboBox();
                    layoutControlItemHorizon.Visibility = LayoutVisibility.Always;
                    comboBoxEditHorizons.SelectedIndex = 0;

                    ZModeDialog = ixderen.LineDataFunctions.baseModuleLineEdit.ZModeDef.ByHorizon;
                    ixderen.LineDataFunctions.baseModuleLineEdit._Instance.Horizon = (dgmHorizon)comboBoxEditHorizons.SelectedItem;
                }
                else if (button == checkButtonPunkte)
                {
                    var p = new System.Drawing.Point(layoutControlItemPunkte.Location.X, pictureBox1.Location.Y);
                    pictureBox1.Location = p;

                    ZModeDialog = ixderen.LineDataFunctions.baseModuleLineEdit.ZModeDef.ByInput;
                }
                else if (button == checkButtonPseudoDGM)
                {
                    // The point-source picker is shown only for this mode.
                    lcPointSource.Visibility = LayoutVisibility.Always;
                    var p = new System.Drawing.Point(layoutControlItemPointSource.Location.X, pictureBox1.Location.Y);
                    pictureBox1.Location = p;

                    ZModeDialog = ixderen.LineDataFunctions.baseModuleLineEdit.ZModeDef.ByPseudoHorizon;
                }
            }
        }

        private void comboBoxEditHorizons_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps the module's active horizon in step with the combo selection.
            ixderen.LineDataFunctions.baseModuleLineEdit._Instance.Horizon = (dgmHorizon)comboBoxEditHorizons.SelectedItem;
        }

        /// <summary>
        /// With default parsing in the current culture, group separators are accepted, so in an
        /// en-US culture a display of 1,234.50000000 gives 1234.5; text that does not parse gives
        /// 0.
        /// </summary>
        public double GetLineHeight()
        {
            var output = 0.0;
            var h = 0.0;
            if (double.TryParse(textEditHoehe.Text, out h))
                output = h;

            return output;
        }

        private void xctrlHeightMode_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                // Queued with BeginInvoke so the focus call runs after the visibility change has
                // been handled.
                BeginInvoke(new Action(() => setFocusOnFixHeightInputField()));
            }
        }

        private void comboBoxPointSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Called for its side effects: the selected group becomes the project's current group
            // and the interpolation group.
            var pointSource = setPointGroup();
        }
    }
}
