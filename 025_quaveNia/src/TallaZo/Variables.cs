/*
 * Defines the kinds of variables a cross-profile rule can read at a station, each answering
 * getValAtStat with a garvotor_varValue and a hasValue flag. GARVOTOR_Variable supplies a default
 * that reports no value. GARVOTOR_valuePairVariable and GARVOTOR_refPoint hold their own
 * station-ordered entry lists, while the gradient, secondary-axis, 3D-polyline and track-width
 * variants query the main axis of dynamicCrossProfile._Instance on every call. isEditible returns
 * true for the entry-list variables and false for those read from axis data.
 */
using System;
using System.Collections.Generic;
using System.Data;

using static AchsManager.Data;
using torvaRel;
using fennoNor;

namespace TallaZo
{
    /// <summary>
    /// Base for all variables, so callers can hold any subtype and call getValAtStat or
    /// addValEntryAsObject without knowing which one it is.
    /// </summary>
    public class GARVOTOR_Variable
    {
        public string name = "";

        public GARVOTOR_Variable()
        {}

        public virtual bool isEditible()
        {
            return true;
        }

        public override string ToString()
        {
            return name;
        }

        /// <summary>
        /// Default lookup: returns a zeroed value with hasValue false, so a subtype that does not
        /// override it never supplies data.
        /// </summary>
        public virtual garvotor_varValue getValAtStat(double stat, out bool hasValue)
        {
            garvotor_varValue val = new garvotor_varValue();
            hasValue = false;

            return val;
        }

        /// <summary>
        /// Does nothing here; of the shown subtypes only GARVOTOR_valuePairVariable overrides it to
        /// store entries.
        /// </summary>
        public virtual void addValEntryAsObject(garvotor_variableEntry vE)
        {
        }
    }

    /// <summary>
    /// Piecewise-linear variable built from (startStation, wert) pairs, kept in entryList and
    /// mirrored into a two-column DataTable for editing.
    /// </summary>
    public class GARVOTOR_valuePairVariable : GARVOTOR_Variable
    {
        private List<garvotor_ValuePair> entryList = new List<garvotor_ValuePair>();
        private valPairType type = valPairType.slope;

        private varUnit unit;
        public GARVOTOR_valuePairVariable()
        {
            // Both constructors build the table schema; iniTable returns early if a table already
            // exists.
            iniTable();
        }

        public GARVOTOR_valuePairVariable(valPairType t)
        {
            type = t;
            iniTable();
        }

        public string Art
        {
            get { return new OwnEnumValue(type).ToString(); }
        }

        public string Einheit
        {
            get { return new OwnEnumValue(unit).ToString(); }
        }

        public string Typ
        {
            get { return "Regelvariable"; }
        }

        public List<garvotor_ValuePair> _EntryList
        {
            get { return entryList; }
            set { entryList = value; }
        }

        public valPairType _Type
        {
            get { return type; }
            set { type = value; }
        }

        public varUnit _Unit
        {
            get { return unit; }
            set { unit = value; }
        }

        private DataTable internalTable;

        /// <summary>
        /// Reading rebuilds internalTable from entryList, so edits to a table returned earlier are
        /// lost unless it is assigned back through the setter. Assigning replaces the table, then
        /// clears entryList and reparses it row by row.
        /// </summary>
        public DataTable entryTable
        {
            get 
            { 
                internalTable.Clear();
                DataRow row;
                foreach (garvotor_ValuePair line in entryList)
                {
                    row = internalTable.NewRow();
                    row["startStation"] = line.startStation;
                    row["wert"] = line.wert;
                    internalTable.Rows.Add(row);
                }
                return internalTable; 
            }
            set 
            { 
                internalTable = value;
                entryList.Clear();
                garvotor_ValuePair newPair;
                foreach (DataRow row in internalTable.Rows)
	            {
                    newPair = new garvotor_ValuePair();
                    // Each cell goes through ToString and Double.Parse in the current culture; an
                    // empty or non-numeric cell throws FormatException and leaves entryList
                    // holding only the rows parsed before it.
                    newPair.startStation = Double.Parse(row["startStation"].ToString());
                    newPair.wert = Double.Parse(row["wert"].ToString());
                    entryList.Add(newPair);
	            }
            }
        }

        public override bool isEditible()
        {
            return true;
        }

        private void iniTable()
        {
            if(internalTable != null)
            return;

            internalTable = new DataTable();

            DataColumn startStationCol = internalTable.Columns.Add("startStation", typeof(Double));
            DataColumn wertCol = internalTable.Columns.Add("wert", typeof(Double));
        }

