/*
 * Keeps a named, sided track as a set of stations, each with a width, a ZValue, a Z type and an
 * optional 3D line. It answers width, slope, height and slope-state queries at any station value
 * by finding the pair of stations around it. The dictionary is the editable store; setStation and
 * deleteStation change it and then rebuild the sorted list that every query reads. Serialization
 * writes the sorted list and rebuilds the dictionary from it on read. getWidtAtStation reports the
 * segment index and Z type that getHeighAtStation takes as inputs.
 */
using solsaBex;
using telsaLor;
using caldero;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.AccessControl;
using static dalnoRix.EQPAxisTool;

namespace ellaLio
{
    public class garvotorTrack3D : SerializationInterface

    {
        
        private trackTypes trackType = new trackTypes();

        private string name = "";

        private sideDefs sideDef = sideDefs.right;

        /// <summary>
        /// Editable store keyed by exact station value. setStation overwrites the entry with the
        /// same key, so a value that differs only by rounding gets a separate entry.
        /// </summary>
        private Dictionary<double, garvotorTrack3DStation> trackStationDict = new Dictionary<double, garvotorTrack3DStation>();

        /// <summary>
        /// Sorted copy of the dictionary values that the station queries search. It only reflects
        /// dictionary changes after iniStationList runs.
        /// </summary>
        private List<garvotorTrack3DStation> trackStatList = new List<garvotorTrack3DStation>();
       

        public garvotorTrack3D()
        {
        }

        public garvotorTrack3D(string newName, sideDefs side)
        {
            name = newName;
            sideDef = side;
        }

        public string Name { get => name; set => name = value; }

        public trackTypes TrackType { get => trackType; set => trackType = value; }

       

        /// <summary>
        /// Exposes the live dictionary. Changes made through it do not reach the sorted list until
        /// iniStationList is called.
        /// </summary>
        public Dictionary<double, garvotorTrack3DStation> TrackStationDict { get => trackStationDict; }

        public sideDefs SideDef { get => sideDef; set => sideDef = value; }

        /// <summary>
        /// The order of these calls is the stored layout (name, track type, side, then stations)
        /// and must be the same for writing and reading.
        /// </summary>
        public void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            cb.AddString(ref name);
            trackType = (trackTypes)cb.AddEnum((int)trackType);
            sideDef = (sideDefs)cb.AddEnum((int)sideDef);

            if (cb.IsWriteMode())
            {
                // Refreshes the list from the dictionary before writing, so the saved stations
                // match the current edits.
                iniStationList();

            }

            cb.AddGenericObjectList(trackStatList);
            if (cb.IsReadMode())
            {
                // Any exception from the rebuild, such as Dictionary.Add throwing for two stored
                // stations with the same value, is swallowed. The dictionary then keeps only the
                // entries added before the failure.
                try
                {
                    reBuildDict();
                }
                catch
                {

                }
            }

        }

        private void reBuildDict()
        {
            trackStationDict.Clear();
            foreach (garvotorTrack3DStation tS in trackStatList)
            {
                trackStationDict.Add(tS.StationValue, tS);
            }
        }

        public override string ToString()
        {

            return name;

        }

        /// <summary>
        /// Looks for the first station within 0.001 of statVal. slope receives that station's
        /// absolute ZValue, and the result is true only when the ZValue is positive. Without a
        /// match, the method returns false and slope stays 0.
        /// </summary>
        public bool isUpperTrack(double statVal, out double slope)
        {
            slope = 0;
            bool back = false;
            for (int i = 0; i < trackStatList.Count; i++)
            {
                if (Math.Abs(statVal - trackStatList[i].StationValue) < 0.001)
                {
                    slope = Math.Abs(trackStatList[i].ZValue);

                    if (Math.Sign(trackStatList[i].ZValue) > 0)
                        back = true;
                    break;
                }
            }

            return back;
        }

        public void iniStationList()
        {
            // Copies the dictionary values into a new list and sorts it through the station
            // CompareTo, that is, by StationValue in ascending order.
            trackStatList = trackStationDict.Values.ToList<garvotorTrack3DStation>();
            trackStatList.Sort();
        }


