namespace pelveNo
{
    /// <summary>
    /// Position selection of the bill of quantities window without its own buttons.
    /// </summary>
    public class xctrlSimplePositionsauswahl : DevExpress.XtraEditors.XtraUserControl
    {
    }
}
