/*
 * A modal dialog is opened by CallDialog, which hosts a new instance of this control; the
 * constructor fills one check box per registered module, and the OK handler turns the checks back
 * into modules by position and hands them to ActivateModules.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using easyLC;

namespace lorsaTra
{
    /// <summary>
    /// Lists the program's modules with the active ones checked; OK activates the checked modules
    /// (licence, module state and ribbon), easyGR always among them.
    /// </summary>
    public class xctrlActiveModulesEdit : XtraUserControl
    {
        private readonly CheckedListBoxControl checkedListModules = new CheckedListBoxControl { Dock = DockStyle.Fill };
        private readonly SimpleButton buttonOk = new SimpleButton { Text = "OK", Dock = DockStyle.Bottom };

        private xctrlActiveModulesEdit()
        {
            Size = new System.Drawing.Size(320, 360);
            Controls.Add(checkedListModules);
            Controls.Add(buttonOk);
            List<ModuleInfo> active = LicenceManager.Instance.GetActiveModules().ToList();
            foreach (ModuleInfo module in ModuleRegistry.All)
            {
                // Each item's index equals the module's position in ModuleRegistry.All, which the
                // OK handler depends on.
                checkedListModules.Items.Add(module.Name, active.Contains(module));
            }
            buttonOk.Click += delegate
            {
                // Maps checks back to modules by index i, so the list's order must match
                // ModuleRegistry.All.
                List<ModuleInfo> selected = ModuleRegistry.All.Where((m, i) => checkedListModules.GetItemChecked(i)).ToList();
                if (!selected.Contains(ModuleRegistry.easyGR))
                {
                    // Inserted at index 0, so easyGR is first in the list passed on.
                    selected.Insert(0, ModuleRegistry.easyGR);
                }
                if (!veltaNia.ModuleController.AppController.Instance.ActivateModules(selected))
                {
                    garvotorMessageBox.ShowMessage("Die gewählten Module konnten nicht aktiviert werden.", "Module");
                    // The dialog stays open, keeping the user's selection for another try.
                    return;
                }
                FindForm()?.Close();
            };
        }

        public static void CallDialog()
        {
            using (frmDialog dialog = new frmDialog("Module", false, true))
            {
                dialog.AddControl(new xctrlActiveModulesEdit());
                dialog.ShowDialog(MainForm._Instance);
            }
        }
    }
}
