/*
 * Edits the registered component types in a host form, working directly on the
 * garvotor_ComponentTypes instance. The constructor takes a backup first so Abbrechen can restore
 * it; OK keeps every change made. Selecting in the list calls SetCurrentType, which copies the
 * type into the edit fields and rebuilds the properties panel. Neu, Ändern and Löschen go through
 * the registry, which may refuse with a message, and then rebuild the list. Regeln definieren
 * opens the rules editor and reloads the rule combo if anything changed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using solvino;
using solvino.zalroRia;

namespace lorsaTra
{
    /// <summary>
    /// Management of the component types (garvotor_ComponentTypes): the types listed, a new one
    /// added under the name entered, the selected one's name, description, trade and quantity rule
    /// changed, or the type deleted; the rules are edited in the quantity rules panel, the selected
    /// type's properties in XCtrlEditComponentTypeProperties. Abbrechen restores the types and
    /// rules as they were when the panel opened.
    /// </summary>
    public class xCtrlComponentType : DevExpress.XtraEditors.XtraUserControl
    {
        private readonly ListBoxControl listBoxTypes = new ListBoxControl { Dock = DockStyle.Left, Width = 200, Name = "listBoxTypes" };
        private readonly PanelControl panelEdit = new PanelControl { Dock = DockStyle.Top, Height = 170, Name = "panelEdit" };
        private readonly TextEdit textEditName = new TextEdit { Dock = DockStyle.Top, Name = "textEditName" };
        private readonly TextEdit textEditDescription = new TextEdit { Dock = DockStyle.Top, Name = "textEditDescription" };
        private readonly ComboBoxEdit comboGewerk = new ComboBoxEdit { Dock = DockStyle.Top, Name = "comboGewerk" };
        private readonly ComboBoxEdit comboRule = new ComboBoxEdit { Dock = DockStyle.Top, Name = "comboRule" };
        private readonly PanelControl panelTypeButtons = new PanelControl { Dock = DockStyle.Top, Height = 34, Name = "panelTypeButtons" };
        private readonly SimpleButton butNew = new SimpleButton { Name = "butNew", Text = "Neu", Dock = DockStyle.Left, Width = 90 };
        private readonly SimpleButton butEdit = new SimpleButton { Name = "butEdit", Text = "Ändern", Dock = DockStyle.Left, Width = 90 };
        private readonly SimpleButton butDel = new SimpleButton { Name = "butDel", Text = "Löschen", Dock = DockStyle.Left, Width = 90 };
        private readonly SimpleButton butRules = new SimpleButton { Name = "butRules", Text = "Regeln definieren", Dock = DockStyle.Left, Width = 110 };
        private readonly PanelControl panelProperties = new PanelControl { Dock = DockStyle.Fill, Name = "panelProperties" };
        private readonly PanelControl panelButtons = new PanelControl { Dock = DockStyle.Bottom, Height = 34, Name = "panelButtons" };
        private readonly SimpleButton butOK = new SimpleButton { Name = "butOK", Text = "OK", Dock = DockStyle.Right, Width = 90 };
        private readonly SimpleButton butCancel = new SimpleButton { Name = "butCancel", Text = "Abbrechen", Dock = DockStyle.Right, Width = 90 };

        /// <summary>
        /// The type shown in the edit fields, or null when none is selected; Ändern, Löschen and
        /// the rules button act on it.
        /// </summary>
        private garvotor_ComponentType currentType;

        public xCtrlComponentType()
        {
            Name = "xCtrlComponentType";
            Width = 800;
            Height = 500;
            comboGewerk.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboRule.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // The trade combo lists every GewerkTyp value and cannot be typed into.
            foreach (var gewerk in Enum.GetValues(typeof(solsaBex.garvotor_interface_oberbauten3D_Definition.GewerkTyp)))
                comboGewerk.Properties.Items.Add(gewerk);
            panelTypeButtons.Controls.Add(butRules);
            panelTypeButtons.Controls.Add(butDel);
            panelTypeButtons.Controls.Add(butEdit);
            // The left-docked buttons are added in reverse, so they show from left to right as
            // Neu, Ändern, Löschen, Regeln definieren.
            panelTypeButtons.Controls.Add(butNew);
            panelEdit.Controls.Add(panelTypeButtons);
            panelEdit.Controls.Add(comboRule);
            panelEdit.Controls.Add(comboGewerk);
            panelEdit.Controls.Add(textEditDescription);
            panelEdit.Controls.Add(textEditName);
            panelButtons.Controls.Add(butOK);
            panelButtons.Controls.Add(butCancel);
            Controls.Add(panelProperties);
            Controls.Add(panelEdit);
            Controls.Add(listBoxTypes);
            // Added last, panelButtons is docked first, so the bottom strip spans the full width;
            // the list and the panels share the space above it.
            Controls.Add(panelButtons);

            listBoxTypes.SelectedIndexChanged += (s, e) => SetCurrentType(listBoxTypes.SelectedItem as garvotor_ComponentType);
            butNew.Click += butNew_Click;
            butEdit.Click += butEdit_Click;
            butDel.Click += butDel_Click;
            butRules.Click += butRules_Click;
            butOK.Click += (s, e) =>
            {
                ParentForm.DialogResult = DialogResult.OK;
                ParentForm.Close();
            };
            butCancel.Click += (s, e) =>
            {
                garvotor_ComponentTypes._Instance.RestoreBackup();
                ParentForm.DialogResult = DialogResult.Cancel;
                ParentForm.Close();
            };

            // The backup must be taken before any edit, because Abbrechen restores to it. Rules
            // are loaded before the types so that a type's rule can be matched in the combo when
            // that type is selected.
            garvotor_ComponentTypes._Instance.CreateBackup();
            RefreshRules();
            RefreshTypes(null);
        }

        /// <summary>
        /// The type given is selected when the panel opens.
        /// </summary>
        public xCtrlComponentType(solvino.zalroRia.garvotor_ComponentType garvotor_ComponentType1)
            : this()
        {
            // Runs after the default constructor, which has already made the backup and listed the
            // types; the list is filled again and the given type selected if it is registered.
            RefreshTypes(garvotor_ComponentType1);
        }

        private void RefreshTypes(garvotor_ComponentType select)
        {
            listBoxTypes.Items.Clear();
            foreach (var type in garvotor_ComponentTypes._Instance.ComponentTypeList)
                listBoxTypes.Items.Add(type);
            // Selecting the item raises SelectedIndexChanged, which calls SetCurrentType; a null
            // or unlisted type clears the fields instead.
            if (select != null && listBoxTypes.Items.Contains(select))
                listBoxTypes.SelectedItem = select;
            else
                SetCurrentType(null);
        }

        private void RefreshRules()
        {
            comboRule.Properties.Items.Clear();
            comboRule.Properties.Items.AddRange(ComponentQtoRules._Instance.RuleList.ToArray());
        }

        private void SetCurrentType(garvotor_ComponentType type)
        {
            currentType = type;
            // A null type blanks the text fields and clears both combo selections.
            textEditName.Text = type?.Name ?? "";
            textEditDescription.Text = type?.Description ?? "";
            comboGewerk.SelectedItem = type?.Gewerk;
            comboRule.SelectedItem = type?.QTORule;

            // The properties panel takes its type once, so each type gets a panel of its own.
            foreach (Control old in panelProperties.Controls.Cast<Control>().ToList())
                old.Dispose();
            if (type != null)
            {
                var properties = new Bauteile3D.XCtrlEditComponentTypeProperties { Dock = DockStyle.Fill };
                properties.Initialize(type);
                panelProperties.Controls.Add(properties);
            }
        }

        private void WriteValues(garvotor_ComponentType type)
        {
            type.Name = textEditName.Text;
            type.Description = textEditDescription.Text;
            // With no trade selected the type's trade stays unchanged, but an empty rule selection
            // sets QTORule to null.
            if (comboGewerk.SelectedItem != null)
                type.Gewerk = (solsaBex.garvotor_interface_oberbauten3D_Definition.GewerkTyp)comboGewerk.SelectedItem;
            type.QTORule = comboRule.SelectedItem as ComponentQtoRule;
        }

        private void butNew_Click(object sender, EventArgs e)
        {
            var newType = new garvotor_ComponentType();
            WriteValues(newType);
            // The new type is listed only if the registry accepts it; otherwise its message is
            // shown and the list stays as it was.
            if (!garvotor_ComponentTypes._Instance.AddComponentTypeByUI(newType, out string mssg))
            {
                garvotorMessageBox.ShowMessage(mssg, "Hinweis", null);
                return;
            }
            RefreshTypes(newType);
        }

        private void butEdit_Click(object sender, EventArgs e)
        {
            if (currentType == null)
                return;
            // The listed type is the registered one: its values are changed in place.
            WriteValues(currentType);
            // If the registry refuses, the values written above stay on the type and the list is
            // not refreshed.
            if (!garvotor_ComponentTypes._Instance.EditComponentType(currentType, out string mssg))
            {
                garvotorMessageBox.ShowMessage(mssg, "Hinweis", null);
                return;
            }
            RefreshTypes(currentType);
        }

        private void butDel_Click(object sender, EventArgs e)
        {
            if (currentType == null)
                return;
            if (!garvotor_ComponentTypes._Instance.DeleteComponentType(currentType, out string mssg))
            {
                garvotorMessageBox.ShowMessage(mssg, "Hinweis", null);
                return;
            }
            // After deleting, nothing is selected and the fields are cleared.
            RefreshTypes(null);
        }

        private void butRules_Click(object sender, EventArgs e)
        {
            // With no type selected, the rules editor opens with a null rule.
            var rules = new Bauteile3D.xCtrlQtoRules(currentType?.QTORule);
            using (var form = new garvotorForm("Regeln definieren", false, true, rules))
                form.ShowDialog();
            // The combo is reloaded only when the editor reports changes, and the current type's
            // rule is selected again because Clear dropped the selection.
            if (rules.HasChanges)
            {
                RefreshRules();
                comboRule.SelectedItem = currentType?.QTORule;
            }
        }
    }
}
