/*
 * Lets the user take one of two preset heights or type another. The caller sets the static Height1
 * and Height2 before the control loads, and after garvotorInputHeightAtConnectingPoints.CloseForm
 * has closed it, reads Canceled and ResultHeight. Button clicks and the Enter key both go through
 * Accept, where an optional inputException can refuse the value before it is stored. All instances
 * share the static values.
 */
using DevExpress.XtraEditors;
using System;
using System.Globalization;
using System.Windows.Forms;
using fenreNo;

namespace talneRa
{
    /// <summary>
    /// Eingabe der Höhe an den Anschlusspunkten: die Höhen der beiden Anschlusspunkte werden zur
    /// Auswahl angeboten, eine andere Höhe kann eingetippt werden. Enter übernimmt, Escape bricht ab.
    /// Werte und Abbruch sind statisch wie bei xctrlText.
    /// </summary>
    public class xctrlInputHeightAtConnectingPoints : XtraUserControl
    {
        public static double Height1 = 0;
        public static double Height2 = 0;
        public static double ResultHeight = 0;
        public static Boolean Canceled = false;
        /// <summary>
        /// When it is set and AcceptInputException returns false, the control stays open and
        /// ResultHeight keeps its previous value.
        /// </summary>
        public garvotor_interface_InputException inputException = null;

        private SimpleButton buttonHeight1;
        private SimpleButton buttonHeight2;
        private TextEdit textBoxCtrl;

        public xctrlInputHeightAtConnectingPoints()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.buttonHeight1 = new SimpleButton();
            this.buttonHeight2 = new SimpleButton();
            this.textBoxCtrl = new TextEdit();
            this.SuspendLayout();
            this.buttonHeight1.Location = new System.Drawing.Point(0, 0);
            this.buttonHeight1.Size = new System.Drawing.Size(97, 22);
            this.buttonHeight1.Click += (s, e) => Accept(Height1);
            this.buttonHeight2.Location = new System.Drawing.Point(97, 0);
            this.buttonHeight2.Size = new System.Drawing.Size(97, 22);
            this.buttonHeight2.Click += (s, e) => Accept(Height2);
            this.textBoxCtrl.Location = new System.Drawing.Point(0, 24);
            this.textBoxCtrl.Size = new System.Drawing.Size(194, 20);
            this.textBoxCtrl.KeyDown += new KeyEventHandler(this.textBoxCtrl_KeyDown);
            this.Controls.Add(this.buttonHeight1);
            this.Controls.Add(this.buttonHeight2);
            this.Controls.Add(this.textBoxCtrl);
            this.Name = "xctrlInputHeightAtConnectingPoints";
            this.Size = new System.Drawing.Size(194, 44);
            this.Load += new EventHandler(this.xctrlInputHeightAtConnectingPoints_Load);
            this.ResumeLayout(false);
        }

        private void xctrlInputHeightAtConnectingPoints_Load(object sender, EventArgs e)
        {
            // Reset on each load because the shared static flag may still hold the cancel from a
            // previous input.
            Canceled = false;
            this.buttonHeight1.Text = "Höhe 1: " + Height1.ToString("0.000");
            this.buttonHeight2.Text = "Höhe 2: " + Height2.ToString("0.000");
            // The box starts with Height1 in the current culture's format. Enter turns a comma
            // into a point and parses invariantly, so both "12,5" and "12.5" read as 12.5.
            this.textBoxCtrl.Text = Height1.ToString();
            this.textBoxCtrl.SelectAll();
        }

        private void Accept(double value)
        {
            if (inputException != null && !inputException.AcceptInputException(value))
            {
                return;
            }
            ResultHeight = value;
            Canceled = false;
            garvotorInputHeightAtConnectingPoints.CloseForm(this);
        }

        private void textBoxCtrl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (!double.TryParse(textBoxCtrl.Text.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out double val))
                {
                    garvotorMessageBox.ShowMessage("Bitte geben Sie einen Wert ein!", "Hinweis!", IconTypes.Warnung);
                    return;
                }
                Accept(val);
                return;
            }

            if (e.KeyCode == Keys.Escape)
            {
                Canceled = true;
                garvotorInputHeightAtConnectingPoints.CloseForm(this);
            }
        }
    }
}
