/*
 * Edits one object in a PropertyGridControl and forwards the grid's cell-edit and validation
 * events to subscribers. When the object raises PropertyChanged, it refreshes the grid. Pressing
 * Accept raises CloseRequested, and the hosting form decides what to do with that.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Events;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace gardeZo.Interactive
{
    public partial class xctrlReusablePropertyEditor<T> : XtraUserControl
    {
        public xctrlReusablePropertyEditor(T value)
        {
            this.Value = value;
            InitializeComponent();
            layoutControl1.BestFit();

            // Properties grid does not update if properties are not set through the grid
            // this event subscription ensures updated properties are reflected in the
            // property grid.
            if (value is INotifyPropertyChanged INPC)
            {
                // The grid does not see changes made outside it, so each PropertyChanged rereads
                // every property between BeginDataUpdate and EndDataUpdate.
                PropertyChangedEventHandler handler = new PropertyChangedEventHandler((s, e) =>
                {
                    this.propertyGridControl.BeginDataUpdate();
                    this.propertyGridControl.RefreshAllProperties();
                    this.propertyGridControl.EndDataUpdate();
                });
                INPC.PropertyChanged += handler;
                // The handler captures this control, so it is removed on dispose. Otherwise the
                // edited object would keep the control referenced and keep refreshing a disposed
                // grid.
                this.Disposed += new EventHandler((s, e) => { INPC.PropertyChanged -= handler; });
            }

            propertyGridControl.SelectedObject = value;
            // ForceInitialize builds the rows now, before PreferredSize is read below.
            propertyGridControl.ForceInitialize();
            // The control grows or shrinks by the gap between the grid's preferred and actual
            // size. A grid of 1058x690 that prefers 1058x400 makes a 1090x762 control 1090x472.
            this.Size = this.Size + (propertyGridControl.PreferredSize - propertyGridControl.Size);

            this.Load += new EventHandler((x, y) => { propertyGridControl.BestFit(); });
        }

        private void simpleButtonAccept_Click(object sender, EventArgs e)
        {
            CloseRequested?.Invoke();
        }

        private void propertyGridControl_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            // The field name comes from FocusedRow, on the assumption that the row being validated
            // is the focused one.
            ValidateCell?.Invoke(sender, this.propertyGridControl.FocusedRow.Properties.FieldName, e);
        }

        public T Value { get; }
        public event ValidateCellDelegate ValidateCell;
        public event Action CloseRequested;

        private void propertyGridControl_CustomRecordCellEdit(object sender, GetCustomRowCellEditEventArgs e)
        {
            CustomRecordCellEdit?.Invoke(sender, e);
        }
        public event GetCustomRowCellEditEventHandler CustomRecordCellEdit;
    }
}
