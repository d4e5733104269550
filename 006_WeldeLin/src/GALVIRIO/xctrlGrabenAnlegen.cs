/*
 * Collects a name, a trench type and, for one type, a slope in percent, and passes them to
 * Fachkonzept.createGraben when OK is clicked. A single shared instance is reached through
 * _Instance. On Load the combo box is filled from the Grabentyp enum and set to its first entry,
 * which raises the selection handler; that handler stores the type in gtVal and shows the slope
 * field only for abgeboescht. The click handler acts on gtVal, so the type used is whatever the
 * combo box last reported.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using MELSANOR;


namespace GALVIRIO
{
    public sealed partial class xctrlGrabenAnlegen : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Created lazily on first access to _Instance; the constructor is private, so this
        /// property is the only way to obtain the control.
        /// </summary>
        private static xctrlGrabenAnlegen instance = null;
         private GARVOTOR_GRABEN.Grabentyp gtVal;
        

        private xctrlGrabenAnlegen()
        {
            InitializeComponent();
            setIcons();
        }

        public static xctrlGrabenAnlegen _Instance
        {
            get 
            {
                if (instance == null)
                {
                    instance = new xctrlGrabenAnlegen();
                }
                return instance;
            }
        }

        private void setIcons()
        {
            simpleButtonOK.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("Navigate_Ok.ico", true, 24, 24);
        }

        private void xctrlGrabenAnlegen_Load(object sender, EventArgs e)
        {
            // Items are added in enum order so that a combo box index can later be cast straight
            // back to Grabentyp.
            foreach (GARVOTOR_GRABEN.Grabentyp g in Enum.GetValues(typeof(GARVOTOR_GRABEN.Grabentyp)))
            {
                int idx = comboBoxEditAuspraegung.Properties.Items.Add(g.ToString().Replace("MELSANOR.GARVOTOR_GRABEN.Grabentyp.", ""));
            }
            comboBoxEditAuspraegung.SelectedIndex = 0;
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            double dbltemp = 0.0;
            bool errorFound = false;

            // Commas become dots before parsing with the invariant culture, so "12,5" and "12.5"
            // both give 12.5; the value is then accepted only from 0 to 100 inclusive.
            if (!double.TryParse(textEditSteigung.Text.Replace(",", "."), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dbltemp))
            {
                textEditSteigung.ErrorText = "Der Wert für die Steigung muss eine positive Zahl sein.";
                textEditSteigung.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
                errorFound = true;
            }
            else if (dbltemp < 0.0)
            {
                textEditSteigung.ErrorText = "Der Wert für die Steigung muss eine positive Zahl sein.";
                textEditSteigung.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
                errorFound = true;
            }
            else if (dbltemp > 100.0)
            {
                textEditSteigung.ErrorText = "Der Wert für die Steigung darf nicht größer als 100% sein.";
                textEditSteigung.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
                errorFound = true;
            }


            if (gtVal == GARVOTOR_GRABEN.Grabentyp.standard)
            {
                GARVOTOR_GRABEN neuerGraben = Fachkonzept._Instance.createGraben(
                    textEditName.Text,
                    this.gtVal,
                    0.0);
            }
            else if (gtVal == GARVOTOR_GRABEN.Grabentyp.abgeboescht)
            {
                // Only this type stops on a slope error; standard and frei go ahead regardless of
                // errorFound and pass 0.0 as slope.
                if (errorFound) { return; }

                GARVOTOR_GRABEN neuerGraben = Fachkonzept._Instance.createGraben(
                    textEditName.Text,
                    this.gtVal,
                    dbltemp);
            }
            else if (gtVal == GARVOTOR_GRABEN.Grabentyp.frei)
            {
                GARVOTOR_GRABEN neuerGraben = Fachkonzept._Instance.createGraben(
                                                    textEditName.Text,
                                                    this.gtVal,
                                                    0.0);
                // For frei the area data panel is disabled and point construction for the trench
                // type is started.
                xctrlFlaechendaten._Instance.Enabled = false;
                Fachkonzept._Instance.ShowPointKonstruction(typeof(GARVOTOR_GRABEN));
            }
        }

        private void comboBoxEditAuspraegung_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The cast treats the combo index as the enum value, so type and index match only
            // while Grabentyp values run 0, 1, 2 and so on in declaration order.
            this.gtVal = (GARVOTOR_GRABEN.Grabentyp)comboBoxEditAuspraegung.SelectedIndex;
            if (gtVal == GARVOTOR_GRABEN.Grabentyp.abgeboescht)
            { lc_textEditSteigung.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always; }
            else { lc_textEditSteigung.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never; }
        }
    }
}
