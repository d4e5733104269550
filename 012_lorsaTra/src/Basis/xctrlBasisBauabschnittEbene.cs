/*
 * Lets the user create or edit a plain-level section of the current variant. On Load, LoadValues
 * fills the criterion combo from GARVOTOR_RKs and the type combo from the Bauabschnitt_EbeneType
 * values, and in edit mode loads the edited plain's name and type. Okay first runs SaveValues,
 * which copies the combos into the name, rk and typ fields, then SaveTo writes those fields into a
 * plain taken from GetOrCreatePlain or into the edited plain, and finally refreshes and focuses
 * the tree and clears the panel. In create mode the read-only variant box follows CurrentMainGroup
 * through SelectBauAbschnittElementEvent until clearPanel detaches the handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using garvotor_Imagemanagement;
using welteRa;
using zendaZa.garvotor_bauabschnitte;
using fennoNor;
using zendaZa.isl_bauabschnitte;

namespace lorsaTra.Basis
{
    public partial class xctrlBasisBauabschnittEbene : XtraUserControl
    {
        #region Felder

        /// <summary>
        /// Only its Name is used, shown in the disabled variant text box.
        /// </summary>
        private Bauabschnitt_MainGroup variante;
        /// <summary>
        /// Set only by the bool constructor, so it stays false with the parameterless constructor.
        /// </summary>
        private bool editMode;
        /// <summary>
        /// Read from CurrentPlainGroup whenever the bool constructor runs, but used only when
        /// editMode is true.
        /// </summary>
        private Bauabschnitt_Plain plainToEdit;
        /// <summary>
        /// Filled by SaveValues; in create mode it is also the key passed to GetOrCreatePlain.
        /// </summary>
        private string name = string.Empty;
        /// <summary>
        /// Stays null until SaveValues finds a selected criterion item; typed text does not reset
        /// it.
        /// </summary>
        private GARVOTOR_RK rk;
        private Bauabschnitt_EbeneType typ;
        /// <summary>
        /// Enum types whose values become type combo items; with this single entry the combo lists
        /// only Bauabschnitt_EbeneType values.
        /// </summary>
        private List<Type> enumerations = new List<Type>() { typeof(Bauabschnitt_EbeneType) };

        #endregion Felder

        // Fields...
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dXErrorProvider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider();

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="xctrlBasisBauabschnittEbene"/>-Klasse.
        /// Wird im Erzeugungsmodus verwendet.
        /// </summary>
        public xctrlBasisBauabschnittEbene()
        {
            // Must run before the subscription, because the handler writes textEdit_Variante.
            InitializeComponent();

            variante = BauabschnittModul._Instance.CurrentMainGroup;
            BauabschnittModul._Instance.SelectBauAbschnittElementEvent += new EventHandler(this.SelectBauAbschnittElementChanged);
        }

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="xctrlBasisBauabschnittEbene"/>-Klasse.
        /// </summary>
        /// <param name="editMode">if set to <c>true</c> [edit mode].</param>
        public xctrlBasisBauabschnittEbene(bool editMode) : this()
        {
            this.editMode = editMode;
            this.plainToEdit = BauabschnittModul._Instance.CurrentPlainGroup;
            if (editMode == true)
            {
                // A fresh delegate for the same target and method compares equal, so this removes
                // the subscription made by this(); in edit mode the variant box therefore does not
                // follow later selections.
                BauabschnittModul._Instance.SelectBauAbschnittElementEvent -= new EventHandler(this.SelectBauAbschnittElementChanged);
            }
        }

        /// <summary>
        /// Setzt die Icons auf die Steuerelemente.
        /// </summary>
        private void setIcons()
        {
            // Failures while loading images are swallowed, and the buttons then stay without
            // images.
            try
            {
                this.simpleButton_Okay.ImageOptions.Image = Management._Instance.GetImage("Haken.png", true, 24, 24);
                this.simpleButton_Abort.ImageOptions.Image = Management._Instance.GetImage("Kreuz.png", true, 24, 24);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Cleare das InputPanel.
        /// </summary>
        private void clearPanel()
        {
            // Detaching before the panel is cleared stops the removed control from receiving
            // selection updates.
            BauabschnittModul._Instance.SelectBauAbschnittElementEvent -= new EventHandler(this.SelectBauAbschnittElementChanged);

            MainForm._Instance.clearControlsDockPanel(false);
        }

        private void LoadValues()
        {
            // Clearing first lets LoadValues run again without duplicating items.
            this.textEdit_Variante.Text = string.Empty;
            this.comboBoxEdit_EbeneRK.Properties.Items.Clear();
            this.comboBoxEdit_EbeneType.Properties.Items.Clear();

            this.textEdit_Variante.Text = variante?.Name ?? string.Empty;
            List<selectElementBase> list_RK = new List<selectElementBase>();
            foreach (var rk in GARVOTOR_RKs._Instance.RKList)
            {
                // A null criterion name shows as an empty item text.
                list_RK.Add(new selectElementBase(rk, rk._Name ?? ""));
            }
            this.comboBoxEdit_EbeneRK.Properties.Items.AddRange(list_RK);

            this.AppendAllEnumerationToCombobox(this.comboBoxEdit_EbeneType);

            // Enum.GetValues orders by underlying value, so index 0 is the type with the smallest
            // number.
            this.comboBoxEdit_EbeneType.SelectedIndex = 0;

            if (this.editMode)
            {
                // With the list emptied, the combo holds only the plain's name as free text;
                // SaveValues then finds no selected item, so rk stays null and SaveTo keeps the
                // plain's criterion.
                this.comboBoxEdit_EbeneRK.Properties.Items.Clear();
                this.LoadControlsFrom(this.plainToEdit);
            }
        }

        private void LoadControlsFrom(Bauabschnitt_Plain plainToEdit)
        {
            // Without a plain to edit, the defaults from LoadValues stay in place.
            if (plainToEdit == null) return;
            this.comboBoxEdit_EbeneRK.Text = plainToEdit.Name;
            this.selectItemCombobox(this.comboBoxEdit_EbeneType, plainToEdit.GetEbeneType());
        }

        private void selectItemCombobox(ComboBoxEdit combo, Object enumValue)
        {
            foreach (var item in combo.Properties.Items)
            {
                selectElementEnum select = item as selectElementEnum;
                if (select != null)
                {
                    // An item matches only if both the enum type and the display text equal
                    // the text its OwnEnumValue shows. With no match, the previous selection (index 0) stays.
                    if (select.EnumType == enumValue.GetType())
                    {
                        // The text is built the same way as the Displayname set in AddEnumeration,
                        // so an existing value matches its own item.
                        if (select.Displayname == new OwnEnumValue((Enum)enumValue).ToString())
                        {
                            combo.SelectedItem = select;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Speichert die Werte in den Ebenen-Bauabschnitt
        /// </summary>
        /// <param name="plain">The plain.</param>
        private void SaveTo(Bauabschnitt_Plain plain)
        {
            if (plain == null) return;

            // Uses name, rk and typ from the last SaveValues call. If no criterion was picked, the
            // plain keeps the criterion it has.
            plain.Name = this.name;
            if (rk != null) plain.SetInternalPlainProperties(rk, typ);
            else plain.SetInternalPlainProperties(typ);
        }

        private void SaveValues()
        {
            // An item is selected only when the user picked one from the list; typed text leaves
            // SelectedItem without a selectElementBase.
            selectElementBase select = this.comboBoxEdit_EbeneRK.SelectedItem as selectElementBase;
            GARVOTOR_RK rk_Selected = select?.InternalObject as GARVOTOR_RK;

            if (rk_Selected != null)
            {
                this.name = rk_Selected._Name;
                this.rk = rk_Selected;
            }
            else
            {
                // Free text becomes the name, while rk keeps whatever an earlier call stored.
                this.name = this.comboBoxEdit_EbeneRK.Text;
            }

            selectElementEnum select_Typ = this.comboBoxEdit_EbeneType.SelectedItem as selectElementEnum;
            if (select_Typ != null && select_Typ.EnumType == typeof(Bauabschnitt_EbeneType))
            {
                try
                {
                    // The display name is read back as a description. If no value carries that
                    // description, the ArgumentException falls back to frei.
                    this.typ = EnumTools.GetENumValueFromDescription<Bauabschnitt_EbeneType>(select_Typ.Displayname);
                }
                catch (ArgumentException)
                {
                    this.typ = Bauabschnitt_EbeneType.frei;
                }
            }
            else
            {
                // An empty selection or an item of another enum type also maps to frei.
                this.typ = Bauabschnitt_EbeneType.frei;
            }
        }

        /// <summary>
        /// Appends all enumeration's (which were saved in <see cref="enumerations"/>) to chosen combobox for selection.
        /// Item value = <see cref="OwnEnumValue"/>, item text = <see cref="OwnEnumValue"/>.ToString()
        /// </summary>
        /// <param name="comboBox">The combo box.</param>
        internal void AppendAllEnumerationToCombobox(ComboBoxEdit comboBox)
        {
            // Items are collected first and then added in one AddRange call.
            var list_items = new List<selectElementEnum>();
            AddEnumeration(list_items);
            comboBox.Properties.Items.AddRange(list_items);
        }

        private void AddEnumeration(List<selectElementEnum> elementEnums)
        {
            foreach (Type typeOfEnumeration in enumerations)
            {
                foreach (var item in GetListEnum(typeOfEnumeration))
                {
                    // The item text is OwnEnumValue.ToString(), which selectItemCombobox compares
                    // and SaveValues reads back as a description.
                    elementEnums.Add(new selectElementEnum(item, item.ToString(), typeOfEnumeration));
                }
            }
        }

        public static List<OwnEnumValue> GetListEnum(Type typeOfEnumeration)
        {
            List<OwnEnumValue> resultList = new List<OwnEnumValue>();
            // Yields each declared value of the given enum type; a non-enum Type throws
            // ArgumentException.
            foreach (Enum en in System.Enum.GetValues(typeOfEnumeration))
            {
                resultList.Add(new OwnEnumValue(en));
            }
            return resultList;
        }

        #region EventHandler

        private void simpleButton_Okay_Click(object sender, EventArgs e)
        {
            // Must run before SaveTo, which only reads the fields this fills.
            this.SaveValues();

            Bauabschnitt_Plain plain = null;

            // if create: add new plain to list
            if (editMode == false)
            {
                // The plain is looked up or created by the name just read, e.g. the selected
                // criterion's _Name.
                plain = BauabschnittModul._Instance.GetOrCreatePlain(name);
                this.SaveTo(plain);
            }
            else
            {
                // Edits change the existing object in place, so the same reference is focused
                // afterwards.
                this.SaveTo(plainToEdit);
                plain = plainToEdit;
            }

            // refresh treelist-data
            DataBauabschnittTool.RefreshNodeData(false);

            // reload treelist
            xctrlBauabschnitte._Instance.ReloadNodes();

            // Runs after ReloadNodes so that a newly created plain already has a node to focus.
            xctrlBauabschnitte._Instance.SetCurrentFocusedNodeByObject(plain);
            xctrlBauabschnitte._Instance.SelectCurrentNode();
            xctrlBauabschnitte._Instance.RefreshPropertyGrid();

            // Closes the input panel only after the tree shows the saved plain.
            this.clearPanel();
        }

        private void simpleButton_Abort_Click(object sender, EventArgs e)
        {
            // The Abort button has CausesValidation false, so leaving an empty criterion combo by
            // clicking it does not block cancelling.
            this.clearPanel();
        }

        private void xctrlBasisBauabschnittEbene_Load(object sender, EventArgs e)
        {
            setIcons();

            this.LoadValues();
        }

        private void comboBoxEdit_EbeneRK_Validating(object sender, CancelEventArgs e)
        {
            bool error = false;

            // Only empty text is rejected; any typed text passes, even if it names no criterion.
            if (this.comboBoxEdit_EbeneRK.Text == string.Empty)
            {
                this.SetErrorFor(this.comboBoxEdit_EbeneRK, "Ein Raumkriterium muss ausgewählt werden!");
                error = true;
            }

            // Cancelling keeps focus in the combo until the check passes.
            e.Cancel = error;
        }

        private void comboBoxEdit_EbeneRK_Validated(object sender, EventArgs e)
        {
            this.ResetErrorFor(this.comboBoxEdit_EbeneRK);
        }

        private void comboBoxEdit_EbeneType_Validating(object sender, CancelEventArgs e)
        {
            bool error = false;

            // Both conditions are checked because an edit can report a selected item without a
            // valid index, or the reverse.
            if (this.comboBoxEdit_EbeneType.SelectedIndex < 0 || this.comboBoxEdit_EbeneType.SelectedItem == null)
            {
                this.SetErrorFor(this.comboBoxEdit_EbeneType, "Ein Typ für den Ebenenbauabschnitt muss ausgewählt werden!");
                error = true;
            }

            e.Cancel = error;
        }

        private void comboBoxEdit_EbeneType_Validated(object sender, EventArgs e)
        {
            this.ResetErrorFor(this.comboBoxEdit_EbeneType);
        }

        private void SelectBauAbschnittElementChanged(object sender, EventArgs e)
        {
            // Keeps the variant text in sync when the user selects another element while creating.
            variante = BauabschnittModul._Instance.CurrentMainGroup;
            this.textEdit_Variante.Text = variante?.Name ?? string.Empty;
        }

        private void SetErrorFor(BaseEdit edit, string errorMessage)
        {
            // Critical shows the error icon beside the editor with the given message.
            dXErrorProvider.SetError(edit, errorMessage, DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical);
        }

        private void ResetErrorFor(BaseEdit edit)
        {
            // An empty message removes the error shown by SetErrorFor.
            dXErrorProvider.SetError(edit, String.Empty, DevExpress.XtraEditors.DXErrorProvider.ErrorType.Information);
        }

        #endregion EventHandler

    }
}
