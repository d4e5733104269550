/*
 * Shows the trash can's volume objects as unchecked entries of a checked list, and the button
 * hands the checked ones back to the trash can's Restore. Initialize has to run first, because it
 * stores the trash can that FillList and Restore both read. After each restore the list is rebuilt
 * from the trash can and VolumesRestored is raised.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using zalroRia;

namespace lorsaTra.Basis.Filter.UI
{
    /// <summary>
    /// Lists the volumes in the trash can; the checked ones are restored into the storage.
    /// </summary>
    public class xctrlVolumeObjectTrashCanRecovery : DevExpress.XtraEditors.XtraUserControl
    {
        readonly CheckedListBoxControl _list = new CheckedListBoxControl { Name = "checkedListBoxVolumes", Dock = DockStyle.Fill };
        readonly SimpleButton _restore = new SimpleButton { Name = "simpleButtonRestore", Text = "Wiederherstellen", Dock = DockStyle.Bottom };
        zendaZa.VolumeObjectTrashCan _trashCan;

        public xctrlVolumeObjectTrashCanRecovery()
        {
            Name = "xctrlVolumeObjectTrashCanRecovery";
            Controls.Add(_list);
            Controls.Add(_restore);
            _restore.Click += (s, e) => Restore();
        }

        /// <summary>
        /// Raised after volumes were put back into the storage.
        /// </summary>
        public event Action VolumesRestored;

        /// <summary>
        /// Returns this so that construction and setup can be chained in one expression.
        /// </summary>
        public xctrlVolumeObjectTrashCanRecovery Initialize(zendaZa.VolumeObjectTrashCan volumeObjectTrashCan1)
        {
            _trashCan = volumeObjectTrashCan1;
            FillList();
            return this;
        }

        void FillList()
        {
            _list.Items.Clear();
            foreach (var item in _trashCan.VolumeObjects)
                _list.Items.Add(item, false);
        }

        void Restore()
        {
            // Checked entries can arrive as CheckedListBoxItem wrappers or as the raw objects, so
            // wrappers are unwrapped to their Value. Anything that is not a
            // VolumeObject3DStorageItem is dropped.
            var items = _list.CheckedItems.Cast<object>()
                .Select(i => i is DevExpress.XtraEditors.Controls.CheckedListBoxItem c ? c.Value : i)
                .OfType<VolumeObject3DStorageItem>().ToList();
            // With nothing checked, the trash can is not called, the list is not rebuilt and no
            // event is raised.
            if (items.Count == 0)
                return;
            _trashCan.Restore(items);
            FillList();
            VolumesRestored?.Invoke();
        }
    }
}
