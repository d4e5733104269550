/*
 * Builds lazy sequences of axis stations, each tagged with the source it came from: track width
 * items, a structures XML file in the project folder, the left and right main cross slopes,
 * gradient points and the axis's own interval stations. Every method uses yield, so nothing is
 * read, not even the file, until a caller enumerates the result, and each new enumeration repeats
 * the work. GetMainCrossSlope chains GetCrossSlopeStation for the left slope and then the right,
 * so left stations always come first.
 */
using GeometrieManager;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace AchsManager
{
    public sealed partial class Data
    {
        public partial class AxisObject : lorlaZa.garvotor_interface_drawable, ICloneable, torvaRel.garvotor_interface_commonnode_external_visibility, telsaLor.InterfaceReferenceGUID, caldero.SerializationInterface, solsaBex.isl_interface_property, lorlaZa.garvotor_interface_grip, solsaBex.garvotor_interface_node_iconname, solsaBex.IAxisObject
        {
            /// <summary>
            /// Walks the track widths in list order and yields each width item's start station,
            /// then its end station, each with the track width's name as origin text. An end of
            /// -1.0 is skipped, so such an item gives one station instead of two.
            /// </summary>
            internal System.Collections.Generic.IEnumerable<solsaBex.IAxisStation> GetAxisStationFromTrackWidthItemList()
            {
                foreach (Data.AxisTrackWidth _axisTrackWidth in axisTrackWidths)
                {
                    foreach (Data.AxisTrackWidthItem _widthItem in _axisTrackWidth.TrackWidthItemList)
                    {
                        yield return new AxisCalculationStation(_widthItem.StartStation, solsaBex.IAxisStation.StationOrigins.TrackWidth) { OriginText = _axisTrackWidth.TrackWidthName };
                        if (_widthItem.EndStation != -1.0)
                        {
                            yield return new AxisCalculationStation(_widthItem.EndStation, solsaBex.IAxisStation.StationOrigins.TrackWidth) { OriginText = _axisTrackWidth.TrackWidthName };
                        }
                    }
                }
            }

            internal System.Collections.Generic.IEnumerable<solsaBex.IAxisStation> GetBridgeStationList()
            {
                DataView _dataView = new DataView();
                // Only the first file the pattern matches in the project folder is read; with no
                // match the sequence is empty.
                string[] _fileNames = System.IO.Directory.GetFiles(WelvaNix.Projekt._Instance._Projektpfad, "DA_Bauwerk.xml_");
                if (_fileNames.Length == 0)
                {
                    yield break;
                }
                DataSet _dataSet = new DataSet();
                _dataSet.ReadXml(_fileNames[0]);
                if (_dataSet.Tables.Contains("Bauwerke") == false)
                {
                    yield break;
                }
                DataTable _dataTable = _dataSet.Tables["Bauwerke"];
                _dataView = new DataView(_dataTable);
                bool _foundAxisIDColumn = false;
                // Finds the first row whose AchsID text equals this axis's AxisID and filters the
                // view to that ID, doubling single quotes so an ID that holds one stays a valid
                // filter literal. Without an AchsID column or a matching row the flag stays false.
                for (int i = 0; i < _dataTable.Rows.Count; i++)
                {
                    if (_dataTable.Columns.Contains("AchsID"))
                    {
                        if (_dataTable.Rows[i]["AchsID"].ToString() != AxisID)
                        {
                            continue;
                        }
                        _foundAxisIDColumn = true;
                        _dataView.RowFilter = string.Format("{0} = '{1}'", "AchsID", _dataTable.Rows[i]["AchsID"].ToString().Replace("'", "''"));
                        break;
                    }
                }
                // An empty view is swapped in so that the count test below ends the sequence.
                if (_foundAxisIDColumn == false)
                {
                    _dataView = new DataView();
                }
                if (_dataView.Count == 0)
                {
                    yield break;
                }
                // Rows are read only once the ZeitpunktKM column is known to exist.
                if (_dataTable.Columns.Contains("ZeitpunktKM") == false)
                {
                    yield break;
                }
                for (int j = 0; j < _dataView.Count; j++)
                {
                    // Swaps a decimal comma for a point before parsing with the invariant
                    // culture, so "1234.5" and "1234,5" both read as 1234.5 under any current
                    // culture; a non-numeric value throws.
                    double _stationValue = double.Parse(_dataView[j]["ZeitpunktKM"].ToString().Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
                    // Each filtered row yields one station with Culvert origin and no origin text.
                    yield return new AxisCalculationStation(_stationValue, solsaBex.IAxisStation.StationOrigins.Culvert);
                }
            }

            internal System.Collections.Generic.IEnumerable<solsaBex.IAxisStation> GetCrossSlopeStation(AxisTrackSlope currentSlope)
            {
                if (currentSlope == null)
                {
                    yield break;
                }
                // A slope whose isleft is false maps to the right-hand origin.
                solsaBex.IAxisStation.StationOrigins _origin = ((!currentSlope.isleft) ? solsaBex.IAxisStation.StationOrigins.CrossSlopeRight : solsaBex.IAxisStation.StationOrigins.CrossSlopeLeft);
                foreach (AxisTrackSlopeItem _trackSlopeItem in currentSlope.stationList)
                {
                    yield return new AxisCalculationStation(_trackSlopeItem.station, _origin);
                }
            }

            internal System.Collections.Generic.IEnumerable<solsaBex.IAxisStation> GetMainCrossSlope()
            {
                // A null from getMainSlope adds nothing, so a missing side simply drops out of the
                // sequence.
                foreach (solsaBex.IAxisStation item in GetCrossSlopeStation(getMainSlope(isLeft: true)))
                {
                    yield return item;
                }
                foreach (solsaBex.IAxisStation item2 in GetCrossSlopeStation(getMainSlope(isLeft: false)))
                {
                    yield return item2;
                }
            }

            internal System.Collections.Generic.IEnumerable<solsaBex.IAxisStation> GetAxisStationsFromGradientList()
            {
                // Every point of every gradient yields one station, tagged with that gradient's
                // name.
                foreach (AxisGradient _axisGradient in axisGradients)
                {
                    foreach (Data.AxisGradiantPoint _gradiantPoint in _axisGradient.PointList)
                    {
                        yield return new AxisCalculationStation(_gradiantPoint.station, solsaBex.IAxisStation.StationOrigins.Gradient) { OriginText = _axisGradient.GradientName };
                    }
                }
            }

            internal System.Collections.Generic.IEnumerable<solsaBex.IAxisStation> EnumerateAxisStations()
            {
                foreach (AxisStation axisStationList in _axisStations)
                {
                    AxisCalculationStation _axisCalcSta = new AxisCalculationStation(axisStationList.StationValue, solsaBex.IAxisStation.StationOrigins.Interval);
                    // Only these interval stations get a link back to this axis object; the other
                    // sources set none.
                    _axisCalcSta.SetAxisLink(this);
                    yield return _axisCalcSta;
                }
            }
        }
    }
}
