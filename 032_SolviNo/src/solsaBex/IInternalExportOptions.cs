/*
 * CPIXML options extended by a read-only flag for keeping the hierarchy.
 */
using System.ComponentModel;

namespace solsaBex
{
    public interface IInternalExportOptions : ICPIXMLExportOptions, ICpixmlExportPostProcessor, INotifyPropertyChanged
    {
        bool KeepHierarchy { get; }
    }
}
