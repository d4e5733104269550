/*
 * Turns each 3D volume into a line named after the volume that runs along its middle axis. It
 * stores these lines in a line group found or created by name and returns how many were made.
 */
using GeometrieManager;
using ixderen.LineDataFunctions;
using torvaRel;
using solsaBex;
using caltaBex;
using System.Collections.Generic;
using System.Windows.Forms;
using fennoNor;
using lorlaZa;
using valtenia;
using System.Linq;
using zalroRia;
using Range = valtenia.Range;

namespace gardeZo
{
	public static class TC_3DToLines
	{

		public static int createLineGrpoup(List<VolumeObject3D> volumeList, double standardWidth, string groupName)
		{
			// With an empty list only a message is shown and 0 is returned, and no group is
			// created.
			if (volumeList.Count < 1)
			{
				DialogResult erg= garvotorMessageBox.ShowMessage("Es sind keine Objekte zum exportieren vorhanden!!\nEs wird mit dem export abgebrochen!","Abbruch", null);
				return 0;
			}
			
			CommonDataLineGroupInternal lineGroup = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.LineSource.GetOrCreateLineGroupByName(groupName);
			
			GeoObjectPolyline3D middleLine = default;
			string error = "";

			CommonDataNamedLine resultLine = null;
			int createdLinesCnt = 0;
	
			foreach (var volume in volumeList)
			{
				resultLine = null;
				// A volume whose axis cannot be computed is skipped and gives no line.
				if (volume.getMiddleAxis(out middleLine, standardWidth, out error))
				{
					resultLine = new CommonDataNamedLine();
					resultLine.Name = volume._Name;
					foreach (var point in middleLine.PL)
					{
						resultLine.AddPoint(new CommonDataLineVertex(point));
					}
				}


                if (resultLine != null)
				{
					lineGroup.LineList.Add(resultLine);
					createdLinesCnt++;
				}
			}
	
			// The views are reloaded once after the loop, even when no line was created.
			projectManagermentUI._Instance.CallReloadLinegroup();
            CommonDataLineTool.UpdateProjectDataNodes();
			return createdLinesCnt;
		}
	}
}
