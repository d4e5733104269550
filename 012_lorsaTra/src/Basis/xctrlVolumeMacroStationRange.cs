/*
 * Lets the user split a picked 3D polyline into consecutive station ranges, each tied to a profile
 * macro, and shows them in a read-only grid. The control owns one VolumeMacroStationRange holding
 * the polyline and the range list. SetPickedLine supplies the line and the number format,
 * AddStationRangeAt cuts the ranges at a new start station, and SetDataSource rebinds the grid. A
 * range ends where the next one starts, and the last range ends at the polyline length rounded
 * through the format string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GeometrieManager;
using zendeRa;

namespace lorsaTra.Basis
{
    public partial class xctrlVolumeMacroStationRange : XtraUserControl
    {
        #region Konstrukoren
        /// <summary>
        /// Created after InitializeComponent because it needs gridView1; SaveMasterViewInfo and
        /// LoadMasterViewInfo delegate to it.
        /// </summary>
        RefreshHelper refreshHelperGridView_MacroStationenRange;
        public xctrlVolumeMacroStationRange()
        {
            InitializeComponent();

            refreshHelperGridView_MacroStationenRange = 
                new RefreshHelper(gridView1, "StartStation");
        }
        #endregion

        #region Events
        public void SetDataSource()
        {
            // The Begin/End update pairs hold back grid redraws while the binding is swapped, so
            // the grid repaints once with the new list.
            this.gridView1.BeginDataUpdate();
            this.gridView1.BeginUpdate();
            this.volumeMacroStationRangeBindingSource.Clear();
            // Setting null first detaches the old object. The DataMember is then set again so the
            // grid binds to StationRangeList rather than to the range object itself.
            this.volumeMacroStationRangeBindingSource.DataSource = null;
            this.volumeMacroStationRangeBindingSource.DataSource = volumeMacroStationRange;
            this.volumeMacroStationRangeBindingSource.DataMember = "StationRangeList";
            this.gridView1.EndUpdate();
            this.gridView1.EndDataUpdate();
        }
        public void SaveMasterViewInfo()
        {
            refreshHelperGridView_MacroStationenRange.SaveViewInfo();
        }
        public void LoadMasterViewInfo()
        {
            refreshHelperGridView_MacroStationenRange.LoadViewInfo();
        }
        /// <summary>
        /// Sets the line on the current range object only. After ClearStationRangeData replaces
        /// that object, it holds a new empty polyline until this is called again.
        /// </summary>
        public void SetPickedLine(GeoObjectPolyline3D line, string formatStringStationValue = "{0:0.000}")
        {
            volumeMacroStationRange.Polyline3D = line;
            formatString = formatStringStationValue;
        }
        #endregion
        #region Methoden
        VolumeMacroStationRange volumeMacroStationRange = new VolumeMacroStationRange();
        public void ClearStationRangeData()
        {
            // A fresh object also drops the picked polyline. SetDataSource is needed because the
            // binding source still points at the old instance.
            volumeMacroStationRange = new VolumeMacroStationRange();
            SetDataSource();
        }
        /// <summary>
        /// The ranges sit in a plain List, which raises no change notifications, so after edits the
        /// grid must be told to reread its source.
        /// </summary>
        public void RefreshGrid()
        {
            gridControl_MacroStationRange.RefreshDataSource();
            gridControl_MacroStationRange.Refresh();
        }
        string formatString = "{0:0.000}";
        /// <summary>
        /// Rounds by formatting with formatString and parsing the text back. For example, 12.34567
        /// with "{0:0.000}" gives "12.346" and then 12.346; on a failed parse it returns false and
        /// the caller keeps the unrounded value.
        /// </summary>
        private bool formatDoubleValue(double value, out double formatedValue)
        {
            formatedValue = 0;

            if (double.TryParse(string.Format(formatString, value), out formatedValue))
                return true;

            return false;
        }
        public void AddStationRangeAt(double Startstation, garvotorProfileMacro macro)
        {
            // Only the second length output is used; it becomes the end station of whichever range
            // is last.
            volumeMacroStationRange.Polyline3D.CalculateLength(out double len, out double mLength);

            if (formatDoubleValue(mLength, out double newF))
                mLength = newF;

            // A sorted snapshot: new ranges go into StationRangeList, not into this copy, so the
            // loop never visits them. Meanwhile list[i] still refers to the stored objects, so
            // truncating its EndStation changes the real range.
            var list = volumeMacroStationRange.StationRangeList.OrderBy(o => o.StartStation).ToList();

            if (volumeMacroStationRange.StationRangeList.Count == 0)
            {
                volumeMacroStationRange.StationRangeList.Add(
                    new StationRange()
                    {
                        StartStation = Startstation,
                        EndStation = mLength,
                        ProfileMacro = macro
                    });                
            }
            else
            {
                for (int i = 0; i < list.Count; ++i)
                {
                    // When the new start lies before every existing range, the new range fills the
                    // gap up to the first start and no existing range is shortened.
                    if (list[i].StartStation > Startstation && i == 0)
                    {
                        volumeMacroStationRange.StationRangeList.Add(
                            new StationRange()
                            {
                                StartStation = Startstation,
                                EndStation = list[i].StartStation,
                                ProfileMacro = macro
                            });
                    }
                    else
                    {
                        // The new start falls strictly between this range's start and the next
                        // one's.
                        if (list[i].StartStation < Startstation && i + 1 < list.Count)
                        {
                            if (list[i + 1].StartStation > Startstation)
                            {
                                volumeMacroStationRange.StationRangeList.Add(
                                    new StationRange()
                                    {
                                        StartStation = Startstation,
                                        EndStation = list[i + 1].StartStation,
                                        ProfileMacro = macro
                                    });

                                list[i].EndStation = Startstation;
                                // continue skips the last-range check below, which could not match
                                // here anyway because i+1 is still inside the list.
                                continue;
                            }
                        }

                        // A start equal to an existing start satisfies no branch, so the call then
                        // adds nothing.
                        if (list[i].StartStation < Startstation)
                        {
                            // When the new start lies past the last range's start, the new range
                            // runs to the polyline length and the last range is cut at the new
                            // start.
                            if (i == list.Count - 1)
                            {
                                volumeMacroStationRange.StationRangeList.Add(
                                    new StationRange()
                                    {
                                        StartStation = Startstation,
                                        EndStation = mLength,
                                        ProfileMacro = macro
                                    });

                                list[i].EndStation = Startstation;
                            }
                        }
                    }
                }
            }            

            RefreshGrid();
        }
        /// <summary>
        /// Returns null when no row is focused or the focused row is not a StationRange.
        /// </summary>
        public StationRange GetFocusedStationRange()
        {
            if (this.gridView1.GetFocusedRow() is StationRange stationRange)
                return stationRange;

            return null;
        }
        #endregion
    }
    /// <summary>
    /// Pairs the ranges with the polyline they are measured along; the parameterless constructor
    /// starts with a new empty polyline.
    /// </summary>
    public class VolumeMacroStationRange
    {
        #region Konstruktoren
        GeoObjectPolyline3D polyline3D = new GeoObjectPolyline3D();
        List<StationRange> stationRangeList = new List<StationRange>();

        public VolumeMacroStationRange()
        {
        }
        public VolumeMacroStationRange(GeoObjectPolyline3D geo)
        {
            polyline3D = geo;
        }
        #endregion
        #region Properties
        /// <summary>
        /// The grid's DataMember "StationRangeList" binds to this property by name, so renaming it
        /// breaks the binding.
        /// </summary>
        public List<StationRange> StationRangeList { get => stationRangeList; set => stationRangeList = value; }
        internal GeoObjectPolyline3D Polyline3D { get => polyline3D; set => polyline3D = value; }
        #endregion
    }
    /// <summary>
    /// One span of stations along the polyline with the profile macro applied there; the grid shows
    /// StartStation, EndStation and ProfileMacroDisplayName by field name.
    /// </summary>
    public class StationRange
    {
        #region Konstruktoren
        double startStation = new double();
        double endStation = new double();
        garvotorProfileMacro profileMacro = null;
        #endregion
        #region Properties
        public double StartStation { get => startStation; set => startStation = value; }
        public double EndStation { get => endStation; set => endStation = value; }
        internal garvotorProfileMacro ProfileMacro { get => profileMacro; set => profileMacro = value; }
        /// <summary>
        /// Shows "(Keine Daten)" when no macro is assigned, otherwise the macro's own display name.
        /// The setter discards its value, so the grid column stays read-only.
        /// </summary>
        public string ProfileMacroDisplayName 
        { 
            get 
            { 
                if (profileMacro == null) 
                    return "(Keine Daten)";

                return profileMacro.GetDisplayName(); 
            }
            private set { }
        }
        #endregion
    }
}
