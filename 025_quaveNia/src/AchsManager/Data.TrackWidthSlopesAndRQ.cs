/*
 * Computes track widths, track-lift heights and slope values along an axis at any station. It also
 * keeps the station-ranged entries and the cross-section side-axis items that feed those lookups
 * free of overlaps. AxisTrackWidth holds AxisTrackWidthItem entries, each a fixed number, a
 * side-axis name or a named 3D line. getDistanceAndHeightAtStation picks the entry covering a
 * station, asks the main axis for the distance to that side axis or line, reads heights from the
 * side axis's first gradient, and bridges gaps between entries through interpolateDistanceValue.
 * AxisTrackSlope interpolates linearly between AxisTrackSlopeItem points, and AxisRQ gathers
 * AxisRQItem entries per side axis. The lookups read the first list element as the lowest station
 * and the last as the highest, while the add methods only append, so the lists must be put in
 * ascending station order before querying.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using solsaBex;
using System.ComponentModel;
using veltaNia;
namespace AchsManager
{
    /// <summary>
    /// Dieses Objekt bindet/entfernt die Achsklassen an/aus einem Baum.
    /// </summary>
    public sealed partial class Data 
    {
        /// <summary>Diese Klasse repräsentiert einen Spurbreiteneintrag für eine Achse
        /// </summary>
        public partial class AxisTrackWidth
        {
            /// <summary>Gibt die Spurbreite und die Höhe der Spuranhebung an einer bestimmten Station für eine bestimmte Achse aus.
            /// </summary>

            public bool getDistanceAndHeightAtStation(System.Guid currentAxisGuid, double stationValue, out double stationDistance, out double stationHeight, ref AxisTrackWidthItem.ItemType itemType, AxisObject currentAxis = null)
            {
                    // Works through the cases in a fixed order: empty list, single entry, station
                    // inside the last entry's range, station at or before the first start, station
                    // at or after the last start, and finally a scan over neighbouring entry
                    // pairs. Each case returns, so an earlier case always wins over a later one.
                    // sideAxisStation holds the station handed to the side axis's own gradient
                    // lookup, as produced by getSideAxisStation.
                    double sideAxisStation = 0;
                    AxisObject currentAxis2 = null;
                    // A passed-in axis object spares the lookup through Data._Instance. When it is
                    // null, the Guid alone decides which axis is measured from.
                    if (currentAxis != null)
                        currentAxis2 = (AxisObject)currentAxis;
                    else
                        currentAxis2 =  Data._Instance.getAxisObjectByGuid(currentAxisGuid);
                    AxisObject currentSideAxis = null;
                    AxisObject currentNextSideAxis = null;
                    // Lines are looked up by name in the current master project's line source,
                    // with the entry's Value as name and ParentValue as the second key.
                    torvaRel.CommonDataNamedLine currentSideLine = null;
                    torvaRel.CommonDataNamedLine currentNextSideLine = null;
                    // -9999 marks an output that no branch wrote. stationDistance keeps it on
                    // every false return. stationHeight is written only on paths that read a side
                    // axis's gradient, so it keeps -9999 for 3D line and number entries and for
                    // side axes without gradients.
                    stationDistance = -9999;
                    stationHeight = -9999;
                    // With no entries there is nothing to measure against. itemType then stays as
                    // the caller passed it.
                    if (this.trackWidthItemList.Count < 1)
                        return false;
                    // A single entry applies to every station, whatever its StartStation and
                    // EndStation; its range is not tested here.
                    if (this.trackWidthItemList.Count == 1)
                    {
                        if (this.trackWidthItemList[0].MyItemType == AxisTrackWidthItem.ItemType.isAxis)
                        {
                            itemType = AxisTrackWidthItem.ItemType.isAxis;
                            // The side axis is found by the name stored in Value. The main axis
                            // then gives the distance to it at the station, using both the side
                            // axis's ID and the object itself.
                            currentSideAxis = Data._Instance.getAxisObjectByAidNameString(this.trackWidthItemList[0].Value);
                            currentAxis2.getSideAxisDistanceAtStation(stationValue, currentSideAxis.ID, out stationDistance, currentSideAxis);

                            // Height comes only from the side axis's first gradient
                            // (axisGradients[0]). Without gradients the call still returns true,
                            // but stationHeight stays -9999.
                            if (currentSideAxis.axisGradients.Count > 0)
                            {
                                sideAxisStation = getSideAxisStation(currentAxis2, currentSideAxis, stationValue);
                                currentSideAxis.getGradientHeightAtStation(sideAxisStation, currentSideAxis.axisGradients[0].GradientID, out stationHeight);
                            }

                            return true;
                        }
                        else if (this.trackWidthItemList[0].MyItemType == AxisTrackWidthItem.ItemType.is3DLine)
                        {
                            itemType = AxisTrackWidthItem.ItemType.is3DLine;
                            // Distance to a 3D line is measured by the main axis at the query
                            // station. No height is produced for lines.
                            currentSideLine = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.LineSource.GetLineByName(this.trackWidthItemList[0].Value, this.trackWidthItemList[0].ParentValue);
                            currentAxis2.getSideLineDistanceAtStation(stationValue, currentSideLine, out stationDistance);
                            return true;
                        }
                        // Any entry that is neither an axis nor a 3D line is read as a number.
                        itemType = AxisTrackWidthItem.ItemType.isValue;
                        // double.Parse uses the current culture and throws FormatException when
                        // Value holds no number.
                        stationDistance = double.Parse(this.trackWidthItemList[0].Value);
                        return true;
                    }
                    // Checked before the boundary cases, so a station inside the last entry's own
                    // range uses that entry directly. A number-type last entry is not handled here
                    // and falls through to the cases below.
                    if (this.trackWidthItemList.Last().StartStation <= stationValue && this.trackWidthItemList.Last().EndStation >= stationValue)
                    {
                        if (this.trackWidthItemList.Last().MyItemType == AxisTrackWidthItem.ItemType.isAxis)
                        {
                            itemType = AxisTrackWidthItem.ItemType.isAxis;
                            currentSideAxis = Data._Instance.getAxisObjectByAidNameString(this.trackWidthItemList.Last().Value);
                            currentAxis2.getSideAxisDistanceAtStation(stationValue, currentSideAxis.ID, out stationDistance,currentSideAxis);

                            if (currentSideAxis.axisGradients.Count > 0)
                            {
                                sideAxisStation = getSideAxisStation(currentAxis2, currentSideAxis, stationValue);
                                currentSideAxis.getGradientHeightAtStation(sideAxisStation, currentSideAxis.axisGradients[0].GradientID, out stationHeight);
                            }
                            return true;
                        }
                        else if (this.trackWidthItemList.Last().MyItemType == AxisTrackWidthItem.ItemType.is3DLine)
                        {
                            itemType = AxisTrackWidthItem.ItemType.is3DLine;
                            currentSideLine = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.LineSource.GetLineByName(this.trackWidthItemList.Last().Value, this.trackWidthItemList.Last().ParentValue);
                            currentAxis2.getSideLineDistanceAtStation(stationValue, currentSideLine, out stationDistance);
                            return true;
                        }
                    }
                    // Station at or before the first entry's start. Strictly before it, an axis
                    // entry gives false with itemType set to isAxis, and a number entry gives its
                    // parsed value. A 3D line entry falls through and is measured at the start.
                    if (stationValue <= this.trackWidthItemList[0].StartStation)
                    {
                        if (stationValue < this.trackWidthItemList[0].StartStation)
                        {
                            if (this.trackWidthItemList[0].MyItemType == AxisTrackWidthItem.ItemType.isAxis)
                            {
                                itemType = AxisTrackWidthItem.ItemType.isAxis;
                                return false;
                            }
                            else if (this.trackWidthItemList[0].MyItemType == AxisTrackWidthItem.ItemType.isValue)
                            {
                                itemType = AxisTrackWidthItem.ItemType.isValue;
                                stationDistance = double.Parse(this.trackWidthItemList[0].Value);
                                return true;
                            }
                        }
                        // Clamping: a station equal to the first start, or before it with a 3D
                        // line entry, is replaced by the first StartStation. Example: first entry
                        // starts at 100.0 and the query is 95.0 on a 3D line entry, so the
                        // distance is taken at 100.0.
                        stationValue = this.trackWidthItemList[0].StartStation;
                        if (this.trackWidthItemList[0].MyItemType == AxisTrackWidthItem.ItemType.isAxis)
                        {
                            itemType = AxisTrackWidthItem.ItemType.isAxis;
                            currentSideAxis = Data._Instance.getAxisObjectByAidNameString(this.trackWidthItemList[0].Value);
                            currentAxis2.getSideAxisDistanceAtStation(stationValue, currentSideAxis.ID, out stationDistance, currentSideAxis);

                            if (currentSideAxis.axisGradients.Count > 0)
                            {
                                sideAxisStation = getSideAxisStation(currentAxis2, currentSideAxis, stationValue);
                                currentSideAxis.getGradientHeightAtStation(sideAxisStation, currentSideAxis.axisGradients[0].GradientID, out stationHeight);
                            }
                            return true;
                        }
                        else if (this.trackWidthItemList[0].MyItemType == AxisTrackWidthItem.ItemType.is3DLine)
                        {

                            itemType = AxisTrackWidthItem.ItemType.is3DLine;
                            currentSideLine = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.LineSource.GetLineByName(this.trackWidthItemList[0].Value, this.trackWidthItemList[0].ParentValue);
                            // The clamped station is used here, not the caller's original value.
                            currentAxis2.getSideLineDistanceAtStation(stationValue, currentSideLine, out stationDistance);
                            return true;
                        }
                        itemType = AxisTrackWidthItem.ItemType.isValue;
                        stationDistance = double.Parse(this.trackWidthItemList[0].Value);
                        return true;
                    }
                    // Mirror of the block above for the last entry. A station inside the last
                    // entry's range has already returned at the check further up. So an axis entry
                    // reaching this point lies beyond that range and gives false, while a number
                    // entry gives its parsed value.
                    if (stationValue >= this.trackWidthItemList.Last().StartStation)
                    {
                        if (stationValue > this.trackWidthItemList.Last().StartStation)
                        {
                            if (this.trackWidthItemList.Last().MyItemType == AxisTrackWidthItem.ItemType.isAxis)
                            {
                                itemType = AxisTrackWidthItem.ItemType.isAxis;
                                return false;
                            }
                            else if (this.trackWidthItemList.Last().MyItemType == AxisTrackWidthItem.ItemType.isValue)
                            {
                                itemType = AxisTrackWidthItem.ItemType.isValue;
                                stationDistance = double.Parse(this.trackWidthItemList.Last().Value);
                                return true;
                            }
                        }
                        // A 3D line entry past the last start, or a station exactly on it, is
                        // measured at the last StartStation. Example: last entry starts at 500.0
                        // and the query is 650.0, so the distance is measured at 500.0.
                        stationValue = this.trackWidthItemList.Last().StartStation;
                        if (this.trackWidthItemList.Last().MyItemType == AxisTrackWidthItem.ItemType.isAxis)
                        {
                            itemType = AxisTrackWidthItem.ItemType.isAxis;
                            currentSideAxis = Data._Instance.getAxisObjectByAidNameString(this.trackWidthItemList.Last().Value);
                            currentAxis2.getSideAxisDistanceAtStation(stationValue, currentSideAxis.ID, out stationDistance, currentSideAxis);

                            if (currentSideAxis.axisGradients.Count > 0)
                            {
                                sideAxisStation = getSideAxisStation(currentAxis2, currentSideAxis, stationValue);
                                currentSideAxis.getGradientHeightAtStation(sideAxisStation, currentSideAxis.axisGradients[0].GradientID, out stationHeight);
                            }
                            return true;
                        }
                        else if (this.trackWidthItemList.Last().MyItemType == AxisTrackWidthItem.ItemType.is3DLine)
                        {
                            itemType = AxisTrackWidthItem.ItemType.is3DLine;
                            currentSideLine = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.LineSource.GetLineByName(this.trackWidthItemList.Last().Value, this.trackWidthItemList.Last().ParentValue);
                            currentAxis2.getSideLineDistanceAtStation(stationValue, currentSideLine, out stationDistance);
                            return true;
                        }
                        itemType = AxisTrackWidthItem.ItemType.isValue;
                        stationDistance = double.Parse(this.trackWidthItemList.Last().Value);
                        return true;
                    }
                    // Only interior stations reach the scan: strictly after the first start and
                    // strictly before the last start. Each pass looks at entry i and, for gaps,
                    // entry i+1. The last entry is never the current one, as the blocks above
                    // cover it.
                    AxisTrackWidthItem currentTrackWidthItem = null;
                    AxisTrackWidthItem nextTrackWidthItem = null;
                    for (int i = 0; i < trackWidthItemList.Count - 1; i++)
                    {
                        currentTrackWidthItem = null;
                        nextTrackWidthItem = null;
                        currentTrackWidthItem = trackWidthItemList[i];
                        // A station within 0.001 of an entry's start uses that entry alone, so a
                        // boundary station does not interpolate. Example: start 250.0 and query
                        // 250.0004, so entry i decides.
                        if (Math.Abs(stationValue - currentTrackWidthItem.StartStation) < 0.001)
                        {
                            if (currentTrackWidthItem.MyItemType == AxisTrackWidthItem.ItemType.isAxis)
                            {
                                itemType = AxisTrackWidthItem.ItemType.isAxis;
                                currentSideAxis = Data._Instance.getAxisObjectByAidNameString(currentTrackWidthItem.Value);

                                currentAxis2.getSideAxisDistanceAtStation(stationValue, currentSideAxis.ID, out stationDistance, currentSideAxis);

                                if (currentSideAxis.axisGradients.Count > 0)
                                {
                                    sideAxisStation = getSideAxisStation(currentAxis2, currentSideAxis, stationValue);
                                    currentSideAxis.getGradientHeightAtStation(sideAxisStation, currentSideAxis.axisGradients[0].GradientID, out stationHeight);
                                }
                                return true;
                            }
                            else if (currentTrackWidthItem.MyItemType == AxisTrackWidthItem.ItemType.is3DLine)
                            {

                                itemType = AxisTrackWidthItem.ItemType.is3DLine;
                                currentSideLine = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.LineSource.GetLineByName(currentTrackWidthItem.Value, currentTrackWidthItem.ParentValue);
                                currentAxis2.getSideLineDistanceAtStation(stationValue, currentSideLine, out stationDistance);
                                return true;
                            }
                            else
                            {
                                itemType = AxisTrackWidthItem.ItemType.isValue;
                                stationDistance = double.Parse(currentTrackWidthItem.Value);
                                return true;
                            }
                        }
                        // Passes whose entry starts after the station do nothing. Because the
                        // station lies after the first start, at least entry 0 enters this branch.
                        if (stationValue > currentTrackWidthItem.StartStation)
                        {
                            if (currentTrackWidthItem.MyItemType == AxisTrackWidthItem.ItemType.isAxis)
                            {
                                itemType = AxisTrackWidthItem.ItemType.isAxis;
                                currentSideAxis = Data._Instance.getAxisObjectByAidNameString(currentTrackWidthItem.Value);
                                // These locals hold the current side axis's distance and height at
                                // the entry's EndStation, which is the left end of any gap to the
                                // next entry. The height local is named nextSideAxisStationHeight,
                                // but it is filled from the current side axis.
                                double currentSideAxisStationDistance = 0;
                                double nextSideAxisStationHeight = 0;
                                // Evaluated before knowing whether the station lies inside the
                                // range, so this runs even when the direct branch below returns.
                                currentAxis2.getSideAxisDistanceAtStation(currentTrackWidthItem.EndStation, currentSideAxis.ID, out currentSideAxisStationDistance, currentSideAxis);

                                if (currentSideAxis.axisGradients.Count > 0)
                                {
                                    sideAxisStation = getSideAxisStation(currentAxis2, currentSideAxis, currentTrackWidthItem.EndStation);
                                    currentSideAxis.getGradientHeightAtStation(sideAxisStation, currentSideAxis.axisGradients[0].GradientID, out nextSideAxisStationHeight);
                                }

                                // Inside the entry's own range, distance and height are read
                                // directly at the station.
                                if (stationValue <= currentTrackWidthItem.EndStation)
                                {
                                    currentAxis2.getSideAxisDistanceAtStation(stationValue, currentSideAxis.ID, out stationDistance, currentSideAxis);
                                    if (currentSideAxis.axisGradients.Count > 0)
                                    {
                                        sideAxisStation = getSideAxisStation(currentAxis2, currentSideAxis, stationValue);
                                        currentSideAxis.getGradientHeightAtStation(sideAxisStation, currentSideAxis.axisGradients[0].GradientID, out stationHeight);
                                    }
                                    return true;
                                }
                                else
                                {
                                    // The station is past EndStation. If it also reaches the next
                                    // entry's start, a later pass handles it; otherwise it lies in
                                    // the gap between the two entries.
                                    nextTrackWidthItem = trackWidthItemList[i + 1];
                                    if (stationValue >= nextTrackWidthItem.StartStation)
                                    {
                                        continue;
                                    }
                                    if (nextTrackWidthItem.MyItemType == AxisTrackWidthItem.ItemType.isAxis)
                                    {
                                        currentNextSideAxis = Data._Instance.getAxisObjectByAidNameString(nextTrackWidthItem.Value);
                                        // The names swap here: currentSideAxisStationHeight
                                        // receives the next side axis's height at the next start.
                                        double nextSideAxisStationDistance = 0; double currentSideAxisStationHeight = 0;

                                        currentAxis2.getSideAxisDistanceAtStation(nextTrackWidthItem.StartStation, currentNextSideAxis.ID, out nextSideAxisStationDistance, currentNextSideAxis);

                                        // Bridges the gap from (current EndStation, current
                                        // distance) to (next StartStation, next distance). The
                                        // current entry's IsLinearItem chooses the curve. Example,
                                        // linear: 1.50 at 300 and 1.60 at 320, with station 310,
                                        // gives 1.55.
                                        stationDistance = interpolateDistanceValue(currentSideAxisStationDistance, currentTrackWidthItem.EndStation, nextSideAxisStationDistance, nextTrackWidthItem.StartStation, stationValue, currentTrackWidthItem.IsLinearItem);
                                        if (currentNextSideAxis.axisGradients.Count > 0)
                                        {
                                            sideAxisStation = getSideAxisStation(currentAxis2, currentNextSideAxis, nextTrackWidthItem.StartStation);
                                            currentNextSideAxis.getGradientHeightAtStation(sideAxisStation, currentNextSideAxis.axisGradients[0].GradientID, out currentSideAxisStationHeight);
                                        }
                                        // Height is bridged the same way only when both ends are
                                        // side axes. If either side axis has no gradients, its end
                                        // height is the initial 0, not -9999.
                                        stationHeight = interpolateDistanceValue(nextSideAxisStationHeight, currentTrackWidthItem.EndStation, currentSideAxisStationHeight, nextTrackWidthItem.StartStation, stationValue, currentTrackWidthItem.IsLinearItem);
                                        return true;
                                    }
                                    // Toward a 3D line or a number only the distance is bridged,
                                    // and stationHeight stays -9999.
                                    if (nextTrackWidthItem.MyItemType == AxisTrackWidthItem.ItemType.is3DLine)
                                    {
                                        currentNextSideLine = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.LineSource.GetLineByName(nextTrackWidthItem.Value, nextTrackWidthItem.ParentValue);
                                        double nextTrackWidthItemDistance = 0;
                                        // The line is measured at the next entry's start, the
                                        // right end of the gap.
                                        currentAxis2.getSideLineDistanceAtStation(nextTrackWidthItem.StartStation, currentNextSideLine, out nextTrackWidthItemDistance);
                                        stationDistance = interpolateDistanceValue(currentSideAxisStationDistance, currentTrackWidthItem.EndStation, nextTrackWidthItemDistance, nextTrackWidthItem.StartStation, stationValue, currentTrackWidthItem.IsLinearItem);
                                        return true;
                                    }
                                    else
                                    {
                                        // The next number entry's parsed Value serves as the
                                        // distance at the next StartStation.
                                        stationDistance = interpolateDistanceValue(currentSideAxisStationDistance, currentTrackWidthItem.EndStation, double.Parse(nextTrackWidthItem.Value), nextTrackWidthItem.StartStation, stationValue, currentTrackWidthItem.IsLinearItem);
                                        return true;
                                    }
                                }
                            }
                            else if (currentTrackWidthItem.MyItemType == AxisTrackWidthItem.ItemType.is3DLine)
                            {
                                // 3D line entries follow the axis pattern without heights. The
                                // distance at EndStation is found first; then comes either a
                                // direct reading inside the range or a bridge across the gap to
                                // the next entry.
                                itemType = AxisTrackWidthItem.ItemType.is3DLine;
                                currentSideLine = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.LineSource.GetLineByName(currentTrackWidthItem.Value, currentTrackWidthItem.ParentValue);
                                double currentSideLineDistance = 0;
                                currentAxis2.getSideLineDistanceAtStation(currentTrackWidthItem.EndStation, currentSideLine, out currentSideLineDistance);
                                if (stationValue <= currentTrackWidthItem.EndStation)
                                {
                                    // Inside the line entry's range, the distance is read at the
                                    // station itself.
                                    currentAxis2.getSideLineDistanceAtStation(stationValue, currentSideLine, out stationDistance);
                                    return true;
                                }
                                else
                                {
                                    nextTrackWidthItem = trackWidthItemList[i + 1];
                                    // As in the axis branch, a station at or past the next start
                                    // is left to a later pass.
                                    if (stationValue >= nextTrackWidthItem.StartStation)
                                    {
                                        continue;
                                    }
                                    if (nextTrackWidthItem.MyItemType == AxisTrackWidthItem.ItemType.isAxis)
                                    {
                                        currentNextSideAxis = Data._Instance.getAxisObjectByAidNameString(nextTrackWidthItem.Value);
                                        double nextSideAxisStationDistance = 0;
                                        currentAxis2.getSideAxisDistanceAtStation(nextTrackWidthItem.StartStation, currentNextSideAxis.ID, out nextSideAxisStationDistance, currentNextSideAxis);
                                        // Same bridge as for axis entries, starting from the
                                        // line's distance at the current EndStation.
                                        stationDistance = interpolateDistanceValue(currentSideLineDistance, currentTrackWidthItem.EndStation, nextSideAxisStationDistance, nextTrackWidthItem.StartStation, stationValue, currentTrackWidthItem.IsLinearItem);
                                        return true;
                                    }
                                    else if (nextTrackWidthItem.MyItemType == AxisTrackWidthItem.ItemType.is3DLine)
                                    {
                                        currentNextSideLine = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.LineSource.GetLineByName(nextTrackWidthItem.Value, nextTrackWidthItem.ParentValue);
                                        double nextTrackWidthItemDistance = 0;
                                        currentAxis2.getSideLineDistanceAtStation(nextTrackWidthItem.StartStation, currentNextSideLine, out nextTrackWidthItemDistance);
                                        stationDistance = interpolateDistanceValue(currentSideLineDistance, currentTrackWidthItem.EndStation, nextTrackWidthItemDistance, nextTrackWidthItem.StartStation, stationValue, currentTrackWidthItem.IsLinearItem);
                                        return true;
                                    }
                                    else
                                    {
                                        stationDistance = interpolateDistanceValue(currentSideLineDistance, currentTrackWidthItem.EndStation, double.Parse(nextTrackWidthItem.Value), nextTrackWidthItem.StartStation, stationValue, currentTrackWidthItem.IsLinearItem);
                                        return true;
                                    }
                                }
                            }
                            else
                            {
                                // A number entry acts as a single point. Interpolation runs from
                                // its StartStation, not its EndStation, straight to the next
                                // entry's StartStation.
                                itemType = AxisTrackWidthItem.ItemType.isValue;
                                nextTrackWidthItem = trackWidthItemList[i + 1];
                                // isLast ends up false when the station lies before the next
                                // start. It is also false when the next entry is the final element
                                // of TrackWidthItemList (compared by reference), is a number, and
                                // starts exactly at the station. Only then does the block below
                                // interpolate; otherwise the pass ends without a result and the
                                // loop goes on to i+1.
                                bool isLast = true;
                                if (stationValue < nextTrackWidthItem.StartStation || (nextTrackWidthItem == TrackWidthItemList.Last() && nextTrackWidthItem.MyItemType == AxisTrackWidthItem.ItemType.isValue && nextTrackWidthItem.StartStation == stationValue))
                                {
                                    isLast = false;
                                }
                                if (!(stationValue > nextTrackWidthItem.StartStation || isLast))
                                {
                                    if (nextTrackWidthItem.MyItemType == AxisTrackWidthItem.ItemType.isAxis)
                                    {
                                        currentNextSideAxis = Data._Instance.getAxisObjectByAidNameString(nextTrackWidthItem.Value);
                                        double nextSideAxisStationDistance = 0;
                                        currentAxis2.getSideAxisDistanceAtStation(nextTrackWidthItem.StartStation, currentNextSideAxis.ID, out nextSideAxisStationDistance, currentNextSideAxis);
                                        // Bridges from the parsed number at the current start to
                                        // the next side axis's distance at its start. No height is
                                        // produced on this path.
                                        stationDistance = interpolateDistanceValue(double.Parse(currentTrackWidthItem.Value), currentTrackWidthItem.StartStation, nextSideAxisStationDistance, nextTrackWidthItem.StartStation, stationValue, currentTrackWidthItem.IsLinearItem);
                                        return true;
                                    }
                                    else if (nextTrackWidthItem.MyItemType == AxisTrackWidthItem.ItemType.is3DLine)
                                    {
                                        currentNextSideLine = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.LineSource.GetLineByName(nextTrackWidthItem.Value, nextTrackWidthItem.ParentValue);
                                        double nextTrackWidthItemDistance = 0;
                                        currentAxis2.getSideLineDistanceAtStation(nextTrackWidthItem.StartStation, currentNextSideLine, out nextTrackWidthItemDistance);
                                        // Bridges from the parsed number to the next line's
                                        // distance at the next start.
                                        stationDistance = interpolateDistanceValue(double.Parse(currentTrackWidthItem.Value), currentTrackWidthItem.StartStation, nextTrackWidthItemDistance, nextTrackWidthItem.StartStation, stationValue, currentTrackWidthItem.IsLinearItem);
                                        return true;
                                    }
                                    else
                                    {
                                        // Two numbers, linear: 1.435 at 100 and 1.465 at 200, with
                                        // station 150, give 1.435 + 0.030/100 × 50 = 1.450.
                                        stationDistance = interpolateDistanceValue(double.Parse(currentTrackWidthItem.Value), currentTrackWidthItem.StartStation, double.Parse(nextTrackWidthItem.Value), nextTrackWidthItem.StartStation, stationValue, currentTrackWidthItem.IsLinearItem);
                                        return true;
                                    }
                                }
                            }
                    }
                }
                // Reached when no pass produced a result. Both outputs then keep -9999.
                return false;
            }

            /// <summary>Liefert die Rechnung für eine Interpolation der Spurbreite bzw. der Anhebung an einer bestimmten Station.
            /// </summary>
            /// <param name="startDistance">Die Sonderabstandsmaßzahl der Start- bzw. Endstation des Spurbreiteneintrages</param>
            /// <param name="startStation">Die Start- bzw. Endstation des Spurbreiteneintrages</param>
            /// <param name="endDistance">Die Endwert der Interpolation</param>
            /// <param name="endStation">Die Endstation der Interpolation</param>
            /// <param name="interpolateStation">Die Station an der interpoliert werden soll</param>
            /// <returns>Der berechnete Interpolationswert</returns>

            public double interpolateDistanceValue(double startDistance, double startStation, double endDistance, double endStation, double interpolateStation, bool isLinear)
            {
                // isLinear selects a straight line between the two points. Otherwise a curve with
                // the same end values is used.
                if (isLinear)
                {
                    // Example: startDistance 1.50 at station 300, endDistance 1.60 at 320,
                    // interpolateStation 310, giving 1.50 + 0.10/20 × 10 = 1.55. Stations beyond
                    // either end extrapolate along the same line. Equal stations divide by zero,
                    // which for double gives an infinite or NaN result, not an exception.
                    return startDistance + (endDistance - startDistance)/(endStation - startStation) * (interpolateStation - startStation);
                }

                // xe is a quarter of the span len. xi, set below, is the station's offset from
                // startStation.
                double xe = (endStation - startStation) / 4;
                double value = 0;
                double len = endStation - startStation;
                double xi = interpolateStation - startStation;
                double LTB = len - 2 * xe;
                // BW is the total change. The branches compute an offset that is afterwards added
                // to startDistance. For len equal to 4·xe the offset follows two parabolas meeting
                // at the midpoint: 2·BW·xi²/len² on the first half and BW − 2·BW·(xi−len)²/len² on
                // the second. Example: len 100 and BW 0.02 give 0.0025 at xi 25, 0.01 at xi 50 and
                // 0.0175 at xi 75.
                double BW = endDistance - startDistance;
                if (len > 4 * xe)
                {
                    //wenn sl>4*xe

                    if (0 < xi && xi < 2 * xe)
                        value = (BW / (4 * xe * LTB)) * (xi * xi);
                    else if (2 * xe < xi && xi < len - 2 * xe)
                        value = (BW / LTB) * (xi - 10 * xe);
                    else if (LTB - 2 * xe < xi && xi < len)
                        value = BW - (BW / (4 * xe * LTB)) * ((len - xi) * (len - xi));
                }
                else if (len == 4 * xe)
                {
                    // wenn sl = 4 * xe
                    if (0 < xi && xi < len / 2)
                        value = 2 * BW * (xi * xi) / (len * len);
                    else if (len / 2 < xi && xi <= len)
                        value = BW - 2 * BW * ((xi - len) * (xi - len)) / (len * len);
                    else if (xi == len / 2)
                        value = BW / 2;
                }
                // In the equality case, an xi of 0, below 0 or above len matches no branch, so the
                // offset stays 0 and the result is startDistance. At xi equal to len the result is
                // endDistance.
                value = value + startDistance;
                return value;
            }

            /// <summary>Löscht einen Spurbreiteneintrag aus der Liste
            /// <param name="itemGuid">Die Guid des zu löschenden Eintrages</param>
            /// </summary>
            public void deleteTrackWidthItem(Guid itemGuid)
            {
                    // Removes the first entry whose TrackWidthItemGuid matches. Without a match
                    // the list is left unchanged.
                    foreach (AxisTrackWidthItem currentItem in this.trackWidthItemList)
                    {
                        if (currentItem.TrackWidthItemGuid == itemGuid)
                        {
                            bool remove = this.trackWidthItemList.Remove(currentItem);
                            // Returning right after Remove leaves the foreach before it moves on
                            // over the changed list. Moving on would throw
                            // InvalidOperationException.
                            return;
                        }
                    }
            }

            /// <summary>
            /// Diese Funktion fügt der Liste einen neuen Spurbreiteneintrage hinzu, wenn es keinen Konflikt
            /// innerhalb der vorhandenen Einträge gibt.
            /// </summary>
            /// <param name="newTrackWidthItem">Der neue Spurbreiteneintrag</param>
            /// <returns> True oder False, je nachdem ob der neue Eintrag hinzugefügt wurde oder nicht.</returns>
            public bool addTrackWidthItem(AxisTrackWidthItem newTrackWidthItem)
            {
                // An entry whose EndStation is −1 is a single point; all others are ranges. Bounds
                // are inclusive, so touching ends count as overlap. Example: against an existing
                // 100–200, a new 200–300 is rejected and 201–300 is accepted.
                bool success = true;
                foreach (AxisTrackWidthItem currenTrackWidthItem in this.trackWidthItemList)
                {
                    // A new point entry is rejected when an existing point has exactly the same
                    // start, or when an existing range contains the point, ends included.
                    if (newTrackWidthItem.EndStation == -1)
                    {
                        if (currenTrackWidthItem.EndStation == -1)
                        {
                            if (currenTrackWidthItem.StartStation == newTrackWidthItem.StartStation)
                            {
                                success = false;
                                break;
                            }
                            continue;
                        }
                        if (currenTrackWidthItem.StartStation <= newTrackWidthItem.StartStation && currenTrackWidthItem.EndStation >= newTrackWidthItem.StartStation)
                        {
                            success = false;
                            break;
                        }
                        continue;
                    }
                    // A new range lying inside an existing range, ends included, is rejected.
                    if (currenTrackWidthItem.StartStation <= newTrackWidthItem.StartStation)
                        if (currenTrackWidthItem.EndStation >= newTrackWidthItem.EndStation)
                        {
                            success = false;
                            break;
                        }
                    // An existing point blocks a new range only when the point lies within it.
                    // Example: a point at 150 against a new 100–200 is rejected.
                    if (currenTrackWidthItem.EndStation == -1)
                    {
                        if (currenTrackWidthItem.StartStation >= newTrackWidthItem.StartStation && currenTrackWidthItem.StartStation <= newTrackWidthItem.EndStation)
                        {
                            success = false;
                            break;
                        }
                        continue;
                    }
                    // Reject when the new start or the new end falls inside an existing range.
                    // Together with the check above and the enclosing check below, this covers
                    // every overlap.
                    if (currenTrackWidthItem.StartStation <= newTrackWidthItem.StartStation)
                        if (currenTrackWidthItem.EndStation >= newTrackWidthItem.StartStation)
                        {
                            success = false;
                            break;
                        }
                    if (currenTrackWidthItem.StartStation <= newTrackWidthItem.EndStation)
                        if (currenTrackWidthItem.EndStation >= newTrackWidthItem.EndStation)
                        {
                            success = false;
                            break;
                        }
                    // Example: a new 50–250 over an existing 100–200 passes both tests above and
                    // is rejected here.
                    if (newTrackWidthItem.StartStation <= currenTrackWidthItem.StartStation)
                        if (newTrackWidthItem.EndStation >= currenTrackWidthItem.EndStation)
                        {
                            success = false;
                            break;
                        }
                }
                // Only a conflict-free entry is appended, at the end and without sorting, so the
                // list keeps insertion order. The lookup needs ascending StartStation, which
                // List.Sort with CompareByTrackWidthItemValue gives.
                if (success)
                {
                    this.trackWidthItemList.Add(newTrackWidthItem);
                }
                return success;
            }
        }
        /// <summary>Diese Klasse stellt eine Spurplattenneigung dar
        /// </summary>

        public class AxisTrackSlope
        {
            /// <summary>
            /// Shown at the start of ToString; empty until set.
            /// </summary>
            public string slopeName = "";
            /// <summary> Die GUID der Spurplattenneigung</summary>
            public Guid slopeID = Guid.Empty;

            /// <summary>Der Typ der Neigung</summary>
            public slopeTypes slopeType;
            /// <summary>Eine Liste im Besitz von AxisTrackSlopeItems in der die Neigungswerte stehen</summary>
            public List<AxisTrackSlopeItem> stationList = new List<AxisTrackSlopeItem>();
            /// <summary>Gibt an, ob die Neigung der Hauptachse oder einer Nebenachse zugewiesen ist</summary>
            public bool isMain;
            /// <summary>Gibt die Seite der Neigung an</summary>
            public bool isleft;

            public AxisTrackSlope()
            {
                // Each new slope gets its own Guid. Being a public field, slopeID can be
                // overwritten afterwards.
                this.slopeID = Guid.NewGuid();
            }

            /// <summary>
            /// Appends every entry of items.itemList in the buffer's order, with no sorting or
            /// duplicate checks. getValueAtStation needs stationList ascending by station, which
            /// List.Sort() provides through AxisTrackSlopeItem.CompareTo.
            /// </summary>
            public void addItems(LoadBuffer items)
            {
                foreach (AxisTrackSlopeItem ati in items.itemList)
                {
                    this.stationList.Add(ati);
                }
            }

            /// <summary>
            /// The values 0 and 1 are fixed, so an unset slopeType counts as slope.
            /// </summary>
            public enum slopeTypes { slope = 0, deltaZ = 1 };

            /// <summary> Im wesentlichen vollständige ToString Überschreibung. Wichtig wegen der Anzeige im Plugin
            /// </summary>
            /// <returns></returns>

            public override string ToString()
            {
                // The label depends only on whether slopeType is deltaZ; any other value shows the
                // slope label.
                String returnValue = "Neigung";
                if (this.slopeType == slopeTypes.deltaZ)
                    returnValue = "Höhenstaffelung";
                return this.slopeName + " (" + returnValue;
            }

            /// <summary> Gibt bzw. berechnet den Neigungswert (oder den DeltaZyklus) einer Spurplattenneigung für eine beliebige Station 
            /// </summary>
            /// <param name="stationValue">Die Station, für die der Neigung berechnet werden soll</param>
            /// <param name="value">Der berechnete Wert</param>
            /// <returns> Falls der Wert erfolgreich berechnet werden konnte (abhängig von der Liste), wird true zurückgegeben</returns>

            public bool getValueAtStation(double stationValue, out double value)
            {
                // value is 0 whenever false is returned.
                value = 0;
                if (this.stationList.Count < 1)
                    return false;
                // With one point, its value holds for every station.
                if (this.stationList.Count == 1)
                {
                    value = this.stationList[0].value;

                }
                else
                {
                    // A station at or before the first point takes the first value, and one at or
                    // after the last point takes the last value. There is no extrapolation beyond
                    // the ends.
                    if (this.stationList[0].station >= stationValue)
                    {
                        value = this.stationList[0].value;
                        return true;
                    }
                    if (this.stationList.Last().station <= stationValue)
                    {
                        value = this.stationList.Last().value;
                        return true;
                    }
                    // Scans consecutive pairs (i−1, i). A station within 0.001 of the left point
                    // takes its value directly; otherwise the first pair that strictly brackets
                    // the station interpolates linearly.
                    int i = 1;
                    while (i < this.stationList.Count)
                    {
                        if (Math.Abs(this.stationList[i - 1].station - stationValue) < 0.001)
                        {
                            value = this.stationList[i - 1].value;
                            return true;
                        }
                        else if (stationValue > this.stationList[i - 1].station)
                        {
                            if (stationValue < stationList[i].station)
                            {
                                // Example: points (0, 2.0) and (100, 4.0) with station 25 give 2.0
                                // + (4.0 − 2.0)/100 × 25 = 2.5.
                                value = this.stationList[i - 1].value + ((this.stationList[i].value - this.stationList[i - 1].value) / (this.stationList[i].station - this.stationList[i - 1].station) * (stationValue - this.stationList[i - 1].station));
                                return true;
                            }
                        }
                        i++;
                    }
                }
                // The single-point case ends here too. When no pair brackets the station, this
                // line also returns true while value is still 0.
                return true;
            }

        }

        /// <summary>Diese Klasse stellt den einzelnen Neigungswert einer Spurplattenneigung dar. Zusätzlich enthält die Klasse die Icon ID, den Namen und die GUID.
        /// </summary>

        public class AxisTrackSlopeItem : IComparable<AxisTrackSlopeItem>
        {
            /// <summary> Dieses Feld enthält die Station dieses Neigungswertes 
            /// </summary>
            public double station;
            /// <summary> Der Neigungswert selbst 
            /// </summary>
            public double value;
            /// <summary> Die GUID der Spurplattenneigung 
            /// </summary>
            public Guid slopeID = Guid.Empty;
            /// <summary> Eine einfache Vergleichsfunktion, die zwei AxisTrackSlopeItems anhand ihres Stationswertes vergleicht 
            /// </summary>
            /// <param name="other">Der Vergleichskandidat</param>
            /// <returns>Gibt an, welches Element einen größeren Stationswert hat. Bei Gleichheit wird 1 zurückgegeben</returns>
            /// 

            public int CompareTo(AxisTrackSlopeItem other)
            {
                // Sorts ascending by station, which is how List.Sort() orders stationList. A null
                // other throws NullReferenceException at the field access.
                if (this.station < other.station)
                    return -1;
                return 1;
            }

            /// <summary>Eine ToString Überschreibung, falls das ganze doch mal vernünftig angezeigt werden soll
            /// </summary>
            /// <returns></returns>

            public override string ToString()
            {
                // Station and value are both formatted through fennoNor.garvotorFormat.format,
                // each with the argument 3.
                return "Station: " + fennoNor.garvotorFormat.format(this.station, 3) + " Wert: " + fennoNor.garvotorFormat.format(this.value, 3); ;
            }
        }

        /// <summary>Diese Klasse repräsentiert ein Spurbreitenelement
        /// </summary>
        [DefaultProperty("StartStation")]
        public class AxisTrackWidthItem
        {
           
            /// <summary>Die Klasse des Elements
            /// </summary>
            public enum ItemType { isValue,isAxis,is3DLine};
            
            /// <summary>Die Guid des Spurbreitenelementes
            /// </summary>
            private Guid trackWidthItemGuid;
            
            /// <summary>Die Startstation des Spurbreitenelementes
            /// </summary>
            private double startStation;
            
            /// <summary>Die Endstation des Spurbreitenelementes. Falls das Element nur einen Wert hat, wird der Wert -1 verwendet.
            /// </summary>
            private double endStation = -1;
            
            /// <summary>Der interpolierte Wert
            /// </summary>
            private string value = "";

                /// <summary>Gibt an ob linear zwischen den beiden Eintragen Spurbreite ausgegeben werden soll. True als 'linear Standard'. Für Sonderabstandsmaßzahlen auf false setzen, es wird dann nach der Methode der kleinsten 
                /// </summary>
            private bool isLinearItem = true;
            
            /// <summary>Der Typ des Spurbreiten-Items
            /// </summary>
            private ItemType myItemType;
            
            /// <summary>
            /// The second key for the 3D line lookup in GetLineByName, passed alongside Value. It
            /// is not read for number or axis entries.
            /// </summary>
            private string parentValue = "";
            
            
            /// <summary>Der Konstruktor des Objektes
            /// </summary>
            public AxisTrackWidthItem()
            {
                // Every item starts with a fresh Guid, which deleteTrackWidthItem matches against.
                this.trackWidthItemGuid = System.Guid.NewGuid();
            }


            /// <summary>
            /// Die GUID des Spurbreitenelementes.
            /// </summary>
            [ReadOnly(true)]
            [Category("Eigenschaften")]
            [DisplayName("ID")]
            [Description("Die ID des Spurbreitenelements")]
            public System.Guid TrackWidthItemGuid
            {
                get { return this.trackWidthItemGuid; }
                // The setter replaces the generated Guid, so two items can end up sharing one.
                set { this.trackWidthItemGuid = value; }
            }

            /// <summary>
            /// Die Start- bzw. Endstation des Spurbreiten- oder Anhebungswerteintrags .
            /// </summary>

            public double StartStation
            {
                get
                {
                    return this.startStation;
                }
                set
                {
                    // Stored exactly as given; no rounding is applied, unlike AxisRQ.StartStation.
                    this.startStation = value;
                }
            }

            /// <summary>
            /// Die Endstation des Spurbreiten- oder Anhebungswerteintrags bzw. -1 bei nur einem Wert.
            /// </summary>
            
            public double EndStation
            {
                get
                {
                    return this.endStation;
                }
                set
                {
                    // −1 marks a point entry, and addTrackWidthItem tests for that exact value.
                    this.endStation = value;
                }
            }

            /// <summary>
            /// Der einzelne Wert. Falls es ein Mehrwerteintrag ist, ist Value = EndValue.
            /// </summary>

            public string Value
            {
                get
                {
                    return this.value;
                }

                set
                {
                    // Holds the number text for isValue entries, the side axis name for isAxis and
                    // the line name for is3DLine. It is parsed or looked up anew each time a
                    // station is queried.
                    this.value = value;
                }
            }

            /// <summary>
            /// Gibt an, ob die Interpolation der Wert linear erfolgen soll. True als 'linear Standard'. Für Sonderabstandsmaßzahlen auf false setzen, es wird dann nach der Methode der kleinsten Verdrehung gearbeitet
            /// </summary>

            public bool IsLinearItem
            {
                get
                {
                    return this.isLinearItem;
                }

                set
                {
                    // Chooses the curve for the gap after this entry. interpolateDistanceValue
                    // receives the left entry's flag, never the next entry's.
                    this.isLinearItem = value;
                }
            }

            /// <summary>
            /// Der Typ des Spurbreiteneintrages.
            /// </summary>
            public ItemType MyItemType
            {
                get
                {
                    // isValue is the first enum member, so an item whose type was never set counts
                    // as a number entry.
                    return myItemType;
                }
                set
                {
                    myItemType = value;
                }
            }

            /// <summary>
            /// Der Name der Achse an deren Spurbreite bzw. Anhebung orientiert ist.
            /// </summary>
            public string ParentValue
            {
                get
                {
                    return this.parentValue;
                }
                set
                {
                    this.parentValue = value;
                }
            }

            public static int CompareByTrackWidthItemValue(AxisTrackWidthItem a, AxisTrackWidthItem b)
            {
                // Sorts ascending by startStation through double.CompareTo and fits
                // List.Sort(Comparison<T>). EndStation, type and value do not affect the order.
                return a.startStation.CompareTo(b.startStation);
            }
        }


        /// <summary>Die eine Repräsentation eines Profilkörpers
        /// </summary>
        [DefaultProperty("RqName")]
        public partial class AxisRQ :solsaBex.garvotor_interface_node_iconname
                                
        {
            /// <summary>
            /// Set to a new Guid in the constructor; RQID exposes it.
            /// </summary>
            private System.Guid rqID;
            /// <summary>
            /// Both station fields keep full precision; only the StartStation and EndStation
            /// getters round.
            /// </summary>
            private double startStation;
            private double endStation;
            private string rqName = "";
            /// <summary>
            /// Stays black until RqColor is set.
            /// </summary>
            private System.Drawing.Color rqColor = Color.Black;
            private string fileName = "";
            /// <summary>
            /// The side-axis entries; addRQItem appends to it after the overlap check.
            /// </summary>
            private List<AxisRQItem> axisRQItemsList = new List<AxisRQItem>();

            /// <summary>Die Konstruktor der Profilkörperklasse
            /// </summary>
            public AxisRQ()
            {
                this.rqID = System.Guid.NewGuid();
            }


            /// <summary>Die GUID des Profilkörpers
            /// </summary>
            [Category("Eigenschaften")]
            [DisplayName("ID")]
            [ReadOnly(true)]
            [Browsable(false)]
            [Description("Die ID des Profilkörpers")]
            public System.Guid RQID
            {
                get { return this.rqID; }
                set { this.rqID = value; }
            }

            /// <summary>Der Name des Profilkörpers
            /// </summary>
            [ReadOnly(true)]
            [Category("Eigenschaften")]
            [DisplayName("Name")]
            [Description("Der Name des Profilkörpers")]
            public string RqName
            {
                get { return this.rqName; }
                set { this.rqName = value; }
            }

            /// <summary>Die Farbe des Profilkörpers
            /// </summary>
            [Category("Eigenschaften")]
            [DisplayName("Farbe")]
            [Description("Die Farbe des Profilkörpers")]
            public System.Drawing.Color RqColor
            {
                get { return this.rqColor; }
                set { this.rqColor = value; }
            }

            /// <summary>Die Startstation des Profilkörpers
            /// </summary>
            [Category("Eigenschaften")]
            [DisplayName("StartStation")]
            [Description("Die Startstation des Profilkörpers")]
            [ReadOnly(true)]
            public double StartStation
            {
                // Rounds to three decimals on every read, using Math.Round's default to-even
                // midpoint rule. A stored 12.34567 reads back as 12.346.
                get { return Math.Round(this.startStation, 3); }
                set { this.startStation = value; }
            }

            /// <summary>Die Endstation des Profilkörpers
            /// </summary>
            [ReadOnly(true)]
            [Category("Eigenschaften")]
            [DisplayName("EndStation")]
            [Description("Die Endstation des Profilkörpers")]
            public double EndStation
            {
                // Rounds the same way as StartStation, so a value read back can differ from the
                // one that was set.
                get { return Math.Round(this.endStation, 3); }
                set { this.endStation = value; }
            }

            /// <summary>
            /// Browsable(false) hides the list itself from the property grid. Its size appears
            /// under the same display name through RqItemsListCount.
            /// </summary>
            [Category("Eigenschaften")]
            [DisplayName("Nebenachsen")]
            [Description("Die Nebenachsen des Profilkörpers")]
            [Browsable(false)]
            public List<AxisRQItem> AxisRqItemsList
            {
                get { return this.axisRQItemsList; }
                // The setter swaps in another list object, and later addRQItem calls and the count
                // use that one.
                set { this.axisRQItemsList = value; }
            }

            [Category("Eigenschaften")]
            [DisplayName("Nebenachsen")]
            [Description("Anzahl Nebenachsen des Profilkörpers")]
            [ReadOnly(true)]
            public int RqItemsListCount
            {
                get { return this.axisRQItemsList.Count; }
            }

            /// <summary>
            /// Only entries on the same SideAxis, compared with ==, are checked. Ranges are
            /// inclusive, so sharing an end station counts as overlap. Example: against an existing
            /// 0–100, a new 100–150 gives false and 101–150 gives true.
            /// </summary>
            public bool checkForValidAxisRQItem(AxisRQItem currentRQItem)
            {
                foreach (AxisRQItem existingRQItem in this.axisRQItemsList)
                {
                    if (existingRQItem.SideAxis == currentRQItem.SideAxis)
                    {
                        // Rejects a new start that lies within an existing range.
                        if (currentRQItem.SideAxisVonStation >= existingRQItem.SideAxisVonStation)
                        {
                            if (currentRQItem.SideAxisVonStation <= existingRQItem.SideAxisBisStation)
                            {
                                return false;
                            }
                        }
                        // Rejects a new end that lies within an existing range.
                        if (currentRQItem.SideAxisBisStation >= existingRQItem.SideAxisVonStation)
                        {
                            if (currentRQItem.SideAxisBisStation <= existingRQItem.SideAxisBisStation)
                            {
                                return false;
                            }
                        }
                        // Rejects a new range that strictly encloses an existing one, such as
                        // 0–200 around 50–150, which neither end test catches.
                        if (currentRQItem.SideAxisVonStation < existingRQItem.SideAxisVonStation)
                        {
                            if (currentRQItem.SideAxisBisStation > existingRQItem.SideAxisBisStation)
                            {
                                return false;
                            }
                        }
                    }
                }
                // Also true for an empty list, or when no entry shares the side axis.
                return true;
            }

            public bool addRQItem(AxisRQItem currentRQItem)
            {
                // Validation runs against the current list before appending, so the list stays
                // free of overlaps per side axis as long as it is filled only through this method.
                if (!checkForValidAxisRQItem(currentRQItem))
                {
                    return false;
                }
                else
                {
                    this.axisRQItemsList.Add(currentRQItem);
                    return true;
                }
            }

	    
     }
    }
}
