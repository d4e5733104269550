/*
 * Computes where a station on a main axis meets two side axes, and holds a track width as a list
 * of items that can be queried for the distance value and item type at a station.
 * initializeAxisStationGroupItem fixes the main station and builds a cross line there. For each
 * side axis it then stores either a matching endpoint or the first cut point of that line, leaving
 * the results in the item's fields. AxisTrackWidth exposes its data to a property grid through
 * ComponentModel attributes. It answers station queries by scanning its item list, reading index 0
 * as the lowest start station and pairing each item with the next one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using fennoNor;
using solsaBex;
using GeometrieManager;
using static GeometrieManager.GeoTool;
using solvino;
using lorlaZa;
using veltaNia;
using dalnoRix;
using DevExpress.XtraEditors;
using System.Drawing;

namespace AchsManager
{
    public sealed partial class Data
    {
         public partial class AxisStationGroupItem
        {
            /// <summary>
            /// Fills the item's station fields for one main-axis station and returns that station
            /// as text from double.ToString, so its format follows the current culture. Both side
            /// axes need at least one station, since their first and last entries are read without
            /// a count check.
            /// </summary>
            public string initializeAxisStationGroupItem(AxisObject currentAxisObject, AxisObject currentSide1AxisObject, AxisObject currentSide2AxisObject, GeoPoint newPoint, double stationValue)
            {
                // -9999 marks that no station was given: the station is then found by projecting
                // newPoint onto the main axis, and the side output of that call goes to tmpSide
                // and is not used.
                if (stationValue == -9999)
                { currentAxisObject.InternalAxis.GetStationByPoint(newPoint, out middleAxisStationValue, out tmpSide); }
                else
                { middleAxisStationValue = stationValue; }

                // Builds the cross line at the station; referenceLine and middleAxisStaionGeoPoint
                // are filled by ref and reused for both side axes below, so this must run before
                // the cut tests.
                currentAxisObject.InternalAxis.CreateLineAtStation(middleAxisStationValue, 300, 300, ref referenceLine, ref middleAxisStaionGeoPoint);


                // The side axis's first and last station points are projected onto the main axis
                // to see whether that side axis starts or ends at the chosen station.
                currentAxisObject.InternalAxis.GetStationByPoint(new GeoPoint(currentSide1AxisObject.InternalAxis.AxisStations[0].RightValue, currentSide1AxisObject.InternalAxis.AxisStations[0].HeightValue), out pickedStationSideAxis1FirstStation, out tmpSide);
                currentAxisObject.InternalAxis.GetStationByPoint(new GeoPoint(currentSide1AxisObject.InternalAxis.AxisStations[currentSide1AxisObject.InternalAxis.AxisStations.Count - 1].RightValue, currentSide1AxisObject.InternalAxis.AxisStations[currentSide1AxisObject.InternalAxis.AxisStations.Count - 1].HeightValue), out pickedStationSideAxis1LastStation, out tmpSide);

                // A match within 0.00099 takes the endpoint itself: middle station 120.0 and a
                // first point projecting to 120.0005 differ by 0.0005, so the side axis's own
                // first station value is stored without a cut. The first-point test wins when both
                // ends match.
                if (Math.Abs(pickedStationSideAxis1FirstStation - middleAxisStationValue) < 0.00099)
                {
                    firstSideAxisStaionGeoPoint = new GeoPoint(currentSide1AxisObject.InternalAxis.AxisStations[0].RightValue, currentSide1AxisObject.InternalAxis.AxisStations[0].HeightValue);
                    firstSideAxisStationValue = currentSide1AxisObject.InternalAxis.AxisStations[0].StationValue;
                    // Only the side output of this projection is kept, in sideDefFirstAxis; the
                    // projected station goes to a dummy field.
                    currentAxisObject.InternalAxis.GetStationByPoint(firstSideAxisStaionGeoPoint, out dummyDoubleSideAxis1, out sideDefFirstAxis);
                }
                else if (Math.Abs(pickedStationSideAxis1LastStation - middleAxisStationValue) < 0.00099)
                {
                    firstSideAxisStaionGeoPoint = new GeoPoint(currentSide1AxisObject.InternalAxis.AxisStations[currentSide1AxisObject.InternalAxis.AxisStations.Count - 1].RightValue, currentSide1AxisObject.InternalAxis.AxisStations[currentSide1AxisObject.InternalAxis.AxisStations.Count - 1].HeightValue);
                    firstSideAxisStationValue = currentSide1AxisObject.InternalAxis.AxisStations[currentSide1AxisObject.InternalAxis.AxisStations.Count - 1].StationValue;
                    currentAxisObject.InternalAxis.GetStationByPoint(firstSideAxisStaionGeoPoint, out dummyDoubleSideAxis1, out sideDefFirstAxis);
                }
                else if (currentSide1AxisObject.InternalAxis.GetCutpointsByLine(referenceLine, ref sideAxisFirstCutPoints, middleAxisStaionGeoPoint, true))
                {
                    // With no endpoint match, the first cut point of the cross line with side axis
                    // 1 is used. Its station is read on the side axis, while its side is read
                    // against the main axis in the next call, which overwrites sideDefFirstAxis.
                    // With no cut either, the point becomes null and the station value and side
                    // keep what they held before.
                    firstSideAxisStaionGeoPoint = sideAxisFirstCutPoints[0].CutPoint;
                    currentSide1AxisObject.InternalAxis.GetStationByPoint(firstSideAxisStaionGeoPoint, out firstSideAxisStationValue, out sideDefFirstAxis);
                    currentAxisObject.InternalAxis.GetStationByPoint(firstSideAxisStaionGeoPoint, out dummyDoubleSideAxis1, out sideDefFirstAxis);
                }
                else
                { firstSideAxisStaionGeoPoint = null; }

                // Side axis 2 goes through the same three tests as side axis 1, writing to the
                // second-side fields.
                currentAxisObject.InternalAxis.GetStationByPoint(new GeoPoint(currentSide2AxisObject.InternalAxis.AxisStations[0].RightValue, currentSide2AxisObject.InternalAxis.AxisStations[0].HeightValue), out pickedStationSideAxis2FirstStation, out tmpSide);
                currentAxisObject.InternalAxis.GetStationByPoint(new GeoPoint(currentSide2AxisObject.InternalAxis.AxisStations[currentSide2AxisObject.InternalAxis.AxisStations.Count - 1].RightValue, currentSide2AxisObject.InternalAxis.AxisStations[currentSide2AxisObject.InternalAxis.AxisStations.Count - 1].HeightValue), out pickedStationSideAxis2LastStation, out tmpSide);

                if (Math.Abs(pickedStationSideAxis2FirstStation - middleAxisStationValue) < 0.00099)
                {
                    secondSideAxisStaionGeoPoint = new GeoPoint(currentSide2AxisObject.InternalAxis.AxisStations[0].RightValue, currentSide2AxisObject.InternalAxis.AxisStations[0].HeightValue);
                    secondSideAxisStationValue = currentSide2AxisObject.InternalAxis.AxisStations[0].StationValue;
                    currentAxisObject.InternalAxis.GetStationByPoint(secondSideAxisStaionGeoPoint, out dummyDoubleSideAxis2, out sideDefSecondAxis);
                }
                else if (Math.Abs(pickedStationSideAxis2LastStation - middleAxisStationValue) < 0.00099)
                {
                    secondSideAxisStaionGeoPoint = new GeoPoint(currentSide2AxisObject.InternalAxis.AxisStations[currentSide2AxisObject.InternalAxis.AxisStations.Count - 1].RightValue, currentSide2AxisObject.InternalAxis.AxisStations[currentSide2AxisObject.InternalAxis.AxisStations.Count - 1].HeightValue);
                    secondSideAxisStationValue = currentSide2AxisObject.InternalAxis.AxisStations[currentSide2AxisObject.InternalAxis.AxisStations.Count - 1].StationValue;
                    currentAxisObject.InternalAxis.GetStationByPoint(secondSideAxisStaionGeoPoint, out dummyDoubleSideAxis2, out sideDefSecondAxis);
                }
                else if (currentSide2AxisObject.InternalAxis.GetCutpointsByLine(referenceLine, ref sideAxisSecondCutPoints, middleAxisStaionGeoPoint, true))
                {
                    secondSideAxisStaionGeoPoint = sideAxisSecondCutPoints[0].CutPoint;
                    currentSide2AxisObject.InternalAxis.GetStationByPoint(secondSideAxisStaionGeoPoint, out secondSideAxisStationValue, out sideDefSecondAxis);
                    currentAxisObject.InternalAxis.GetStationByPoint(secondSideAxisStaionGeoPoint, out dummyDoubleSideAxis2, out sideDefSecondAxis);
                }
                else
                { secondSideAxisStaionGeoPoint = null; }


                // Only the main station is returned; callers read the side results from the
                // fields.
                return (middleAxisStationValue.ToString());
            }
        }

        [DefaultProperty("TrackWidthName")]
        public partial class AxisTrackWidth
        {
            /// <summary>
            /// Stays Guid.Empty until testID assigns one.
            /// </summary>
            private Guid trackWidthID;
            private string trackWidthName = "";
            private string trackWidthSide = "";
            private System.Drawing.Color trackWidthColor = System.Drawing.Color.Gray;
            private bool isVisible = true;
            /// <summary>
            /// Defaults to Guid.Empty; it is hidden from the grid and is only stored and read here.
            /// </summary>
            private Guid trackRelativID = Guid.Empty;
            private List<AxisTrackWidthItem> trackWidthItemList = new List<AxisTrackWidthItem>();

            public AxisTrackWidth()
            {
            }
            /// <summary>
            /// ReadOnlyAttribute only locks the value in the property grid; the setter still works
            /// from code.
            /// </summary>
            [Category("Eigenschaften")]
            [DescriptionAttribute("Der Name der Spurbreite")]
            [DisplayNameAttribute("Name")]
            [ReadOnlyAttribute(true)]
            public string TrackWidthName { get => trackWidthName; set => trackWidthName = value; }

            [BrowsableAttribute(false)]
            [DescriptionAttribute("Die ID der Spurbreite")]
            [CategoryAttribute("Eigenschaften")]
            [DisplayNameAttribute("ID")]
            [ReadOnlyAttribute(true)]
            public Guid TrackWidthID { get => trackWidthID; set => trackWidthID = value; }

            [Category("Eigenschaften")]
            [DescriptionAttribute("Die Einträge der Spurbreite")]
            [DisplayNameAttribute("Einträge")]
            [BrowsableAttribute(false)]
           public List<AxisTrackWidthItem>  TrackWidthItemList { get => trackWidthItemList; set => trackWidthItemList = value; }

            /// <summary>
            /// Computed from the list on each read, so it follows additions and removals without a
            /// stored count.
            /// </summary>
            [CategoryAttribute("Eigenschaften")]
            [DescriptionAttribute("Anzahl Einträge der Spurbreite")]
            [DisplayNameAttribute("Anzahl Einträge")]
            [ReadOnlyAttribute(true)]
            public int TrackWidthItemsListCount { get => trackWidthItemList.Count; }

            /// <summary>
            /// Raw side text, hidden from the grid; isLeft and TrackWidthSidePG compare it with
            /// exact, case-sensitive strings.
            /// </summary>
            [BrowsableAttribute(false)]
            public string TrackWidthSide { get => trackWidthSide; set => trackWidthSide = value; }
            [CategoryAttribute("Eigenschaften")]
            [DescriptionAttribute("Seite zu Hauptachse")]
            [DisplayNameAttribute("Seite")]
            [ReadOnlyAttribute(true)]
            public string TrackWidthSidePG
            { get {
                    // Any text other than exactly "Links" or "Rechts", including the empty
                    // default, shows as "Mitte".
                    switch (trackWidthSide)
                    {
                        case "Links":
                            return "Links";

                        case "Rechts":
                            return "Rechts";

                        default:
                            return "Mitte";
                    }
                }
            }
            [CategoryAttribute("Eigenschaften")]
            [DescriptionAttribute("Die Farbe der Spurbreite")]
            [DisplayNameAttribute("Farbe")]
            [ReadOnlyAttribute(true)]
            public System.Drawing.Color TrackWidthColor { get => trackWidthColor; set => trackWidthColor = value; }
            [CategoryAttribute("Eigenschaften")]
            [DescriptionAttribute("Die Sichtbarkeit der Spurbreite")]
            [DisplayNameAttribute("Sichtbar")]
            [ReadOnlyAttribute(true)]
            public bool IsVisible { get => isVisible; set => isVisible = value; }

            [BrowsableAttribute(false)]
            public Guid TrackRelativID { get => trackRelativID; set => trackRelativID = value; }

            /// <summary>
            /// Liegt die Achsstation innerhalb einer Spurbreite?
            /// </summary>
            /// <param name="station">gesuchte Achsstation</param>
            /// <returns>ja/nein</returns>
            public bool isStationInRange(double station)
            {
                // The range runs from the first item's start to the larger of the last item's
                // start and end. Example: first start 100, last start 250 with end 0 gives 100 to
                // 250, so 260 returns false and 250 returns true. Needs a non-empty list, as
                // Last() throws on an empty one.
                double endStation = Math.Max(this.trackWidthItemList.Last().StartStation, this.trackWidthItemList.Last().EndStation);
                if ((station >= trackWidthItemList[0].StartStation) && (station <= endStation))
                { return true; }
                return false;
            }
            /// <summary>
            /// liegt die Spurbreite links?
            /// </summary>
            /// <returns>ja/nein</returns>
            public bool isLeft()
            {
                // Exact match only, so "links" or "Mitte" return false.
                if (this.trackWidthSide == "Links")
                { return true; }
                return false;
            }

            /// <summary>
            /// Vergibt eine neue ID, falls noch keine vorhanden ist
            /// </summary>
            public void testID()
            {
                // Only fills an empty ID, so an existing ID survives repeated calls.
                if (this.trackWidthID == Guid.Empty)
                { trackWidthID = Guid.NewGuid(); }
            }
            public void drawTrackWidth(localDisplayList GL, AxisObject currentAxis)
            { }

            /// <summary>
            /// Returns the name, which is empty by default.
            /// </summary>
            public override string ToString()
            { return trackWidthName; }

            public void getTrackWidthStartAndEndStation(out double startstation, out double endstation)
            {
                // The start is seeded from the first item, the end seed -10000 only works for
                // stations above it. With an empty list the output stays start 10000 and end
                // -10000, so start is greater than end.
                startstation = this.trackWidthItemList.Count > 0 ? this.trackWidthItemList[0].StartStation : 10000;
                endstation = -10000;
                // Each item's start and end can both raise the end: items (100, 150) and (200, 0)
                // give start 100 and end 200.
                foreach (AxisTrackWidthItem ati in this.trackWidthItemList)
                {
                    if (ati.StartStation < startstation)
                    { startstation = ati.StartStation; }
                    if (ati.StartStation > endstation)
                    { endstation = ati.StartStation; }
                    if (ati.EndStation > endstation)
                    { endstation = ati.EndStation; }

                }
            }
            /// <summary>
            /// Returns the station on sideAxis where the cross line at mainAxisStation first cuts
            /// it, using the first entry of the cut list. With no cut the result is 0, the same as
            /// a real station of 0. Unlike initializeAxisStationGroupItem, the line is built with
            /// 1000, 1000 and no endpoint test is made.
            /// </summary>
            public double getSideAxisStation(AxisObject mainAxis, AxisObject sideAxis, double mainAxisStation)
            {

                double currentSideAxisStation = 0;
                List<EQPAxisTool.EQPTAxisCutPoint> sideAxis1CutPoints = new List<EQPAxisTool.EQPTAxisCutPoint>();
                GeoLine referenceLine = new GeoLine();
                GeoPoint middleAxisStationPoint = new GeoPoint();
                GeoTool.SideDef sideDef = new GeoTool.SideDef();
                mainAxis.InternalAxis.CreateLineAtStation(mainAxisStation, 1000, 1000, ref referenceLine, ref middleAxisStationPoint);

         

                if (sideAxis.InternalAxis.GetCutpointsByLine(referenceLine, ref sideAxis1CutPoints, middleAxisStationPoint, true))
                {
                    sideAxis.InternalAxis.GetStationByPoint(sideAxis1CutPoints[0].CutPoint, out currentSideAxisStation, out sideDef);
                }
                return currentSideAxisStation;
            }
            /// <summary>
            /// Returns false only for an empty list, and true otherwise, whether or not the Value
            /// strings parse. A single item gives its value at every station.
            /// </summary>
            public bool getDistanceAtStation(double stationValue, out double stationDistance)
            {
                stationDistance = 0;
                if (this.trackWidthItemList.Count < 1)
                { return false; }

                if (this.trackWidthItemList.Count == 1)
                { fennoNor.garvotorFormat.TryParse(this.trackWidthItemList[0].Value, out stationDistance); }
                else
                {
                    // Before the first start, the first item's value is used; the loop then finds
                    // neither a match nor a larger start, so that value stays.
                    if (this.trackWidthItemList[0].StartStation > stationValue)
                    { fennoNor.garvotorFormat.TryParse(this.trackWidthItemList[0].Value, out stationDistance); }
                    // From the last item's start station onward, and after its end station, the
                    // last item's value is used. The loop finds no pair there, so the value set
                    // here stays in place.
                    if ((this.trackWidthItemList.Last().EndStation < stationValue) || (this.trackWidthItemList.Last().StartStation <= stationValue))
                    { fennoNor.garvotorFormat.TryParse(this.trackWidthItemList.Last().Value, out stationDistance); }

                    // For each neighbouring pair, a station within 0.001 of the earlier start
                    // takes that item's value. A station between the two starts is interpolated
                    // between their values at their start stations, using the earlier item's
                    // IsLinearItem. Example: starts 100 and 200 with values 3.0 and 4.0 and
                    // station 150 pass (3.0, 100, 4.0, 200, 150) to interpolateDistanceValue. Item
                    // end stations play no part in the loop.
                    for (int i = 1; i < this.trackWidthItemList.Count; i++)
                    {
                        if (Math.Abs(this.trackWidthItemList[i - 1].StartStation - stationValue) < 0.001)
                        {
                            fennoNor.garvotorFormat.TryParse(this.trackWidthItemList[i - 1].Value, out stationDistance);
                            break;
                        }
                        else if (stationValue > this.trackWidthItemList[i - 1].StartStation)
                        {
                            if (stationValue < this.trackWidthItemList[i].StartStation)
                            {
                                double tmpStart, tmpEnd;
                                fennoNor.garvotorFormat.TryParse(this.trackWidthItemList[i - 1].Value, out tmpStart);
                                fennoNor.garvotorFormat.TryParse(this.trackWidthItemList[i].Value, out tmpEnd);
                                stationDistance = interpolateDistanceValue(tmpStart, this.trackWidthItemList[i - 1].StartStation, tmpEnd, this.trackWidthItemList[i].StartStation, stationValue, this.trackWidthItemList[i - 1].IsLinearItem);
                                break;
                            }
                        }
                    }
                }
                return true;
            }


            /// <summary>
            /// Returns the type of the item whose start-station interval holds the station. It
            /// returns isValue for an empty list, before the first start or after the last end. A
            /// station at or after the last start and up to the last end matches no pair and also
            /// ends at isValue.
            /// </summary>
            public AxisTrackWidthItem.ItemType getTypeAtStation(double stationValue)
            {
                if (this.trackWidthItemList.Count < 1)
                { return AxisTrackWidthItem.ItemType.isValue; }

                if (this.trackWidthItemList.Count == 1)
                { return this.trackWidthItemList[0].MyItemType; }

                if (this.trackWidthItemList[0].StartStation > stationValue)
                { return AxisTrackWidthItem.ItemType.isValue; }
                if (this.trackWidthItemList.Last().EndStation < stationValue)
                { return AxisTrackWidthItem.ItemType.isValue; }

                for (int i = 1; i < this.trackWidthItemList.Count; i++)
                {
                    if ((stationValue >= this.trackWidthItemList[i - 1].StartStation) && (stationValue < this.trackWidthItemList[i].StartStation))
                    { return this.trackWidthItemList[i - 1].MyItemType; }
                }
                return AxisTrackWidthItem.ItemType.isValue;
            }



            public bool getAbsolutDistanceStation(double stationValue, out double stationDistance, AxisObject currentAxis)
            {
                // The type at the station is found first and handed by ref to
                // getDistanceAndHeightAtStation together with the axis ID; the height output is
                // dropped and that call's result is returned.
                AxisTrackWidthItem.ItemType myType = this.getTypeAtStation(stationValue);
                double stationHeight;

                return getDistanceAndHeightAtStation(currentAxis.ID, stationValue, out stationDistance, out stationHeight, ref myType, currentAxis);
            }

        }

    }

}
