/*
 * CPIXML options extended by a read-only flag for step caching.
 */
using System.ComponentModel;

namespace solsaBex
{
    public interface IIFCExportOptions : ICPIXMLExportOptions, ICpixmlExportPostProcessor, INotifyPropertyChanged
    {
        bool AllowStepCaching { get; }
    }
}
