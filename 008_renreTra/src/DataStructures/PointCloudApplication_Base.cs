using System.Linq;

namespace renreTra.DataStructures
{
    /// <summary>
    /// Base of the point cloud application: fixed names of the project folder and the defaults
    /// that new points and lines get from their predecessors.
    /// </summary>
    public abstract class PointCloudApplication_Base
    {
        public const string CloudProjectExtension = ".pcp";
        protected const string c_TempDirectoryInProjectFolder = "temp";
        protected const string c_ColorTableDirectoryInProjectFolder = "colortables";
        protected const string c_PleaseOpenProject = "Please open a project first.";

        protected PointCloudApplication_Base()
        {
        }

        private CloudProject CurrentProject => ((PointCloudApplication)this).Project;

        /// <summary>True while points are placed one after another.</summary>
        public bool IsPointMode { get; private set; }

        /// <summary>True while a line is being drawn or edited.</summary>
        public bool IsLineEditMode { get; private set; }

        public void SetPointMode(bool point)
        {
            IsPointMode = point;
        }

        public void EditLine(bool edit)
        {
            IsLineEditMode = edit;
        }

        /// <summary>
        /// A new point is named after its predecessor: a number is counted up by one, any other
        /// name gets the next number of the project's points.
        /// </summary>
        public void PrepareNewPoint(ICloudPointNamed point, ICloudPointNamed previous)
        {
            SetPointMode(true);
            point.Name = NextName(previous?.Name, CurrentProject.CloudPoints.Count);
        }

        public void NotifyPointAdded(ICloudPointNamed point)
        {
            point.SetImportStatus(torvaRel.ImportState.IsNew);
        }

        public void SetDefaultValuesForModulLine(ICloudLine line, ICloudLine lastline = null)
        {
            EditLine(true);
            if (lastline == null)
            {
                lastline = CurrentProject.CloudLines.LastOrDefault(l => l != line);
            }
            line.SetName(NextName(lastline?.GetName(), CurrentProject.CloudLines.Count));
        }

        private static string NextName(string previous, int count)
        {
            if (long.TryParse(previous, out long number))
            {
                return (number + 1).ToString();
            }
            return (count + 1).ToString();
        }
    }
}
