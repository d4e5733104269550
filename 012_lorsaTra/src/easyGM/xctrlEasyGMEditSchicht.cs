/*
 * Lets the user change the slope of layers by angle or by offset, and reset layers to default
 * values. The nested localEditLayerFunctions subclass of gmEditLayerFunctions, held in
 * uiconnection, does the actual editing; when it needs the chosen layer types, angle, unit,
 * direction or offset, it reads them back from the control through the static _instance. The
 * expected order is SetCurrentSchicht, then Load, which sets input masks and fills the layer list.
 * After that the user picks a mode button, then a segment or section selection, then layers and a
 * value, then Übernehmen. The reset group first shows its own selection buttons, then asks for
 * confirmation before undoing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using solsaBex;
using calvaTec;
using calvaTec.DataStructures;


namespace lorsaTra.easyGM
{
    public partial class xctrlEasyGMEditSchicht : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Connects the base edit logic to this UI by overriding its query methods; every override
        /// forwards to the static _instance, so it answers for the most recently constructed
        /// control, not for a particular one.
        /// </summary>
        public class localEditLayerFunctions : gmEditLayerFunctions
        {
            public localEditLayerFunctions() : base()
            {
            }

            public override List<garvotor_interface_oberbauten3D_Definition.SchichtTyp> GetLayerTypeList()
            {
                return _instance.GetLayerTypeList();
            }

            public override double GetSlopeAngle()
            {
                return _instance.GetSlopeAngle();
            }

            public override AngleUnitDef GetAngleUnit()
            {
                // The control stores only the combo box index; GetAngleUnitDef turns that index
                // into the unit definition the base class expects.
                return GetAngleUnitDef(_instance.GetAngleUnitIndex());
            }

            public override bool IsAngleVertical()
            {
                return _instance.IsAngleVertical();
            }

            public override double GetSlopeOffset()
            {
                return _instance.GetSlopeOffset();
            }
        }
        
        /// <summary>
        /// Shared by every instance; the constructor overwrites it, so only the last created
        /// control is reachable through the nested class and _Instance.
        /// </summary>
        private static xctrlEasyGMEditSchicht _instance;
        private localEditLayerFunctions uiconnection;

        public xctrlEasyGMEditSchicht()
        {
            InitializeComponent();
            // Assigned before uiconnection is created, so the nested class already has a control
            // to read from.
            _instance = this;
            setIcons();
            uiconnection = new localEditLayerFunctions();
        }

        public static xctrlEasyGMEditSchicht _Instance
        {
            get { return _instance; }
            set { _instance = value; }
        }

        private void setIcons()
        {
            // The same image key is used twice, and likewise below: the two mode buttons share one
            // icon, the two selection buttons another, and the four reset buttons a third.
            simpleButton_WINKEL_AENDERN.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("edit_16x16", true, 24, 24);
            simpleButton_UEBERSTAND_AENDERN.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("edit_16x16", true, 24, 24);

            simpleButton_BEARBEITEN_SEGMENTE_WAEHLEN.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("selection32", true, 24, 24);
            simpleButton_BEARBEITEN_ABSCHNITT_WAEHLEN.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("selection32", true, 24, 24);

            simpleButton_BOESCHUNG_UEBERNEHMEN.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("accept16", true, 24, 24);
            simpleButton_BOESCHUNG_NORMAL.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("arrow_undo_24x24", true, 24, 24);
            simpleButton_ZURUEKSETZEN_SEGMENTE_WAEHLEN.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("arrow_undo_24x24", true, 24, 24);
            simpleButton_ZURUEKSETZEN_ABSCHNITT_WAEHLEN.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("arrow_undo_24x24", true, 24, 24);
            simpleButton_BOESCHUNG_NORMAL_KOMPLETT.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("arrow_undo_24x24", true, 24, 24);
            // The error picture uses the DevExpress critical error icon; setLineError and
            // removeLineError only toggle its visibility.
            pictureEditError.Image = DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider.GetErrorIconInternal(DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical);
        }

        /// <summary>
        /// Both value fields get the same regular-expression mask. Either an optional "100" or up
        /// to two digits comes first, then a comma and up to five decimals, so "12,5" and "100,0"
        /// match the pattern.
        /// </summary>
        private void SetMask()
        {
            textEdit_WINKEL_WERT.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            textEdit_WINKEL_WERT.Properties.Mask.EditMask = "(100)?[,](\\d){0,5}|\\d{0,2}[,](\\d){0,5}";
            textEdit_WINKEL_WERT.Properties.Mask.UseMaskAsDisplayFormat = true;

            textEdit_UEBERSTAND_WERT.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            textEdit_UEBERSTAND_WERT.Properties.Mask.EditMask = "(100)?[,](\\d){0,5}|\\d{0,2}[,](\\d){0,5}";
            textEdit_UEBERSTAND_WERT.Properties.Mask.UseMaskAsDisplayFormat = true;
        }

        public void SetCurrentSchicht(gmLayerConnectionLocal.LayerDefinition schicht)
        {
            // setCurrentLayerList reads the parent object of the layer passed here, so this must
            // run before the control loads.
            uiconnection.SetCurrentLayer(schicht);
        }

        /// <summary>
        /// Builds the list of distinct layer types found in all layers of the current layer's
        /// parent object. Each type appears once, in the order of first occurrence.
        /// </summary>
        private void setCurrentLayerList()
        {
            checkedListBoxControl_SCHICHTEN.Items.Clear();

            foreach (var myLayerDef in uiconnection.GetCurrentLayer().ParentObject.LayerMacroObject.LayerList)
            {
                foreach (var schicht in myLayerDef.InternalLayerDef.IF_GetSchichten())
                {
                    bool alreadyExists = false;
                    // Linear duplicate check against the items already added. For example, if two
                    // layers both contain the same type, the second one finds it here and is
                    // skipped.
                    foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem item in checkedListBoxControl_SCHICHTEN.Items)
                    {
                        if (schicht.IF_GetInternalTyp() == (garvotor_interface_oberbauten3D_Definition.SchichtTyp)item.Value)
                        {
                            alreadyExists = true;
                            break;
                        }
                    }

                    if (!alreadyExists)
                    {
                        checkedListBoxControl_SCHICHTEN.Items.Add(schicht.IF_GetInternalTyp());
                    }
                }
            }

            // The guard avoids indexing an empty list when the parent has no layers.
            if (checkedListBoxControl_SCHICHTEN.Items.Count != 0)
            {
                checkedListBoxControl_SCHICHTEN.Items[0].CheckState = CheckState.Unchecked;
            }
        }

        private void xctrlEasyGMEditSchicht_Load(object sender, EventArgs e)
        {
            SetMask();
            setCurrentLayerList();
            // Setting index 0 ("Normal") fires comboBoxEdit_WINKEL_AUSWAHL_SelectedIndexChanged,
            // which enables the value field and unit box.
            comboBoxEdit_WINKEL_AUSWAHL.SelectedIndex = 0;
            // Passes the unit index preselected by the designer value to the connection so the two
            // agree from the start.
            uiconnection.SetCurrentAngleUnit(comboBoxEdit_WINKEL_EINHEIT.SelectedIndex);
        }
        private void simpleButton_WINKEL_AENDERN_Click(object sender, EventArgs e)
        {
            // Clicking the mode that is already active does nothing. Otherwise the value fields
            // are hidden and the segment and section buttons are shown before the new mode is
            // stored.
            if (uiconnection.GetCurrentEditMode() != gmEditLayerFunctions.EditModeDef.ByAngle)
            {
                setEditChoiceVisibility();
                uiconnection.SetCurrentEditMode((int)gmEditLayerFunctions.EditModeDef.ByAngle);
            }
        }
        private void simpleButton_UEBERSTAND_AENDERN_Click(object sender, EventArgs e)
        {
            if (uiconnection.GetCurrentEditMode() != gmEditLayerFunctions.EditModeDef.ByOffset)
            {
                setEditChoiceVisibility();
                uiconnection.SetCurrentEditMode((int)gmEditLayerFunctions.EditModeDef.ByOffset);
            }
        }

        /// <summary>
        /// Hides the reset selection buttons so only one selection flow is visible. It then lets
        /// the connection select segments and shows the fields that match the current edit mode.
        /// </summary>
        private void simpleButton_SEGMENTE_WAEHLEN_Click(object sender, EventArgs e)
        {
            resetDefaultSelection();
            uiconnection.SelectSegments();
            setValueVisibility();
        }

        private void simpleButton_BEARBEITEN_ABSCHNITT_WAEHLEN_Click(object sender, EventArgs e)
        {
            resetDefaultSelection();
            uiconnection.SelectLength();
            setValueVisibility();
        }

        /// <summary>
        /// Every selected row becomes checked. This handler never unchecks, so with multi-extended
        /// selection a range of rows can be checked in one gesture.
        /// </summary>
        private void checkedListBoxControl_SCHICHTEN_SelectedIndexChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < checkedListBoxControl_SCHICHTEN.SelectedIndices.Count; i++)
            {
                checkedListBoxControl_SCHICHTEN.SetItemChecked(checkedListBoxControl_SCHICHTEN.SelectedIndices[i], true);
            }
        }

        private void checkedListBoxControl_SCHICHTEN_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            // Hides the "layers must be selected" marker once at least one item is checked.
            if (checkedListBoxControl_SCHICHTEN.CheckedItems.Count > 0)
            {
                removeLineError();
            }
        }

        /// <summary>
        /// Copies the "Alle" state to every item, so unchecking "Alle" also clears checks the user
        /// set one by one.
        /// </summary>
        private void checkEdit_ALLE_SCHICHTEN_CheckedChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.CheckEdit checkbox = (DevExpress.XtraEditors.CheckEdit)sender;
            foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem item in checkedListBoxControl_SCHICHTEN.Items)
            {
                if (checkbox.Checked)
                {
                    item.CheckState = CheckState.Checked;
                }
                else
                {
                    item.CheckState = CheckState.Unchecked;
                }
            }
        }

        private void textEdit_WINKEL_WERT_EditValueChanged(object sender, EventArgs e)
        {
            string errorText = "";
            // On valid input errorText is empty, so this clears an earlier error on the field.
            // Invalid input sets no error here; EditLayerOnSelection flags it when the user
            // applies.
            if(isAngleValid(out errorText))
            {
                textEdit_WINKEL_WERT.ErrorText = errorText;
            }
        }

        private void comboBoxEdit_WINKEL_EINHEIT_SelectedIndexChanged(object sender, EventArgs e)
        {
            var newUnit = comboBoxEdit_WINKEL_EINHEIT.SelectedIndex;
            // The text is replaced with the current value converted to the new unit. The stored
            // unit is updated only afterwards, so ParseAngle runs while the connection still holds
            // the previous unit.
            textEdit_WINKEL_WERT.Text = uiconnection.ParseAngle(GetSlopeAngle(), newUnit).ToString();
            uiconnection.SetCurrentAngleUnit(newUnit);
        }

        private void textEdit_UEBERSTAND_WERT_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void simpleButton_BOESCHUNG_AENDERN_Click(object sender, EventArgs e)
        {
            EditLayerOnSelection();
        }
        
        /// <summary>
        /// Only reveals the segment and section reset buttons; the reset itself starts from those
        /// buttons.
        /// </summary>
        private void simpleButton_BOESCHUNG_NORMAL_Click(object sender, EventArgs e)
        {
            lc_simpleButton_ZURUEKSETZEN_SEGMENTE_WAEHLEN.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            lc_simpleButton_ZURUEKSETZEN_ABSCHNITT_WAEHLEN.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
        }

        private void simpleButton_ZURUEKSETZEN_SEGMENTE_WAEHLEN_Click(object sender, EventArgs e)
        {
            // setEditChoiceVisibility hides the value fields and clears the line error.
            // resetEditSelection then hides the edit selection buttons again and sets the mode to
            // None, so no edit flow stays open during the reset.
            setEditChoiceVisibility();
            resetEditSelection();
            // The selection happens before the question. If the user answers No, the selection
            // stays but nothing is undone.
            uiconnection.SelectSegments();
            if (DialogResult.Yes == garvotorMessageBox.ShowMessage("Sind Sie sich sicher, dass Sie die Standardwerte für die ausgewählten Segmente verwenden wollen?", "Standardwerte wählen", new System.Windows.Forms.DialogResult[] { DialogResult.Yes, DialogResult.No }, fenreNo.IconTypes.Frage))
            {
                uiconnection.UndoOnSelection();
            }
        }

        private void simpleButton_ZURUEKSETZEN_ABSCHNITT_WAEHLEN_Click(object sender, EventArgs e)
        {
            setEditChoiceVisibility();
            resetEditSelection();
            uiconnection.SelectLength();
            if (DialogResult.Yes == garvotorMessageBox.ShowMessage("Sind Sie sich sicher, dass Sie die Standardwerte für den ausgewählten Abschnitt verwenden wollen?", "Standardwerte wählen", new System.Windows.Forms.DialogResult[] { DialogResult.Yes, DialogResult.No }, fenreNo.IconTypes.Frage))
            {
                uiconnection.UndoOnSelection();
            }
        }

        private void simpleButton_BOESCHUNG_NORMAL_KOMPLETT_Click(object sender, EventArgs e)
        {
            // Applies to the whole project rather than a selection. After a Yes, all changes are
            // undone and the control closes.
            if (DialogResult.Yes == garvotorMessageBox.ShowMessage("Sind Sie sich sicher, dass Sie die Standardwerte für alle Schichten in den ausgewählten Schichtenkörpern verwenden wollen?", "Standardwerte wählen", new System.Windows.Forms.DialogResult[] { DialogResult.Yes, DialogResult.No }, fenreNo.IconTypes.Frage))
            {
                uiconnection.UndoAll();
                CloseControl();
            }
        }

        /// <summary>
        /// Runs both checks before returning, so a missing layer choice and a bad angle are shown
        /// together. formIsValid becomes true when any check fails, and a true value stops the
        /// edit.
        /// </summary>
        private void EditLayerOnSelection()
        {
            bool formIsValid = false;
            string errorText = "";
            
            //Checklist zur Schichtenauswahl
            if (checkedListBoxControl_SCHICHTEN.CheckedItems.Count == 0)
            {
                // With no layer type checked, the error icon is shown next to the list.
                setLineError();
                formIsValid = true;
            }

            
            // The angle is checked only in angle mode; the offset value is not checked here.
            if (!isAngleValid(out errorText) && uiconnection.GetCurrentEditMode() == gmEditLayerFunctions.EditModeDef.ByAngle)
            {
                // Formular wird ungültig
                textEdit_WINKEL_WERT.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleLeft;
                textEdit_WINKEL_WERT.ErrorText = errorText;
                formIsValid = true;
            }

            // Formularvalidierung
            if (formIsValid)
            {
                return;
            }

            // Reached only when both checks pass; the connection then pulls layer types, angle,
            // unit and offset through the nested class overrides.
            uiconnection.EditLayerOnSelection();
        }
        public void CloseControl()
        {
            // false is passed to the main form's clearControlsDockPanel.
            MainForm._Instance.clearControlsDockPanel(false);
        }

        private void resetEditSelection()
        {
            uiconnection.SetCurrentEditMode((int)gmEditLayerFunctions.EditModeDef.None);
            lc_simpleButton_BEARBEITEN_SEGMENTE_WAEHLEN.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lc_simpleButton_BEARBEITEN_ABSCHNITT_WAEHLEN.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        /// <summary>
        /// Hides the reset selection buttons that simpleButton_BOESCHUNG_NORMAL_Click showed.
        /// </summary>
        private void resetDefaultSelection()
        {
            lc_simpleButton_ZURUEKSETZEN_SEGMENTE_WAEHLEN.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lc_simpleButton_ZURUEKSETZEN_ABSCHNITT_WAEHLEN.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }
        /// <summary>
        /// Switches the panel back to the selection step: shows the segment and section buttons and
        /// hides the layer list, every value field and the apply button.
        /// </summary>
        private void setEditChoiceVisibility()
        {
            lc_simpleButton_BEARBEITEN_SEGMENTE_WAEHLEN.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            lc_simpleButton_BEARBEITEN_ABSCHNITT_WAEHLEN.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

            removeLineError();
            lc_checkedListBoxControl_SCHICHTEN.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lc_checkEdit_ALLE_SCHICHTEN.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lc_textEdit_WINKEL_WERT.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lc_comboBoxEdit_WINKEL_EINHEIT.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lc_comboBoxEdit_WINKEL_AUSWAHL.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lc_textEdit_UEBERSTAND_WERT.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lc_labelControl_UEBERSTAND_EINHEIT.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lc_simpleButton_BOESCHUNG_UEBERNEHMEN.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lc_comboBoxEdit_WINKEL_AUSWAHL.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        /// <summary>
        /// Shows the layer list and the apply button, plus only the value fields for the current
        /// mode. In angle mode these are value, unit and direction; in offset mode they are value
        /// and the "in mm" label. In mode None only the list and the button appear.
        /// </summary>
        private void setValueVisibility()
        {
            lc_textEdit_WINKEL_WERT.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lc_comboBoxEdit_WINKEL_EINHEIT.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lc_comboBoxEdit_WINKEL_AUSWAHL.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lc_textEdit_UEBERSTAND_WERT.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lc_labelControl_UEBERSTAND_EINHEIT.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            removeLineError();
            lc_checkedListBoxControl_SCHICHTEN.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            lc_checkEdit_ALLE_SCHICHTEN.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

            if (uiconnection.GetCurrentEditMode() == gmEditLayerFunctions.EditModeDef.ByAngle)
            {
                lc_textEdit_WINKEL_WERT.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                lc_comboBoxEdit_WINKEL_EINHEIT.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                lc_comboBoxEdit_WINKEL_AUSWAHL.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            else if (uiconnection.GetCurrentEditMode() == gmEditLayerFunctions.EditModeDef.ByOffset)
            {
                lc_textEdit_UEBERSTAND_WERT.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                lc_labelControl_UEBERSTAND_EINHEIT.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }

            lc_simpleButton_BOESCHUNG_UEBERNEHMEN.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
        }

        /// <summary>
        /// Each unit index has its own minimum: 0 (°), 1 (%) and 2 (‰) need at least 1, and 3 (m)
        /// needs at least 0.1. Any other index, such as -1 for no selection, needs at least 0. For
        /// example, "0,5" with % gives 0.5 &lt; 1 and fails.
        /// </summary>
        private bool isAngleValid(out string errorText)
        {
            errorText = "";
            switch (comboBoxEdit_WINKEL_EINHEIT.SelectedIndex)
            {
                case 0:
                    // GetSlopeAngle returns 0 for text that does not parse, so empty or
                    // unparseable input fails every branch except the default.
                    if (GetSlopeAngle() < 1)
                    {
                        errorText = "Der Winkel darf nicht kleiner als 1 Grad sein.";
                    }
                    break;
                case 1:
                    if (GetSlopeAngle() < 1)
                    {
                        errorText = "Der Winkel darf nicht kleiner als 1 % sein.";
                    }
                    break;
                case 2:
                    if (GetSlopeAngle() < 1)
                    {
                        errorText = "Der Winkel darf nicht kleiner als 1 ‰ sein.";
                    }
                    break;
                case 3:
                    if (GetSlopeAngle() < 0.1)
                    {
                        errorText = "Die Breite darf nicht kleiner als 0,1 m sein.";
                    }
                    break;
                default:
                    if (GetSlopeAngle() < 0)
                    {
                        errorText = "Der Winkel darf nicht kleiner als 0 sein.";
                    }
                    break;
            }

            if (errorText != "")
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Shows the icon together with the spacer below it. Icon height 24 plus spacer height 142
        /// gives 166, filling the 20-pixel column beside the list.
        /// </summary>
        private void setLineError()
        {
            lc_pictureEditError.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            emptySpaceItemError.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            pictureEditError.ToolTip = "Schichten müssen ausgewählt werden";
        }

        private void removeLineError()
        {
            lc_pictureEditError.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            emptySpaceItemError.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        /// <summary>
        /// Returns the checked layer types in list order, casting each item value back to
        /// SchichtTyp; it is empty when nothing is checked.
        /// </summary>
        public List<solsaBex.garvotor_interface_oberbauten3D_Definition.SchichtTyp> GetLayerTypeList()
        {
            List<solsaBex.garvotor_interface_oberbauten3D_Definition.SchichtTyp> selectedLayerList = new List<solsaBex.garvotor_interface_oberbauten3D_Definition.SchichtTyp>();
            foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem item in checkedListBoxControl_SCHICHTEN.CheckedItems)
            {
                selectedLayerList.Add((garvotor_interface_oberbauten3D_Definition.SchichtTyp)item.Value);
            }
            return selectedLayerList;
        }

        public double GetSlopeAngle()
        {
            double result = 0d;
            // Parsing follows the current culture, so "12,5" is 12.5 only under a culture with a
            // comma decimal separator. On failure the result stays 0.
            bool parseSuccessfull = double.TryParse(textEdit_WINKEL_WERT.Text, out result);
            return result;
        }

        public int GetAngleUnitIndex()
        {
            return comboBoxEdit_WINKEL_EINHEIT.SelectedIndex;
        }

        public bool IsAngleVertical()
        {
            // Only index 1 ("Vertikal") counts as vertical; "Horizontal" and "Senkrecht" return
            // false.
            return comboBoxEdit_WINKEL_AUSWAHL.SelectedIndex == 1;
        }
        /// <summary>
        /// Same parsing rule as GetSlopeAngle: unparseable text gives 0.
        /// </summary>
        public double GetSlopeOffset()
        {
            double result = 0d;
            double.TryParse(textEdit_UEBERSTAND_WERT.Text, out result);
            return result;
        }

        private void comboBoxEdit_WINKEL_AUSWAHL_SelectedIndexChanged(object sender, EventArgs e)
        {
            // "Normal" lets the user type the value and choose the unit.
            if (comboBoxEdit_WINKEL_AUSWAHL.SelectedIndex == 0)
            {
                textEdit_WINKEL_WERT.Enabled = true;
                comboBoxEdit_WINKEL_EINHEIT.Enabled = true;
            }
            else
            {
                // Switching to % fires the unit handler, which converts the text. The fixed value
                // set below then overwrites it: 100 for "Vertikal" and "Horizontal", 45 for
                // "Senkrecht", with both inputs disabled.
                comboBoxEdit_WINKEL_EINHEIT.SelectedIndex = 1;
                textEdit_WINKEL_WERT.Enabled = false;
                comboBoxEdit_WINKEL_EINHEIT.Enabled = false;
                if (comboBoxEdit_WINKEL_AUSWAHL.SelectedIndex == 1)
                {
                    textEdit_WINKEL_WERT.Text = "100";
                }
                else if (comboBoxEdit_WINKEL_AUSWAHL.SelectedIndex == 2)
                {
                    textEdit_WINKEL_WERT.Text = "100";
                }
                else if (comboBoxEdit_WINKEL_AUSWAHL.SelectedIndex == 3)
                {
                    textEdit_WINKEL_WERT.Text = "45";
                }
            }
        }
    }
}
