/*
 * Runs a user control that creates either a floor slab or a ceiling slab, chosen by the
 * constructor argument. The Load handler fills in defaults, shows or hides fields for that mode
 * and loads the matching layer definitions. The button click runs a precheck on Fachkonzept, then
 * validates the name (ceiling only) and the selected layer definition, and then calls the matching
 * create method with the layer ID, the parsed offset and the free-picking flag. A failed result is
 * reported in a message box. After every create attempt, setValues proposes a new name and reloads
 * the layers.
 */
using solsaBex;
using evneVio;
using fenreNo;
using System;
using System.Windows.Forms;

namespace evmeVia
{
    public partial class xctrlPlatteAnlegen : DevExpress.XtraEditors.XtraUserControl
    {
        public enum plattenType
        {
            Boden,
            Decke
        }

        /// <summary>
        /// Set only by the typed constructor; the parameterless constructor leaves it at the enum
        /// default, Boden.
        /// </summary>
        private plattenType objectType;

        #region Constructors
        public xctrlPlatteAnlegen()
        {
            InitializeComponent();
            setIcons();
        }

        public xctrlPlatteAnlegen(plattenType type)
        {
            InitializeComponent();
            objectType = type;
        }
        #endregion

        #region EventHandler
        /// <summary>
        /// Icons setzen
        /// </summary>
        private void setIcons()
        {
            // Skips the runtime image lookup while the control is hosted in the designer.
            if (DesignMode == false)
            {
                simpleButtonAnlegen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(Resource_easyHB_Hochbau.G0072_Deckenplatte_Anlegen, true, 24, 24);
            }
        }

        private void xctrlBodenplatteAnlegen_Load(object sender, EventArgs e)
        {
            // setValues runs first, so the mode-specific defaults below overwrite the offset text
            // after the mask has been applied.
            setValues();

            if (objectType == plattenType.Boden)
            {
                lc_textEditName.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                checkEditFreiesPicken.Checked = true;
                // The floor default is 0.15 with free picking checked, so checkOffset leaves this
                // value disabled. ToString uses the current culture's decimal separator, and
                // Double.Parse on click uses the same one.
                textEditOffset.Text = 0.15.ToString();
                simpleButtonAnlegen.Text = "Bodenplatte anlegen";
            }
            else
            {
                lc_textEditName.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                checkEditFreiesPicken.Checked = false;
                textEditOffset.Text = 0d.ToString();
                simpleButtonAnlegen.Text = "Deckenplatte anlegen";

                //Überprüfen, ob mindestens eine Decke exisitert
                if (Fachkonzept._Instance._HBData._ActGeschoss.GetDeckenplattenList().Count > 0)
                {
                    checkEditFreiesPicken.Checked = true;
                    lc_checkEditFreiesPicken.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    lc_textEditOffset.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    lc_labelControlOffset_Unit.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }
                else
                {
                    lc_checkEditFreiesPicken.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    lc_textEditOffset.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    lc_labelControlOffset_Unit.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                }
            }

            // Needed because assigning Checked above raises CheckedChanged only when the value
            // actually changes, so the enabled state could otherwise stay stale.
            checkOffset();

        }

        /// <summary>
        /// set values
        /// </summary>
        private void setValues()
        {
            //Bauteilnamen setzen
            textEditName.Text = Fachkonzept._Instance.getNextBauteilName();

            //mask formatierung
            textEditOffset.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            // n3 allows three decimals, so for example 0.15 is displayed as 0.150.
            textEditOffset.Properties.Mask.EditMask = "n3";
            textEditOffset.Properties.Mask.UseMaskAsDisplayFormat = true;


            //Layerdefs setzen
            if (objectType == plattenType.Boden)
            {
                // The layer list depends on the mode, and it is reloaded through this method after
                // each create attempt.
                xctrlLayerSelectionPlatte.loadLayerData(solsaBex.garvotor_interface_oberbauten3D_Definition.HB_ObjectType.Bodenplatte);
            }
            else
            {
                xctrlLayerSelectionPlatte.loadLayerData(solsaBex.garvotor_interface_oberbauten3D_Definition.HB_ObjectType.Decke);
            }
        }
        #endregion

