/*
 * Keeps a dynamic cross profile's named construction objects and its horizons consistent while
 * they are added, renamed, loaded, saved and exported. Profile objects live in
 * listConstructionObjects keyed by name, and horizons live in listOfActiveHorizons keyed by their
 * integer code; a missing horizon is created on demand through addNewHorizon. Loading patches the
 * XML file on disk, reads it into a DataSet and rebuilds objects, while saving writes the DataSet
 * with its schema. Export recalculates the profile at each requested station, then separates
 * points with equal y values before handing the result to the main axis.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using static AchsManager.Data;
using DevExpress.Utils.Extensions;
using DevExpress.XtraNavBar;
using TallaZo.Properties;
namespace TallaZo
{
  public sealed partial class dynamicCrossProfile
  {
    /// <summary>
    /// Returns false with messg set by isPointExistingAnywhere when newName is already used.
    /// Otherwise the object is re-keyed by removing and re-adding it under newName. If it is a
    /// point, every construction reference to the old name is rewritten, both in top-level points
    /// and in each macro's points.
    /// </summary>
    public bool renameProfileObjectByName(string name, string newName, out string messg)
    {
          messg = string.Empty;
          // Teste obs ID existiert.
          if (this.isPointExistingAnywhere(newName, out messg))
          {
             return false;
          }
          // Looked up before the dictionary entry is removed, so the same instance is re-added
          // under the new key.
          GARVOTOR_ProfileObject is_ProfileObject = this.listConstructionObjects[name];
          is_ProfileObject._Name = newName;
          this.listConstructionObjects.Remove(name);
          this.listConstructionObjects.Add(newName, is_ProfileObject);
          // Only points can be construction references, so renaming a macro or other object skips
          // the reference rewrite.
          if (is_ProfileObject is GARVOTOR_ProfilePoint)
          {
             foreach (GARVOTOR_ProfileObject is_ProfileObject2 in this.listConstructionObjects.Values)
             {
                if (is_ProfileObject2 is GARVOTOR_ProfilePoint)
                {
                   this.setRefpointNames(name, newName, (GARVOTOR_ProfilePoint)is_ProfileObject2);
                }
                else if (is_ProfileObject2 is GARVOTOR_ProfileMacro)
                {
                   foreach (GARVOTOR_ProfilePoint p in ((GARVOTOR_ProfileMacro)is_ProfileObject2)._DictPoints.Values)
                   {
                      this.setRefpointNames(name, newName, p);
                   }
                }
             }
          }
          return true;
    }

    /// <summary>
    /// Each construction has four reference slots, and every slot holding oldwName is replaced. A
    /// construction that refers to the same point twice therefore has both slots renamed.
    /// </summary>
    private void setRefpointNames(string oldwName, string newName, GARVOTOR_ProfilePoint p)
    {
      foreach (GARVOTOR_ProfileConstruction is_ProfileConstruction in p._Constructions)
      {
        if (is_ProfileConstruction._RefPointName1 == oldwName)
          is_ProfileConstruction._RefPointName1 = newName;
        if (is_ProfileConstruction._RefPointName2 == oldwName)
          is_ProfileConstruction._RefPointName2 = newName;
        if (is_ProfileConstruction._RefPointName3 == oldwName)
          is_ProfileConstruction._RefPointName3 = newName;
        if (is_ProfileConstruction._RefPointName4 == oldwName)
          is_ProfileConstruction._RefPointName4 = newName;
      }
    }

    /// <summary>
    /// Returns true at the first construction of p that has newName in any of its four reference
    /// slots, and false when p has no constructions.
    /// </summary>
    private bool hasRefpointNames(string newName, GARVOTOR_ProfilePoint p)
    {
      foreach (GARVOTOR_ProfileConstruction is_ProfileConstruction in p._Constructions)
      {
        if (is_ProfileConstruction._RefPointName1 == newName)
          return true;
        if (is_ProfileConstruction._RefPointName2 == newName)
          return true;
        if (is_ProfileConstruction._RefPointName3 == newName)
          return true;
        if (is_ProfileConstruction._RefPointName4 == newName)
          return true;
      }
      return false;
    }

    /// <summary>
    /// On a duplicate name it reports an error and returns false. A new ID is drawn only after that
    /// check, so a rejected object does not use up an ID.
    /// </summary>
    public bool addProfileObject(GARVOTOR_ProfileObject p)
    {
          if (this.listConstructionObjects.ContainsKey(p._Name))
          {
             this.addError(Resources.dynamicCrossProfileTool_addProfileObject_ID + p._Name + Resources.dynamicCrossProfileTool_addProfileObject_Namensbereits_vorhanden_, "", "");
             return false;
          }
          p._ID = this.getNewObjectID();
          this.listConstructionObjects.Add(p._Name, p);
          return true;
    }

    /// <summary>
    /// Returns false when addProfilePointByName yields null. Otherwise the pavement, horizon code
    /// and one construction are attached to the new point, in that order.
    /// </summary>
    public bool addPavementPointWithConstruction(GARVOTOR_Pavement p, string pointName, GARVOTOR_profilePointConstrType pointType, GARVOTOR_profileSide side, int horizon, string refPointName1, string refPointName2, string refPointName3, string refPointName4, string val11, string val12, string val21, string val22, string val3, GARVOTOR_profileUnit unit1, GARVOTOR_profileUnit unit2)
    {
          GARVOTOR_ProfilePoint is_ProfilePoint = this.addProfilePointByName(pointName);
          if (is_ProfilePoint == null)
          {
             return false;
          }
          is_ProfilePoint.setPavement(p);
          is_ProfilePoint._HorizonKZ = horizon;
          is_ProfilePoint.addConstructionByRefpointNames(pointType, side, refPointName1, refPointName2, refPointName3, refPointName4, val11, val12, val21, val22, val3, unit1, unit2);
          return true;
    }

    /// <summary>
    /// Same as addPavementPointWithConstruction but without a pavement. The construction is built
    /// from the reference point names, not from point objects, so the referenced points are
    /// resolved by name.
    /// </summary>
    public bool addPointWithConstruction(string pointName, GARVOTOR_profilePointConstrType pointType, GARVOTOR_profileSide side, int horizon, string refPointName1, string refPointName2, string refPointName3, string refPointName4, string val11, string val12, string val21, string val22, string val3, GARVOTOR_profileUnit unit1, GARVOTOR_profileUnit unit2)
    {
          GARVOTOR_ProfilePoint is_ProfilePoint = this.addProfilePointByName(pointName);
          if (is_ProfilePoint == null)
          {
             return false;
          }
          is_ProfilePoint._HorizonKZ = horizon;
          is_ProfilePoint.addConstructionByRefpointNames(pointType, side, refPointName1, refPointName2, refPointName3, refPointName4, val11, val12, val21, val22, val3, unit1, unit2);
          return true;
    }

    /// <summary>
    /// Returns false when makroName is missing or names a non-macro object. Unlike the top-level
    /// point methods, it takes no horizon code and no val3.
    /// </summary>
    public bool addPointToMacro(string makroName, string pointName, GARVOTOR_profilePointConstrType pointType, GARVOTOR_profileSide side, string refPointName1, string refPointName2, string refPointName3, string refPointName4, string val11, string val12, string val21, string val22, GARVOTOR_profileUnit unit1, GARVOTOR_profileUnit unit2)
    {
          if (this.listConstructionObjects.ContainsKey(makroName) && this.listConstructionObjects[makroName] is GARVOTOR_ProfileMacro)
          {
             ((GARVOTOR_ProfileMacro)this.listConstructionObjects[makroName]).addMacroPointWithConstructionByName(pointName, pointType, side, refPointName1, refPointName2, refPointName3, refPointName4, val11, val12, val21, val22, unit1, unit2);
             return true;
          }
          return false;
    }

    /// <summary>
    /// Rejects a horizon whose code is already registered. Before registering, each of its points
    /// is stamped with the horizon's code so the points and the horizon agree.
    /// </summary>
    public bool addHorizon(GARVOTOR_Horizon horizon)
    {
          if (this.listOfActiveHorizons.ContainsKey(horizon._HorizonKZ))
          {
             return false;
          }
          foreach (GARVOTOR_HorizonPoint value in horizon._DictOfHorizonPoints.Values)
          {
             value.horizonKZ = horizon._HorizonKZ;
          }
          this.listOfActiveHorizons.Add(horizon._HorizonKZ, horizon);
          return true;
    }

    /// <summary>
    /// Places a profile point's current y/z in the horizon named by its _HorizonKZ, creating and
    /// registering that horizon first if needed. The returned horizon point is not used further
    /// here.
    /// </summary>
    public void addPointToHorizon(GARVOTOR_ProfilePoint profilePoint, bool isSlope)
    {
          GARVOTOR_Horizon tempHorizon = null;
          if (!this.listOfActiveHorizons.ContainsKey(profilePoint._HorizonKZ))
          {
             this.addNewHorizon(ref tempHorizon, profilePoint._HorizonKZ);
          }
          else
          {
             tempHorizon = this.listOfActiveHorizons[profilePoint._HorizonKZ];
          }
          // The point is added as a construction-type horizon point carrying its slope and
          // track-width flags. The last argument is passed as false.
          GARVOTOR_HorizonPoint garvotor_HorizonPoint = tempHorizon.addPoint(profilePoint._Y, profilePoint._Z, profilePoint._Name, GARVOTOR_horizonPointType.construction, profilePoint.hasSolpe, profilePoint.slope, profilePoint.hasTrackWidth, isSlope, false);
    }

    /// <summary>
    /// Same lookup-or-create as addPointToHorizon, for a secondary point, with the slope flag
    /// passed through.
    /// </summary>
    public void addSecondaryPointToHorizon(GARVOTOR_secondaryPoint p, bool isSlope)
    {
          GARVOTOR_Horizon tempHorizon = null;
          if (this.listOfActiveHorizons.ContainsKey(p.horizonKZ))
          {
             tempHorizon = this.listOfActiveHorizons[p.horizonKZ];
          }
          else
          {
             this.addNewHorizon(ref tempHorizon, p.horizonKZ);
          }
          tempHorizon.addSecondaryPoint(p._Y, p._Z, p._PointName, GARVOTOR_horizonPointType.construction, isSlope);
    }

    /// <summary>
    /// Overload without the slope flag, so the horizon's own addSecondaryPoint default applies.
    /// </summary>
    public void addSecondaryPointToHorizon(GARVOTOR_secondaryPoint p)
    {
          GARVOTOR_Horizon tempHorizon = null;
          if (this.listOfActiveHorizons.ContainsKey(p.horizonKZ))
          {
             tempHorizon = this.listOfActiveHorizons[p.horizonKZ];
          }
          else
          {
             this.addNewHorizon(ref tempHorizon, p.horizonKZ);
          }
          tempHorizon.addSecondaryPoint(p._Y, p._Z, p._PointName, GARVOTOR_horizonPointType.construction);
    }

    /// <summary>
    /// Creates a horizon for code kz and fills its color, name and type from the horizonTools
    /// instance. It registers the horizon and hands it back through the ref parameter. Every caller
    /// checks that kz is absent first.
    /// </summary>
    private void addNewHorizon(ref GARVOTOR_Horizon tempHorizon, int kz)
    {
          tempHorizon = new GARVOTOR_Horizon();
          tempHorizon._HorizonKZ = kz;
          tempHorizon._HorizonColor = horizonTools._Instance.getHorizonColorByKZ(kz);
          tempHorizon.HorizonName = horizonTools._Instance.getHorizonNameAsStringByKZ(kz);
          tempHorizon._Type = horizonTools._Instance.getHorizonTypeByKZ(kz);
          this.listOfActiveHorizons.Add(kz, tempHorizon);
    }

    /// <summary>
    /// Axis stations are initialized first, and any message from that goes into errMessg. Any
    /// exception during file access or parsing returns false with the exception text. A failure in
    /// iniDynamicVaribles is only recorded through addError, and the method still returns true.
    /// </summary>
    public bool loadDynamicCrossProfileFromFile(string fileName, out string errMessg)
    {
          errMessg = string.Empty;
          this.iniAxisStaions(ref errMessg);
          try
          {
             DataSet ds = new DataSet();
             string text = File.ReadAllText(fileName);
             // Each pass replaces the first remaining occurrence. It keeps that occurrence's first
             // character, removes the next 42 characters and inserts the second resource string in
             // their place. The loop ends once no occurrence is left.
             while (text.Contains(Resources.dynamicCrossProfileTool__16_44__1))
             {
                      int startIndex = text.IndexOf(Resources.dynamicCrossProfileTool__16_44__1);
                      text = text.Remove(startIndex + 1, 42);
                      text = text.Insert(startIndex + 1, Resources.dynamicCrossProfileTool__12_27__);
             }
             // The patched text is written back over the source file, because ReadXml then reads
             // from the file name rather than from the string.
             File.WriteAllText(fileName, text);
             ds.ReadXml(fileName, XmlReadMode.ReadSchema);
             // A file lacking this column in the point table gets it added as a string column, so
             // the row readers can access it.
             if (!ds.Tables[Resources.dynamicCrossProfileTool_loadedObjects_Punkt].Columns.Contains(Resources.dynamicCrossProfileTool__20_25__))
             {
                   ds.Tables[Resources.dynamicCrossProfileTool_loadedObjects_Punkt].Columns.Add(Resources.dynamicCrossProfileTool__20_25__, typeof(string));
             }
             this.loadFromDataSetToObjects(ds);
             this.filltempList(false);
             // The sort check only looks for an object with _SortIndex 0. For example, indexes 0,
             // 1 and 2 skip the sort, while 3, 4 and 5 leave flag true and trigger
             // sortProfileObjects.
             bool flag = true;
             int num_SortIndex = 0;
             foreach (GARVOTOR_ProfileObject is_ProfileObject in this.tempList)
             {
                      if (is_ProfileObject._SortIndex == num_SortIndex)
                      {
                       flag = false;
                       break;
                      }
             }
             if (flag)
             {
               this.sortProfileObjects();
             }
             if (!this.iniDynamicVaribles(ref errMessg))
             {
               this.addError(errMessg, "", Resources.dynamicCrossProfileTool_loadedObjects_);
             }
          }
          catch (Exception ex)
          {
             errMessg = ex.Message;
             return false;
          }
          return true;
    }

    /// <summary>
    /// startIndex must be at least 1 because each step compares a point with its predecessor. Only
    /// exactly equal y values count as vertical. Single mode moves one point up by 0.001. Otherwise
    /// that point and all points after it move, so for y = 1, 1, 1 single mode gives 1, 1.001, 1
    /// and block mode gives 1, 1.001, 1.002.
    /// </summary>
    public void shiftVerticalPointsRecursive(List<GARVOTOR_HorizonPoint> pointList, int startIndex, bool isShiftSingle)
    {
          int index = startIndex;
          while (index < pointList.Count)
          {
             if (pointList[index - 1].y == pointList[index].y)
             {
                      if (isShiftSingle)
                      {
                        pointList[index].y += 0.001;
                        // The recursion restarts at the shifted point to recheck it against its
                        // predecessor. The outer loop then continues from the same index.
                        this.shiftVerticalPointsRecursive(pointList, index, isShiftSingle);
                      }
                      else
                      {
                        for (int index2 = index; index2 < pointList.Count; index2++)
                        {
                            pointList[index2].y += 0.001;
                        }
                        this.shiftVerticalPointsRecursive(pointList, index, isShiftSingle);
                      }
             }
             index++;
          }
    }

    /// <summary>
    /// For each station, activeStation is set and calculate is run before the horizons are read, so
    /// the exported points belong to that station. Horizon codes not currently active are skipped.
    /// Any exception returns false with its message.
    /// </summary>
    public bool saveHorizonsToEasyQP(List<double> stationListExport, List<int> horizonList, bool isOverride, bool isOverrideCB, bool isSingleShift, out string errorMessage)
    {
          errorMessage = string.Empty;
          try
          {
             List<ExportQPStation> list = new List<ExportQPStation>();
             foreach (double station in stationListExport)
             {
                      this.activeStation = station;
                      this.calculate();
                      ExportQPStation exportQPStation = new ExportQPStation();
                      exportQPStation.StationValue = station;
                      foreach (int horizonKZ in horizonList)
                      {
                        if (this.listOfActiveHorizons.ContainsKey(horizonKZ))
                        {
                           GARVOTOR_Horizon is_Horizon = this.listOfActiveHorizons[horizonKZ];
                           ExportQPHorizon exportQPHorizon = new ExportQPHorizon();
                           exportQPHorizon.HorizonKZ = horizonKZ;
                           // The shift changes the horizon's sorted point list in place before its
                           // points are copied into the export objects.
                           this.shiftVerticalPointsRecursive(is_Horizon._ListOfHorizonPointsSortet, 1, isSingleShift);
                           foreach (GARVOTOR_HorizonPoint is_HorizonPoint in is_Horizon._ListOfHorizonPointsSortet)
                           {
                              ExportQPPoint item = new ExportQPPoint(is_HorizonPoint.name, is_HorizonPoint.y, is_HorizonPoint.z);
                              exportQPHorizon.PointList.Add(item);
                           }
                           exportQPStation.HorizonList.Add(exportQPHorizon);
                        }
                      }
                      list.Add(exportQPStation);
             }
             // All stations are passed in one call, together with the two override flags. The last
             // argument is passed as false.
             this.mainAxis.exportDataToQP(list, isOverride, isOverrideCB, false);
          }
          catch (Exception ex)
          {
             errorMessage = ex.Message;
             return false;
          }
          return true;
    }

    /// <summary>
    /// The schema is written along with the data, which lets loadDynamicCrossProfileFromFile read
    /// it back with XmlReadMode.ReadSchema. Any exception returns false with its message.
    /// </summary>
    public bool saveDynamicCrossProfileToFile(string fileName, out string errMessg)
    {
          errMessg = string.Empty;
          try
          {
            DataSet ds = this.saveObjectsToDataSet();
            ds.WriteXml(fileName, XmlWriteMode.WriteSchema);
            return true;
          }
          catch (Exception ex)
          {
            errMessg = ex.Message;
            return false;
          }
    }

    /// <summary>
    /// Conditions and variables read here are added to this profile itself, and only the point rows
    /// go into the returned macro. The condition and variable tables are optional, but the point
    /// table must exist.
    /// </summary>
    private GARVOTOR_ProfileMacro getSingelMacroFromDataSet(DataSet ds)
    {
          GARVOTOR_ProfileMacro is_ProfileMacro = new GARVOTOR_ProfileMacro();
          if (ds.Tables.Contains("condition"))
          {
             for (int index = 0; index < ds.Tables["condition"].Rows.Count; index++)
             {
                      GARVOTOR_profileCondition condition = this.getConditionFromRow(ds, ds.Tables["condition"].Rows[index]);
                      this.addCondition(condition);
             }
          }
          int index2 = 0;
          while (index2 < ds.Tables[Resources.dynamicCrossProfileTool_loadedObjects_Punkt].Rows.Count)
          {
             GARVOTOR_ProfilePoint profilePointFromRow = this.getProfilePointFromRow(ds, ds.Tables[Resources.dynamicCrossProfileTool_loadedObjects_Punkt].Rows[index2]);
             is_ProfileMacro.addMacroPoint(profilePointFromRow);
             index2++;
          }
          string text = string.Empty;
          if (ds.Tables.Contains(Resources.profileManagerV2_actuatePlugin_Variablen))
          {
             for (int index3 = 0; index3 < ds.Tables[Resources.profileManagerV2_actuatePlugin_Variablen].Rows.Count; index3++)
             {
                // These are direct casts of the boxed cell values, so each column must already
                // hold the matching type. For example, a value1 cell that is not stored as a
                // double makes the (double) unboxing throw InvalidCastException.
                displacementType displacementType = (displacementType)ds.Tables[Resources.profileManagerV2_actuatePlugin_Variablen].Rows[index3][Resources.dynamicCrossProfileTool_loadedObjects];
                // The message from addVariableWithValue is overwritten on each row and never read.
                this.addVariableWithValue(ds.Tables[Resources.profileManagerV2_actuatePlugin_Variablen].Rows[index3]["name"].ToString(), (varUnit)ds.Tables[Resources.profileManagerV2_actuatePlugin_Variablen].Rows[index3]["unit"], (valPairType)ds.Tables[Resources.profileManagerV2_actuatePlugin_Variablen].Rows[index3][Resources.dynamicCrossProfileTool__17_108_], (double)ds.Tables[Resources.profileManagerV2_actuatePlugin_Variablen].Rows[index3]["value1"], (double)ds.Tables[Resources.profileManagerV2_actuatePlugin_Variablen].Rows[index3]["value2"], displacementType, out text);
             }
          }
          return is_ProfileMacro;
    }
  }
}
