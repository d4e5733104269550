/*
 * Shows a modal prompt for one value and reports whether the user accepted it. Each overload
 * builds a prompt control and wraps it in a form. It closes that form when the control raises its
 * accept event and makes the control's OK button the form's accept button. Once ShowDialog
 * returns, the result comes only from the control's TryGetValue; the dialog result is ignored.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Mask;

namespace gardeZo.Interactive;

public static class ReusablePopup
{
    public static bool TryGetResult<T>(string frmCaption, string labelCaption,
        Func<string,T> converter, out T result,
        MaskType maskType = MaskType.None, string? mask = null, string? initialValue = null,
        Func<string, bool>? validateText = null)
    {
        var c = new xctrlReusablePopup<T>(labelCaption, converter, maskType, mask, initialValue, validateText);
        using var frm = new garvotorForm(frmCaption, false, true, c);
        // Both OK and Cancel raise this event, so either one closes the form.
        c.OnUserAccept += (e) => frm.Close();
        frm.AcceptButton = c.ButtonAccept;
        var resDlg = frm.ShowDialog();
        // This runs before the using declaration disposes the form, so the control's text can
        // still be read.
        return c.TryGetValue(out result);
    }

    public static bool TryGetResult(string frmCaption, string labelCaption,
        out string result,
        MaskType maskType = MaskType.None, string? mask = null, Func<string,bool>? validateText = null,
        string? initialValue = null)
    {
        var c = new xctrlSimpleReusablePopup(labelCaption, maskType, mask, validateText, initialValue);
        using var frm = new garvotorForm(frmCaption, false, true, c);
        c.OnUserAccept += (e) => frm.Close();
        frm.AcceptButton = c.ButtonAccept;
        var resDlg = frm.ShowDialog();
        return c.TryGetValue(out result);
    }
}
