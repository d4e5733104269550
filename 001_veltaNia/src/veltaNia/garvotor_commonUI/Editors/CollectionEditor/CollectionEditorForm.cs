/*
 * Edits an IList in place. The list box mirrors the list item by item, so the same index always
 * names the same element in both, and selecting an item shows it in the property grid. The add,
 * remove and move buttons change the list and the list box together to keep that alignment.
 * AsRepositoryItem wraps any subclass as a grid-cell editor whose ellipsis button opens the dialog
 * modally on the cell's value. Subclasses can change how new items are built and whether adding is
 * allowed, and callers can supply per-row editors for the property grid through
 * PropertiesGetCustomRowCellEdit.
 */
using DevExpress.XtraEditors.Controls;
using System;
using System.Collections;

namespace veltaNia.garvotor_commonUI.Editors.CollectionEditor
{
    public partial class CollectionEditorForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Factory that builds the dialog from a cell's edit value; AsRepositoryItem disposes the
        /// dialog it returns once ShowDialog returns.
        /// </summary>
        public delegate TCollectionEditor Constructor<TCollectionEditor, TEditValue>(TEditValue editValue)
            where TCollectionEditor : CollectionEditorForm;

        public static DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit AsRepositoryItem<TCollectionEditor, TEditValue>(Constructor<TCollectionEditor, TEditValue> constructor)
            where TCollectionEditor : CollectionEditorForm
        {
            var repositoryItem = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit()
            {
                TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor
            };

            // Any ICollection value shows its item count; every other value, null included, shows
            // the no-data text.
            repositoryItem.CustomDisplayText += (object x, CustomDisplayTextEventArgs y) => y.DisplayText = y.Value is ICollection c ? $"集合中有{c.Count}项数据" : "无数据";
            // Removes the default buttons so the ellipsis added next is the only button the cell
            // shows.
            repositoryItem.Buttons.Clear();
            repositoryItem.Buttons.Add(new EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis));
            repositoryItem.ButtonClick += (object sender, ButtonPressedEventArgs e) =>
            {
                if (sender is not DevExpress.XtraEditors.BaseEdit edit)
                    throw new InvalidOperationException();

                // A null edit value opens nothing. Otherwise the edit value must already be a
                // TEditValue. A mismatched value throws before the button kind is checked, so
                // clicking any button on such a cell throws.
                if (edit.EditValue is null)
                    return;
                if (edit.EditValue is not TEditValue editValue)
                    throw new InvalidOperationException();

                if (e.Button.Kind != DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis)
                    return;

                // Nothing is written back to the cell after the dialog closes, so any edit has to
                // happen through the object the dialog itself changes.
                using var dlg = constructor(editValue);
                var pos = dlg.ShowDialog(edit);
            };

            return repositoryItem;
        }

        /// <summary>
        /// Changed directly by the buttons; each change is repeated in listBoxControl1 at the same
        /// index.
        /// </summary>
        protected readonly IList _list;
        /// <summary>
        /// May be null, which turns off the add button through EnableAdd.
        /// </summary>
        protected readonly Func<object?>? _constructor;
        protected readonly object? _owner;


        /// <summary>
        /// Loads the list box in list order and selects the first item, which raises
        /// SelectedValueChanged and fills the property grid. An empty list leaves nothing selected.
        /// </summary>
        public CollectionEditorForm(object owner, IList list, Func<object?>? defaultConstructor)
        {
            InitializeComponent();

            _owner = owner;
            _list = list;
            _constructor = defaultConstructor;

            simpleButtonAddNew.Enabled = EnableAdd;

            if (_list.Count > 0)
            {
                foreach (var item in _list)
                {
                    int index = listBoxControl1.Items.Add(item);
                }
                listBoxControl1.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Backing delegate for the public event below; propertyGridControl1_CustomRecordCellEdit
        /// raises it.
        /// </summary>
        private event DevExpress.XtraVerticalGrid.Events.GetCustomRowCellEditEventHandler? propertiesGetCustomRowCellEdit;
        public event DevExpress.XtraVerticalGrid.Events.GetCustomRowCellEditEventHandler PropertiesGetCustomRowCellEdit
        {
            add => propertiesGetCustomRowCellEdit += value;
            remove => propertiesGetCustomRowCellEdit -= value;
        }

        protected virtual bool EnableAdd => _constructor != null;

        /// <summary>
        /// A null result makes the add handler return without changing anything.
        /// </summary>
        protected virtual object? InstantiateObject()
        {
            return _constructor?.Invoke();
        }

        private void UpdateButtonStates()
        {
            // SelectedIndex is -1 when nothing is selected, for example after the last remaining
            // item is removed.
            if (listBoxControl1.SelectedIndex >= 0)
            {
                simpleButtonRemove.Enabled = true;
                simpleButtonMoveUp.Enabled = true;
                simpleButtonMoveDown.Enabled = true;
            }
            else
            {
                simpleButtonRemove.Enabled = false;
                simpleButtonMoveUp.Enabled = false;
                simpleButtonMoveDown.Enabled = false;
            }
        }

        private void simpleButtonAccept_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void simpleButtonAddNew_Click(object sender, EventArgs e)
        {
            if (InstantiateObject() is not object inst)
                return;

            int index1 = _list.Add(inst);
            int index2 = listBoxControl1.Items.Add(inst);
            // Selects the new last item so the property grid shows it.
            listBoxControl1.SelectedIndex = listBoxControl1.ItemCount - 1;
            UpdateButtonStates();
        }

        private void simpleButtonRemove_Click(object sender, EventArgs e)
        {
            if (listBoxControl1.SelectedIndex is int index and >= 0)
            {
                _list.RemoveAt(index);
                listBoxControl1.Items.RemoveAt(index);
                UpdateButtonStates();
            }
        }

        /// <summary>
        /// Swaps in the list, then writes both slots back into the list box so it shows the new
        /// order. For example, A,B,C with indices 0 and 1 becomes B,A,C in both.
        /// </summary>
        private void Swap(int index1, int index2)
        {
            var tmp = _list[index1];
            _list[index1] = _list[index2];
            _list[index2] = tmp;
            listBoxControl1.Items[index1] = _list[index1];
            listBoxControl1.Items[index2] = _list[index2];
        }
        private void simpleButtonMoveDown_Click(object sender, EventArgs e)
        {
            // The last item is skipped; with three items, index 2 cannot move down.
            if (listBoxControl1.SelectedIndex is int index and >= 0 && index != listBoxControl1.ItemCount - 1)
            {
                Swap(index, index + 1);
                listBoxControl1.SelectedIndex = index + 1;
            }
        }

        private void simpleButtonMoveUp_Click(object sender, EventArgs e)
        {
            // Requiring an index above 0 keeps the first item from moving up and also excludes -1.
            if (listBoxControl1.SelectedIndex is int index and > 0)
            {
                Swap(index, index - 1);
                listBoxControl1.SelectedIndex = index - 1;
            }
        }

        private void listBoxControl1_SelectedValueChanged(object sender, EventArgs e)
        {
            // A null selection clears the grid.
            propertyGridControl1.SelectedObject = listBoxControl1.SelectedItem;
        }

        protected virtual void propertyGridControl1_CustomRecordCellEdit(object sender, DevExpress.XtraVerticalGrid.Events.GetCustomRowCellEditEventArgs e)
        {
            propertiesGetCustomRowCellEdit?.Invoke(sender, e);
        }
    }
}
