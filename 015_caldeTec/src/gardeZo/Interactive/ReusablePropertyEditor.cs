/*
 * Shows a property-grid editor for an object in a DevExpress form and closes that form when the
 * editor raises CloseRequested. EditObjectDialog always shows the form modally and disposes the
 * form and editor when it returns. EditObject can show the form modally or modelessly, does not
 * dispose it, and reports the end through a callback. Both attach the optional cell-edit and
 * validation handlers to the editor before the form is shown.
 */
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Events;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace gardeZo.Interactive
{
    public static class ReusablePropertyEditor
    {
        public static void EditObjectDialog<T>(T value, string title, IWin32Window owner = null, xctrlReusablePropertyEditor<T>.ValidateCellDelegate validateValue = null, GetCustomRowCellEditEventHandler customRecordCell = null, Size? size = null)
        {
            // The size is applied to the editor before the form is built, because the form's size
            // is derived from it.
            using (var reusable = new xctrlReusablePropertyEditor<T>(value) { Dock = DockStyle.Fill })
            {
                if (size != null)
                    reusable.Size = size.Value;

                // The form is 15 pixels larger than the editor in each direction: an editor of
                // 1090x762 gives a 1105x777 form. The form is kept on top only when there is no
                // owner.
                using (var frm = new DevExpress.XtraEditors.XtraForm
                {
                    Text = title,
                    TopMost = owner == null,
                    FormBorderStyle = FormBorderStyle.SizableToolWindow,
                    Size = reusable.Size + new Size(15, 15),
                    StartPosition = FormStartPosition.CenterScreen
                })
                {
                    frm.Controls.Add(reusable);
                    if (customRecordCell != null)
                        reusable.CustomRecordCellEdit += customRecordCell;
                    if (validateValue != null)
                        reusable.ValidateCell += validateValue;
                    // The Accept button only raises CloseRequested, so without this handler the
                    // form would stay open.
                    reusable.CloseRequested += () => frm.Close();
                    // ShowDialog blocks until the form closes, so both using blocks dispose the
                    // form and editor only after editing ends.
                    frm.ShowDialog(owner);
                }
            }
        }
        public static void EditObject<T>(T value,
            string title,
            Action<T> formClosed,
            IWin32Window owner = null,
            xctrlReusablePropertyEditor<T>.ValidateCellDelegate validateValue = null,
            GetCustomRowCellEditEventHandler customRecordCell = null,
            Size? size = null,
            bool modal = false)
        {
            // There are no using blocks here, because a modeless form must outlive this call.
            var reusable = new xctrlReusablePropertyEditor<T>(value) { Dock = DockStyle.Fill };

            var frm = new DevExpress.XtraEditors.XtraForm
            {
                Text = title,
                TopMost = owner == null,
                FormBorderStyle = FormBorderStyle.SizableToolWindow,
                StartPosition = FormStartPosition.CenterScreen,
                Size = reusable.ClientSize
            };
            frm.Controls.Add(reusable);

            // Unlike EditObjectDialog, the size here sets the form itself and replaces the
            // editor-derived ClientSize.
            if (size != null)
                frm.Size = size.Value;

            if (customRecordCell != null)
                reusable.CustomRecordCellEdit += customRecordCell;
            if (validateValue != null)
                reusable.ValidateCell += validateValue;

            reusable.CloseRequested += () => frm.Close();
            // The callback receives the same value argument that was passed in. A null callback is
            // skipped.
            frm.FormClosed += (x, y) => formClosed?.Invoke(value);
            // When modal is false, Show returns at once, and formClosed is the only signal that
            // editing has ended.
            if (modal)
                frm.ShowDialog(owner);
            else
                frm.Show(owner);
        }
    }
}
