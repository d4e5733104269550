using System;
using System.Drawing;
using DevExpress.XtraEditors;
using garvotor_Imagemanagement;
using torvaRel;
using talneRa;

namespace lorsaTra
{
    public partial class xctrlBasisPunktnummerPruefung : XtraUserControl
    {
        /// <summary>
        ///     Doppelgänger
        /// </summary>
        private static xctrlBasisPunktnummerPruefung _instance;

        public localCommonDataPointCheckDialog uiconnection;

        public xctrlBasisPunktnummerPruefung(bool testExistingNumber)
        {
            InitializeComponent();
            // The static instance must be set before the connection is established, since
            // callbacks into DisplayGroupData go through _Instance.
            _Instance = this;
            uiconnection = new localCommonDataPointCheckDialog();
            uiconnection.EstablishConnection(testExistingNumber);
        }

        public class localCommonDataPointCheckDialog : CommonDataPointCheckDialog
        {
            public localCommonDataPointCheckDialog()
            {
                
            }

            public override void DisplayGroupData(int pointcount)
            {
                // Calls are forwarded to whichever control was constructed last, because _Instance
                // is overwritten by every constructor.
                _Instance.DisplayGroupData(pointcount);
            }
        }

        /// <summary>
        ///     ARBEITEN MIT DER INSTANZ DES DIALOGS ÜBER _Instance STATT ÜBER new
        /// </summary>
        public static xctrlBasisPunktnummerPruefung _Instance
        {
            set => _instance = value;
            get => _instance;
        }

        #region methods

        /// <summary>
        ///     SET ICONS ON BUTTONS
        /// </summary>
        private void setIcons()
        {
            but_Importieren.ImageOptions.Image = Management._Instance.GetImage("Button.OK.32x32.png", true, 24, 24);
            but_Abbrechen.ImageOptions.Image = Management._Instance.GetImage("Button.Cancel.32x32.png", true, 24, 24);
        }
        #endregion

        #region events

        /// <summary>
        ///     TAKE INPUT FORM VALUES OVER TO COMMON DATA
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// </summary>
        private void but_Importieren_Click(object sender, EventArgs e)
        {
            // Import goes ahead only when no duplicate names remain. Otherwise the dialog stays
            // open with the error text showing.
            if (!isPointnumberError())
            {
                // Since isPointnumberError has already pushed the modes, this call pushes them
                // again just before the perform function runs.
                SetPerformModi();
                uiconnection.CallPerformFunction();
                // Beenden des dialogs nach dem Speichern
                frmDialog.CloseForm(this);
            }
        }

        /// <summary>
        ///     CLOSE THE FORM AFTER PUSHING A BUTTON
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// </summary>
        private void but_Abbrechen_Click(object sender, EventArgs e)
        {
            // Exit Dialog-Routine
            uiconnection.CallCancelFunction();
            frmDialog.CloseForm(this);
        }

        /// <summary>
        ///     VALUE CHANGED EVENT FOR NEW POINTNUMBER
        /// </summary>
        /// <param name="sender">The object, that sends the event.</param>
        /// <param name="e">The EventArgs, that contains the event data.</param>
        private void spinEdit_NeuvergabePunktnummer_EditValueChanged(object sender, EventArgs e)
        {
            // Only the side effect matters here: modes are pushed, the counters are refreshed and
            // the error text is updated. The result is thrown away.
            var dummy = isPointnumberError();
        }

        /// <summary>
        ///     VALUE CHANGED EVENT FOR COMBOBOX NEW POINTNUMBER
        /// </summary>
        /// <param name="sender">The object, that sends the event.</param>
        /// <param name="e">The EventArgs, that contains the event data.</param>
        private void comboBox_AnzahlNeuerPunktnummer_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected index is cast with the same +1 offset used in SetPerformModi, so index 0
            // is passed as mode value 1 here.
            uiconnection.FindNextPointnumber((CommonDataPointCheckDialog.PerformModeNewPointDef)(comboBox_AnzahlNeuerPunktnummer.SelectedIndex + 1));
            // Setting the text raises EditValueChanged on the spin edit, which reruns the
            // duplicate check.
            spinEdit_NeuvergabePunktnummer.Text = uiconnection.NextNewPointnumber.ToString();
        }

        /// <summary>
        ///     VALUE CHANGED EVENT FOR COMBOBOX USED POINTNUMBER
        /// </summary>
        /// <param name="sender">The object, that sends the event.</param>
        /// <param name="e">The EventArgs, that contains the event data.</param>
        private void comboBox_AnzahlVorhandenerPunktnummer_SelectedIndexChanged(object sender, EventArgs e)
        {
            spinEdit_NeuvergabePunktnummer.Enabled = true;
            if (uiconnection.GetNewGroupFlag())
            {
                // Prerequisite: Create new Point ID with group info is set
                if (comboBox_AnzahlVorhandenerPunktnummer.SelectedIndex + 1 == (int)CommonDataPointCheckDialog.PerformModeUsedPointDef.ImportWithPrefixOnly)
                {
                    // Group ID should be set manually by the user
                    spinEdit_NeuvergabePunktnummer.Enabled = false;
                }
            }
        }

