/*
 * Builds the longitudinal profile of a supply pipe, where each station carries a soil elevation
 * and a culvert flag besides its height, both copied from the original pipe's kinks. Consecutive
 * flagged stations bracket a culvert section. drawObject draws the station markers, the culverts,
 * the soil line and the pipe as a polyline plus a parallel copy offset by the negated diameter.
 * When the original pipe is closed, it also draws dashed first-to-last lines. Culverts are not
 * stored: GetCulvertList and drawObject rebuild them on every call by walking the stations in
 * order through CreateCulvertsInLoopByIndex, which carries its flag state between calls by
 * reference. Flag stations are left out of the soil line and the true and incomplete station
 * lists, and CalculateHeightBetweenCulvert interpolates the heights of the stations inside each
 * bracket.
 */
using valtenia.VectorGeometry;
using DevExpress.Data.Browsing.Design;
using torvaRel;
using solsaBex;
using gardeZo;
using fennoNor;
using ObreDex;
using Newtonsoft.Json.Schema;
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using GeometrieManager;
using Point = valtenia.VectorGeometry.Point;

namespace brisaVia {
    /// <summary>
    /// The casts throughout assume that stationList holds only ProfileSupplyPipeStation items.
    /// </summary>
    public class ProfileSupplyPipe : CommonDataProfileLine, isl_interface_ProfileSupplyPipe {
        public ProfileSupplyPipe(SupplyPipe originalPipe) : base(originalPipe) {
        }

        /// <summary>
        /// After the base adds the station for a vertex, the last station in the list gets that
        /// vertex's soil elevation and culvert flag, read through a pipeKink cast. For any other
        /// original line type, or a station of another type, only the base values are set.
        /// </summary>
        protected override void AddStationFromOriginalLine(CommonDataNamedLine originalLine, int vertexIndex, double currentStation) {
            base.AddStationFromOriginalLine(originalLine, vertexIndex, currentStation);
            if (stationList.Count > 0) {
                ProfileSupplyPipeStation station = stationList.Last() as ProfileSupplyPipeStation;
                if (station != null && originalLine is SupplyPipe) {
                    station.SoilElevation = ((pipeKink)originalLine.VertexList[vertexIndex])._SoilElevation;
                    station.IsCulvert = ((pipeKink)originalLine.VertexList[vertexIndex])._IsCulvert;
                }
            }
        }

        /// <summary>
        /// Returns false without drawing when the pipe diameter is unknown. With fewer than two
        /// stations nothing is drawn, but the object is still connected. Parent references are set
        /// first because drawMe reads its parent's station list to choose end heights.
        /// </summary>
        public override bool drawObject(lorlaZa.localDisplayList GL) {
            SetStationParentReference();
            double? diameter = GetPipeDiameter();
            if (diameter.HasValue == false) { return false; }

            if (stationList.Count > 1) {
                SupplyPipe orginalSupplyPipe = (SupplyPipe)originalLink.GetOriginal();
                if (!ignoreClosedState) {
                    if (orginalSupplyPipe.IsClosed()) {
                        ProfileSupplyPipeStation station1 = (ProfileSupplyPipeStation)GetFirstStation();
                        ProfileSupplyPipeStation station2 = (ProfileSupplyPipeStation)GetLastStation();
                        // For a closed original pipe, first-to-last straight lines are drawn
                        // dash-dot: light green at the height and at height minus diameter, and
                        // gray at soil elevation.
                        GL.AddAdaptiveModesOff();

                        GL.AddLineWidth(0.01);
                        Pen p = new Pen(Color.LightGreen);
                        p.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
                        GL.AddPen(p);
                        lorlaZa.displayObjectLine3D lineHeight = GL.AddLine2D(station1.StationValue, station1.Height, station2.StationValue, station2.Height);
                        GL.AddLine2D(station1.StationValue, station1.Height - diameter.Value, station2.StationValue, station2.Height - diameter.Value);

                        p = new Pen(Color.Gray);
                        p.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
                        GL.AddPen(p);
                        GL.AddLine2D(station1.StationValue, station1.SoilElevation, station2.StationValue, station2.SoilElevation);
                    }
                }

                GL.AddAdaptiveModesOff();
                GL.AddBorderFillModes(true, false);

                List<ProfileSupplyPipeCulvert> culvertList = new List<ProfileSupplyPipeCulvert>();
                bool isCulvert = false;
                ProfileSupplyPipeCulvert currentCulvert = null;
                // Stations are drawn and culverts are collected in one pass. The flag state must
                // persist across iterations, so it lives in locals passed by reference.
                for (int i = 0; i < stationList.Count; i++) {
                    bool key = stationList[i].drawObject(GL);
                    CreateCulvertsInLoopByIndex(i, ref isCulvert, ref currentCulvert, ref culvertList);
                }

                GL.AddColorDef(Color.Green);
                foreach (ProfileSupplyPipeCulvert culvert in culvertList) {
                    bool key = culvert.drawObject(GL);
                }

                GL.AddColorDef(Color.Black, Color.Black);
                GL.AddLineWidth(0.01);
                // The soil line skips culvert flag stations because CreateSoilLine uses
                // GetTrueStationList.
                GL.AddPolyline2D(CreateSoilLine().CreatePolyline2D());

                CommonDataNamedLine line = CreateLine();
                if(stationList.Count > 0) {
                    // When the second or second-to-last station is a culvert flag on a pipe that
                    // is not closed, the matching end vertex is dropped, so the pipe line starts
                    // or ends at the flag. drawMe likewise draws such an end station from its
                    // neighbour's height. Both indexes are valid because this block requires at
                    // least two stations.
                    if(((ProfileSupplyPipeStation)stationList[1]).IsCulvert && orginalSupplyPipe.IsClosed() == false) {
                        line.VertexList.RemoveAt(0);
                    }
                    if (((ProfileSupplyPipeStation)stationList[stationList.Count - 2]).IsCulvert && orginalSupplyPipe.IsClosed() == false) {
                        line.VertexList.RemoveAt(line.VertexList.Count - 1);
                    }
                }
                GeometrieManager.GeoObjectPolyline line1 = line.CreatePolyline2D();
                // The second line is a parallel of the first, offset by the negated outer diameter
                // from GetPipeDiameter.
                GeometrieManager.GeoObjectPolyline line2 = line1.CreateParallel(-diameter.Value);

                GL.AddColorDef(Color.Green, Color.Green);
                GL.AddLineWidth(0.01);
                GL.AddPolyline2D(line1);
                GL.AddPolyline2D(line2);

                line.drawVertices(GL);
            }
       
            GL.SetConnectedObject(this);
            return true;
        }

