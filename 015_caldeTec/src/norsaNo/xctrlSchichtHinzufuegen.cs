/*
 * A DevExpress user control gathers the fields of one layer: name, thickness, variable-thickness
 * flag, KZ, type, Gewerk, material, component type and, for new layers, checked positions. It then
 * either creates a new layer through Fachkonzept or writes the values onto an existing
 * GARVOTOR_Schicht. The constructor picks the mode by whether a layer is passed. The Load handler
 * fills the combos and then either prepares the type list and position selection or copies the
 * layer's values into the editors. The OK click runs testData, which validates the input and sets
 * _PositionVolume as a side effect, before creating or copying.
 */
using solsaBex;
using static solsaBex.garvotor_interface_oberbauten3D_Definition;
using solvino;
using solvino.zalroRia;
using pelveNo;
using sytaTec;
using torviVik;
using fennoNor;
using ObreDex;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace norsaNo
{
    public class xctrlSchichtHinzufuegen : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Set only in the constructor, true when a layer was passed; the Load handler and the OK
        /// click branch on it.
        /// </summary>
        bool editMode = false;

        /// <summary>
        /// Null for a new layer; in edit mode the OK click writes the edited values straight onto
        /// this object.
        /// </summary>
        GARVOTOR_Schicht editableLayer;

        /// <summary>
        /// Stays null until fillTypCombo runs, and until then _SchichtTyp falls back to the current
        /// Oberbau's Sparte for its index offset.
        /// </summary>
        Sparte? typSparte = null;



        #region open properties

        /// <summary>
        /// testData resets this and then assigns the single checked kg or m³ position, so any value
        /// set from outside is replaced during validation; the create call reads it afterwards.
        /// </summary>
        public PositionStufe _PositionVolume;


        /// <summary>
        /// Each read asks the position selection control for its currently checked positions, so
        /// two reads can differ if the user changes the checks in between.
        /// </summary>
        public List<PositionStufe> _PositionListOther
        { 
            get
            {
                return xctrlPositionsauswahlVolumen.getCheckedPositions();
            }
            set
            {
                bool r = xctrlPositionsauswahlVolumen.SetTreeNodeCheckStatesByPositions(value);
            } 
        }


        public string _SchichtName
        {
            get { return textEditName.Text; }
            set { textEditName.Text = value; }
        }

        /// <summary>
        /// Unboxes EditValue directly, which throws when the editor holds a string or null;
        /// testData therefore reads EditValue and Text itself.
        /// </summary>
        public double _Dicke
        {
            get { return (double)textEditDicke.EditValue; }
            set { textEditDicke.EditValue = value; }
        }

        public bool _DickeIsVariable
        {
            get { return checkEditDickeVariabel.Checked; }
            set { checkEditDickeVariabel.Checked = value; }
        }

        public string _KZ
        {
            get { return textEditKZ.Text; }
            set { textEditKZ.Text = value; }
        }

        public SchichtTyp _SchichtTyp
        {
            // The combo holds only the types at or above the Sparte it was filled for, so item index 0
            // maps to the enum value equal to the Sparte; the type is recovered as Sparte plus the
            // selected index. Example: Sparte 10 and index 2 give type 12. Changing the filter in
            // fillTypCombo breaks this mapping.
            get { return (SchichtTyp)((int)(typSparte ?? Fachkonzept._Instance._CurrentOberbau.Sparte) + comboBoxEditTyp.SelectedIndex); }
            // Inverse of the getter; the items must already exist, so the Load handler calls
            // fillTypCombo before it assigns the layer's type.
            set { int sparteInt = (int)(typSparte ?? Fachkonzept._Instance._CurrentOberbau.Sparte); comboBoxEditTyp.SelectedIndex = (int)value - sparteInt; }
        }

        /// <summary>
        /// The item index is the enum value cast to int, matching fillGewerkCombo's one entry per
        /// enum value; this holds only while the values run 0, 1, 2 without gaps.
        /// </summary>
        public GewerkTyp _Gewerk
        { 
            get { return (GewerkTyp)comboBoxEditGewerk.SelectedIndex; } 
            set { comboBoxEditGewerk.SelectedIndex = (int)value; } 
        }

        public GARVOTORMaterial _Material
        {
            // Both a non-material EditValue and the NoneMaterial placeholder read as null, and the
            // setter turns null back into index 0, where fillMaterialCombo puts that placeholder.
            get { if (comboBoxEditMaterial.EditValue is GARVOTORMaterial) { if (comboBoxEditMaterial.EditValue != StyleManagement.NoneMaterial) return (GARVOTORMaterial)comboBoxEditMaterial.EditValue; } return null; }
            set { if (value != null) comboBoxEditMaterial.EditValue = value; else comboBoxEditMaterial.SelectedIndex = 0; }
        }

        public bool _VisibilityButtonHinzufuegen
        {
            set { if (value) lc_simpleButtonOK.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always; else lc_simpleButtonOK.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never; }
        }

        public garvotor_ComponentType ComponentType => (garvotor_ComponentType)comboBoxEditComponentType.EditValue;


        #endregion








        



        #region transition constructors

        /// <summary>
        /// for new layers
        /// </summary>
        public xctrlSchichtHinzufuegen() : this(null)
        {
        }

        /// <summary>
        /// for view and edit layer
        /// </summary>
        public xctrlSchichtHinzufuegen(GARVOTOR_Schicht editablelayer)
        {
            // setIcons uses simpleButtonOK, so it has to run after InitializeComponent creates the
            // button.
            InitializeComponent();
            setIcons();

            editableLayer = editablelayer;
            if (editableLayer != null)
                editMode = true;
        }

        /// <summary>
        /// Lists SchichtTyp values at or above the Sparte. For Unbekannt only those below
        /// Strassenkoerper are added, for Strassenkoerper every value from it upward, and for any
        /// other Sparte none. The Sparte is kept in typSparte so _SchichtTyp uses the same offset.
        /// </summary>
        public void fillTypCombo(Sparte sparte)
        {
            comboBoxEditTyp.Properties.Items.Clear();
            typSparte = sparte;
            foreach (SchichtTyp typ in Enum.GetValues(typeof(SchichtTyp)))
            {
                if ((int)typ >= (int)sparte)
                {
                    if ((sparte == Sparte.Unbekannt && (int)typ < (int)SchichtTyp.Strassenkoerper) // unbekannt bis Strassenkoerper
                        || sparte == Sparte.Strassenkoerper) // nur Strassenkoerper
                        comboBoxEditTyp.Properties.Items.Add(typ);
                }
            }
            // Index 0 corresponds to the type whose value equals the Sparte.
            comboBoxEditTyp.SelectedIndex = 0;
        }

        #endregion

        #region methods

        private void setIcons()
        {
            simpleButtonOK.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(fennoNor.Icon.Plus, true, 24, 24);
        }

        #endregion

        #region events

        /// <summary>
        /// Returns early in the designer, before any combo is filled or Fachkonzept is reached.
        /// </summary>
        private void xctrlSchichtHinzufuegen_Load(object sender, EventArgs e)
        {
            if (this.DesignMode) return;

            // The combos are filled before the edit branch assigns values, because the _Gewerk,
            // _Material and _SchichtTyp setters select among these items.
            fillGewerkCombo();
            fillMaterialCombo();
            FillComponentTypeCombobox();

            if (!editMode)  // new layer
            {
                // combobox Typ
                if (Fachkonzept._Instance._CurrentOberbau != null)
                {
                    // Without a current Oberbau the type list is left unfilled and typSparte stays
                    // null.
                    fillTypCombo(Fachkonzept._Instance._CurrentOberbau.Sparte);
                    SetTypeVisibility(Fachkonzept._Instance._CurrentOberbau.Sparte);

                }

                layoutControlGroupPosition.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always; // show position selection
                simpleButtonOK.Text = "Hinzufügen";

                setPositionValues();
            }
            else   // edit layer
            {
                // The edit path takes its Sparte from the layer's parent Oberbau and not from the
                // current one.
                GARVOTOR_Oberbau parent = editableLayer.GetParentOberbau();
                if(parent != null)
                {
                    fillTypCombo(parent.Sparte);
                    SetTypeVisibility(parent.Sparte);
                }
                    

                _SchichtName = editableLayer._Name;
                _Dicke = editableLayer._Dicke;
                _DickeIsVariable = editableLayer._IsDickeVariable;
                _KZ = editableLayer._Kennziffer;
                _SchichtTyp = editableLayer._InternalTyp;
                // Setting the component type fires EditValueChanged, which overwrites Gewerk and
                // Material with the type's values; the two assignments that follow then restore
                // the layer's own values, so this order matters.
                comboBoxEditComponentType.EditValue = editableLayer.ComponentType;
                _Gewerk = editableLayer._Gewerk;
                _Material = editableLayer._Material;

                // Positions are hidden when editing; the edit branch of the OK click does not
                // touch them.
                layoutControlGroupPosition.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never; // hide position selection
                simpleButtonOK.Text = "Übernehmen";
            }
        }

        /// <summary>
        /// Only description strings are added, so the selected index is the sole link back to the
        /// enum value.
        /// </summary>
        private void fillGewerkCombo()
        {
            comboBoxEditGewerk.Properties.Items.Clear();

            foreach (GewerkTyp gwTyp in Enum.GetValues(typeof(GewerkTyp)))
            {
                int r = comboBoxEditGewerk.Properties.Items.Add(gwTyp.GetDescription());
            }
            comboBoxEditGewerk.SelectedIndex = 0;
        }

        /// <summary>
        /// NoneMaterial goes in first at index 0, followed by the materials sorted by Bezeichnung.
        /// </summary>
        private void fillMaterialCombo()
        {
            comboBoxEditMaterial.Properties.Items.Clear();
            comboBoxEditMaterial.Properties.Items.Add(StyleManagement.NoneMaterial);
            comboBoxEditMaterial.Properties.Items.AddRange(StyleManagement._Instance.GarvotorMaterialListOrderByBezeichnung.ToList());
            comboBoxEditMaterial.SelectedIndex = 0;
        }

        /// <summary>
        /// Adds the shared list's current component types and subscribes local handlers, so later
        /// additions to and removals from that list also reach this combo.
        /// </summary>
        private void FillComponentTypeCombobox()
        {
            this.comboBoxEditComponentType.Properties.Items.AddRange(garvotor_ComponentTypes._Instance.ComponentTypeList);

            void ComponentTypeAdded(garvotor_ComponentType c)
            {
                var r = comboBoxEditComponentType.Properties.Items.Add(c);
            }

            void ComponentTypeRemoving(garvotor_ComponentType c)
            {
                comboBoxEditComponentType.Properties.Items.Remove(c);
            }

            garvotor_ComponentTypes._Instance.ComponentTypeAdded += ComponentTypeAdded;
            garvotor_ComponentTypes._Instance.ComponentTypeRemoving += ComponentTypeRemoving;
        }

        /// <summary>
        /// The type row is visible for every Sparte except Unbekannt.
        /// </summary>
        public void SetTypeVisibility(Sparte sparte)
        {
            
            lc_comboBoxEditTyp.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            if (sparte == Sparte.Unbekannt)
                lc_comboBoxEditTyp.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        /// <summary>
        /// Puts the position selection into single-selection mode, disables its take-over button
        /// and loads its data.
        /// </summary>
        private void setPositionValues()
        {
            xctrlPositionsauswahlVolumen.disableButtonPositionUebernehmen();
            xctrlPositionsauswahlVolumen._SingleSelectionMode = true;
            xctrlPositionsauswahlVolumen.LoadData();
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            double dickeVal = 0;
            // dickeVal is the validated thickness; new layers and edits both store it.
            if (testData(out dickeVal))
            {
                if (!editMode)  // New layer
                {
                    // _PositionVolume used here was set by testData during this same click.
                    Fachkonzept._Instance.CreateSchicht(_SchichtName, _KZ, dickeVal, _SchichtTyp, _Gewerk, _PositionVolume, _PositionListOther, _Material, _DickeIsVariable, ComponentType);
                    Fachkonzept._Instance.ShowSchichtHinzufuegen();
                }
                else // Edit
                {
                    // Edits are applied field by field to the existing layer object; no new layer
                    // is created.
                    editableLayer._Name = _SchichtName;
                    editableLayer._Dicke = dickeVal;
                    editableLayer._IsDickeVariable = _DickeIsVariable;
                    editableLayer._Kennziffer = _KZ;
                    editableLayer._InternalTyp = _SchichtTyp;
                    editableLayer._Gewerk = _Gewerk;
                    editableLayer._Material = _Material;
                    editableLayer.ComponentType = ComponentType;
                }
            }
        }

        /// <summary>
        /// Name and thickness problems set error texts without returning, so both can be shown at
        /// once. Position problems show a message box and return false immediately, before field
        /// errors are counted. A name made only of spaces passes, since only the empty string is
        /// rejected.
        /// </summary>
        public bool testData(out double dickeVal)
        {
            dickeVal = 0;
            bool valueError = false;
            // Name
            if (_SchichtName == "")
            {
                textEditName.ErrorText = "Bitte Name eingeben.";
                textEditName.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
                valueError = true;
            }

            // Dicke
            if (textEditDicke.EditValue is double)  // TextEdit liefert direkt value
            {
                dickeVal = (double)textEditDicke.EditValue;
            }
            else // EditValue ist ein String, z.B. wenn zwischendrin: ","
            {
                // Handles a string EditValue such as "2,5" by parsing Text in the current culture;
                // under a German culture this gives 2.5. A failed parse leaves dickeVal at 0, so
                // the check below then replaces this error text with its own.
                if (!double.TryParse(textEditDicke.Text, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.CurrentCulture, out dickeVal))
                {
                    textEditDicke.ErrorText = "Bitte Zahl eingeben.";
                    textEditDicke.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
                    valueError = true;
                }
            }
            if (dickeVal <= 0)
            {
                textEditDicke.ErrorText = "Wert muss größer 0 sein.";
                textEditDicke.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
                valueError = true;
            }

            // Position
            _PositionVolume = null;
            if (!checkPosition())
            {
                MessageBox.Show("Zugelassene Einheiten: t. m², m², m³ und kg");
                return false;
            }

            // Allows at most one kg or m³ position. Example: checked m² and m³ sets
            // _PositionVolume to the m³ one and passes; checked m³ and kg aborts at the second.
            foreach (var pos in _PositionListOther)
            {
                if (pos.Einheit._GARVOTOR_Einheit == Einheiten.Einheit.kg || pos.Einheit._GARVOTOR_Einheit == Einheiten.Einheit.m3)
                {
                    if (_PositionVolume != null)
                    {
                        DialogResult dr = MessageBox.Show("Nur eine Einheit m³ oder kg ist zugelässig.\r\nBitte keine weitere auswählen.");
                        return false;
                    }
                    else
                        _PositionVolume = pos;
                }
            }

            if (_PositionVolume != null)
            {
                if (_PositionVolume.Einheit._GARVOTOR_Einheit == Einheiten.Einheit.kg)
                {
                    // A kg position without a specific weight opens its input, and validation then
                    // carries on without waiting for a result.
                    if (_PositionVolume.SpezifischesGewicht == 0)
                        Fachkonzept._Instance.ShowEingabeSpezGewicht(_PositionVolume);
                }
            }


            // Field errors count only after the position checks have passed.
            if (valueError)
                return false;

            return true;
        }

        /// <summary>
        /// Returns false at the first checked position whose unit is not m², m³ or kg; an empty
        /// list passes.
        /// </summary>
        private bool checkPosition()
        {
            foreach (var pos in _PositionListOther)
            {
                if (pos.Einheit._GARVOTOR_Einheit != Einheiten.Einheit.m2 &&
                    pos.Einheit._GARVOTOR_Einheit != Einheiten.Einheit.m3 &&
                    pos.Einheit._GARVOTOR_Einheit != Einheiten.Einheit.kg)
                    return false;
            }

            return true;
        }

        public void SetCheckboxVariableVisibility(bool isVisible) => lc_checkEditDickeVariabel.Visibility = isVisible ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

        /// <summary>
        /// A chosen component type forces Gewerk and Material and locks the Gewerk combo, while
        /// clearing the selection unlocks it. The material combo stays editable in both cases.
        /// </summary>
        private void comboBoxEditComponentType_EditValueChanged(object sender, EventArgs e)
        {
            void Lock(garvotor_ComponentType type)
            {
                _Gewerk = type.Gewerk;
                comboBoxEditGewerk.Enabled = false;
                _Material = type.Material;
            }

            void Unlock()
            {
                comboBoxEditGewerk.Enabled = true;
            }

            if (comboBoxEditComponentType.EditValue == null)
                Unlock();
            else if (comboBoxEditComponentType.EditValue is garvotor_ComponentType type)
                Lock(type);
        }
        #endregion

        #region designer

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container when present and then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The thickness editor gets a numeric "n2" mask with value type double, which is why
        /// testData expects either a double or text in its EditValue.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.comboBoxEditComponentType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditMaterial = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditGewerk = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEditDickeVariabel = new DevExpress.XtraEditors.CheckEdit();
            this.comboBoxEditTyp = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.textEditKZ = new DevExpress.XtraEditors.TextEdit();
            this.textEditDicke = new DevExpress.XtraEditors.TextEdit();
            this.textEditName = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_textEditName = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditDicke = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_simpleButtonOK = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupPosition = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lc_comboBoxEditTyp = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_checkEditDickeVariabel = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_comboBoxEditGewerk = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_comboBoxEditMaterial = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItemComponentType = new DevExpress.XtraLayout.LayoutControlItem();
            this.lc_textEditKZ = new DevExpress.XtraLayout.LayoutControlItem();
            this.xctrlPositionsauswahlVolumen = new pelveNo.xctrlPositionsauswahl();
            this.lc_xctrlPositionsauswahlVolumen = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditComponentType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditMaterial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditGewerk.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDickeVariabel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditTyp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditKZ.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDicke.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditDicke)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditTyp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditDickeVariabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditGewerk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditMaterial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemComponentType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditKZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_xctrlPositionsauswahlVolumen)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.comboBoxEditComponentType);
            this.layoutControl1.Controls.Add(this.comboBoxEditMaterial);
            this.layoutControl1.Controls.Add(this.comboBoxEditGewerk);
            this.layoutControl1.Controls.Add(this.checkEditDickeVariabel);
            this.layoutControl1.Controls.Add(this.comboBoxEditTyp);
            this.layoutControl1.Controls.Add(this.simpleButtonOK);
            this.layoutControl1.Controls.Add(this.textEditKZ);
            this.layoutControl1.Controls.Add(this.textEditDicke);
            this.layoutControl1.Controls.Add(this.textEditName);
            this.layoutControl1.Controls.Add(this.xctrlPositionsauswahlVolumen);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Margin = new System.Windows.Forms.Padding(6);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(637, -939, 812, 500);
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(547, 1130);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // comboBoxEditComponentType
            // 
            this.comboBoxEditComponentType.Location = new System.Drawing.Point(97, 99);
            this.comboBoxEditComponentType.Margin = new System.Windows.Forms.Padding(6);
            this.comboBoxEditComponentType.Name = "comboBoxEditComponentType";
            this.comboBoxEditComponentType.Properties.AutoHeight = false;
            this.comboBoxEditComponentType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditComponentType.Size = new System.Drawing.Size(447, 42);
            this.comboBoxEditComponentType.StyleController = this.layoutControl1;
            this.comboBoxEditComponentType.TabIndex = 16;
            this.comboBoxEditComponentType.EditValueChanged += new System.EventHandler(this.comboBoxEditComponentType_EditValueChanged);
            // 
            // comboBoxEditMaterial
            // 
            this.comboBoxEditMaterial.Location = new System.Drawing.Point(97, 291);
            this.comboBoxEditMaterial.Margin = new System.Windows.Forms.Padding(6);
            this.comboBoxEditMaterial.Name = "comboBoxEditMaterial";
            this.comboBoxEditMaterial.Properties.AutoHeight = false;
            this.comboBoxEditMaterial.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditMaterial.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditMaterial.Size = new System.Drawing.Size(447, 44);
            this.comboBoxEditMaterial.StyleController = this.layoutControl1;
            this.comboBoxEditMaterial.TabIndex = 14;
            // 
            // comboBoxEditGewerk
            // 
            this.comboBoxEditGewerk.Location = new System.Drawing.Point(97, 243);
            this.comboBoxEditGewerk.Margin = new System.Windows.Forms.Padding(6);
            this.comboBoxEditGewerk.Name = "comboBoxEditGewerk";
            this.comboBoxEditGewerk.Properties.AutoHeight = false;
            this.comboBoxEditGewerk.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditGewerk.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditGewerk.Size = new System.Drawing.Size(447, 42);
            this.comboBoxEditGewerk.StyleController = this.layoutControl1;
            this.comboBoxEditGewerk.TabIndex = 13;
            // 
            // checkEditDickeVariabel
            // 
            this.checkEditDickeVariabel.Location = new System.Drawing.Point(301, 51);
            this.checkEditDickeVariabel.Margin = new System.Windows.Forms.Padding(6);
            this.checkEditDickeVariabel.Name = "checkEditDickeVariabel";
            this.checkEditDickeVariabel.Properties.AutoHeight = false;
            this.checkEditDickeVariabel.Properties.Caption = "variabel";
            this.checkEditDickeVariabel.Size = new System.Drawing.Size(243, 42);
            this.checkEditDickeVariabel.StyleController = this.layoutControl1;
            this.checkEditDickeVariabel.TabIndex = 12;
            // 
            // comboBoxEditTyp
            // 
            this.comboBoxEditTyp.Location = new System.Drawing.Point(97, 195);
            this.comboBoxEditTyp.Margin = new System.Windows.Forms.Padding(6);
            this.comboBoxEditTyp.Name = "comboBoxEditTyp";
            this.comboBoxEditTyp.Properties.AutoHeight = false;
            this.comboBoxEditTyp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditTyp.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditTyp.Size = new System.Drawing.Size(447, 42);
            this.comboBoxEditTyp.StyleController = this.layoutControl1;
            this.comboBoxEditTyp.TabIndex = 11;
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.Location = new System.Drawing.Point(3, 1060);
            this.simpleButtonOK.Margin = new System.Windows.Forms.Padding(6);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(541, 44);
            this.simpleButtonOK.StyleController = this.layoutControl1;
            this.simpleButtonOK.TabIndex = 7;
            this.simpleButtonOK.Text = "Hinzufügen";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            // 
            // textEditKZ
            // 
            this.textEditKZ.Location = new System.Drawing.Point(97, 147);
            this.textEditKZ.Margin = new System.Windows.Forms.Padding(6);
            this.textEditKZ.Name = "textEditKZ";
            this.textEditKZ.Properties.AutoHeight = false;
            this.textEditKZ.Size = new System.Drawing.Size(447, 42);
            this.textEditKZ.StyleController = this.layoutControl1;
            this.textEditKZ.TabIndex = 6;
            // 
            // textEditDicke
            // 
            this.textEditDicke.Location = new System.Drawing.Point(97, 51);
            this.textEditDicke.Margin = new System.Windows.Forms.Padding(6);
            this.textEditDicke.Name = "textEditDicke";
            this.textEditDicke.Properties.AutoHeight = false;
            this.textEditDicke.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            this.textEditDicke.Properties.MaskSettings.Set("mask", "n2");
            this.textEditDicke.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
            this.textEditDicke.Size = new System.Drawing.Size(198, 42);
            this.textEditDicke.Properties.MaskSettings.Set("valueType", typeof(double));
            this.textEditDicke.StyleController = this.layoutControl1;
            this.textEditDicke.TabIndex = 5;
            // 
            // textEditName
            // 
            this.textEditName.Location = new System.Drawing.Point(97, 3);
            this.textEditName.Margin = new System.Windows.Forms.Padding(6);
            this.textEditName.Name = "textEditName";
            this.textEditName.Properties.AutoHeight = false;
            this.textEditName.Size = new System.Drawing.Size(447, 42);
            this.textEditName.StyleController = this.layoutControl1;
            this.textEditName.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_textEditName,
            this.lc_textEditDicke,
            this.lc_simpleButtonOK,
            this.layoutControlGroupPosition,
            this.lc_comboBoxEditTyp,
            this.lc_checkEditDickeVariabel,
            this.lc_comboBoxEditGewerk,
            this.lc_comboBoxEditMaterial,
            this.emptySpaceItem1,
            this.layoutControlItemComponentType,
            this.lc_textEditKZ});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(547, 1130);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lc_textEditName
            // 
            this.lc_textEditName.Control = this.textEditName;
            this.lc_textEditName.CustomizationFormText = "Name";
            this.lc_textEditName.Location = new System.Drawing.Point(0, 0);
            this.lc_textEditName.MaxSize = new System.Drawing.Size(0, 48);
            this.lc_textEditName.MinSize = new System.Drawing.Size(193, 48);
            this.lc_textEditName.Name = "lc_textEditName";
            this.lc_textEditName.Size = new System.Drawing.Size(547, 48);
            this.lc_textEditName.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_textEditName.Text = "Name";
            this.lc_textEditName.TextSize = new System.Drawing.Size(78, 25);
            // 
            // lc_textEditDicke
            // 
            this.lc_textEditDicke.Control = this.textEditDicke;
            this.lc_textEditDicke.CustomizationFormText = "Dicke";
            this.lc_textEditDicke.Location = new System.Drawing.Point(0, 48);
            this.lc_textEditDicke.MaxSize = new System.Drawing.Size(0, 48);
            this.lc_textEditDicke.MinSize = new System.Drawing.Size(193, 48);
            this.lc_textEditDicke.Name = "lc_textEditDicke";
            this.lc_textEditDicke.Size = new System.Drawing.Size(298, 48);
            this.lc_textEditDicke.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_textEditDicke.Text = "Dicke";
            this.lc_textEditDicke.TextSize = new System.Drawing.Size(78, 25);
            // 
            // lc_simpleButtonOK
            // 
            this.lc_simpleButtonOK.Control = this.simpleButtonOK;
            this.lc_simpleButtonOK.CustomizationFormText = "lc_simpleButtonOK";
            this.lc_simpleButtonOK.Location = new System.Drawing.Point(0, 1057);
            this.lc_simpleButtonOK.MaxSize = new System.Drawing.Size(0, 50);
            this.lc_simpleButtonOK.MinSize = new System.Drawing.Size(109, 50);
            this.lc_simpleButtonOK.Name = "lc_simpleButtonOK";
            this.lc_simpleButtonOK.Size = new System.Drawing.Size(547, 50);
            this.lc_simpleButtonOK.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_simpleButtonOK.TextSize = new System.Drawing.Size(0, 0);
            this.lc_simpleButtonOK.TextVisible = false;
            // 
            // layoutControlGroupPosition
            // 
            this.layoutControlGroupPosition.CustomizationFormText = "Positionen";
            this.layoutControlGroupPosition.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lc_xctrlPositionsauswahlVolumen});
            this.layoutControlGroupPosition.Location = new System.Drawing.Point(0, 338);
            this.layoutControlGroupPosition.Name = "layoutControlGroupPosition";
            this.layoutControlGroupPosition.Size = new System.Drawing.Size(547, 719);
            this.layoutControlGroupPosition.Text = "Positionen";
            // 
            // lc_comboBoxEditTyp
            // 
            this.lc_comboBoxEditTyp.Control = this.comboBoxEditTyp;
            this.lc_comboBoxEditTyp.CustomizationFormText = "Typ";
            this.lc_comboBoxEditTyp.Location = new System.Drawing.Point(0, 192);
            this.lc_comboBoxEditTyp.MaxSize = new System.Drawing.Size(0, 48);
            this.lc_comboBoxEditTyp.MinSize = new System.Drawing.Size(193, 48);
            this.lc_comboBoxEditTyp.Name = "lc_comboBoxEditTyp";
            this.lc_comboBoxEditTyp.Size = new System.Drawing.Size(547, 48);
            this.lc_comboBoxEditTyp.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_comboBoxEditTyp.Text = "Typ";
            this.lc_comboBoxEditTyp.TextSize = new System.Drawing.Size(78, 25);
            // 
            // lc_checkEditDickeVariabel
            // 
            this.lc_checkEditDickeVariabel.Control = this.checkEditDickeVariabel;
            this.lc_checkEditDickeVariabel.CustomizationFormText = "lc_checkEditDickeVariabel";
            this.lc_checkEditDickeVariabel.Location = new System.Drawing.Point(298, 48);
            this.lc_checkEditDickeVariabel.MaxSize = new System.Drawing.Size(0, 48);
            this.lc_checkEditDickeVariabel.MinSize = new System.Drawing.Size(110, 48);
            this.lc_checkEditDickeVariabel.Name = "lc_checkEditDickeVariabel";
            this.lc_checkEditDickeVariabel.Size = new System.Drawing.Size(249, 48);
            this.lc_checkEditDickeVariabel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_checkEditDickeVariabel.TextSize = new System.Drawing.Size(0, 0);
            this.lc_checkEditDickeVariabel.TextVisible = false;
            // 
            // lc_comboBoxEditGewerk
            // 
            this.lc_comboBoxEditGewerk.Control = this.comboBoxEditGewerk;
            this.lc_comboBoxEditGewerk.Location = new System.Drawing.Point(0, 240);
            this.lc_comboBoxEditGewerk.MaxSize = new System.Drawing.Size(0, 48);
            this.lc_comboBoxEditGewerk.MinSize = new System.Drawing.Size(193, 48);
            this.lc_comboBoxEditGewerk.Name = "lc_comboBoxEditGewerk";
            this.lc_comboBoxEditGewerk.Size = new System.Drawing.Size(547, 48);
            this.lc_comboBoxEditGewerk.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_comboBoxEditGewerk.Text = "Gewerk";
            this.lc_comboBoxEditGewerk.TextSize = new System.Drawing.Size(78, 25);
            // 
            // lc_comboBoxEditMaterial
            // 
            this.lc_comboBoxEditMaterial.Control = this.comboBoxEditMaterial;
            this.lc_comboBoxEditMaterial.Location = new System.Drawing.Point(0, 288);
            this.lc_comboBoxEditMaterial.MaxSize = new System.Drawing.Size(0, 50);
            this.lc_comboBoxEditMaterial.MinSize = new System.Drawing.Size(193, 50);
            this.lc_comboBoxEditMaterial.Name = "lc_comboBoxEditMaterial";
            this.lc_comboBoxEditMaterial.Size = new System.Drawing.Size(547, 50);
            this.lc_comboBoxEditMaterial.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_comboBoxEditMaterial.Text = "Material";
            this.lc_comboBoxEditMaterial.TextSize = new System.Drawing.Size(78, 25);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 1107);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(547, 23);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItemComponentType
            // 
            this.layoutControlItemComponentType.Control = this.comboBoxEditComponentType;
            this.layoutControlItemComponentType.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItemComponentType.MaxSize = new System.Drawing.Size(0, 48);
            this.layoutControlItemComponentType.MinSize = new System.Drawing.Size(193, 48);
            this.layoutControlItemComponentType.Name = "layoutControlItemComponentType";
            this.layoutControlItemComponentType.Size = new System.Drawing.Size(547, 48);
            this.layoutControlItemComponentType.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemComponentType.Text = "Bauteiltyp";
            this.layoutControlItemComponentType.TextSize = new System.Drawing.Size(78, 25);
            // 
            // lc_textEditKZ
            // 
            this.lc_textEditKZ.Control = this.textEditKZ;
            this.lc_textEditKZ.CustomizationFormText = "KZ";
            this.lc_textEditKZ.Location = new System.Drawing.Point(0, 144);
            this.lc_textEditKZ.MaxSize = new System.Drawing.Size(0, 48);
            this.lc_textEditKZ.MinSize = new System.Drawing.Size(193, 48);
            this.lc_textEditKZ.Name = "lc_textEditKZ";
            this.lc_textEditKZ.Size = new System.Drawing.Size(547, 48);
            this.lc_textEditKZ.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lc_textEditKZ.Text = "KZ";
            this.lc_textEditKZ.TextSize = new System.Drawing.Size(78, 25);
            // 
            // xctrlPositionsauswahlVolumen
            // 
            this.xctrlPositionsauswahlVolumen.Location = new System.Drawing.Point(19, 391);
            this.xctrlPositionsauswahlVolumen.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.xctrlPositionsauswahlVolumen.Name = "xctrlPositionsauswahlVolumen";
            this.xctrlPositionsauswahlVolumen.Size = new System.Drawing.Size(509, 647);
            this.xctrlPositionsauswahlVolumen.TabIndex = 10;
            // 
            // lc_xctrlPositionsauswahlVolumen
            // 
            this.lc_xctrlPositionsauswahlVolumen.Control = this.xctrlPositionsauswahlVolumen;
            this.lc_xctrlPositionsauswahlVolumen.CustomizationFormText = "lc_xctrlPositionsauswahlVolumen";
            this.lc_xctrlPositionsauswahlVolumen.Location = new System.Drawing.Point(0, 0);
            this.lc_xctrlPositionsauswahlVolumen.Name = "lc_xctrlPositionsauswahlVolumen";
            this.lc_xctrlPositionsauswahlVolumen.Size = new System.Drawing.Size(515, 653);
            this.lc_xctrlPositionsauswahlVolumen.TextSize = new System.Drawing.Size(0, 0);
            this.lc_xctrlPositionsauswahlVolumen.TextVisible = false;
            // 
            // xctrlSchichtHinzufuegen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "xctrlSchichtHinzufuegen";
            this.Size = new System.Drawing.Size(547, 1130);
            this.Load += new System.EventHandler(this.xctrlSchichtHinzufuegen_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditComponentType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditMaterial.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditGewerk.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDickeVariabel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditTyp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditKZ.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDicke.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditDicke)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_simpleButtonOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditTyp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_checkEditDickeVariabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditGewerk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_comboBoxEditMaterial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemComponentType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_textEditKZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lc_xctrlPositionsauswahlVolumen)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.TextEdit textEditKZ;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditName;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditDicke;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditKZ;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonOK;
        /// <summary>
        /// The tree of positions that _PositionListOther reads from and writes to; it is shown only
        /// for new layers.
        /// </summary>
        private pelveNo.xctrlPositionsauswahl xctrlPositionsauswahlVolumen;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupPosition;
        private DevExpress.XtraLayout.LayoutControlItem lc_xctrlPositionsauswahlVolumen;
        private DevExpress.XtraEditors.TextEdit textEditDicke;
        private DevExpress.XtraEditors.TextEdit textEditName;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditTyp;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditTyp;
        private DevExpress.XtraEditors.CheckEdit checkEditDickeVariabel;
        private DevExpress.XtraLayout.LayoutControlItem lc_checkEditDickeVariabel;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditGewerk;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditGewerk;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditMaterial;
        private DevExpress.XtraLayout.LayoutControlItem lc_comboBoxEditMaterial;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditComponentType;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemComponentType;

        #endregion
    }
}
