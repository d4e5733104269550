/*
 * Shows one soil layer's extended properties in a fixed grid of nine text and combo editors, and
 * writes edited values back to the layer. setData clears the editors and fills each one whose name
 * matches a property of the layer; getData adds a string property to the layer for each editor
 * that is not empty. Property names come from the same langGarvotor string ids as the editor
 * captions, so both methods and the layout must use matching ids.
 */
using System.Text;
using System.Windows.Forms;
using selneVo;
using DevExpress.XtraEditors;

namespace briraVik.garvotor_soilLayers
{
    public partial class xCtrlExtendedData : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Property list last read from a layer; both setData and getData replace it.
        /// </summary>
        private PropertyList myList = null;

        public xCtrlExtendedData()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Empties every editor in the layout so values from a previously shown layer don't stay
        /// visible when the next layer lacks that property.
        /// </summary>
        private void clearControls()
        {
            foreach (Control ctrl in this.layoutControl1.Controls)
            {
                if (ctrl is TextEdit)
                {
                    ((TextEdit)ctrl).Text = "";
                }
                else if (ctrl is ComboBoxEdit)
                {
                    ((ComboBoxEdit)ctrl).Text = "";
                }
            }
        }

        public void setData(baseSoilLayer actLayer)
        {
            // Clearing comes before the null check, so a null layer leaves all editors blank.
            clearControls();

            if (actLayer == null)
            {
                return;
            }

            myList = actLayer.Properties.Get();

            // A property whose name matches no editor is ignored; if two properties share a name,
            // the later one in the list wins.
            foreach (PropertyBase item in myList.ListOfProperties)
            {
                if (item.Name == langGarvotor.GetString(85349))
                {
                    this.textEditBodengruppe.Text = item.GetValueString();
                }
                else if (item.Name == langGarvotor.GetString(86491))
                {
                    this.comboLagerungsdichte.Text = item.GetValueString();
                }
                else if (item.Name == langGarvotor.GetString(86522))
                {
                    this.comboKonsistenz.Text = item.GetValueString();
                }
                else if (item.Name == langGarvotor.GetString(86543))
                {
                    this.textTrenn.Text = item.GetValueString();
                }
                else if (item.Name == langGarvotor.GetString(85297))
                {
                    this.comboVerwitterung.Text = item.GetValueString();
                }
                else if (item.Name == langGarvotor.GetString(85274))
                {
                    this.comboGestein.Text = item.GetValueString();
                }
                else if (item.Name == langGarvotor.GetString(86568))
                {
                    this.textFarbe.Text = item.GetValueString();
                }
                else if (item.Name == langGarvotor.GetString(86579))
                {
                    this.textStModul.Text = item.GetValueString();
                }
                else if (item.Name == langGarvotor.GetString(86602))
                {
                    this.textLaga.Text = item.GetValueString();
                }
            }
        }

        /// <summary>
        /// Writes the editors back in a fixed order; actLayer must not be null.
        /// </summary>
        public void getData(ref baseSoilLayer actLayer)
        {
            myList = actLayer.Properties.Get();

            setProperty(actLayer, langGarvotor.GetString(85349), this.textEditBodengruppe.Text);
            setProperty(actLayer, langGarvotor.GetString(86491), this.comboLagerungsdichte.Text);
            setProperty(actLayer, langGarvotor.GetString(86522), this.comboKonsistenz.Text);
            setProperty(actLayer, langGarvotor.GetString(86543), this.textTrenn.Text);
            setProperty(actLayer, langGarvotor.GetString(85297), this.comboVerwitterung.Text);
            setProperty(actLayer, langGarvotor.GetString(85274), this.comboGestein.Text);
            setProperty(actLayer, langGarvotor.GetString(86568), this.textFarbe.Text);
            setProperty(actLayer, langGarvotor.GetString(86579), this.textStModul.Text);
            setProperty(actLayer, langGarvotor.GetString(86602), this.textLaga.Text);
        }

        private void setProperty(baseSoilLayer actLayer, string name, string userValue)
        {
            // Only non-empty text is written, so an editor left blank adds nothing and leaves any
            // existing property of that name on the layer untouched.
            if (userValue != string.Empty)
            {
                actLayer.Properties.AddProperty(new PropertyString(name, userValue));
            }
        }
    }
}