        /// <summary>
        /// Redraws one station in the red temporary style. Out-of-range indexes and culvert flag
        /// stations draw nothing.
        /// </summary>
        public override void HighlightStation(lorlaZa.localDisplayList GL, int highlightIndex) {
            GL.AddAdaptiveModesOff();
            if (stationList.Count > 0) {
                if (highlightIndex >= 0 && highlightIndex < stationList.Count) {
                    ((ProfileSupplyPipeStation)stationList[highlightIndex]).drawMe(GL, true);
                }
            }
        }
        /// <summary>
        /// Reports whether a station's soil elevation or culvert flag differs from the original
        /// kink at the station's own index in stationList, so station order and vertex order must
        /// correspond. Lines that are not a SupplyPipe never differ here.
        /// </summary>
        protected override bool CompareDerivedValues(CommonDataNamedLine originalLine, CommonDataProfileLineStation station) {
            if (originalLine is SupplyPipe) {
                if (((ProfileSupplyPipeStation)station).SoilElevation != ((pipeKink)originalLine.VertexList[stationList.IndexOf(station)])._SoilElevation) {
                    return true;
                }
                if (((ProfileSupplyPipeStation)station).IsCulvert != ((pipeKink)originalLine.VertexList[stationList.IndexOf(station)])._IsCulvert) {
                    return true;
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// Adds soil elevation to the base comparison; the culvert flag is not compared.
        /// </summary>
        public override bool IsDifferent(int StationIndex1, int StationIndex2) {
            if (base.IsDifferent(StationIndex1, StationIndex2)) {
                return true;
            }
            if (((ProfileSupplyPipeStation)stationList[StationIndex1]).SoilElevation != ((ProfileSupplyPipeStation)stationList[StationIndex2]).SoilElevation) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Soil elevation and culvert flag are copied only when the base transfer happened, so a
        /// refused transfer leaves the target unchanged.
        /// </summary>
        public override bool TransferValues(int sourceStationIndex, int targetStationIndex) {
            bool TransferHappened = base.TransferValues(sourceStationIndex, targetStationIndex);
            if (TransferHappened) {
                ((ProfileSupplyPipeStation)stationList[targetStationIndex]).SoilElevation = ((ProfileSupplyPipeStation)stationList[sourceStationIndex]).SoilElevation;
                ((ProfileSupplyPipeStation)stationList[targetStationIndex]).IsCulvert = ((ProfileSupplyPipeStation)stationList[sourceStationIndex]).IsCulvert;
            }
            return TransferHappened;
        }

        /// <summary>
        /// These factory overrides produce this profile's own line and station types; this one
        /// casts its argument to SupplyPipe.
        /// </summary>
        public override CommonDataProfileLine CallCreateProfileLine(CommonDataNamedLine originalLine) {
            return new ProfileSupplyPipe((SupplyPipe)originalLine);
        }

        public override CommonDataProfileLineStation CallCreateStation() {
            return new ProfileSupplyPipeStation();
        }
        public override CommonDataProfileLineStation CallCreateStation(double stationValue) {
            return new ProfileSupplyPipeStation(this, stationValue);
        }

        /// <summary>
        /// Culverts are rebuilt from the station flags on every call, so the result follows the
        /// current stations and is a new list each time.
        /// </summary>
        public List<ProfileSupplyPipeCulvert> GetCulvertList() {
            List<ProfileSupplyPipeCulvert> listOfAllCulverts = new List<ProfileSupplyPipeCulvert>();
            bool isCulvert = false;
            ProfileSupplyPipeCulvert currentCulvert = null;
            for (int i = 0; i < stationList.Count; i++) {
                CreateCulvertsInLoopByIndex(i, ref isCulvert, ref currentCulvert, ref listOfAllCulverts);
            }
            return listOfAllCulverts;
        }
        /// <summary>
        /// Handles one station of an ordered pass, and each flagged station toggles isCulvert.
        /// Outside a culvert, a station followed by a flag opens a culvert from itself to that
        /// flag. A flagged station followed by a normal one closes it. Example with A, flag B, C,
        /// flag D, E: at A the culvert A-B opens, B and C fall inside, at D it closes with D and E
        /// and is added, and E has no next station.
        /// </summary>
        void CreateCulvertsInLoopByIndex(int currentStationIndex, ref bool isCulvert, ref ProfileSupplyPipeCulvert currentCulvert, ref List<ProfileSupplyPipeCulvert> listOfAllCulverts) {
            int i = currentStationIndex;
            ProfileSupplyPipeStation station = (ProfileSupplyPipeStation)stationList[i];
            ProfileSupplyPipeStation nextStation = null;
            if (station.IsCulvert) {
                isCulvert = !isCulvert;
            }
            if (!isCulvert) {
                if (i + 1 < stationList.Count) {
                    nextStation = (ProfileSupplyPipeStation)stationList[i + 1];
                    if (nextStation.IsCulvert) {
                        currentCulvert = new ProfileSupplyPipeCulvert();
                        currentCulvert.StartStation = station;
                        currentCulvert.CulvertStartStation = nextStation;
                    } else {
                        // currentCulvert was set when the opening flag was seen. A closing flag
                        // with no prior opening leaves it null, and then no culvert is recorded.
                        if (station.IsCulvert && currentCulvert != null) {
                            currentCulvert.CulvertEndStation = station;
                            currentCulvert.EndStation = nextStation;
                            currentCulvert.SetParentProfilePipe(this);
                            listOfAllCulverts.Add(currentCulvert);
                        }
                    }
                }
            }
        }
        public override List<CommonDataProfileLineStation> GetTrueStationList() {
            List<CommonDataProfileLineStation> stations = base.GetTrueStationList();
            return stations.Where(s => ((ProfileSupplyPipeStation)s).IsCulvert == false).ToList();
        }
        /// <summary>
        /// Removes each culvert's two flag stations from the base result. Null culvert entries are
        /// skipped, and each entry is cast to ProfileSupplyPipeCulvert.
        /// </summary>
        public override List<CommonDataProfileLineStation> GetIncompleteStationList(List<isl_interface_ProfileSupplyPipeCulvert> listOfCulverts) {
          List<CommonDataProfileLineStation> stations = base.GetIncompleteStationList(listOfCulverts);

            foreach(ProfileSupplyPipeCulvert culvert in listOfCulverts.Where(c => c != null)) {
                if (stations.Contains(culvert.CulvertStartStation)) {
                    stations.Remove(culvert.CulvertStartStation);
                }
                if (stations.Contains(culvert.CulvertEndStation)) {
                    stations.Remove(culvert.CulvertEndStation);
                }
            }

            return stations;
        }
        

        /// <summary>
        /// Outer diameter is the inner diameter plus two wall thicknesses, divided by 1000: inner
        /// 100 and wall 5 give (100 + 10) / 1000 = 0.11. Returns null when the original pipe or
        /// either value is missing, and then drawObject draws nothing.
        /// </summary>
        public double? GetPipeDiameter() {
            SupplyPipe spoOriginal = (SupplyPipe)originalLink.GetOriginal();
            if (spoOriginal is null) { return null; }
            if (!spoOriginal.InnerDiameter.HasValue) { return null; }
            if (!spoOriginal.WallThickness.HasValue) { return null; }

            return (spoOriginal.InnerDiameter.Value + (spoOriginal.WallThickness.Value * 2)) / 1000.0;
        }

        /// <summary>
        /// Builds the soil line from the non-flag stations and gives it the original pipe's line
        /// style when one exists.
        /// </summary>
        public CommonDataNamedLine CreateSoilLine() {
            CommonDataNamedLine pipeLine = CreateSoilLine(GetTrueStationList());
            GARVOTORStyleLine pipeStyle =  originalLink.GetOriginal()?.LineStyle;
            if(pipeStyle != null) {
                pipeLine.LineStyle = pipeStyle;
            }
            return pipeLine;
        }
        
        /// <summary>
        /// Each station becomes a vertex at (station value, soil elevation) with its segment type
        /// and description. Every element must be a ProfileSupplyPipeStation for the foreach cast.
        /// </summary>
        public static CommonDataNamedLine CreateSoilLine(List<CommonDataProfileLineStation> listOfStations) {
            CommonDataNamedLine newLine = new CommonDataNamedLine();
            foreach(ProfileSupplyPipeStation station in listOfStations) {
                CommonDataLineVertex newVertex = new CommonDataLineVertex();
                newVertex.X = station.StationValue;
                newVertex.Y = station.SoilElevation;
                newVertex.SegmentType = station.SegmentType;
                newVertex.Description = station.Description;
                newLine.VertexList.Add(newVertex);
            }
            return newLine;
        }
        /// <summary>
        /// Sets the height of each station between an opening and a closing culvert flag by linear
        /// interpolation between the two flags' heights. The flags themselves, and any stations
        /// after an unclosed opening flag, keep their heights. The expression reduces to
        /// startHeight + distanceHeight * (endHeight - startHeight) / distanceCulvert: with a span
        /// of 20, an offset of 5 and flag heights 100 and 104, the station gets 100 + 5 * 4 / 20 =
        /// 101.
        /// </summary>
        public void CalculateHeightBetweenCulvert() {
            bool isCulvert = false;
            double startStation = 0;
            double endstation = 0;
            double startHeight = 0;
            double endHeight = 0;
            List<ProfileSupplyPipeStation> culvertStations = new List<ProfileSupplyPipeStation>();

            double distanceCulvert = 0;
            double distanceHeight;
            double faktor;
            foreach(ProfileSupplyPipeStation station in stationList) {
                if (station.IsCulvert) {
                    isCulvert = !isCulvert;
                    if (isCulvert) {
                        startStation = station.StationValue;
                        startHeight = station.Height;
                        // Clearing at each opening flag keeps stations of an earlier culvert from
                        // being recomputed against this span.
                        culvertStations.Clear();
                    } else {
                        endstation = station.StationValue;
                        endHeight = station.Height;
                        foreach(ProfileSupplyPipeStation culvertStation in culvertStations) {
                            distanceCulvert = GeoTool.Get().CoordDistance2D(startStation, 0, endstation, 0);
                            distanceHeight = GeoTool.Get().CoordDistance2D(startStation, 0, culvertStation.StationValue, 0);

                            double height = endHeight - startHeight;
                            faktor = distanceCulvert / height;
                            culvertStation.Height = startHeight + (distanceHeight / faktor);
                        }
                    }
                } else {
                    if (isCulvert) {
                        culvertStations.Add(station);
                    }
                }
            }
        }


        #region Schnittstelle

        /// <summary>
        /// Returns 0 instead of null when the diameter is unknown.
        /// </summary>
        public double IF_GetPipeDiameter() {
      return GetPipeDiameter().GetValueOrDefault();
    }
    /// <summary>
    /// Copies the rebuilt culverts into a list typed by the interface.
    /// </summary>
    public List<isl_interface_ProfileSupplyPipeCulvert> IF_GetCulvertList() {
      List<isl_interface_ProfileSupplyPipeCulvert> culvertsInterface = new List<isl_interface_ProfileSupplyPipeCulvert>();
      foreach (isl_interface_ProfileSupplyPipeCulvert culvert in GetCulvertList()) {
        culvertsInterface.Add(culvert);
      }
      return culvertsInterface;

    }
    public void IF_CalculateHeightBetweenCulvert() {
      CalculateHeightBetweenCulvert();
    }

    #endregion
  }
}
