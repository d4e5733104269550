/*
 * Dialog page for module options: the constructor collects the options of every project module
 * that has property data, shows one combo entry per module and puts the selected one into the
 * property grid. Apply refreshes the module's data, saves defaults when asked and closes the form;
 * the static calls wrap the page in a modal frmDialog.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using caltaBex;
using DevExpress.XtraEditors;

namespace lorsaTra
{
    /// <summary>
    /// The module options: one of the project's modules that has options is chosen, and its options
    /// (ModuleBase.GetModuleOptions) are edited in the property grid. "Übernehmen" passes them on to
    /// the module's data; "Als Standard speichern" also keeps them as the defaults.
    /// </summary>
    public class xctrlOptionenModule : XtraUserControl
    {
        private readonly ComboBoxEdit comboBoxModule = new ComboBoxEdit { Dock = DockStyle.Top };
        private readonly xctrlPropertyGrid propertyGrid = new xctrlPropertyGrid { Dock = DockStyle.Fill };
        private readonly SimpleButton buttonApply = new SimpleButton { Text = "Übernehmen", Dock = DockStyle.Bottom };
        private readonly SimpleButton buttonSaveAsDefault = new SimpleButton { Text = "Als Standard speichern", Dock = DockStyle.Bottom };
        /// <summary>
        /// Same order as the combo items, so a combo index is also an index here.
        /// </summary>
        private readonly List<ModuleBase.ModuleOptions> _options = new List<ModuleBase.ModuleOptions>();

        public xctrlOptionenModule() : this(null)
        {
        }

        private xctrlOptionenModule(ModuleBase module)
        {
            Name = "xctrlOptionenModule";
            Size = new System.Drawing.Size(420, 520);
            Controls.Add(propertyGrid);
            Controls.Add(comboBoxModule);
            Controls.Add(buttonApply);
            Controls.Add(buttonSaveAsDefault);
            comboBoxModule.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            foreach (ModuleBase m in projectManagermentInterface._Instance.ModuleList)
            {
                ModuleBase.ModuleOptions options = m.GetModuleOptions();
                // Modules without options or property data get no entry.
                if (options?.OptionsPropData == null) continue;
                _options.Add(options);
                comboBoxModule.Properties.Items.Add(m.ModuleInformation.ModuleDisplayName);
                // The handler is not attached yet, so this preselection does not fill the grid;
                // the grid is filled explicitly afterwards.
                if (m == module) comboBoxModule.SelectedIndex = _options.Count - 1;
            }
            comboBoxModule.SelectedIndexChanged += delegate { propertyGrid.SetPropertyData(CurrentOptions?.OptionsPropData); };
            // With no module given or found, the first entry is chosen; this raises the handler
            // now attached.
            if (comboBoxModule.SelectedIndex < 0 && _options.Count > 0) comboBoxModule.SelectedIndex = 0;
            propertyGrid.SetPropertyData(CurrentOptions?.OptionsPropData);
            buttonApply.Click += delegate { Apply(false); };
            buttonSaveAsDefault.Click += delegate { Apply(true); };
        }

        /// <summary>
        /// Null when nothing is selected, as when no module has options.
        /// </summary>
        private ModuleBase.ModuleOptions CurrentOptions => comboBoxModule.SelectedIndex < 0 ? null : _options[comboBoxModule.SelectedIndex];

        private void Apply(bool saveAsDefault)
        {
            // Saving as default also refreshes the module data first, and both buttons close the
            // form.
            CurrentOptions?.RefreshModuleData();
            if (saveAsDefault) CurrentOptions?.SaveAsDefault();
            FindForm()?.Close();
        }

        public static void CallDialog()
        {
            CallDialogWithModule(null);
        }

        public static void CallDialogWithModule(ModuleBase module)
        {
            // The dialog is disposed once the modal call returns.
            using (frmDialog dialog = new frmDialog("Optionen", false, true))
            {
                dialog.AddControl(new xctrlOptionenModule(module));
                dialog.ShowDialog(MainForm._Instance);
            }
        }
    }
}
