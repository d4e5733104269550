/*
 * One station of a track: a station value, a width, a ZValue read as a height or a percentage
 * slope depending on its Z type, and an optional link to a 3D line. Sorting orders by station
 * value, which the track's sorted station list depends on. Serialization stores the fields in a
 * fixed order, with the link written as a nullable object.
 */
using torvaRel;
using talneRa;
using solsaBex;
using telsaLor;
using caldero;
using System;


namespace ellaLio
{
        public class garvotorTrack3DStation : IComparable<garvotorTrack3DStation>, SerializationInterface
        {
            private double stationValue = new double();
            private double width = new double();
            private double zValue = new double();
            private trackTypesZ trackTypeZ = new trackTypesZ();

            /// <summary>
            /// The line is held only through this link object. Line3D resolves it with GetOriginal
            /// on every read and returns null when no link exists.
            /// </summary>
            private CommonDataLineLinkGUID lineLINK;



            public garvotorTrack3DStation()
            {

            }

            public double StationValue { get => stationValue; set => stationValue = value; }
            public double Width { get => width; set => width = value; }
            /// <summary>
            /// height or slope in %
            /// </summary>
            public double ZValue { get => zValue; set => zValue = value; }
            public CommonDataNamedLine Line3D
            {
                get
                {
                    if(lineLINK!=null)
                        return lineLINK.GetOriginal();
                    return null;
                }
                // Null assignments are ignored, so an existing link stays in place. A non-null
                // value reuses the existing link object, creating one only on first use.
                set
                {
                    if (value != null)
                    {
                        if (lineLINK == null)
                        {
                            lineLINK = new CommonDataLineLinkGUID();
                        }

                        lineLINK.SetLink(value);
                    }

                }
            }



            public string StationValueStr { get => formatTool.formatedStr(stationValue, 3); }
            public string WidthStr { get => formatTool.formatedStr(width, 3); }
            /// <summary>
            /// height or slope in %
            /// </summary>
            public string ZValueStr { get => formatTool.formatedStr(zValue, 3); }

            public trackTypesZ TrackTypeZ { get => trackTypeZ; set => trackTypeZ = value; }

            /// <summary>
            /// The order of these calls is the stored layout and must be the same for writing and
            /// reading.
            /// </summary>
            public void DefineSerializationData(SerializationCallback cb)
            {
                cb.HandleVersion(1);
                cb.AddDouble(ref stationValue);
                cb.AddDouble(ref width);
                cb.AddDouble(ref zValue);
                trackTypeZ = (trackTypesZ)cb.AddEnum((int)trackTypeZ);
                lineLINK = cb.AddObjectNullable(lineLINK);
            }

            public override string ToString()
            {
                return "S>" + System.Math.Round(StationValue, 3).ToString();

            }

           

            /// <summary>
            /// Compares by station value only, so two stations with equal values compare as 0
            /// regardless of width or ZValue.
            /// </summary>
            public int CompareTo(garvotorTrack3DStation other)
            {
                int back = 0;
                if (stationValue < other.stationValue)
                    back = -1;
                else if (stationValue > other.stationValue)
                    back = 1;

                return back;
            }
        }
}
