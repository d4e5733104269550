/*
 * Serializes the profile's in-memory model into a DataSet of related tables: stations, value-pair
 * variables, conditions, pavements with layers and slopes, construction points and macros with
 * their station ranges and horizons, 3D component macros, and one row of profile-wide settings.
 * saveObjectsToDataSet drives the export: it calls iniDataSet to build the table layout, then
 * hands row creation to helpers such as addProfilePointToDataSet and addValuePairToDataSet.
 * addMacroObjectToTable writes a single macro with the same row shapes, but checks first that each
 * table exists. Rows are linked by IDs: range and inner-point rows carry the owning macro's _ID,
 * and 3D sub-objects carry the running 3D counter. checkForMultipleTableEntries works on the model
 * only, dropping repeated station ranges in place, and saving also changes the model by
 * renumbering every construction object's _SortIndex.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraBars.Docking2010.Views.Widget;
using DevExpress.XtraEditors;
using zendaZa;
using solvino;
using braleMex;
using veltaNia;
using fennoNor;
using Microsoft.VisualBasic;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace TallaZo
{
    public sealed partial class dynamicCrossProfile

    {
        #region "Private Methods"

        /// <summary>
        /// Writes one macro into an existing DataSet: a header row, one row per station range, then
        /// each inner point through addProfilePointToDataSet plus a horizon row for any horizon key
        /// not yet stored. Each table step is skipped when the DataSet has no table under that
        /// name, because the DataTableCollection string indexer returns null for an unknown name
        /// instead of throwing. The point loop runs regardless of those checks.
        /// </summary>
        private void addMacroObjectToTable(GARVOTOR_ProfileMacro macroToSave, DataSet ds)
        {
            DataRow newRow;

            // Only the macro's ID and name are set on this header row; saveObjectsToDataSet also
            // writes _SortIndex when it writes a macro header.
            if (ds.Tables[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(8719)] != null)
            {
                newRow = ds.Tables[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(8719)].NewRow();
                newRow[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(96348)] = macroToSave._ID;
                newRow[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(52090)] = macroToSave._Name;
                ds.Tables[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(8719)].Rows.Add(newRow);
            }

            if (ds.Tables[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(66835)] != null)
            {
                // The column is created on demand with type Int16 when the range table lacks it.
                // The macro _ID written into it on each range row must therefore fit in
                // -32768..32767 for the DataRow conversion to succeed.
                if (!ds.Tables[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(66835)].Columns.Contains(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(96442)))
                {
                    DataColumn dc = ds.Tables[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(66835)].Columns.Add(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(96442), typeof(Int16));
                }

                foreach (GARVOTOR_PointStationRange range in macroToSave._ListOfPointStationRanges)
                {
                    newRow = ds.Tables[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(66835)].NewRow();
                    // The row ID is the row count before this row is added, so IDs run 0, 1, 2 in
                    // insertion order across everything already in the table; with 4 rows present,
                    // the new row gets 4.
                    newRow[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(96348)] = ds.Tables[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(66835)].Rows.Count;
                    newRow[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(97436)] = macroToSave._ID;
                    newRow[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(96442)] = macroToSave._ID;
                    newRow[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(97453)] = -1;
                    newRow[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(97484)] = range.startStation;
                    newRow[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(97503)] = range.endStation;

                    ds.Tables[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(66835)].Rows.Add(newRow);
                }

            }

            // Every inner point is written with the macro's _ID so its row can be tied back to
            // this macro; the dictionary's value order decides the row order.
            foreach (GARVOTOR_ProfilePoint point in macroToSave._DictPoints.Values)
            {
                addProfilePointToDataSet(ds, point, macroToSave._ID);
                if (ds.Tables[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(72346)] != null) { 
                    // The Select filter wraps the point's _HorizonKZ in two looked-up strings. An
                    // empty result means no row for that key exists yet, so each distinct horizon
                    // gets exactly one row; three points sharing one key add a single horizon row.
                    if(ds.Tables[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(72346)].Select(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(97518) + point._HorizonKZ.ToString() + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(3208)).Length == 0)
                {
                    
                        newRow = ds.Tables[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(72346)].NewRow();
                        newRow[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(54953)] = point._HorizonKZ; //Horizon Kurzzeichen
                    // Name and color are filled only when the key is found in
                    // _ListOfActiveHorizons; otherwise the row is added carrying just the key,
                    // with the other columns left unset.
                    if (_ListOfActiveHorizons.Keys.Contains(point._HorizonKZ))
                    {
                        newRow[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(52090)] = _ListOfActiveHorizons[point._HorizonKZ].HorizonName; //Horizont Name 
                        newRow[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(55006)] = _ListOfActiveHorizons[point._HorizonKZ]._HorizonColor; //Horizont Color
                    }
                    ds.Tables[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(72346)].Rows.Add(newRow);
                }
                }
            }
        }

        /// <summary>
        /// Removes repeated station ranges from the model in place, keeping the first occurrence of
        /// each, and writes nothing to a DataSet. Plain ranges count as repeated when start and end
        /// both match; construction ranges must also match in construction. It covers each object's
        /// own ranges, a point's construction ranges and, for a macro, both lists of every inner
        /// point.
        /// </summary>
        public void checkForMultipleTableEntries()
        {
            //Check for doubled Entries in Ranges and remove them exmaple: varWidth 0=15 band 0=20
            foreach (GARVOTOR_ProfileObject oneObject in listConstructionObjects.Values)
            {
                // Pairwise scan: i picks a kept range and y looks at every later one, with Count
                // re-read on each pass so the bounds follow the shrinking list. For ranges (0,15),
                // (0,15), (0,20): at i=0, y=1 matches and is removed, leaving (0,15), (0,20). Then
                // y-- plus the loop's y++ rechecks index 1, which now holds (0,20).
                for (int i = 0; i < oneObject._ListOfPointStationRanges.Count - 1; i++)
                {
                    for (int y = i + 1; y < oneObject._ListOfPointStationRanges.Count; y++)
                    {
                        if (oneObject._ListOfPointStationRanges[i].endStation == oneObject._ListOfPointStationRanges[y].endStation)
                        {
                            if (oneObject._ListOfPointStationRanges[i].startStation == oneObject._ListOfPointStationRanges[y].startStation)
                            {
                                oneObject._ListOfPointStationRanges.RemoveAt(y);
                                // Stepping y back is needed because RemoveAt shifts the next
                                // element into index y; without it that element would be skipped
                                // and a third copy of the same range could survive.
                                y--;
                            }
                        }
                    }//end for seconder point
                }//end for first point

                // GetType().Equals is an exact type test, so an instance of a class derived from
                // GARVOTOR_ProfilePoint does not enter this branch.
                if (oneObject.GetType().Equals(typeof(GARVOTOR_ProfilePoint)))
                {
                    GARVOTOR_ProfilePoint currentPoint = ((GARVOTOR_ProfilePoint)oneObject);
                    for (int i = 0; i < currentPoint._ListOfConstructionStationRanges.Count - 1; i++)
                    {
                        for (int y = i + 1; y < currentPoint._ListOfConstructionStationRanges.Count; y++)
                        {
                            if (currentPoint._ListOfConstructionStationRanges[i].endStation == currentPoint._ListOfConstructionStationRanges[y].endStation)
                            {
                                if (currentPoint._ListOfConstructionStationRanges[i].startStation == currentPoint._ListOfConstructionStationRanges[y].startStation)
                                {
                                    // All three fields must match before one entry is dropped, so
                                    // the same station span with different constructions keeps
                                    // both entries.
                                    if (currentPoint._ListOfConstructionStationRanges[i].construction == currentPoint._ListOfConstructionStationRanges[y].construction)
                                    {
                                        currentPoint._ListOfConstructionStationRanges.RemoveAt(y);
                                        y--;
                                    }

                                }
                            }
                        }//end for seconder point
                    }//end for first point
                }//end if for point
                // A macro's own ranges were already handled by the first loop; here each inner
                // point in _DictPoints gets both of its lists cleaned with the same rules, editing
                // those point objects directly.
                if (oneObject.GetType().Equals(typeof(GARVOTOR_ProfileMacro)))
                {
                    foreach (GARVOTOR_ProfilePoint curPoint in ((GARVOTOR_ProfileMacro)oneObject)._DictPoints.Values)
                    {
                        for (int i = 0; i < curPoint._ListOfPointStationRanges.Count - 1; i++)
                        {
                            for (int y = i + 1; y < curPoint._ListOfPointStationRanges.Count; y++)
                            {
                                if (curPoint._ListOfPointStationRanges[i].endStation == curPoint._ListOfPointStationRanges[y].endStation)
                                {
                                    if (curPoint._ListOfPointStationRanges[i].startStation == curPoint._ListOfPointStationRanges[y].startStation)
                                    {
                                        curPoint._ListOfPointStationRanges.RemoveAt(y);
                                        y--;
                                    }
                                }
                            }//end for seconder point
                        }//end for first point

                        for (int i = 0; i < curPoint._ListOfConstructionStationRanges.Count - 1; i++)
                        {
                            for (int y = i + 1; y < curPoint._ListOfConstructionStationRanges.Count; y++)
                            {
                                if (curPoint._ListOfConstructionStationRanges[i].endStation == curPoint._ListOfConstructionStationRanges[y].endStation)
                                {
                                    if (curPoint._ListOfConstructionStationRanges[i].startStation == curPoint._ListOfConstructionStationRanges[y].startStation)
                                    {
                                        if (curPoint._ListOfConstructionStationRanges[i].construction == curPoint._ListOfConstructionStationRanges[y].construction)
                                        {
                                            curPoint._ListOfConstructionStationRanges.RemoveAt(y);
                                            y--;
                                        }
                                    }
                                }
                            }//end for seconder point
                        }//end for first point
                    }//end foreach in points                   
                }//end if for macro
            }//end foreach in construction objects
        }

        /// <summary>
        /// Builds a fresh DataSet from the whole profile model. If iniDataSet does not return true,
        /// no rows are written and the empty DataSet is still returned. Tables are filled in this
        /// order: stations, value-pair variables, conditions, pavements, construction objects, 3D
        /// macros, the settings row, and last the horizon user-definition table.
        /// </summary>
        private DataSet saveObjectsToDataSet()
        {
            DataSet ds = new DataSet();
            if (iniDataSet(ds) == true)
            {

                DataRow newRow;
                // stationList may be null, in which case no station rows are written.
                // listUserVars, listOfConditions, pavements, _ListConstructionObjects and
                // listMacros3D are enumerated directly, so they must be non-null.
                if (stationList != null)
                {
                    foreach (profileStation curStation in stationList)
                    {
                        addStationToDataSet(ds, curStation);
                    }
                }

                foreach (GARVOTOR_Variable curVar in listUserVars)
                {
                    // Only variables whose runtime type is exactly GARVOTOR_valuePairVariable are
                    // saved: one variable row, then one row per entry in _EntryList keyed by the
                    // variable's name. Other variable types are skipped.
                    if (curVar.GetType() == typeof(GARVOTOR_valuePairVariable))
                    {
                        addVariableToDataSet(ds, curVar, A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(96811));
                        foreach (garvotor_ValuePair pair in ((GARVOTOR_valuePairVariable)curVar)._EntryList)
                        {
                            addValuePairToDataSet(ds, curVar.name, pair);
                        }
                    }//end if table type
                }//end foreach



                // One row per condition, copying its fields column by column into a table that is
                // indexed without a null check, so iniDataSet must have created it.
                foreach (GARVOTOR_profileCondition cond in listOfConditions) //add the profile conditions to the profile data
                {
                    newRow = ds.Tables[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(96276)].NewRow();
                    newRow[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(96348)] = cond._ID;
                    newRow[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(96362)] = cond._Name;
                    newRow[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(96353)] = cond._Type;
                    newRow[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(14047)] = cond._CondOperator;
                    newRow[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(96371)] = cond._Point1;
                    newRow[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(96384)] = cond._Point2;

                    newRow[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(96297)] = cond._Variable1;
                    newRow[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(96316)] = cond._Variable2;
                    newRow[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(96397)] = cond._HorizonKZ;
                    newRow[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(96416)] = cond._SlopeVal;
                    newRow[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(96433)] = cond._Unit;

                    newRow[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(96335)] = cond._Value1;
                    ds.Tables[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(96276)].Rows.Add(newRow);
                }


                // Each pavement is written first, then all its layers, then slope variables chosen
                // by exact runtime type: a GARVOTOR_mainPavement contributes left and right
                // slopes, a GARVOTOR_secondaryPavement its single slope, and any other type none.
                foreach (GARVOTOR_Pavement curPav in pavements) {
                    addPavementToDataSet(ds, curPav);
                    foreach (GARVOTOR_PavementLayer curLayer in curPav._LayerList)
                    {
                        addPavementLayerToDataSet(ds, curLayer);
                    }
                    if(curPav.GetType() == typeof(GARVOTOR_mainPavement))
                    {
                        GARVOTOR_mainPavement mainPav = (GARVOTOR_mainPavement)curPav;
                        // Slope variables pass the pavement's name as the third argument, where
                        // user variables pass a fixed looked-up string; their entries are keyed by
                        // the slope variable's own name.
                        addVariableToDataSet(ds, mainPav._LeftSlope, mainPav._PavementName);
                        foreach (garvotor_ValuePair pair in mainPav._LeftSlope._EntryList)
                        {
                            addValuePairToDataSet(ds, mainPav._LeftSlope.name, pair);
                        }
                        addVariableToDataSet(ds, mainPav._RightSlope, mainPav._PavementName);
                        foreach (garvotor_ValuePair pair in mainPav._RightSlope._EntryList)
                        {
                            addValuePairToDataSet(ds, mainPav._RightSlope.name, pair);
                        }
                    }//end if mainPavement
                    if (curPav.GetType() == typeof(GARVOTOR_secondaryPavement))
                    {
                        GARVOTOR_secondaryPavement secPav = (GARVOTOR_secondaryPavement)curPav;
                        addVariableToDataSet(ds, secPav._PavementSlope, secPav._PavementName);
                        foreach (garvotor_ValuePair pair in secPav._PavementSlope._EntryList)
                        {
                            addValuePairToDataSet(ds, secPav._PavementSlope.name, pair);
                        }
                    }//end if secondary pavement

                }//end foreach in pavements


                // Sort indexes are renumbered from 1 in the enumeration order of
                // _ListConstructionObjects.Values, so three objects get 1, 2 and 3 whatever they
                // held before. This changes the live objects, so saving alters the model too.
                int tempSIndex = 1;

                foreach (GARVOTOR_ProfileObject pObj in _ListConstructionObjects.Values)
                {
                    pObj._SortIndex = tempSIndex; //reset old indices
                    tempSIndex++;

                    // Points and macros are matched by exact type; an object of any other runtime
                    // type still receives a sort index but writes no rows.
                    if (pObj.GetType() == typeof(GARVOTOR_ProfilePoint))
                    {
                        addProfilePointToDataSet(ds, (GARVOTOR_ProfilePoint)pObj);
                    }
                    // A macro produces a header row including its new _SortIndex, one range row
                    // per station range, and one row per inner point with the macro's _ID, plus a
                    // horizon row for each horizon key not yet stored.
                    if (pObj.GetType() == typeof(GARVOTOR_ProfileMacro))
                    {
                        newRow = ds.Tables[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(8719)].NewRow();
                        newRow[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(96348)] = pObj._ID;
                        newRow[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(52090)] = pObj._Name;
                        newRow[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(96464)] = pObj._SortIndex;
                        ds.Tables[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(8719)].Rows.Add(newRow);

                        foreach (GARVOTOR_PointStationRange range in pObj._ListOfPointStationRanges)
                        {
                            newRow = ds.Tables[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(66835)].NewRow();
                            // As in addMacroObjectToTable, the range ID is the row count before
                            // insertion, so IDs are 0-based and keep counting across all macros;
                            // after two macros with two ranges each, the next range gets ID 4.
                            newRow[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(96348)] = ds.Tables[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(66835)].Rows.Count;
                            newRow[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(97436)] = -1; //Block Point = -1
                            newRow[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(96442)] = pObj._ID;
                            newRow[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(97453)] = -1;//BlockInnerPoint=-1
                            newRow[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(97484)] = range.startStation;
                            newRow[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(97503)] = range.endStation;
                            ds.Tables[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(66835)].Rows.Add(newRow);
                        }
                        foreach (GARVOTOR_ProfilePoint point in ((GARVOTOR_ProfileMacro)pObj)._DictPoints.Values)
                        {
                            addProfilePointToDataSet(ds, point, pObj._ID);

                            
                            //ADD Horizons
                            if (ds.Tables[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(72346)].Select(A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(97518) + point._HorizonKZ.ToString() + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(3208)).Length == 0)
                            {
                                newRow = ds.Tables[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(72346)].NewRow();
                                newRow[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(54953)] = point._HorizonKZ; //Horizon Kurzzeichen
                                if (_ListOfActiveHorizons.Keys.Contains(point._HorizonKZ))
                                {
                                    newRow[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(52090)] = _ListOfActiveHorizons[point._HorizonKZ].HorizonName; //Horizont Name 
                                    newRow[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(55006)] = _ListOfActiveHorizons[point._HorizonKZ]._HorizonColor; //Horizont Color
                                }
                                ds.Tables[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(72346)].Rows.Add(newRow);
                            }




                        }//end for point for point table
                    }//end Macro


                }//end for points and construction table














                // Add 3d Objects to Table


                int counter3D = 1;
                // counter3D starts at 1 and numbers each 3D component macro. The same number goes
                // into the header row and into addObjectsToDataset so sub-object rows can be
                // matched to that header. It is incremented only after both, so a macro and its
                // sub-objects share one value.
                foreach (componentMacroConnector cMacro in listMacros3D)
                {
                    newRow = ds.Tables[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(96826)].NewRow();
                    newRow[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(96860)] = counter3D;
                    newRow[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(96841)] = cMacro._ComponentMacro._Name;
                    newRow[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(96881)] = cMacro._RefPointName;

                    ds.Tables[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(96826)].Rows.Add(newRow);

                    //add subObjects to the dataset
                    cMacro._ComponentMacro.addObjectsToDataset(ds, counter3D);
                    counter3D++;
                }
                // End 3D Objects
                if (ds.Tables[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(96906)].Rows.Count == 0)
                {
                    // The settings table is used as a single row: one empty row is added if
                    // iniDataSet left it empty, so Rows[0] below always exists. If rows are
                    // already present, only the first is overwritten.
                    ds.Tables[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(96906)].Rows.Add(ds.Tables[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(96906)].NewRow());
                }
                ds.Tables[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(96906)].Rows[0][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(96949)] = breiteLinks;
                ds.Tables[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(96906)].Rows[0][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(96984)] = breiteRechts;
                ds.Tables[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(96906)].Rows[0][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(97124)] = textSizeSaved;
                // The main-axis Guid is stored in its string form.
                ds.Tables[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(96906)].Rows[0][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(96921)] = _MainAxisGuid.ToString();
                ds.Tables[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(96906)].Rows[0][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(96934)] = _Abschnittsnummer;
                // This column receives a fixed looked-up string rather than a field value.
                ds.Tables[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(96906)].Rows[0][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(97531)] = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(82261);
                ds.Tables[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(96906)].Rows[0][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(97021)] = isOutsourced;
                ds.Tables[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(96906)].Rows[0][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(97046)] = outsourcedLocationX;
                ds.Tables[A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(96906)].Rows[0][A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(97085)] = outsourcedLocationY;

                // Added last, after every row above is written. DataTableCollection.Add throws if
                // the table already belongs to another DataSet or if a table with the same name is
                // already present. The table returned by getHorizonUserDefinition must therefore
                // be unattached and uniquely named.
                ds.Tables.Add(horizonTools._Instance.getHorizonUserDefinition());
            }


            return ds;
        }

        #endregion

    }//end class
}//end namespace
