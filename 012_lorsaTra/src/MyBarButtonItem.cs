namespace lorsaTra
{
    /// <summary>
    /// Button of the symbol import of the layer ribbon.
    /// </summary>
    public class MyBarButtonItem : DevExpress.XtraBars.BarButtonItem
    {
    }
}
