/*
 * Specialises the prompt for plain strings by passing an identity converter and turning a null
 * mask into an empty one. Its TryGetValue depends only on the OK flag, so unlike the base it
 * returns blank or whitespace text as a successful result.
 */
using System;
using DevExpress.XtraEditors.Mask;

namespace gardeZo.Interactive;

public partial class xctrlSimpleReusablePopup : xctrlReusablePopup<string>
{
    private static string StringIdentity(string @string) => @string;

    public xctrlSimpleReusablePopup(string labelCaption, MaskType maskType = MaskType.None, string? mask = null,
        Func<string, bool>? validateText = null, string? initialValue = null)
        : base(labelCaption, StringIdentity, maskType, mask ?? "", initialValue, validateText)
    {
    }

    public override bool TryGetValue(out string value)
    {
        if (!_valid)
        {
            value = null!;
            return false;
        }
        value = textEditValue.Text;
        return true;
    }
}
