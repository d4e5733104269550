/*
 * User control for creating Putz bodies. On load it clears the working objects, loads the layer
 * selector for the Putz object type, and fills the combo box from HB_GeoPutz.Konstruktion. The
 * button handler needs a selected layer definition and then branches on the combo's index. It
 * either calls createInnenputzAtRaum once, or calls createInnenputzAtSegment repeatedly until it
 * returns false and then refreshes data and selection.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using solsaBex;
using garvotor_Imagemanagement;
using evneVio;

namespace evmeVia
{
    /// <summary>
    /// UI zum Anlegen von Putz-Körpern
    /// </summary>
    public partial class xctrlInnenputzAnlegen : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Working objects for the segment loop; each iteration creates fresh instances, and
        /// setValues clears them again.
        /// </summary>
        HB_Schicht currentPutz;
        HB_GeoPutz currentGeoPutz;
        public xctrlInnenputzAnlegen()
        {
            InitializeComponent();

            setIcons();

        }
        /// <summary>
        /// Setzt die ICons auf der Oberfläche.
        /// </summary>
        private void setIcons()
        {
            this.simpleButtonPickPutz.ImageOptions.Image = Management._Instance.GetImage("HB_Putz.png", true, 24, 24);
        }

        /// <summary>
        /// Läd Default-Werte
        /// </summary>
        private void xctrlInnenputzAnlegen_Load(object sender, EventArgs e)
        {
            setValues();
            fillComboBox();
        }

        /// <summary>
        /// Setzt die Daten.
        /// </summary>
        private void setValues()
        {
            this.currentPutz = null;
            currentGeoPutz = null;
            xctrlLayerSelectionPutz.loadLayerData(garvotor_interface_oberbauten3D_Definition.HB_ObjectType.Putz);
        }

        /// <summary>
        /// Befüllt die Combo-Box
        /// </summary>
        private void fillComboBox()
        {
            this.comboBoxEditKonstruktion.Properties.Items.Clear();
            foreach (HB_GeoPutz.Konstruktion val in Enum.GetValues(typeof(HB_GeoPutz.Konstruktion)))
            {
                // Underscores in enum names are shown as spaces. The click handler casts
                // SelectedIndex straight back to the enum, so item order must match the enum
                // values.
                this.comboBoxEditKonstruktion.Properties.Items.Add(val.ToString().Replace('_', ' '));
            }
            // Preselects the first construction type.
            this.comboBoxEditKonstruktion.SelectedIndex = 0;
        }


        /// <summary>
        /// Anlegen eines Putz-Körpers
        /// </summary>
        private void simpleButtonPickPutz_Click(object sender, EventArgs e)
        {
            garvotor_interface_oberbauten3D_oberbau oberbau = xctrlLayerSelectionPutz.GetSelectedLayerDef();

            bool create = true;
            // Without a selected layer definition, the selector shows an error and nothing is
            // created; otherwise any earlier error mark is cleared.
            if (oberbau == null)
            {
                xctrlLayerSelectionPutz.setError();
                create = false;
            }
            else
            {
                xctrlLayerSelectionPutz.removeError();
            }

            if (create)
            {
                HB_GeoPutz.Konstruktion con = (HB_GeoPutz.Konstruktion)this.comboBoxEditKonstruktion.SelectedIndex;

                switch (con)
                {
                    case HB_GeoPutz.Konstruktion.Putz_an_Raum:
                        Fachkonzept._Instance.createInnenputzAtRaum(oberbau.ID);
                        setValues();
                        break;
                    case HB_GeoPutz.Konstruktion.Putz_an_Raumsegment:
                        // Repeats segment creation until createInnenputzAtSegment returns false;
                        // setValues runs after every attempt, including the last, and also reloads
                        // the layer data.
                        while (create)
                        {
                            currentPutz = new HB_Schicht();
                            currentGeoPutz = new HB_GeoPutz();
                            if (!Fachkonzept._Instance.createInnenputzAtSegment(oberbau.ID, currentPutz, currentGeoPutz))
                            {
                                create = false;
                            }
                            setValues();
                        }
                        // Refresh happens once, after the loop ends.
                        Fachkonzept._Instance.refreshDataAndSelection();
                        break;
                    default:
                        break;
                }
            }
        }
    }
}