        /// <summary>
        /// Classifies the interval containing statVal. The result is constant at or past the last
        /// station, on a station, below the first station, when the upper station has a 3D line, or
        /// when both ends have the same ZValue sign. Otherwise, a sign drop gives leftToRight and a
        /// sign rise gives rightToLeft, and only then are prevStat and nextStat set. Example:
        /// ZValue 2 at station 0 and -1 at station 10 with statVal 5 give leftToRight, prevStat 0,
        /// nextStat 10, and kink side left.
        /// </summary>
        public slopeStateDef getSlopeState(double statVal, out double prevStat, out double nextStat,
            out kinkSideDef kinkSide)
        {
            slopeStateDef back = slopeStateDef.constant;
            prevStat = 0;
            nextStat = 0;
            kinkSide = kinkSideDef.right;

            if (trackStatList.Count == 0)
            {
                return back;
            }
            // At or beyond the last station no search runs, so kinkSide keeps its default of
            // right.
            if (statVal >= trackStatList.Last<garvotorTrack3DStation>().StationValue)
                back = slopeStateDef.constant;
            else

            {
                for (int i = 0; i < trackStatList.Count - 1; i++)
                {
                    if (Math.Abs(statVal - trackStatList[i].StationValue) < 0.001)
                    {
                        back = slopeStateDef.constant;
                        kinkSide = getKinkSide(trackStatList[i]);
                        break;
                    }

                    if (statVal > trackStatList[i].StationValue)
                    {
                        if (statVal < trackStatList[i + 1].StationValue)
                        {
                            // A 3D line on the upper station overrides the sign test and leaves
                            // kinkSide at its default of right.
                            if (trackStatList[i + 1].Line3D != null)
                            {
                                back = slopeStateDef.constant;
                                break;
                            }

                            if (Math.Sign(trackStatList[i].ZValue) == Math.Sign(trackStatList[i + 1].ZValue))
                            {
                                back = slopeStateDef.constant;
                            }
                            else
                            {
                                if (Math.Sign(trackStatList[i].ZValue) > Math.Sign(trackStatList[i + 1].ZValue))
                                    back = slopeStateDef.leftToRight;
                                else
                                    back = slopeStateDef.rightToLeft;

                                prevStat = trackStatList[i].StationValue;
                                nextStat = trackStatList[i + 1].StationValue;
                            }

                            kinkSide = getKinkSide(trackStatList[i]);

                            break;
                        }
                    }
                }
            }

            return back;
        }

        /// <summary>
        /// A negative ZValue gives right; zero or a positive value gives left.
        /// </summary>
        private kinkSideDef getKinkSide(garvotorTrack3DStation tS)
        {

            if (Math.Sign(tS.ZValue) == -1)
            {
                return kinkSideDef.right;
            }
            else
            {
                return kinkSideDef.left;
            }


        }

        /// <summary>
        /// Overload for callers that do not need the 3D line; it discards that output.
        /// </summary>
        public double getWidtAtStation(double statVal, out trackTypesZ trackPointType, out int segmentIndexFound)
        {
            return getWidtAtStation( statVal, out trackPointType, out segmentIndexFound, out torvaRel.CommonDataNamedLine line3D);
        }
        /// <summary>
        /// At or within 0.001 of the last station, or beyond it, the last width is used; on a
        /// station, that station's width. Inside an interval the width is interpolated linearly,
        /// unless the upper station is lineZ, in which case the lower width holds. Example: width 3
        /// at 0 and 5 at 10 give 3 + 2/10*4 = 3.8 at statVal 4. Below the first station no branch
        /// matches, so the width is 0 and the segment is 0.
        /// </summary>
        public double getWidtAtStation(double statVal, out trackTypesZ trackPointType, out int segmentIndexFound, out torvaRel.CommonDataNamedLine Line3D)
        {
            trackPointType = trackTypesZ.slope;
            segmentIndexFound = 0;
            Line3D = null;
            if (trackStatList.Count == 0)
            {
                return 0;
            }


            double back = 0;
            if (Math.Abs(statVal - trackStatList.Last<garvotorTrack3DStation>().StationValue) < 0.001 || statVal >
                trackStatList.Last<garvotorTrack3DStation>().StationValue)
                {
                back = trackStatList.Last<garvotorTrack3DStation>().Width;
                segmentIndexFound = trackStatList.Count - 1;
            }
            else

            {
                for (int i = 0; i < trackStatList.Count - 1; i++)
                {
                    if (Math.Abs(statVal - trackStatList[i].StationValue) < 0.001)
                    {
                        back = trackStatList[i].Width;
                        segmentIndexFound = i;
                        break;
                    }

                    if (statVal > trackStatList[i].StationValue)
                    {
                        if (statVal < trackStatList[i + 1].StationValue)
                        {
                            if (trackStatList[i + 1].TrackTypeZ != trackTypesZ.lineZ ) {
                                back = (trackStatList[i].Width + (trackStatList[i + 1].Width - trackStatList[i].Width) /
                                    (trackStatList[i + 1].StationValue - trackStatList[i].StationValue) *
                                (statVal - trackStatList[i].StationValue));
                            }
                            else
                            {
                                back = trackStatList[i].Width;

                            }
                            segmentIndexFound = i;
                            
                            break;

                        }
                    }
                }
            }

            // The type and the line come from the segment's start station, not from the upper
            // station.
            trackPointType = trackStatList[segmentIndexFound].TrackTypeZ;
            Line3D = trackStatList[segmentIndexFound].Line3D;
            // Any linked 3D line replaces the computed width with the fixed value 30.
            if (Line3D!= null)
                {
                back = 30;
            }
            return back;
        }

