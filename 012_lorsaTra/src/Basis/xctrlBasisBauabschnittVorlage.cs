/*
 * The template combo and the category list both work on the shared
 * TC_buildingProcessLevelTemplate.actTemplate, which the constructor replaces with a fresh empty
 * template. Choosing a template name loads it into actTemplate and refills the list. Add and
 * Remove change actTemplate's categories, show the message of a refused change and refill the
 * list. Save writes actTemplate under the combo's trimmed text plus the file extension, and adds a
 * new name to the combo.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using solvino;

namespace lorsaTra.Basis
{
    /// <summary>
    /// Variant templates of the construction stages: a template lists the component type
    /// categories, and a variant made from it gets one plain per category (Bauabschnitt.AddLevels).
    /// The templates are the .blt files of the configuration folder (TC_buildingProcessLevelTemplate).
    /// </summary>
    public class xctrlBasisBauabschnittVorlage : DevExpress.XtraEditors.XtraUserControl
    {
        private readonly ComboBoxEdit comboTemplate = new ComboBoxEdit { Name = "comboTemplate", Dock = DockStyle.Top };
        private readonly ListBoxControl listCategories = new ListBoxControl { Name = "listCategories", Dock = DockStyle.Fill };
        private readonly ComboBoxEdit comboCategory = new ComboBoxEdit { Name = "comboCategory", Dock = DockStyle.Bottom };
        private readonly SimpleButton buttonAdd = new SimpleButton { Name = "buttonAdd", Text = "Hinzufügen", Dock = DockStyle.Bottom };
        private readonly SimpleButton buttonRemove = new SimpleButton { Name = "buttonRemove", Text = "Entfernen", Dock = DockStyle.Bottom };
        private readonly SimpleButton buttonSave = new SimpleButton { Name = "buttonSave", Text = "Speichern", Dock = DockStyle.Bottom };

        public xctrlBasisBauabschnittVorlage()
        {
            Name = "xctrlBasisBauabschnittVorlage";
            Size = new System.Drawing.Size(300, 350);
            // The Fill list is added first, so it takes the space left over. The Bottom controls
            // dock from the last added, so from the bottom up they read buttonSave, buttonRemove,
            // buttonAdd, comboCategory.
            Controls.Add(listCategories);
            Controls.Add(comboTemplate);
            Controls.Add(comboCategory);
            Controls.Add(buttonAdd);
            Controls.Add(buttonRemove);
            Controls.Add(buttonSave);
            comboCategory.Properties.Items.AddRange(Enum.GetValues(typeof(ComponentTypeCategories)));
            // Preselecting the first entry means EditValue already holds a category when Add is
            // first pressed.
            comboCategory.SelectedIndex = 0;
            TC_buildingProcessLevelTemplate.actTemplate = new buildingProcessLevelTemplate();
            comboTemplate.Properties.Items.AddRange(TC_buildingProcessLevelTemplate.getAllTemplates());
            comboTemplate.SelectedIndexChanged += comboTemplate_SelectedIndexChanged;
            buttonAdd.Click += buttonAdd_Click;
            buttonRemove.Click += buttonRemove_Click;
            buttonSave.Click += buttonSave_Click;
        }

        private void FillList()
        {
            listCategories.Items.Clear();
            listCategories.Items.AddRange(TC_buildingProcessLevelTemplate.actTemplate.Categories);
        }

        private void comboTemplate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // If loading fails, the list is not refilled and keeps its previous content.
            if (comboTemplate.SelectedIndex >= 0 && TC_buildingProcessLevelTemplate.loadDataByName(comboTemplate.Text))
            {
                FillList();
            }
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            if (!TC_buildingProcessLevelTemplate.actTemplate.addComponentType((ComponentTypeCategories)comboCategory.EditValue, out string mssg))
            {
                garvotorMessageBox.ShowMessage(mssg);
            }
            // The list is refilled whether or not the change was accepted.
            FillList();
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            // With nothing selected, or an item that is not a category, the delete is skipped and
            // no message is shown.
            if (listCategories.SelectedItem is ComponentTypeCategories category && !TC_buildingProcessLevelTemplate.actTemplate.deleteComponentType(category, out string mssg))
            {
                garvotorMessageBox.ShowMessage(mssg);
            }
            FillList();
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            string name = comboTemplate.Text.Trim();
            // An empty or whitespace-only name saves nothing.
            if (name == "")
            {
                return;
            }
            // The name is set before saveData, so actTemplate carries the name it is saved under.
            TC_buildingProcessLevelTemplate.actTemplate._Name = name;
            TC_buildingProcessLevelTemplate.saveData(name + TC_buildingProcessLevelTemplate.FILE_EXTENSION);
            // A newly saved name becomes selectable at once, and a name that is already in the
            // combo is not added twice.
            if (!comboTemplate.Properties.Items.Contains(name))
            {
                comboTemplate.Properties.Items.Add(name);
            }
        }
    }
}