        public override void addValEntryAsObject(garvotor_variableEntry vE)
        {
            // Throws InvalidCastException unless the entry is a garvotor_ValuePair.
            garvotor_ValuePair newPair = (garvotor_ValuePair)vE;

            entryList.Add(newPair);
        }

        public void addEntry(double stat, double wert)
        {
            garvotor_ValuePair ent = new garvotor_ValuePair();
            ent.startStation = stat;
            ent.wert = wert;

            entryList.Add(ent);
        }

        /// <summary>
        /// Relies on _EntryList being sorted by ascending startStation. At or past the last station
        /// (within 0.001) the last wert is held, between two entries the value is linearly
        /// interpolated, and before the first entry hasValue stays false. Entries (0, 2.0) and
        /// (100, 4.0) give 2.5 at station 25, 4.0 at station 150 and no value at station -10.
        /// </summary>
        public override garvotor_varValue getValAtStat(double stat, out bool hasValue)
        {
            garvotor_varValue ret = new garvotor_varValue();
            hasValue = false;

            if (_EntryList.Count == 0)
                return ret;

            if (Math.Abs(stat - _EntryList[_EntryList.Count - 1].startStation) < 0.001 || stat > _EntryList[_EntryList.Count - 1].startStation)
            {
                ret.baseValue = _EntryList[_EntryList.Count - 1].wert;
                hasValue = true;
            }
            else
            {
                for (int i = 0; i < _EntryList.Count - 1; i++)
                {
                    // Exact equality with no tolerance; a station slightly off an entry is handled
                    // by the interpolation test instead.
                    if (_EntryList[i].startStation == stat)
                    {
                        ret.baseValue = _EntryList[i].wert;
                        hasValue = true;
                        break;
                    }
                    if (stat > _EntryList[i].startStation && stat < _EntryList[i + 1].startStation)
                    {
                        // Equal neighbouring values are copied directly rather than interpolated.
                        if (_EntryList[i + 1].wert != _EntryList[i].wert)
                            ret.baseValue = _EntryList[i].wert + (_EntryList[i + 1].wert - _EntryList[i].wert) / (_EntryList[i + 1].startStation - _EntryList[i].startStation) * (stat - _EntryList[i].startStation);
                        else
                            ret.baseValue = _EntryList[i].wert;
                        hasValue = true;
                        break;
                    }
                }
            }

            return ret;
        }
    }

    /// <summary>
    /// Reads the height profile gID of the main axis; the height found at the station becomes
    /// baseValue.
    /// </summary>
    public class GARVOTOR_Gradient : GARVOTOR_Variable
    {
        public string gradientName = "";

        private Guid gID = Guid.Empty;

        public GARVOTOR_Gradient()
        {}

        public GARVOTOR_Gradient(Guid gradientID, string name)
        {
            gID = gradientID;
            gradientName = name;
        }

        public override bool isEditible()
        {
            return false;
        }

        public override garvotor_varValue getValAtStat(double stat, out bool hasValue)
        {
            garvotor_varValue ret = new garvotor_varValue();
            hasValue = false;

            double height;
            if (dynamicCrossProfile._Instance._MainAxis.getGradientHeightAtStation(stat, gID, out height)==true)
            {
                ret.baseValue = height;
                hasValue = true;
            }

            return ret;
        }
    }
    /// <summary>
    /// Gives the distance from the main axis to the secondary axis axisID at the station, with
    /// hasValue taken from getSideAxisDistanceAtStation.
    /// </summary>
    public class GARVOTOR_SecondaryAxis : GARVOTOR_Variable
    {
        public string axisName = "";

        private Guid axisID = Guid.Empty;

        public GARVOTOR_SecondaryAxis()
        { }

        public GARVOTOR_SecondaryAxis(Guid newaxisID, string name)
        {
            axisID = newaxisID;
            axisName = name;
        }

        public override bool isEditible()
        {
            return false;
        }
        public override garvotor_varValue getValAtStat(double stat, out bool hasValue)
        {
            garvotor_varValue ret = new garvotor_varValue();
            hasValue = false;

            hasValue = dynamicCrossProfile._Instance._MainAxis.getSideAxisDistanceAtStation(stat, axisID, out ret.baseValue);
            return ret;
        }
    }

    /// <summary>
    /// Measures the wrapped 3D line against the main axis, filling both baseValue as a distance and
    /// height.
    /// </summary>
    public class GARVOTOR_3DPolyline : GARVOTOR_Variable
    {
        public string lineName = "";
        private torvaRel.CommonDataNamedLine locLine;
        public GARVOTOR_3DPolyline(torvaRel.CommonDataNamedLine newLine)
        {
            locLine = newLine;
        }

