/*
 * A user control that gathers the parameters for a new roof storey: type, overhang, thickness,
 * eave, knee-wall and ridge heights, and a layer. On load, setValues fills the three heights from
 * Fachkonzept defaults, sets the input masks and loads the layer list. The handler then sets
 * overhang 0.5 and thickness 0.2 and fills the type list. A button click checks the layer and
 * every field, then passes the values with new HB_Bauteil and HB_GeoDach objects to
 * createDachgeschoss. After that, setValues runs again, so the heights reset to their defaults
 * while overhang and thickness keep what was typed.
 */
using DevExpress.XtraEditors;
using evneVio;
using solvino;
using garvotor_Imagemanagement;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace evmeVia
{
    public partial class xctrlDachAnlegen : DevExpress.XtraEditors.XtraUserControl
    {
        HB_Bauteil currentDach;
        HB_GeoDach currentGeoDach;

        public xctrlDachAnlegen()
        {
            InitializeComponent();
            setIcons();
        }

        private void setIcons()
        {
            (simpleButtonConstructRoof.ImageOptions.Image) = Management._Instance.GetImage(IconName.SpecificGeometry, true, 24, 24);
        }

        private void xctrlDachAnlegen_Load(object sender, EventArgs e)
        {
            setValues();

            textEditDachueberstand.Text = (0.5).ToString();

            textEditDachdicke.Text = (0.2).ToString();

            fillComboBox();
        }

        /// <summary>
        /// Runs on load and after each created roof; it nulls both fields, so they hold an object
        /// only during createDachgeschoss.
        /// </summary>
        private void setValues()
        {
            currentDach = null;
            currentGeoDach = null;

            textEditTraufenhoehe.Text = Fachkonzept._Instance.getDefaultTraufenhoehe().ToString();
            textEditDrempelhoehe.Text = Fachkonzept._Instance.getDefaultDrempelhoehe().ToString();
            textEditFirsthoehe.Text = Fachkonzept._Instance.getDefaultFirsthoehe().ToString();

            textEditDachueberstand.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            // Accepts digits with at most one dot, and also an empty field or a lone "." ;
            // tryReadValue rejects these later.
            textEditDachueberstand.Properties.Mask.EditMask = @"[0-9]*[\.]?[0-9]*";
            textEditDachueberstand.Properties.Mask.UseMaskAsDisplayFormat = true;

            textEditDachdicke.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            textEditDachdicke.Properties.Mask.EditMask = @"[0-9]*[\.]?[0-9]*";
            textEditDachdicke.Properties.Mask.UseMaskAsDisplayFormat = true;

            textEditTraufenhoehe.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            textEditTraufenhoehe.Properties.Mask.EditMask = @"[0-9]*[\.]?[0-9]*";
            textEditTraufenhoehe.Properties.Mask.UseMaskAsDisplayFormat = true;

            textEditDrempelhoehe.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            textEditDrempelhoehe.Properties.Mask.EditMask = @"[0-9]*[\.]?[0-9]*";
            textEditDrempelhoehe.Properties.Mask.UseMaskAsDisplayFormat = true;

            textEditFirsthoehe.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            textEditFirsthoehe.Properties.Mask.EditMask = @"[0-9]*[\.]?[0-9]*";
            textEditFirsthoehe.Properties.Mask.UseMaskAsDisplayFormat = true;

            xctrlLayerSelection1.loadLayerData(solsaBex.garvotor_interface_oberbauten3D_Definition.HB_ObjectType.Dachdecke);
           
        }

        private void fillComboBox()
        {
            comboBoxEditTyp.Properties.Items.Clear();

            foreach (var dachtyp in typeof(HB_GeoDach.Dachtyp).GetEnumValues())
            {
                HB_GeoDach.Dachtyp d = (HB_GeoDach.Dachtyp)(dachtyp);
                // Items follow the order that GetEnumValues returns, with underscores shown as
                // spaces; an enum member named A_B is listed as "A B".
                int index = comboBoxEditTyp.Properties.Items.Add(d.ToString().Replace('_', ' '));
            }

            comboBoxEditTyp.SelectedIndex = 0;
        }

        private void simpleButtonConstructRoof_Click(object sender, EventArgs e)
        {
            //checks
            bool ok = Fachkonzept._Instance.CheckDach();
            // A failed roof check returns before the layer or any field is checked, so their error
            // marks stay as they were.
            if (!ok) { return; }

            HB_Geschoss heighestGeoschoss = Fachkonzept._Instance.GetHeighestGeschoss();

            solsaBex.garvotor_interface_oberbauten3D_oberbau layer = xctrlLayerSelection1.GetSelectedLayerDef();
            // Collects every failed check instead of returning at the first one, so that all
            // faulty inputs are marked in one click.
            bool drive = true;
            if (layer == null)
            {
                xctrlLayerSelection1.setError();
                drive = false;
            }
            else
            {
                xctrlLayerSelection1.removeError();
            }

            // Values are read with the current culture, in which the defaults are written; an
            // empty or unreadable field (the masks allow an empty one) is marked and stops the
            // construction.
            double ueberstand, dicke, traufe, drempel, first;
            bool valuesOk = tryReadValue(textEditDachueberstand, out ueberstand);
            // Non-short-circuit &= parses and marks every field even after one has failed.
            valuesOk &= tryReadValue(textEditDachdicke, out dicke);
            valuesOk &= tryReadValue(textEditTraufenhoehe, out traufe);
            valuesOk &= tryReadValue(textEditDrempelhoehe, out drempel);
            valuesOk &= tryReadValue(textEditFirsthoehe, out first);
            if (!valuesOk)
            {
                drive = false;
            }
            else if (first < traufe)
            {
                textEditFirsthoehe.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
                textEditFirsthoehe.ErrorText = "Darf nicht kleiner sein als Traufenhöhe";
                drive = false;
            }


            if (drive)
            {
                currentDach = new HB_Bauteil();
                currentGeoDach = new HB_GeoDach();


                // Casting the index to Dachtyp gives the listed type only while the enum's values
                // run 0, 1, 2… in the order fillComboBox added them.
                Fachkonzept._Instance.createDachgeschoss((HB_GeoDach.Dachtyp)comboBoxEditTyp.SelectedIndex, ueberstand, dicke, traufe, drempel, first, layer.ID, currentDach, currentGeoDach);


                this.setValues();
            }
        }

        private static bool tryReadValue(BaseEdit edit, out double value)
        {
            // Parses with the current culture; "12" passes and clears the mark, while "" or "."
            // fail and show "Ungültiger Wert".
            if (double.TryParse(edit.Text, out value))
            {
                edit.ErrorText = "";
                return true;
            }
            edit.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
            edit.ErrorText = "Ungültiger Wert";
            return false;
        }


    }
}
