using zendaZa;

namespace lorsaTra
{
    /// <summary>
    /// Hands the side areas edited in the 3D line viewer back to the lateral surface tool.
    /// </summary>
    public static class clsLineEdit3DTools
    {
        /// <summary>
        /// New areas of the viewer's change list are added to the tool's area list, deleted ones
        /// are removed; the change list is emptied afterwards.
        /// </summary>
        public static void importAreasToVolumeTool()
        {
            if (!clsViewLines3D._Instance.hasUpdateData()) return;
            foreach (transfPolyLine line in clsViewLines3D._Instance.ObjectChangeList)
            {
                if (!(line.originalObject is lateralArea area)) continue;
                if (line.myType == transfLineType.newArea)
                    TC_linesToLateralSurface._Instance.lateralAreaList.Add(area);
                else if (line.myType == transfLineType.deletedArea)
                    TC_linesToLateralSurface._Instance.lateralAreaList.Remove(area);
            }
            clsViewLines3D._Instance.ObjectChangeList.Clear();
        }
    }
}
