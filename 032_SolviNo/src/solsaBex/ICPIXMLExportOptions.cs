/*
 * Settings for CPIXML export. They cover how coordinates are offset, whether and how quantity
 * results are written under a property prefix, whether ids are discarded, and how 3D symbols are
 * exported. The same object also acts as the post-processor for the finished tool and raises
 * PropertyChanged.
 */
using System.ComponentModel;

namespace solsaBex
{
    public interface ICPIXMLExportOptions : ICpixmlExportPostProcessor, INotifyPropertyChanged
    {
        OffsetTypes OffsetType { get; set; }
        ICpixmlExportOffset Offset { get; set; }
        QtoExportModes QtoMode { get; set; }
        string PropertyPrefix { get; set; }
        bool DiscardIds { get; set; }
        Symbol3DExportModes Symbol3DExportMode { get; }
        IQtoPropertyGenerator QtoPropertyGenerator { get; }
    }
}