        private void textEdit_NeuvergabePrefix_EditValueChanged(object sender, EventArgs e)
        {
            SetNewPointPrefix();
            var dummy = isPointnumberError();
        }

        /// <summary>
        ///     ON FORM LOAD > TAKE DATA FROM COMMON DATA
        /// </summary>
        /// <param name="sender">The object, that sends the event.</param>
        /// <param name="e">The EventArgs, that contains the event data.</param>
        private void xctrlBasisPunktnummerPruefung_Load(object sender, EventArgs e)
        {
            setIcons();

            // Setting the index raises SelectedIndexChanged, so FindNextPointnumber runs before
            // the spin edit is filled on the next lines.
            comboBox_AnzahlNeuerPunktnummer.SelectedIndex = 0;
            comboBox_AnzahlOhnePunktnummer.SelectedIndex = 0;
            comboBox_AnzahlVorhandenerPunktnummer.SelectedIndex = 0;
            spinEdit_NeuvergabePunktnummer.Text = uiconnection.NextNewPointnumber.ToString();
            DisplayCounterData();
        }

        /// <summary>
        /// zeigt Anzahl der gewählten Punktgruppe an
        /// </summary>
        /// <param name="pointcount">Anz. Punkte in der Gruppe</param>
        public void DisplayGroupData(int pointcount)
        {
            // This overwrites the total with the group count until DisplayCounterData runs again.
            tb_AnzahlGesamt.Text = pointcount.ToString();
        }

        /// <summary>
        /// Anzahl der Punktkategorien anzeigen
        /// </summary>
        public void DisplayCounterData()
        {
            tb_AnzahlGesamt.Text = uiconnection.TotalPointCount.ToString();
            tb_AnzahlNeuerPunktnummer.Text = uiconnection.NewPointCount.ToString();
            tb_AnzahlVorhandenerPunktnummer.Text = uiconnection.UsedPointCount.ToString();
            tb_AnzahlOhnePunktnummer.Text = uiconnection.UnnamedPointCount.ToString();
        }

        /// <summary>
        /// Modi aus ui Elementen beziehen
        /// </summary>
        public void SetPerformModi()
        {
            // Each combo index is one below its mode value, so index 0 maps to mode 1. The item
            // order in the designer must match the enum order, or a different mode is stored.
            uiconnection.PerformModeNewPoint = (CommonDataPointCheckDialog.PerformModeNewPointDef)(comboBox_AnzahlNeuerPunktnummer.SelectedIndex + 1);
            uiconnection.PerformModeUsedPoint = (CommonDataPointCheckDialog.PerformModeUsedPointDef)(comboBox_AnzahlVorhandenerPunktnummer.SelectedIndex + 1);
            uiconnection.PerformModeUnnamedPoint = (CommonDataPointCheckDialog.PerformModeUnnamedPointDef)(comboBox_AnzahlOhnePunktnummer.SelectedIndex + 1);
            // A spin edit text that does not parse as a number goes to ParseValue unchecked, and
            // its result is truncated to int.
            uiconnection.NextNewPointnumber = (int)talneRa.formatTool.ParseValue(spinEdit_NeuvergabePunktnummer.Text);
            SetNewPointPrefix();
        }

        /// <returns>false if every is okay with pointnumbers</returns>
        private bool isPointnumberError()
        {
            // Every check first pushes the current modes, start number and prefix into
            // uiconnection, so CheckPointNames counts with what the user sees now and not with the
            // previous values.
            SetPerformModi();
            uiconnection.CheckPointNames(true);
            DisplayCounterData();
            textEdit_NeuvergabePrefix.ErrorText = "";
            spinEdit_NeuvergabePunktnummer.ErrorText = "";
            // The prefix error wins. A name error is shown only when no prefix error exists, and
            // both use the prefix field, so the spin edit's error text stays empty after this
            // method.
            if (uiconnection.ErrorPointCountPrefix > 0)
            { 
                textEdit_NeuvergabePrefix.ErrorText = "Es besitzen " + uiconnection.ErrorPointCountPrefix.ToString() + " Punkte doppelte Namen";
                textEdit_NeuvergabePrefix.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleLeft;
                return true;
            }
            if (uiconnection.ErrorPointCountName > 0)
            {
                textEdit_NeuvergabePrefix.ErrorText = "Es besitzen " + uiconnection.ErrorPointCountName.ToString() + " Punkte doppelte Namen";
                textEdit_NeuvergabePrefix.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleLeft;
                return true;
            }
            return false;
        }

        private void SetNewPointPrefix()
        {
            // The prefix may be empty, because the field is optional.
            uiconnection.NewPointPrefix = this.textEdit_NeuvergabePrefix.Text;
        }
        #endregion
    }
}
