/*
 * The constructor lists every file under the storage base path, newest write time first, as paths
 * relative to that base, and preselects the first. OK or a double click rebuilds the full path,
 * closes the hosting form and then loads, checks and adds the objects.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using zendaZa.torvaRel.isl_ObjectStorage;

namespace lorsaTra
{
    /// <summary>
    /// Picks a clipboard element saved under the project's object storage (one file per save, in
    /// the storage folders of the modules) and places its objects in the current project.
    /// </summary>
    public class xctrlObjectStorageLoad : DevExpress.XtraEditors.XtraUserControl
    {
        private ListBoxControl listBoxControlStorage;
        private SimpleButton simpleButtonOK;

        public xctrlObjectStorageLoad()
        {
            Name = "xctrlObjectStorageLoad";
            listBoxControlStorage = new ListBoxControl { Name = "listBoxControlStorage", Dock = DockStyle.Fill };
            simpleButtonOK = new SimpleButton { Name = "simpleButtonOK", Dock = DockStyle.Bottom, Height = 32 };
            simpleButtonOK.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("ok", true, 24, 24);
            Controls.Add(listBoxControlStorage);
            Controls.Add(simpleButtonOK);
            Size = new System.Drawing.Size(300, 250);

            // Newest save first: the file names end in their save time.
            listBoxControlStorage.Items.AddRange(Directory.GetFiles(ObjectStorageManagement.StorageBasePath, "*", SearchOption.AllDirectories)
                .OrderByDescending(File.GetLastWriteTime).Select(f => f.Substring(ObjectStorageManagement.StorageBasePath.Length + 1)).ToArray());
            // Cutting the base path's length plus one drops the base and its separator, so B\mod\x
            // shows as mod\x and Path.Combine in the handler restores it; the newest entry is
            // preselected.
            if (listBoxControlStorage.Items.Count > 0)
                listBoxControlStorage.SelectedIndex = 0;
            simpleButtonOK.Click += simpleButtonOK_Click;
            listBoxControlStorage.DoubleClick += simpleButtonOK_Click;
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            if (listBoxControlStorage.SelectedItem == null)
                return;
            string file = Path.Combine(ObjectStorageManagement.StorageBasePath, listBoxControlStorage.SelectedItem.ToString());
            // The form closes before loading, so a failing load leaves no dialog open.
            ParentForm?.Close();

            ObjectStorageManagement storage = new ObjectStorageManagement();
            // A failed load stops here with nothing added.
            if (!storage.LoadObjects(file))
                return;
            storage.CheckObjects();
            // Position errors are listed before the other errors, one per line; the objects are
            // still offered to the project after the message.
            if (storage.GetErrorCount() > 0 || storage.GetPositionErrorCount() > 0)
                garvotorMessageBox.ShowMessage(string.Join("\r\n", storage.GetPositionErrorMessages().Concat(storage.GetErrorMessages())), "Hinweis");
            storage.InteractiveAddToCurrentProject();
        }
    }
}
