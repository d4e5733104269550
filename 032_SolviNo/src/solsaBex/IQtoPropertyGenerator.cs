/*
 * Turns reb results into CPIXML properties for an export mode and a property prefix, and
 * normalizes OZ strings.
 */
using System.Collections.Generic;

namespace solsaBex
{
    public interface IQtoPropertyGenerator
    {
        IEnumerable<prirozo.CpixmlExportTool.PropertyBaseCpixml> GenerateQtoProperties(QtoExportModes mode, string prefix, IEnumerable<IRebResult> positionEvaluations);
        string NormalizeOz(string oZ);
    }
}
