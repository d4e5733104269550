/*
 * Stores one sortModus value, read and written unchanged through the Mode property.
 */
using ixderen.PointDataFunctions;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors;


namespace lorsaTra
{
  class PunktExportOption
  {
    /// <summary>
    /// Holds the enum's default value until Mode is assigned.
    /// </summary>
    private baseModulePointImportAssistent.sortModus mode;
    
    public PunktExportOption() 
    { }

    public baseModulePointImportAssistent.sortModus Mode
    {
      get { return mode; }
      set { mode = value; }
    }
  }
}
