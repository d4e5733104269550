/*
 * Lists the removed objects that an undo tool keeps in its recycle list and restores the one the
 * user selects. Both public constructors cast their tool type to the shared base
 * garvotor_UndoToolBase and pass it on, so the rest of the class only uses that base. The list is
 * filled once on construction and refilled after every click on the restore button.
 */
using System;
using System.Windows.Forms;
using jaldaVex;

namespace lorsaTra
{
    /// <summary>
    /// Recycle bin of a module's undo tool (easyDGM, easyGM): lists the removed objects as the
    /// tool keeps them and restores the one chosen.
    /// </summary>
    public class xctrlPapierkorb : DevExpress.XtraEditors.XtraUserControl
    {
        private readonly garvotor_UndoToolBase undoTool;
        private readonly ListBox listBoxItems = new ListBox { Name = "listBoxItems", Dock = DockStyle.Fill };
        private readonly DevExpress.XtraEditors.SimpleButton buttonRestore = new DevExpress.XtraEditors.SimpleButton { Name = "buttonRestore", Text = "Wiederherstellen", Dock = DockStyle.Bottom };

        public xctrlPapierkorb(bridaVik.garvotor_dgmUndoTool garvotor_dgmUndoTool1) : this((garvotor_UndoToolBase)garvotor_dgmUndoTool1) { }

        public xctrlPapierkorb(calvaTec.garvotor_gmUndoTool garvotor_gmUndoTool1) : this((garvotor_UndoToolBase)garvotor_gmUndoTool1) { }

        private xctrlPapierkorb(garvotor_UndoToolBase tool)
        {
            Name = "xctrlPapierkorb";
            undoTool = tool;
            Controls.Add(listBoxItems);
            Controls.Add(buttonRestore);
            buttonRestore.Click += buttonRestore_Click;
            FillList();
        }

        private void FillList()
        {
            listBoxItems.Items.Clear();
            // Each item is added as an object, so the ListBox shows each one by its ToString text.
            foreach (BaseUndoItem item in undoTool.RecycleList)
            {
                listBoxItems.Items.Add(item);
            }
        }

        private void buttonRestore_Click(object sender, EventArgs e)
        {
            // RestoreItem is only called when an item is selected. A message is shown only when
            // the restore returns false and its message text is not empty.
            if (listBoxItems.SelectedItem is BaseUndoItem item && !undoTool.RestoreItem(item, out string mssg) && mssg != "")
            {
                garvotorMessageBox.ShowMessage(mssg);
            }
            // The list is refilled whether or not the restore worked, so it always matches the
            // tool's current recycle list.
            FillList();
        }
    }
}
