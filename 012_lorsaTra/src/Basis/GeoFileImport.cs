/*
 * Imports CityGML building volumes and GeoJSON lines and points into the current master project.
 * Both paths follow the same order: pick a file in a dialog, parse it, decide how the project's
 * coordinate system fits the data, then get an east offset or create a UTM system through
 * CheckProjectState. After processing, each path checks that the data's centre lies within range
 * of the project centre, then adds the data to the project and refreshes nodes and graphics.
 * Failures reach the user through message boxes, either shown directly or passed back in mssg for
 * the caller to show.
 */
using CityGml;
using zendaZa.garvotor_GeoJSON;
using solsaBex;
using WelvaNix;
using torvaRel;
using solvino;
using gardeZo.Interactive;
using caltaBex;
using fennoNor;
using zalroRia;
using talneRa;
using GeometrieManager;
using DevExpress.XtraEditors.Mask;
using ixderen;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using zendaZa;
using static zendaZa.Garvotor_coordSysAssistent;

namespace lorsaTra.Basis
{
    public static class GeoFileImport
    {
        public static void ImportCityGML()
        {
            // Cleared first so that the hasMessages check at the end reflects only entries
            // collected during this import.
            GARVOTOR_errorList._Instance.clearErrors();
            if (!GetFileName(T._("City GML-Files (*.gml)|*.gml|All Files (*.*)|*.*"), out var fileName)) { return; }
            if (string.IsNullOrEmpty(fileName)) { return; }
            if (!TryImportCityGml(fileName, out var volumes, out var mssg))
            {
                // An empty message on failure means the user was already informed or declined.
                // Examples are answering No in CheckProjectState or the scope check showing its
                // own box, so nothing more is shown.
                if (!string.IsNullOrEmpty(mssg))
                {
                    _ = garvotorMessageBox.ShowMessage(mssg, T._("City GML-Import"), null);
                }
                return;
            }
            foreach (var item in volumes)
            {
                // Volumes are added before the node refreshes below, so the refreshed nodes
                // include them.
                projectManagermentInterface._Instance.CurrentMasterProject.addVolume(item);
            }
            _ = garvotorMessageBox.ShowMessage(string.Format(T._("City GML-Import with {0} buildings."), volumes.Count) + Environment.NewLine + mssg, T._("City GML-Import"), null);
            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteNodes();
            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
            projectManagermentInterface.PerformGraphicRefresh();
            // Collected error-list entries are shown in a modal dialog whose cancel button is
            // hidden.
            if (GARVOTOR_errorList._Instance.hasMessages)
            {
                frmErrorMessg frmErrorMessg = new frmErrorMessg("frmErrorMessg", T._("City GML-Import"), true);
                frmErrorMessg.SetCancelButtonInvisible();
                _ = frmErrorMessg.ShowDialog();
            }
        }
        /// <summary>
        /// Out values are set before any check so they are defined on every early return; callers
        /// should use volumes only when true is returned.
        /// </summary>
        public static bool TryImportCityGml(string fileName, out List<VolumeObject3D> volumes, out string mssg)
        {
            volumes = new List<VolumeObject3D>();
            mssg = "";
            if (string.IsNullOrEmpty(fileName)) { return false; }
            XDocument gmlDocument = null;
            GmlVersions gmlVersion = default;
            // The detected GML version decides how the CityGmlImport below parses the document.
            if (!CityGlmImportTool.TryLoadXMLFile(fileName, out gmlDocument, out gmlVersion, out mssg)) { return false; }
            XElement xElement = gmlDocument.Elements().FirstOrDefault();
            CityGmlImport cityGmlImport = new CityGmlImport(gmlVersion);
            // Files that fail the LoD2 test are rejected before any CRS handling, with the reason
            // in mssg.
            if (!cityGmlImport.TestLod2(xElement, out mssg))
            {
                return false;
            }
            var state = cityGmlImport.GetProjectType(xElement, out var epsgFind, out var defValue, out var mssgEpsg);
            // An Error state stops here, and mssgEpsg is not passed on.
            if (state == ProjectCrsApplicability.Error) { return false; }
            // The east offset from CheckProjectState is applied while the XML is turned into
            // volumes.
            if (!CheckProjectState(state, epsgFind, defValue, mssgEpsg, out var xOffset, out mssg)) { return false; }
            string mssg2 = null;
            if (!cityGmlImport.TryProcessXmlFile(gmlDocument, xOffset, out volumes, out mssg2))
            {
                mssg = T._("Error in City GML-Import: ") + mssg2;
                return false;
            }
            // On this failure volumes already holds the processed objects, but the method returns
            // false and mssg stays empty.
            if (!CheckInProjectScope(GetFuzzyExtents(volumes).CenterPoint, T._("the 3D-Data to be imported."))) { return false; };
            return true;
        }
        /// <summary>
        /// Builds an approximate extent from only the first point of each volume's container, which
        /// is enough for a centre-distance check. Volumes with empty point lists are skipped.
        /// </summary>
        private static GeoExtents GetFuzzyExtents(List<VolumeObject3D> volumes)
        {
            GeoExtents geoExtents = new GeoExtents();
            foreach (var volume in volumes)
            {
                if (volume._Container.PointList.Count == 0) { continue; }
                geoExtents.ExtendByPoint(volume._Container.PointList[0]);
            }
            return geoExtents;
        }
        /// <summary>
        /// The summary or error in mssg is shown whether processing succeeded or not. Redraw and
        /// zoom happen only on success, so the imported data comes into view.
        /// </summary>
        public static void ImportGeoJson()
        {
            if (!GetFileName(T._("GeoJson-Files (*.json)|*.json|All Files (*.*)|*.*"), out var fileName)) { return; }
            if (!GeoJsonImport.ReadFromFile(fileName, out var root, out var mssg))
            {
                _ = garvotorMessageBox.ShowMessage(mssg, T._("Error"), null);
                return;
            }
            var process = TryProcessGeoJson(fileName, root, out mssg);
            if (!string.IsNullOrEmpty(mssg))
            {
                _ = garvotorMessageBox.ShowMessage(mssg, T._("GeoJson-Import"), null);
            }
            if (!process) { return; }
            projectManagermentInterface.PerformGraphicRefresh();
            projectManagermentInterface._Instance.GraphicConnection.RedrawAll();
            projectManagermentInterface._Instance.GraphicConnection.ZoomAll();
        }
        private static bool TryProcessGeoJson(string fileName, zendaZa.garvotor_GeoJSON.Root root, out string mssg)
        {
            // A file with no features is rejected before any CRS work.
            if (root.Features.Count == 0)
            {
                mssg = T._("No GeoJson-Collection found");
                return false;
            }
            if (!GeoJsonEvaluation.TryGetEastValues(root, out var min, out var max))
            {
                mssg = T._("Error while examining the east values.");
                return false;
            }
            // Only the minimum east value chooses the UTM stripe; max is not used further.
            if (!TryGetUtmStripeByEast(min, out var stripe, out mssg)) { return false; }

            int projAccordingCity = 6;

            // isEpsg is passed as false, so CheckProjectState uses stripe directly as the zone
            // number instead of converting it through GetStripeByEpsg. An Error state is not
            // filtered beforehand and is handled inside CheckProjectState.
            if (!CheckProjectState(GetProjectState(Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen, "GeoJSon", stripe, projAccordingCity, out var epsgCode, out var mssgEpsg), false, stripe, mssgEpsg, out var xOffset, out mssg)) { return false; }
            GeoJsonResult result = null;
            if (!GeoJsonEvaluation.TryProcessGeoJson(root, out result, out mssg))
            {
                mssg = T._("Error return in Processing GeoJson: ") + mssg;
                return false;
            }
            if (!CheckInProjectScope(result.GetExtents().CenterPoint, T._("the GeoJson to be imported."))) { return false; };

            string CollectionName = Path.GetFileNameWithoutExtension(fileName);

            // Each popup defaults to the file name without extension. Leaving a group name empty
            // skips that kind of data.
            var ImportLines = ReusablePopup.TryGetResult(T._("Lines from GeoJson"), T._("Group name"), out var nameLines, MaskType.None, null, null, CollectionName);
            var ImportPoints = ReusablePopup.TryGetResult(T._("Points from GeoJson"), T._("Group name"), out var nameNamedPoints, MaskType.None, null, null, CollectionName);

            // When both names are empty this returns false, so ImportGeoJson shows this message
            // and skips the refresh.
            if (string.IsNullOrEmpty(nameLines) && string.IsNullOrEmpty(nameNamedPoints))
            {
                mssg = T._("GeoJson Imported, but nothing is used.");
                return false;
            }

            if (!string.IsNullOrEmpty(nameLines))
            {
                // The group is fetched or created by name, so importing again with the same name
                // appends lines to the existing group.
                CommonDataLineGroupInternal lineGroup = projectManagermentInterface._Instance.CurrentMasterProject.LineSource.GetOrCreateLineGroupByName(nameLines);
                foreach (CommonDataNamedLine line in result.Lines) { lineGroup.LineList.Add(line); }
            }
            if (!string.IsNullOrEmpty(nameNamedPoints))
            {
                CommonDataNamedPointGroupInternal command = projectManagermentInterface._Instance.CurrentMasterProject.PointSource.InternalData.GetOrCreatePointgroup(nameNamedPoints, "GeoJson", "internal data.");
                foreach (CommonDataNamedPoint point in result.Points) { CommonDataNamedPoint newPoint = command.AddNewPointWithPointnumberCheck(point); }
            }
            // Node data and buffered nodes are refreshed after both groups are filled, so the
            // project tree shows the new entries.
            CommonDataLineTool.RefreshNodeData();
            baseModuleInterface._Instance.RefreshCompleteNodes();
            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();

            mssg = string.Format(T._("{0}-Points and {1}-Lines imported."), result.Points.Count, result.Lines.Count);
            return true;
        }
        /// <summary>
        /// The dialog result is ignored. Success depends only on a non-empty FileName, so
        /// cancelling without a selection returns false and fileName stays empty.
        /// </summary>
        private static bool GetFileName(string filter, out string fileName)
        {
            fileName = "";
            using (OpenFileDialog openFileDialog = new OpenFileDialog { Filter = filter })
            {
                var res = openFileDialog.ShowDialog(MainForm._Instance);
                if (string.IsNullOrEmpty(openFileDialog.FileName)) { return false; }
                fileName = openFileDialog.FileName;
            }
            return true;
        }
        private static bool CheckInProjectScope(InterfacePointBase checkPoint, string description)
        {
            // The limit 10000.0 goes to the assistant, and the distance it returns is divided by
            // 1000 so it is shown as kilometres with no decimals.
            if (!Garvotor_coordSysAssistent.CheckInProjectScope(checkPoint, 10000.0, out var scopeDistance))
            {
                _ = garvotorMessageBox.ShowMessage(T._("The coordinates of ") + description + T._(" are far away from the project center") + Environment.NewLine + T._("---> Its distance is ") + garvotorFormat.format(scopeDistance / 1000.0, 0) + T._(" km."), T._("Possible wrong crs-projection of") + description + T._("."), null);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Maps the project's CRS state to a decision: stop, ask the user, create a UTM system, or
        /// go on. For states not handled below it returns true with xOffset 0.
        /// </summary>
        public static bool CheckProjectState(ProjectCrsApplicability currentProjectState, bool isEpsg, int crsDefValue, string previousMssg, out double xOffset, out string mssg)
        {
            mssg = "";
            xOffset = 0;
            // Error also returns false, so the caller stops. previousMssg becomes mssg so
            // the caller can show the reason.
            if (currentProjectState == ProjectCrsApplicability.InvalidProjectCrs || currentProjectState == ProjectCrsApplicability.Error)
            {
                mssg = previousMssg;
                return false;
            }
            else if (currentProjectState == ProjectCrsApplicability.InvalidProjectEpsg || currentProjectState == ProjectCrsApplicability.ZoneNumberMissing)
            {
                // Answering No returns false with an empty mssg, so callers stay silent.
                var result2 = garvotorMessageBox.ShowMessage(previousMssg + Environment.NewLine + T._("Do you want to use the given crs?"), null);
                if (result2 == System.Windows.Forms.DialogResult.No) { return false; }
                int stripeNo = 0;
                EPSG_Codes epsCode = default;
                // crsDefValue means different things here: it is a stripe number when isEpsg is
                // false, and an EPSG code that is converted to a stripe when true.
                if (!isEpsg)
                {
                    stripeNo = crsDefValue;
                }
                else
                {
                    stripeNo = Garvotor_coordSysAssistent.GetStripeByEpsg(crsDefValue, out epsCode);
                }
                // The east offset is taken from the project's site information for this UTM
                // stripe, and callers pass it into processing.
                xOffset = Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen.GetEastOffsetByLength(coordSystem.UTM_System, stripeNo, 6);
                return true;
            }
            else if (currentProjectState == ProjectCrsApplicability.NoCrsInProject)
            {
                // With no CRS in the project, a UTM system is created from the given value. Its
                // message is shown as a hint and then cleared so callers do not show it again.
                if (!Garvotor_coordSysAssistent.TryCreateUtmByStripe(isEpsg, crsDefValue, out mssg)) { return false; }
                garvotorMessageBox.ShowMessage(mssg, T._("Hint of DEM-Import"), null);
                mssg = "";
            }
            return true;
        }
    }
}
