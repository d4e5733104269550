/*
 * Writes lines into the current project's line source. AddLine stores a polyline in a named group,
 * and RemoveLine deletes a line by GUID and drops its group once the group is empty. UpdateUI then
 * refreshes the line nodes and the group view.
 */
using System;
using GeometrieManager;
using torvaRel;
using static solvino.zalroRia.BMMacros.BmMacroLine;
using caltaBex;
using BMMacro = solvino.zalroRia.BMMacros.BmMacro;

namespace zendaZa
{
	public sealed class BmMacroLineExport : ILineExport
	{
		public BmMacroLineExport()
		{

		}

		public Guid AddLine(BMMacro.PointIdentity point, GeoObjectPolyline3D poly, String groupName)
		{
			var lineSource = projectManagermentInterface._Instance.CurrentMasterProject.LineSource;
			var lg = lineSource.GetOrCreateLineGroupByName(groupName);
			var line = new CommonDataNamedLine(poly)
			{
				Name = point.Name
			};
			lg.LineList.Add(line);

			// The returned GUID is the handle that RemoveLine expects.
			return line.GetID().GetGUID();
		}

		public Boolean RemoveLine(Guid lineGuid)
		{
			var ls = projectManagermentInterface._Instance.CurrentMasterProject.LineSource;
			var line = ls.GetLineByGuid(lineGuid);
			// Returns false when no line has this GUID.
			if (line == null) { return false; }

			var lg = line.ParentLinegroup;
			ls.RemoveLine(line);
			if (lg != null && lg.GetLineCount() == 0)
			{
				ls.RemoveLinegroup(lg);
			}
			return true;
		}

		public void UpdateUI()
		{
			global::ixderen.LineDataFunctions.baseModuleLineTool._Instance.RefreshNodeData();
			projectManagermentUI._Instance.CallReloadLinegroup();
		}
	}
}
