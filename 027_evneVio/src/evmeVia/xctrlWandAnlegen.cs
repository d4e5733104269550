/*
 * Provides a panel for creating walls, beams (Unterzug) and foundations from a name, a layer
 * definition and type-specific heights. The constructor fills the combo boxes, then selects the
 * requested type, then loads defaults, and that order matters because the type setter and the
 * defaults read the filled combo. The edit handlers only clear error markers, while the create
 * button validates every input at once. After a successful check it calls the matching create
 * method in a loop, reloading defaults after each call, until a create call returns false.
 */
using DevExpress.Data.PLinq.Helpers;
using DevExpress.XtraEditors;
using solsaBex;
using System;
using System.Windows.Forms;
using static evneVio.HB_GeoWand;

namespace evmeVia
{
    public partial class xctrlWandAnlegen : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Holds the most recently constructed control, since every constructor run overwrites it,
        /// not only the first access through _Instance.
        /// </summary>
        private static xctrlWandAnlegen _instance;
        /// <summary>
        /// Turned on only while the create loop runs, so that name edits during that time are
        /// checked live against existing component names.
        /// </summary>
        private bool checkNameOnInput = false;

        /// <summary>
        /// The type combo item is hidden in the layout, so the type chosen here is normally the
        /// only way it gets set.
        /// </summary>
        public xctrlWandAnlegen(evneVio.HB_GeoWand.Typ wallType = evneVio.HB_GeoWand.Typ.Wand)
        {
            InitializeComponent();
            _instance = this;

            setIcons();
            // Must run before _WallType is assigned, because the setter searches the combo items
            // and finds nothing in an empty list.
            fillComboBox();

            _WallType = wallType;
            setValues();
        }

