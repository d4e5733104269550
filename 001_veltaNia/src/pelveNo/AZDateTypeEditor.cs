using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;

namespace pelveNo
{
    /// <summary>
    /// Property grid editor that picks a billing period date in a drop-down; the drop-down
    /// control closes itself through the editor service kept in _SVC.
    /// </summary>
    public class AZDateTypeEditor : UITypeEditor
    {
        public static IWindowsFormsEditorService _SVC;

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            _SVC = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
            if (_SVC == null)
                return value;
            xctrlAZDateSelect select = new xctrlAZDateSelect();
            if (value is DateTime)
                select.Value = (DateTime)value;
            _SVC.DropDownControl(select);
            return select.Value;
        }
    }
}