        #region Methoden
        /// <summary>
        /// Änderung des Freilocate-Status
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkEditFreiesPicken_CheckedChanged(object sender, EventArgs e)
        {
            checkOffset();
        }

        /// <summary>
        /// Namen der Deckenplatte überprüfen
        /// </summary>
        /// <returns></returns>
        private bool checkCeilingName()
        {
            // Floor slabs always pass. A ceiling fails on an empty name or on a name that
            // Fachkonzept already reports as existing, and the reason is shown as the editor's
            // error text. Success clears that text.
            bool check = true;

            if (objectType == plattenType.Decke)
            {

                if (textEditName.Text == "")
                {
                    textEditName.ErrorText = "Name kann nicht leer sein.";
                    textEditName.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
                    check = false;
                }
                else if (Fachkonzept._Instance.ExistBauteilName(textEditName.Text))
                {
                    textEditName.ErrorText = "Name bereits vorhanden";
                    textEditName.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
                    check = false;
                }
                else
                {
                    textEditName.ErrorText = "";
                }
            }
            return check;
        }

        /// <summary>
        /// Offset überprüfen
        /// </summary>
        private void checkOffset()
        {
            // Only the input is disabled; its text is still parsed and passed to the create call.
            if (checkEditFreiesPicken.Checked)
            {
                textEditOffset.Enabled = false;
            }
            else
            {
                textEditOffset.Enabled = true;
            }
        }

        private void simpleButtonAnlegen_Click(object sender, EventArgs e)
        {
            if (objectType == plattenType.Boden)
            {
                // If the precheck fails, the method returns at once, before any field errors are
                // set or cleared.
                if (!Fachkonzept._Instance.CheckBodenplatte())
                {
                    return;
                }
            }
            else
            {
                if (!Fachkonzept._Instance.CheckDeckenplatte())
                {
                    return;
                }
            }

            //Layerdefinition überprüfen
            garvotor_interface_oberbauten3D_oberbau lay = xctrlLayerSelectionPlatte.GetSelectedLayerDef();

            //Status der Funktion
            bool check = true;

            //Objektname pürüfen
            if (!checkCeilingName())
            {
                // The name and layer checks both run before the decision, so both error markers
                // can appear at the same time.
                check = false;
            }

            //Layerdefinition
            if (lay == null)
            {
                xctrlLayerSelectionPlatte.setError();
                check = false;
            }
            else
            {
                xctrlLayerSelectionPlatte.removeError();
            }

            if (check)
            {
                // create
                ConstructionStates state;
                string type;

                if (objectType == plattenType.Decke)
                {
                    // Ceilings pass the name, while floors pass none. The offset is always parsed
                    // from the text, even when free picking disabled the field.
                    state = Fachkonzept._Instance.CreateDeckenplatte(textEditName.Text, lay.ID, Double.Parse(textEditOffset.Text), checkEditFreiesPicken.Checked);
                    type = "Deckenplatte";
                }
                else
                {
                    state = Fachkonzept._Instance.CreateBodenplatte(lay.ID, Double.Parse(textEditOffset.Text), checkEditFreiesPicken.Checked);
                    type = "Bodenplatte";
                }

                //Fehlerbehandlung
                if (state.HasFlag(ConstructionStates.Failed))
                {
                    // ConstructionStates is tested as flags. Failed combined with NotEnoughPoints
                    // gets its own message, and any other failure gets a generic retry message.
                    if (state.HasFlag(ConstructionStates.NotEnoughPoints))
                    {
                        garvotorMessageBox.ShowMessage("Es wurden nicht genügend Punkte zum Erstellen einer " + type + " angegeben." + "\n" + "Die " + type + " wurde nicht erstellt.", "Funktion gescheiteret: " + type, IconTypes.Error, this);
                    }
                    else
                    {
                        DialogResult dlgRes = garvotorMessageBox.ShowMessage("Es wurde keine " + type + " angelegt" + "\n" + "Wiederholen Sie den Vorgang.", "Funktion gescheiteret", IconTypes.Error, this);
                    }
                }

                // Runs after success and after failure alike, refreshing the proposed name and
                // layer list. The offset and checkbox keep their current values.
                setValues();
            }
        }
        #endregion
    }
}
