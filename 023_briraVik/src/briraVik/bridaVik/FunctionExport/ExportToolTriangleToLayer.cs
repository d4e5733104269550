using bridaVik.DataStructures;

namespace briraVik.bridaVik.FunctionExport
{
    /// <summary>
    /// Data of the export of a horizon's triangle data to a layer: the horizon that the export
    /// dialog works on.
    /// </summary>
    public class ExportToolTriangleToLayer
    {
        public dgmHorizon CurrentHorizon { get; private set; }

        public ExportToolTriangleToLayer()
        {
        }

        public void SetData(dgmHorizon dgm)
        {
            CurrentHorizon = dgm;
        }
    }
}
