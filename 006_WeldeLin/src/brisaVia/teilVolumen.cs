/*
 * Builds a triangulated solid by sweeping station-tagged outlines with holes along a 3D middle
 * axis, then draws it in 3D, as a 2D top view, and exports it as a volume. Callers fill
 * stationAreaList and then call createVolume. It registers each outline with a
 * VolumeWiederlagerTool, places it at its station and triangulates, keeping the result in
 * triangelContainer for drawObject2D. drawObject and the export use tList instead.
 */
using static prirozo.CpixmlExportTool;
using GeometrieManager;
using solsaBex;
using pelvaRio;
using lorlaZa;
using fennoNor;
using zalroRia;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace brisaVia {
    public class teilVolumen : Objects3D, garvotor_interface_drawable, fennoNor.selbeLor.garvotor_interface_objectInformation {
        public List<StationArea> stationAreaList = new List<StationArea>();

        public teilVolumen() { }

        public void setCPIPropertyAndTriangelsManholeGeo(Volume         vol,
                                                         ICPIXMLExportOptions options) {
            vol.Name = ToString();
            vol.Material = vol.Owner.AddOrGetTempMaterialByColor(myColor);
            vol.AddPropertyString("igFlaeche", description, options.PropertyPrefix);
            vol.AddPropertyString("Koerper", "Foerderung", options.PropertyPrefix);
            vol.AddTriangles(tList);
        }

        public override string ToString() {
            return "Kanal Volumen:" + description +
                   "\nVolumen=" + VolumeAsString();
        }

        public void createVolume(GeoObjectPolyline3D middleAxis) {
            VolumeWiederlagerTool volTool = null;
            volTool = new VolumeWiederlagerTool();
            volTool.CreateAxisDataByPolyline3D(middleAxis);
            volTool.StartObjectCreation("teilStueck", Color.Brown);
            int i = 0;
            // A lone section is duplicated at a second station so the sweep has two ends: the axis
            // end if the section lies before it, else station 0. Example: station 5 on an axis
            // ending at 20 gives [5, 20]; station 25 gives [0, 25]. The copy reuses Area but has
            // no holes, and the list stays changed after this call.
            if (stationAreaList.Count == 1) {
                double stationOffset = 0.0;
                if (stationAreaList[0].Station < volTool.AxisDef.GetLastStation().StationValue) {
                    stationOffset = volTool.AxisDef.GetLastStation().StationValue;
                }
                stationAreaList.Insert(stationOffset > stationAreaList[0].Station ? 1 : 0,
                                       new StationArea(stationAreaList[0].Area, stationOffset));
            }
            foreach (StationArea item in stationAreaList) {
                List<GeoObjectPolyline> AreaList = new List<GeoObjectPolyline>();
                AreaList.Add(item.Area);
                AreaList.AddRange(item.HoleList);

                // Returns the index of the registered outline-with-holes, which the next call
                // places at the item's station. The reference height comes from the axis's first
                // point, so middleAxis needs at least one point.
                i = volTool.CreateCrossSectionCreationByPolylineAndHoles(AreaList,
                                                                         new GeoPoint(0,
                                                                                      ((GeoPoint)middleAxis.PL[0]).Z),
                                                                         "");

                volTool.CreateCrossSectionAtStationValue(i,
                                                         item.Station,
                                                         VolumeWiederlagerTool.crossSectionType.CS_TYPE_ALWAYS_OPEN);
            }

            volTool.CreateTriangulation();
            volTool.CurrentVolumeObject._Color = myColor;

            triangelContainer = volTool.CurrentVolumeObject._Container;
            // Any exception from the debug drawing is swallowed, so the built triangelContainer is
            // kept either way.
            try {
                IDebugStepEntry DS = DBT.StartNewEntry("Kanal Volumen" + description);
                triangelContainer.drawObject(DBT.GetGL());
            } catch {
            }
        }

        public override bool drawObject(localDisplayList GL) {
            GL.AddBorderFillModes(true, true);
            GL.AddColorDef3D(myColor);
            GL.AddTriangulationOnly3D();
            GL.AddTriangulationContainer3D(tList);
            GL.SetConnectedObject(this);
            return true;
        }

        /// <summary>
        /// Reads the container built by createVolume, so createVolume must run first. It projects
        /// that container to a top-down view with a border, then draws it.
        /// </summary>
        public void drawObject2D(localDisplayList GL) {
            VolumeObject3D temp = new VolumeObject3D();
            temp.AddTriangles(triangelContainer);

            temp.CalculateNewColoredView2DFromAbove(VolumeObject3D.ViewingOption2D.DisplayBorder,
                                                    myColor,
                                                    0.25,
                                                    "Austausch");

            temp.ObjectView2D.IF_DrawObject(GL);
        }

        public void IF_GetObjectInformation(fennoNor.selbeLor.garvotor_interface_objectInformationCallback cb)
        {
            string name = "Kanal Volumen:" + description + Environment.NewLine + VolumeAsString();
            cb.IF_SetObjectName(name);
        }
    }
}
