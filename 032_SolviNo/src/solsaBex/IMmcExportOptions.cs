/*
 * IFC-capable export options that choose CPIXML or IFC output through Format and carry a GAEB
 * type.
 */
using System.ComponentModel;

namespace solsaBex
{
    public interface IMmcExportOptions : ICPIXMLExportOptions, ICpixmlExportPostProcessor, INotifyPropertyChanged, IIFCExportOptions
    {
        MmcFileFormats Format { get; set; }
        solvino.GAEB.TgDp GaebType { get; set; }
    }
}
