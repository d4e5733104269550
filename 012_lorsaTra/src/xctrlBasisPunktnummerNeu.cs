/*
 * Shows the point counts supplied by a point-check connection and lets the user choose how points
 * with and without a number are handled, plus a start number and a prefix. The constructor stores
 * the instance in a static field and establishes the connection. Load then fills the two combo
 * boxes with enum values, and GetDisplayText turns those values into German labels. The rename
 * button copies all choices into the connection, runs CheckPointNames(true) and
 * CallPerformFunction, then closes the hosting dialog. Cancel calls CallCancelFunction instead.
 * The nested subclass routes DisplayGroupData callbacks back to the control through the static
 * instance.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using torvaRel;
using talneRa;
using garvotor_Imagemanagement;
using System.Windows.Forms;
using static lorsaTra.xctrlBasisPunktnummerNeu;

namespace lorsaTra
{
    public partial class xctrlBasisPunktnummerNeu : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Holds the most recently constructed control; if several exist, callbacks from any
        /// connection reach only the newest one.
        /// </summary>
        private static xctrlBasisPunktnummerNeu _instance;
        /// <summary>
        /// Connection to the point check logic that performs the renumbering.
        /// </summary>
        public localCommonDataPointCheckDialog uiconnection;

        /// <summary>
        /// The first and fourth constants carry the same text, so the "new numbers" option reads
        /// identically in both combo boxes.
        /// </summary>
        private const string CREATE_NEW_NUMBERS_WITH_PREFIX = "neue Nummern vergeben";
        private const string IMPORT_WITH_PREFIX_ONLY = "Präfix hinzufügen";
        private const string IMPORT_CANCELLED = "nicht verändern";
        private const string CREAT_NEW_NUMBERS = "neue Nummern vergeben";

        /// <summary>
        /// Creates the dialog and establishes the connection to the point check logic.
        /// </summary>
        /// <param name="testExistingNumber"></param>
        public xctrlBasisPunktnummerNeu(bool testExistingNumber)
        {
            InitializeComponent();
            // Set before the connection is created, so any DisplayGroupData call made from
            // EstablishConnection onward already finds this control.
            _Instance = this;

            uiconnection = new localCommonDataPointCheckDialog();
            uiconnection.EstablishConnection(testExistingNumber);
        }

        public static xctrlBasisPunktnummerNeu _Instance
        {
            get { return _instance; }
            set { _instance = value; }
        }

        /// <summary>
        /// Subclass whose only job is to forward the base class's DisplayGroupData override to the
        /// static instance, because the base holds no reference to this control.
        /// </summary>
        public class localCommonDataPointCheckDialog : CommonDataPointCheckDialog
        {
            public localCommonDataPointCheckDialog() : base()
            {
            }

            public override void DisplayGroupData(int pointcount)
            {
                _Instance.DisplayGroupData(pointcount);
            }
        }

        /// <summary>
        /// Sets up the icons of the dialog.
        /// </summary>
        private void setIcons()
        {
            this.but_Importieren.ImageOptions.Image = Management._Instance.GetImage("Importieren.16x16.png", true, 24, 24);
            this.but_Abbrechen.ImageOptions.Image = Management._Instance.GetImage("Cancel3.16x16.png", true, 24, 24);
        }

        /// <summary>
        /// The esteblishment of the connections is retrived and the action is performed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void but_Importieren_Click(object sender, System.EventArgs e)
        {
            // The mode for new points is fixed here; only the used and unnamed modes come from the
            // combo boxes.
            uiconnection.PerformModeNewPoint = CommonDataPointCheckDialog.PerformModeNewPointDef.ImportWithNewNumbersWithPrefix;
            // The unboxing cast works because Load put enum values, not strings, into the items. A
            // null SelectedItem would throw here, which is why Load preselects an entry and the
            // editor disables free text.
            uiconnection.PerformModeUsedPoint = (CommonDataPointCheckDialog.PerformModeUsedPointDef)comboBox_AnzahlVorhandenerPunktnummer.SelectedItem;
            uiconnection.PerformModeUnnamedPoint = (CommonDataPointCheckDialog.PerformModeUnnamedPointDef)comboBox_AnzahlOhnePunktnummer.SelectedItem;
            // Reads the spin editor's text rather than EditValue, mirroring how Load writes the
            // start number as text.
            uiconnection.NextNewPointnumber = (int)formatTool.ParseValue(spinEdit_NeuvergabePunktnummer.Text);
            uiconnection.NewPointPrefix = tb_Praefix.Text;
            uiconnection.IsRenamingFunction = true;
            // All settings must be assigned before the check and the perform call, which read them
            // from the connection.
            uiconnection.CheckPointNames(true);

            uiconnection.CallPerformFunction();
            // Closes only after the perform call returns, so the dialog stays open while
            // renumbering runs.
            frmDialog.CloseForm(this);
        }

        /// <summary>
        /// Cancel function
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void but_Abbrechen_Click(object sender, System.EventArgs e)
        {
            // Informs the connection of the cancellation before the dialog is closed.
            uiconnection.CallCancelFunction();
            frmDialog.CloseForm(this);
        }

        /// <summary>
        /// Basic display as decided
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void xctrlBasisPunktnummerPruefung_Load(object sender, System.EventArgs e)
        {
            setIcons();

            // setup of combo boxes / predefined selections
            int c = comboBox_AnzahlVorhandenerPunktnummer.Properties.Items.Add(
                CommonDataPointCheckDialog.PerformModeUsedPointDef.CreateNewNumbersWithPrefix);
            // Items are boxed enum values; their visible text comes from the CustomItemDisplayText
            // handler.
            int f = comboBox_AnzahlVorhandenerPunktnummer.Properties.Items.Add(
                CommonDataPointCheckDialog.PerformModeUsedPointDef.ImportWithPrefixOnly);
            int h = comboBox_AnzahlVorhandenerPunktnummer.Properties.Items.Add(
                CommonDataPointCheckDialog.PerformModeUsedPointDef.ImportCancelled);
            int l = comboBox_AnzahlOhnePunktnummer.Properties.Items.Add(
                CommonDataPointCheckDialog.PerformModeUnnamedPointDef.CreateNewNumbers);
            int o = comboBox_AnzahlOhnePunktnummer.Properties.Items.Add(
                CommonDataPointCheckDialog.PerformModeUnnamedPointDef.ImportCancelled);
            // Selecting by enum value matches the boxed item added above, giving each combo a
            // valid default before the user can press the rename button.
            comboBox_AnzahlVorhandenerPunktnummer.SelectedItem =
                CommonDataPointCheckDialog.PerformModeUsedPointDef.CreateNewNumbersWithPrefix;
            comboBox_AnzahlOhnePunktnummer.SelectedItem =
                CommonDataPointCheckDialog.PerformModeUnnamedPointDef.CreateNewNumbers;
            // pre fill text fields according to the form parameter
            tb_AnzahlGesamt.Text = uiconnection.TotalPointCount.ToString();
            tb_AnzahlVorhandenerPunktnummer.Text = uiconnection.UsedPointCount.ToString();
            tb_AnzahlOhnePunktnummer.Text = uiconnection.UnnamedPointCount.ToString();
            // The default start number is whatever the connection proposes, for example 1001 is
            // shown as "1001".
            spinEdit_NeuvergabePunktnummer.Text = uiconnection.NextNewPointnumber.ToString();
        }

        /// <summary>
        /// Dialog boilerplate
        /// </summary>
        /// <param name="pointcount"></param>
        public void DisplayGroupData(int pointcount)
        {
            // Overwrites only the total count; the used and unnamed fields keep the values written
            // in Load.
            tb_AnzahlGesamt.Text = pointcount.ToString();
        }

        /// <summary>
        /// Displaying neat text in combo boxes.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private string GetDisplayText(object value)
        {
            // Matches on the runtime enum type, so ImportCancelled from either enum yields "nicht
            // verändern". Any other value, including null, falls through to an empty string.
            switch (value)
            {
                case CommonDataPointCheckDialog.PerformModeUsedPointDef performModeUsedPointDef:
                    switch (performModeUsedPointDef)
                    {
                        case CommonDataPointCheckDialog.PerformModeUsedPointDef.ImportWithPrefixOnly:
                            return IMPORT_WITH_PREFIX_ONLY;
                        case CommonDataPointCheckDialog.PerformModeUsedPointDef.ImportCancelled:
                            return IMPORT_CANCELLED;
                        case CommonDataPointCheckDialog.PerformModeUsedPointDef.CreateNewNumbersWithPrefix:
                            return CREATE_NEW_NUMBERS_WITH_PREFIX;
                    }
                    break;

                case CommonDataPointCheckDialog.PerformModeUnnamedPointDef performModeUnnamedPointDef:
                    switch (performModeUnnamedPointDef)
                    {
                        case CommonDataPointCheckDialog.PerformModeUnnamedPointDef.CreateNewNumbers:
                            return CREAT_NEW_NUMBERS;
                        case CommonDataPointCheckDialog.PerformModeUnnamedPointDef.ImportCancelled:
                            return IMPORT_CANCELLED;
                    }
                    break;
            }

            return string.Empty;
        }

        #region MyRegion

        private void comboBox_Any_Properties_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            // Shared by both combo boxes; supplies the text shown in the closed editor.
            e.DisplayText = GetDisplayText(e.Value);
        }

        private void comboBox_Any_Properties_CustomItemDisplayText(object sender, CustomItemDisplayTextEventArgs e)
        {
            // Supplies the text for each entry in the dropdown list, using the same mapping as the
            // closed editor.
            e.DisplayText = GetDisplayText(e.Value);
        }

        #endregion MyRegion

    } //end of class
}
