/*
 * Shows one line per registered module with its licence state and offers a button that switches
 * the main window to the licence request control. One shared instance is created on first use
 * through _Instance. The list is rebuilt by setValues each time the control becomes visible, so it
 * reflects the licence state at the moment of showing.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using easyLC;

namespace evsaRia
{
    /// <summary>
    /// Licence view: each module with its licence state, and the way to the licence request.
    /// </summary>
    public class XctrlShowLicense : XtraUserControl
    {
        /// <summary>
        /// Backing field of the lazily created shared instance; it is never reset here, so the same
        /// control is reused on every switch.
        /// </summary>
        private static XctrlShowLicense instance;
        private readonly ListBox listModules = new ListBox { Dock = DockStyle.Fill };

        public XctrlShowLicense()
        {
            SimpleButton simpleButtonAnfordern = new SimpleButton { Text = "Lizenz anfordern", Dock = DockStyle.Bottom };
            simpleButtonAnfordern.Click += (s, e) => MainForm._Instance.setControls(XctrlLizanforderung._Instance, null);
            Controls.Add(listModules);
            Controls.Add(simpleButtonAnfordern);
            // Refilled only on becoming visible, so a licence change while shown appears after the
            // next hide and show.
            VisibleChanged += (s, e) => { if (Visible) setValues(); };
        }

        public static XctrlShowLicense _Instance
        {
            get
            {
                if (instance == null)
                    instance = new XctrlShowLicense();
                return instance;
            }
        }

        /// <summary>
        /// One line per module of ModuleRegistry: "Kanal (easyKM): nicht lizenziert".
        /// </summary>
        public void setValues()
        {
            listModules.Items.Clear();
            foreach (ModuleInfo module in ModuleRegistry.All)
            {
                bool licenced = LicenceManager.Instance.IsModuleLicenced(module.FeatureId);
                listModules.Items.Add(module.ModuleDescription + " (" + module.ModuleName + "): " + (licenced ? "lizenziert" : "nicht lizenziert"));
            }
        }
    }
}
