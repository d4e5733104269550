using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using fennoNor;
using TallaZo;

namespace quaveNia
{
    /// <summary>
    /// Renames a profile point, either a point of the cross section or a point inside a macro.
    /// </summary>
    public class XctrlRenamePoint1 : XtraUserControl
    {
        private readonly GARVOTOR_ProfilePoint point;
        private readonly GARVOTOR_ProfileMacro macro;
        private readonly TextEdit textEditName = new TextEdit();

        public XctrlRenamePoint1(GARVOTOR_ProfilePoint point, GARVOTOR_ProfileMacro macro)
        {
            this.point = point;
            this.macro = macro;
            textEditName.Text = point?._Name;
            textEditName.Dock = DockStyle.Top;
            SimpleButton buttonRename = new SimpleButton() { Text = "Umbenennen", Dock = DockStyle.Top };
            buttonRename.Click += buttonRename_Click;
            Controls.Add(buttonRename);
            Controls.Add(textEditName);
            Controls.Add(new LabelControl() { Text = "Neuer Punktname", Dock = DockStyle.Top });
        }

        private void buttonRename_Click(object sender, EventArgs e)
        {
            string newName = textEditName.Text.Trim();
            if (point == null || newName.Length == 0 || newName == point._Name)
            {
                return;
            }
            string messg = string.Empty;
            bool renamed = macro == null
                ? dynamicCrossProfile._Instance.renameProfileObjectByName(point._Name, newName, out messg)
                : dynamicCrossProfile._Instance.renameProfilePointInMacro(point._Name, newName, messg, macro, point, true);
            if (!renamed)
            {
                garvotorMessageBox.ShowMessage(messg, "Punkt umbenennen");
                return;
            }
            MainForm._Instance.currentControlRQObjekte.reloadTreeList();
        }
    }
}
