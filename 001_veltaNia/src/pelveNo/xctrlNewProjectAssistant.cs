using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace pelveNo
{
    /// <summary>
    /// Assistant shown by the main window for a new project: its page chooses how the bill of
    /// quantities of the new project starts (LvMode, read by GaebForm). The project holds no
    /// style templates, so there is no style selection page to show.
    /// </summary>
    public class xctrlNewProjectAssistant : XtraUserControl
    {
        public enum ModusLV
        {
            Undefiniert,
            Manuell,
            Import,
            Vorlage
        }

        private static xctrlNewProjectAssistant instance;

        public static xctrlNewProjectAssistant Instance
        {
            get
            {
                if (instance == null || instance.IsDisposed)
                    instance = new xctrlNewProjectAssistant();
                return instance;
            }
        }

        private readonly RadioGroup radioGroupLv = new RadioGroup();
        private readonly SimpleButton buttonOk = new SimpleButton();

        private xctrlNewProjectAssistant()
        {
            Name = "xctrlNewProjectAssistant";
            radioGroupLv.Properties.Items.Add(new RadioGroupItem(ModusLV.Manuell, "Manuell"));
            radioGroupLv.Properties.Items.Add(new RadioGroupItem(ModusLV.Import, "Import"));
            radioGroupLv.Properties.Items.Add(new RadioGroupItem(ModusLV.Vorlage, "Vorlage"));
            radioGroupLv.Dock = DockStyle.Fill;
            radioGroupLv.Visible = false;
            buttonOk.Text = "OK";
            buttonOk.Dock = DockStyle.Bottom;
            buttonOk.Click += (s, e) =>
            {
                if (radioGroupLv.SelectedIndex >= 0)
                    LvMode = (ModusLV)radioGroupLv.Properties.Items[radioGroupLv.SelectedIndex].Value;
                FindForm()?.Close();
            };
            Controls.Add(radioGroupLv);
            Controls.Add(buttonOk);
        }

        public ModusLV LvMode { get; set; } = ModusLV.Undefiniert;

        /// <summary>
        /// Shows the style selection page; false when there is none, so the caller skips it.
        /// </summary>
        public bool ShowStyleSelect()
        {
            return false;
        }

        /// <summary>
        /// Leaves the current page for the choice of the bill of quantities.
        /// </summary>
        public void SkipPagePressed()
        {
            radioGroupLv.Visible = true;
        }
    }
}