        /// <summary>
        /// Creates a default Wand control only when none has been constructed yet; otherwise
        /// returns whichever instance was built last.
        /// </summary>
        public static xctrlWandAnlegen _Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new xctrlWandAnlegen();
                }
                return _instance;
            }
        }

        private void setIcons()
        {
            simpleButtonPickWand.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("wand_anlegen32.png", true, 24, 24);
        }
        /// <summary>
        /// Returns an empty string when the name is empty or already used, and as a side effect
        /// sets the error text on the name field.
        /// </summary>
        public string _WallName
        {
            get
            {
                if (!checkWallName())
                {
                    return "";
                }
                else { return textEditName.Text; }
            }
        }
        /// <summary>
        /// The getter casts the selected item directly, which works because fillComboBox adds the
        /// enum values themselves rather than strings.
        /// </summary>
        public evneVio.HB_GeoWand.Typ _WallType {
            get { return (evneVio.HB_GeoWand.Typ)comboBoxEditTyp.SelectedItem; }
            set
            {
                // If no item equals the value, the selection stays as it was; a matching item
                // fires SelectedIndexChanged, which updates the visible fields.
                for (int i = 0; i < comboBoxEditTyp.Properties.Items.Count; i++)
                {
                    evneVio.HB_GeoWand.Typ item = (evneVio.HB_GeoWand.Typ)comboBoxEditTyp.Properties.Items[i];
                    if (item == value) { comboBoxEditTyp.SelectedIndex = i; }
                }
            }
        }


        private void xctrlWandAnlegen_Load(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Resets the form for the next component, and is called again after each create so every
        /// new part gets a fresh proposed name.
        /// </summary>
        private void setValues()
        {
            textEditName.Text = evneVio.Fachkonzept._Instance.getNextBauteilName();
            xctrlLayerSelectionWand.loadLayerData(solsaBex.garvotor_interface_oberbauten3D_Definition.HB_ObjectType.Wand);

            textEditUnterkante.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            textEditUnterkante.Properties.Mask.EditMask = "f2";
            textEditUnterkante.Properties.Mask.UseMaskAsDisplayFormat = true;
            // Only beams get a default lower edge, 0.25 below the current storey's wall height, so
            // a wall height of 2.75 gives 2.5.
            if (this._WallType == Typ.Unterzug)
            {
                textEditUnterkante.Text = (evneVio.Fachkonzept._Instance._HBData._ActGeschoss._Wandhoehe - 0.25).ToString();
            }

            textEditFundamentHoehe.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            textEditFundamentHoehe.Properties.Mask.EditMask = "f2";
            textEditFundamentHoehe.Properties.Mask.UseMaskAsDisplayFormat = true;
            // The foundation height default is set for every type, even when its field stays
            // hidden.
            textEditFundamentHoehe.Text = (0.8).ToString();

        }

        private void fillComboBox()
        {
            comboBoxEditTyp.Properties.Items.Clear();
            comboBoxEditKonstruktion.Properties.Items.Clear();
            foreach (evneVio.HB_GeoWand.Typ val in Enum.GetValues(typeof(evneVio.HB_GeoWand.Typ)))
            {
                comboBoxEditTyp.Properties.Items.Add(val);
            }
            foreach (evneVio.HB_GeoWand.Konstruktion val in Enum.GetValues(typeof(evneVio.HB_GeoWand.Konstruktion)))
            {
                // Underscores become spaces for display; the selection is later read back by
                // index, which assumes the enum values run 0, 1, 2 in declaration order.
                comboBoxEditKonstruktion.Properties.Items.Add(val.ToString().Replace('_', ' '));
            }

            comboBoxEditTyp.SelectedIndex = 0;
            // Setting index 0 on the type combo already fires its SelectedIndexChanged handler
            // here, before the requested type is applied.
            comboBoxEditKonstruktion.SelectedIndex = 2;
        }

        private void textEditName_EditValueChanged(object sender, EventArgs e)
        {
            // Outside the create loop the error is simply cleared, so typing never shows a name
            // error until the button is pressed.
            if (checkNameOnInput)
            {
                bool namevailid = checkWallName();
            }
            else
            {
                textEditName.ErrorText = "";
            }
        }
        /// <summary>
        /// Checks for an empty name first, then for a name already used by another component, and
        /// writes the matching message or clears it.
        /// </summary>
        private bool checkWallName()
        {
            bool isValid = true;
            if (textEditName.Text == "")
            {
                textEditName.ErrorText = "Bitte geben Sie einen Namen für die Wand ein";
                textEditName.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleLeft;
                isValid = false;
            }
            else if (evneVio.Fachkonzept._Instance.ExistBauteilName(textEditName.Text))
            {
                textEditName.ErrorText = "Der Name wird bereits für ein anderes Bauteil verwendet.";
                textEditName.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleLeft;
                isValid = false;
            }
            else
            {
                textEditName.ErrorText = "";
            }
            return isValid;
        }

        private void textEditUnterkante_EditValueChanged(object sender, EventArgs e)
        {
            double unterkante;
            // Only clears the error when the value parses and is at most the storey wall height;
            // setting the error is left to the create button.
            if (double.TryParse(textEditUnterkante.Text, out unterkante) && unterkante <= evneVio.Fachkonzept._Instance._HBData._ActGeschoss._Wandhoehe)
            {
                textEditUnterkante.ErrorText = "";
            }
        }

        private void textEditFundamentHoehe_EditValueChanged(object sender, EventArgs e)
        {
            double fundamentHoehe;
            // Clears the error for any parsed value other than zero, matching the rule the create
            // button enforces.
            if (double.TryParse(textEditFundamentHoehe.Text, out fundamentHoehe) && fundamentHoehe != 0)
            {
                textEditFundamentHoehe.ErrorText = "";
            }
        }

        private void simpleButtonPickWand_Click(object sender, EventArgs e)
        {
            //check values

            garvotor_interface_oberbauten3D_oberbau selLayerDef = xctrlLayerSelectionWand.GetSelectedLayerDef();
            // Collects failures instead of returning early, so every invalid field shows its error
            // after one click.
            bool setValues = true;
            if (!checkWallName()) { setValues = false; }
            double ivalue;
            if (this._WallType == evneVio.HB_GeoWand.Typ.Unterzug)
            {
                // A beam fails when its lower edge does not parse or lies above the wall height,
                // for example 3.00 against a wall height of 2.75.
                if (!double.TryParse(textEditUnterkante.Text, out ivalue) || ivalue > evneVio.Fachkonzept._Instance._HBData._ActGeschoss._Wandhoehe)
                {
                    textEditUnterkante.ErrorText = "Die Unterzugunterkante kann nicht höher als die Wand bzw. Geschosshöhe sein.";
                    textEditUnterkante.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleLeft;
                    setValues = false;
                }
                else
                {
                    textEditUnterkante.ErrorText = "";
                }
            }

            if (this._WallType == evneVio.HB_GeoWand.Typ.Fundament)
            {
                if (!double.TryParse(textEditFundamentHoehe.Text, out ivalue) || ivalue == 0)
                {
                    textEditFundamentHoehe.ErrorText = "Die Höhe des Fundaments darf nicht '0.00' sein";
                    textEditFundamentHoehe.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleLeft;
                    setValues = false;
                }
                else
                {
                    textEditFundamentHoehe.ErrorText = "";
                }
            }
            // A missing layer definition is marked on the layer selection control itself.
            if (selLayerDef == null)
            {
                xctrlLayerSelectionWand.setError();
                setValues = false;
            }
            else
            {
                xctrlLayerSelectionWand.removeError();
            }

            //wand anlegen

            if (setValues)
            {
                // The combo box holds display strings, so the construction is recovered by casting
                // its index back to the enum.
                evneVio.HB_GeoWand.Konstruktion wallConstruction = (evneVio.HB_GeoWand.Konstruktion)comboBoxEditKonstruktion.SelectedIndex;

                checkNameOnInput = true;
                bool wandAnlegen = true;
                bool abgebrochen = false;
                while (wandAnlegen)
                {
                    // Leaving through this break sets abgebrochen, which skips the data refresh
                    // after the loop.
                    if (wallConstruction == evneVio.HB_GeoWand.Konstruktion.über_zwei_Wandseiten && !solsaBex.InterfaceModuleOBERBAUTEN3D._Instance.IF_GetOberbauByGuid(selLayerDef.ID).IF_GetSchichten().Exists(schicht => schicht.IF_GetIsDickeVariable()))
                    {
                        System.Windows.Forms.MessageBox.Show("Der Oberbauparameter für die 3D Darstellung hat variable Schichten.\nDie Konstruktion wird als Wand mit Wandflächen (1 Seite) angelegt.", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        abgebrochen = true;
                        break;
                    }

                    if (this._WallType == evneVio.HB_GeoWand.Typ.Wand)
                    {
                        if (!evneVio.Fachkonzept._Instance.createWand(textEditName.Text, selLayerDef.ID, wallConstruction))
                        {
                            wandAnlegen = false;
                        }
                    }
                    else if (this._WallType == evneVio.HB_GeoWand.Typ.Unterzug)
                    {
                        // The lower edge is parsed again here; it already passed TryParse during
                        // validation before the loop.
                        if (!evneVio.Fachkonzept._Instance.createUnterzug(textEditName.Text, selLayerDef.ID, double.Parse(textEditUnterkante.Text), wallConstruction))
                        {
                            wandAnlegen = false;
                        }
                    }
                    else if (this._WallType == evneVio.HB_GeoWand.Typ.Fundament)
                    {
                        // Without a floor slab in the current storey the loop ends at once; the
                        // construction choice is not passed for foundations, whose construction
                        // combo is hidden.
                        if (evneVio.Fachkonzept._Instance._HBData._ActGeschoss.GetBodenplatte() != null)
                        {
                            if (!evneVio.Fachkonzept._Instance.createFundament(textEditName.Text, selLayerDef.ID, double.Parse(textEditFundamentHoehe.Text)))
                            {
                                wandAnlegen = false;
                            }
                        }
                        else
                        {
                            wandAnlegen = false;
                        }
                    }
                    // The this prefix is needed because the local bool setValues shares the
                    // method's name; this call proposes a new name for the next pass.
                    this.setValues();
                }

                if (!abgebrochen)
                {
                    evneVio.Fachkonzept._Instance.refreshDataAndSelection();
                }
                checkNameOnInput = false;

                // For the free-pick construction the panel is opened again for the same type after
                // the loop has finished.
                if (wallConstruction == evneVio.HB_GeoWand.Konstruktion.frei_picken)
                {
                    evneVio.Fachkonzept._Instance.OpenWandAnlegen(this._WallType, true);
                }
            }
        }

        /// <summary>
        /// Hides all type-specific fields first, then shows only those the selected type needs, so
        /// switching types never leaves stale fields visible.
        /// </summary>
        private void comboBoxEditTyp_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.lc_textEditUnterkante.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.lc_labelControlUKUnit.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.lc_textEditFundamentHoehe.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.lc_labelControlHoeheUnit.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lc_comboBoxEditKonstruktion.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            if (this._WallType == evneVio.HB_GeoWand.Typ.Unterzug)
            {
                this.lc_textEditUnterkante.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                this.lc_labelControlUKUnit.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            else if (this._WallType == evneVio.HB_GeoWand.Typ.Fundament)
            {
                this.lc_textEditFundamentHoehe.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                this.lc_labelControlHoeheUnit.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                lc_comboBoxEditKonstruktion.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
        }
    }
}