        /// <summary>
        /// Returns the ZValue at statVal. From 0.001 below the last station onward it gives the
        /// last value; with a single station, that station's value; on a station, its value; inside
        /// an interval, a linear interpolation, for example 2 at 0 and -1 at 10 give 0.5 at statVal
        /// 5. Below the first station it returns 0.
        /// </summary>
        public double getSlopeAtStation(double statVal)
        {

            double back = 0;

            if (trackStatList.Count == 0)
            {
                return 0;
            }


            if (statVal >= trackStatList.Last<garvotorTrack3DStation>().StationValue - 0.001)
            {
                back = trackStatList.Last<garvotorTrack3DStation>().ZValue;
            }
            else if (trackStatList.Count == 1)
            {
                back = trackStatList[0].ZValue;
            }
            else
            {
                for (int i = 0; i < trackStatList.Count - 1; i++)
                {
                    if (Math.Abs(statVal - trackStatList[i].StationValue) < 0.001)
                    {
                        back = trackStatList[i].ZValue;
                        break;
                    }

                    if (statVal > trackStatList[i].StationValue)
                    {
                        if (statVal < trackStatList[i + 1].StationValue)
                        {
                            back = trackStatList[i].ZValue + (trackStatList[i + 1].ZValue - trackStatList[i].ZValue) /
                                (trackStatList[i + 1].StationValue - trackStatList[i].StationValue) *
                                (statVal - trackStatList[i].StationValue);

                            break;

                        }
                    }
                }
            } 



            return back;
        }

        /// <summary>
        /// Interpolates ZValue inside the given segment without searching, so startSegment must be
        /// a valid index for statVal, such as the one getWidtAtStation reports. The last index uses
        /// the last ZValue. The raw value is then converted by calculatedHeight using startZ and
        /// width.
        /// </summary>
        public double getHeighAtStation(double statVal, double startZ, double width, trackTypesZ trackPointType, int startSegment)
        {
            if (trackStatList.Count == 0)
            {
                return 0;
            }
            double back = 0;

            if (startSegment == trackStatList.Count - 1)
            {
                back = trackStatList.Last<garvotorTrack3DStation>().ZValue;
            }
            else
            {
                if (Math.Abs(statVal - trackStatList[startSegment].StationValue) < 0.001)
                {
                    back = trackStatList[startSegment].ZValue;
                }
                else
                {

                    back = trackStatList[startSegment].ZValue +
                     (trackStatList[startSegment+1].ZValue - trackStatList[startSegment].ZValue) /
                     (trackStatList[startSegment+1].StationValue - trackStatList[startSegment].StationValue) *
                     (statVal - trackStatList[startSegment].StationValue);
                }
            }

            return calculatedHeight(trackPointType, startZ, back, width);

        }

        /// <summary>
        /// deltaZ adds ZValue as an absolute height difference. Any other type treats ZValue as a
        /// percentage slope over width; for example, startZ 100, ZValue 2.5 and width 4 give 100 +
        /// 0.025*4 = 100.1.
        /// </summary>
        private double calculatedHeight(trackTypesZ trackTypeZ, double startZ, double zValue, double width)
        {
            if (trackTypeZ== trackTypesZ.deltaZ)
                return startZ + zValue;
            else
                return startZ+(zValue / 100.0) * width;
        }

      

        /// <summary>
        /// Dictionary.Remove returns false for a missing key instead of throwing, so the method
        /// refreshes the list and returns true whether or not a station was removed.
        /// </summary>
        public bool deleteStation(double statVal)
        {
            try
            {
                
                bool remOk = trackStationDict.Remove(statVal);

            }
            catch
            {
                return false;
            }

            iniStationList();
            return true;

        }

        /// <summary>
        /// Adds a station, or updates in place the one with exactly the same key, then re-sorts the
        /// list so queries see the change. A null line leaves an existing station's link as it was,
        /// because the Line3D setter ignores null.
        /// </summary>
        public bool setStation(double statVal, double width, double zVal, torvaRel.CommonDataNamedLine line, trackTypesZ trackTypeZ)
        {
            if (!trackStationDict.ContainsKey(statVal))
            {
                garvotorTrack3DStation nextSt = new garvotorTrack3DStation();
                nextSt.StationValue = statVal;
                nextSt.Width = width;
                nextSt.ZValue = zVal;
                nextSt.Line3D = line;
                nextSt.TrackTypeZ = trackTypeZ;
               
                trackStationDict.Add(statVal, nextSt);
            }
            else
            {
                garvotorTrack3DStation nextSt = trackStationDict[statVal];
                nextSt.StationValue = statVal;
                nextSt.Width = width;
                nextSt.ZValue = zVal;
                nextSt.Line3D = line;
                nextSt.TrackTypeZ = trackTypeZ;
            }

            iniStationList();
            return true;
        }
    }
}
