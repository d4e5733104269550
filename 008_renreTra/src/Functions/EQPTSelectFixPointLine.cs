using renreTra.DataStructures;
using static dalnoRix.EQPAxisTool;

namespace renreTra.Functions
{
    /// <summary>
    /// Picks a line of the point cloud project as the fix point line of an axis: its vertices
    /// become the axis stations.
    /// </summary>
    public class EQPTSelectFixPointLine : ToolBaseClass
    {
        public bool Result { get; private set; }

        public EQPTAxisDef Axis { get; private set; }

        public void DoSelection()
        {
            PerformToolFunction();
        }

        protected override void ToolFunction()
        {
            Result = false;
            GetInputHandler().AddSelectionByType(typeof(ICloudLine));
            ICloudLine line = SelectObject() as ICloudLine;
            GetInputHandler().SetSelectionByTypeOff();
            if (line == null || line.GetVertexCount() < 2)
            {
                return;
            }
            EQPTAxisDef axis = new EQPTAxisDef();
            foreach (var vertex in line.GetVertexList())
            {
                axis.AddStation(vertex.X, vertex.Y, 0);
            }
            Result = axis.CreateGeomByDef();
            Axis = axis;
        }
    }
}
