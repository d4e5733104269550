/*
 * Checks whether a module is covered by the current licence, asking for it only when it appears in
 * that licence's module list.
 */
using easyLC;

namespace caltaBex
{
    public static class ModuleLicenseTool
    {
        public static bool RetrieveModuleLicence(LicenceCheck.modules module)
        {
            bool ret = false;

            // here ka ob das modul nucht vergeben wurde. 
            foreach (var m in LicenceCheck.Instance.getAllModulesCurrentLicence(2))
            {
                // Only the first matching entry is checked before the loop breaks; a module absent
                // from the list yields false with no message.
                if (m.ModuleEnum == module)
                {
                    string str;
                    if (LicenceCheck.Instance.retrieveModuleLicence(module, 2, out str, true))
                        ret = true;
                    else
                    {
                        // The out string from retrieveModuleLicence is appended directly after the
                        // text.
                        System.Windows.Forms.DialogResult rslt = System.Windows.Forms.MessageBox.Show("Das Modul ist nicht lizenziert: " + module.ToString() + ""
                            + System.Environment.NewLine + "Das Ende der Lizenz ist" + str);
                        ret = false;
                    }
                    break;
                }
            }

            return ret;
        }
    }
}
