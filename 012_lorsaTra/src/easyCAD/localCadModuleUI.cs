namespace lorsaTra.easyCAD
{
    /// <summary>
    /// User interface of the CAD module: its ribbon shows the module's catalogues, layers and
    /// objects.
    /// </summary>
    public class localCadModuleUI : lorlaVex.cadModuleUI
    {
        /// <summary>The CAD module became the current module: its layers may have changed meanwhile.</summary>
        public override void CallActivateModuleUI()
        {
            xRibbonEasyCAD._Instance.LoadLayerSelection();
        }

        public override void PerformLoadData()
        {
            xRibbonEasyCAD._Instance.PerformLoadData();
        }
    }
}