        public override bool isEditible()
        {
            return false;
        }
        public override garvotor_varValue getValAtStat(double stat, out bool hasValue)
        {
            garvotor_varValue ret = new garvotor_varValue();
            hasValue = false;

            hasValue = dynamicCrossProfile._Instance._MainAxis.get3DDistanceHeightAtStation(locLine, stat, out ret.baseValue, out ret.height);
            return ret;
        }
    }

    /// <summary>
    /// Finds the track width by the name set in the constructor, looking it up on every call.
    /// </summary>
    public class GARVOTOR_TrackWidth : GARVOTOR_Variable
    {
        private Guid tID = Guid.Empty;
        public GARVOTOR_TrackWidth(string trackName, Guid ID)
        {
            name = trackName;

            tID = ID;
        }

        public string Art
        {
            get { return "Regelvariable"; }
        }

        public string Einheit
        {
            get { return "mm"; }
        }

        public string Typ
        {
            get { return "Regelvariable"; }
        }

        public override bool isEditible()
        {
            return false;
        }

        public override garvotor_varValue getValAtStat(double stat, out bool hasValue)
        {
            garvotor_varValue ret = new garvotor_varValue();
            hasValue = false;
            double dist = 0;
            double height = 0;
            AxisTrackWidthItem.ItemType t = AxisTrackWidthItem.ItemType.isValue;

            AxisTrackWidth tw = dynamicCrossProfile._Instance._MainAxis.getAxisTrackWidthByName(name);
            // When no track width with that name exists, the result keeps distance 0, height 0 and
            // the isValue item type, and hasValue stays false.
            if (tw != null)
            {
                hasValue = tw.getDistanceAndHeightAtStation(dynamicCrossProfile._Instance._MainAxis.ID, stat, out dist, out height, ref t);
            }
            ret.baseValue = dist;
            ret.height = height;
            ret.additionalData = t;

            return ret;
        }
    }

    /// <summary>
    /// Step-wise variable that maps station ranges to reference point names; it does not override
    /// getValAtStat, so callers read it through getRefPointName.
    /// </summary>
    public class GARVOTOR_refPoint : GARVOTOR_Variable
    {
        private List<garvotor_ValuePairString> entryList = new List<garvotor_ValuePairString>();

        public GARVOTOR_refPoint()
        {
        }

        public List<garvotor_ValuePairString> _EntryList
        {
            get { return entryList; }
            set { entryList = value; }
        }

        public override bool isEditible()
        {
            return true;
        }

        public void addEntry(double stat, string refPointName)
        {
            garvotor_ValuePairString ent = new garvotor_ValuePairString();
            ent.startStation = stat;
            ent.pointName = refPointName;

            entryList.Add(ent);
        }

        /// <summary>
        /// Uses the same search as GARVOTOR_valuePairVariable.getValAtStat but without
        /// interpolation: a station between two entries takes the earlier entry's name. Entries (0,
        /// "A") and (50, "B") return "A" at 20, "B" at 50 or beyond, and an empty string with
        /// hasValue false before 0.
        /// </summary>
        public string getRefPointName(double stat, out bool hasValue)
        {
            hasValue = false;

            string ret = "";
            if (_EntryList.Count == 0)
                return ret;

            if (Math.Abs(stat - _EntryList[_EntryList.Count - 1].startStation) < 0.001 || stat > _EntryList[_EntryList.Count - 1].startStation)
            {
                ret = _EntryList[_EntryList.Count - 1].pointName;
                hasValue = true;
            }
            else
            {
                for (int i = 0; i < _EntryList.Count - 1; i++)
                {
                    if (_EntryList[i].startStation == stat)
                    {
                        ret = _EntryList[i].pointName;
                        hasValue = true;
                        break;
                    }
                    if (stat > _EntryList[i].startStation && stat < _EntryList[i + 1].startStation)
                    {
                        ret = _EntryList[i].pointName;
                        hasValue=true;
                        break;
                    }
                }
            }

            return ret;
        }
    }

    /// <summary>
    /// Result of a variable lookup. baseValue holds the main quantity, height is set only by the
    /// 3D-polyline and track-width variables, and additionalData only by the track width, which
    /// stores its item type there.
    /// </summary>
    public class garvotor_varValue
    {
        public garvotor_varValue()
        {}

        public double baseValue;
        public double height;
        public object additionalData;

        public bool is3D = false;
    }
}
