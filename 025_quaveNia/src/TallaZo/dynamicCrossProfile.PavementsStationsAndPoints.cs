/*
 * Manages the pieces of one dynamic cross profile: pavements, the profile stations with their
 * topsoil thickness, the construction objects (single points and macros holding their own points)
 * and the drawing of the active station. Pavements sit in the `pavements` list and are found by
 * their first matching name. Stations sit in `stationList`, and the interpolation and neighbour
 * lookups assume that list is sorted by station. Construction objects are keyed by name in
 * `listConstructionObjects` and get IDs from `getNewObjectID`. Several lookups report a miss
 * through `addError` and return null or -1 rather than throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using System.Runtime.CompilerServices;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;

using lorlaZa;
using veltaNia;


using veltaNia;
using talneRa;
using solvino;


namespace TallaZo
{
    public sealed partial class  dynamicCrossProfile  
                         

    {
    
        #region public methods

        /// <summary>
        /// Builds a main pavement and sets its reference points against the axis horizon. It adds a
        /// layer only when a layer name is given and registers both slopes as pavement variables.
        /// Unless the planum type is `ohne`, it fills the first planum construction. The pavement
        /// is stored before the planum is linked back to it. The constructor receives
        /// `isNewPavement`, while the track setup at the end is governed by `isNewPavment`.
        /// </summary>
        public  void addMainPavement(string pavementName, string axisPoint, string startPoint, string endpoint
            ,string layerName, double thickness, int kzID, GARVOTOR_planumType planumType, 
            double minSlope, double kinkSlope, double kinkDist, double thicknessPlanum
            , bool isNewPavment, string leftTrackName, string rightTrackName, bool isNewPavement)
        {
            // The pavement starts out knowing both track names and the new-pavement flag; its name
            // is set right after.
            GARVOTOR_mainPavement newPavement = new GARVOTOR_mainPavement(leftTrackName, rightTrackName, isNewPavement);

            newPavement._PavementName = pavementName;

            // An empty layer name means no layer: the flag goes to `setRefPoints`, and the same
            // empty-string test guards `addlayer` below.
            bool addLayer = true;

            if (layerName == "") addLayer = false;
               


            // Reference points are resolved against the KZ that `horizonTools` returns for the
            // axis horizon type, using the start, end and axis point names.
            newPavement.setRefPoints(horizonTools._Instance.getHorizonKZbyType( zendeRa.lineSegment.GARVOTOR_horizonType.axis),
                startPoint, endpoint, axisPoint, addLayer);
           
            if (layerName != "")  newPavement.addlayer(layerName, thickness, kzID);

            string messg;
            // Both slope objects are registered as pavement variables before the pavement joins
            // the list; the out message is not read here.
            this.addPavementVariable(newPavement._LeftSlope, out messg);
            bool res = this.addPavementVariable(newPavement._RightSlope, out messg);



            // Planumplanumbestimmung
            if (planumType != GARVOTOR_planumType.ohne)
            {
                // The first planum construction takes the start and end points as its two
                // references. Value1 to Value4 hold kink distance, planum thickness, minimum slope
                // and kink slope as text. `ToString()` without a format uses the current culture,
                // so 0.5 may be written as "0,5".
                newPavement._Planum._Constructions[0]._RefPointName1 = startPoint;
                newPavement._Planum._Constructions[0]._RefPointName2 = endpoint;
                newPavement._Planum._Constructions[0]._Value1 = kinkDist.ToString();
                newPavement._Planum._Constructions[0]._Value2 = thicknessPlanum.ToString();
                newPavement._Planum._Constructions[0]._Value3 = minSlope.ToString();
                newPavement._Planum._Constructions[0]._Value4 = kinkSlope.ToString();              
            }
            // The pavement is appended first, and only then does its planum get the back reference
            // through `setPavement`.
            pavements.Add(newPavement);

            newPavement._Planum.setPavement(newPavement); 
          
            // when by Editing, not message
            if (isNewPavment) 
            {
                // For a new pavement, an empty track name on a side adds a default track with the
                // value 3.25. A given name is written onto that side's width object instead.
                if (leftTrackName == "")
                { this.addTrack(garvotor_ModuleVariables.LT_EXT_1, 3.25); }
                else newPavement._LeftWidth.name = leftTrackName;
                if (rightTrackName == "")
                { bool tmbl = this.addTrack(garvotor_ModuleVariables.L_EXT_2, 3.25); }
                else newPavement._RightWidth.name = rightTrackName;
                               
                           };
        }

        /// <summary>
        /// Linear search over `pavements`. With duplicate names the first one wins, and an unknown
        /// name yields null.
        /// </summary>
        public GARVOTOR_Pavement getPavementByName(string pavementName)
        {
            foreach (GARVOTOR_Pavement pv in pavements)
            {
                if (pv._PavementName == pavementName)
                {
                    return pv;
                }
            }
            return null;
        }

        /// <summary>
        /// Finds the index of the first pavement with the given name and adds the layer to it. It
        /// returns false and changes nothing when no pavement matches.
        /// </summary>
        public bool addLayerToPavementByName(string pavementName, string layerName, double thickness, int kzID)
        {
            int index = 0;
            bool isExisting = false;
            foreach (GARVOTOR_Pavement pv in pavements)
            { 
                if (pv._PavementName == pavementName)
                {
                    isExisting = true;
                    break;
                }
                // The index advances only for non-matching items, and the loop breaks on a match,
                // so afterwards `index` points at the match.
                index++;            
            }
            if (isExisting)
            {
                pavements[index].addlayer(layerName, thickness, kzID);
            }
            return isExisting;
        }

        /// <summary>
        /// Removes only the first pavement with the given name and returns whether one was found.
        /// </summary>
        public bool deletePavementByName(string pavementName)
        {
            int index = 0;
            bool isExisting = false;
            foreach (GARVOTOR_Pavement pv in pavements)
            {
                
                if (pv._PavementName == pavementName)
                {
                    isExisting = true;
                    break;
                }  
                index++;
            }
            if (isExisting)
            {
                // The removal happens after the foreach has ended. Removing inside the loop would
                // make the enumerator throw `InvalidOperationException`.
                pavements.RemoveAt(index);
            }
            return isExisting;
        }

        public void deleteStation(double station) 
        {            
            // Walks backwards so that `RemoveAt` never shifts an element that has not been visited
            // yet. Every station that `CompareDoubleValues` reports equal is removed, not just the
            // first.
            for (int i = stationList.Count - 1; i > -1; i--)
            {
                if (talneRa.IF.CompareDoubleValues(stationList[i]._Station, station))
                {
                    stationList.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Returns the stored thickness on an exact station match. Between two neighbouring
        /// stations it interpolates linearly, which relies on `stationList` being sorted ascending.
        /// Example: stations 100 (0.2) and 120 (0.4) with a query of 105 give 0.2 + 0.2·5/20 =
        /// 0.25. Queries before the first or after the last station, or an empty list, return 0.0.
        /// </summary>
        public double getTopSoilThickness(double station)
        {
            double returnThickness = 0.0;
           
                for (int i = 0; i < stationList.Count; i++)
                {
                    if (talneRa.IF.CompareDoubleValues(stationList[i]._Station, station))
                    {
                        return stationList[i]._TopSoilThickness;
                    }
                    else
                    {
                        // This guard keeps `i + 1` inside the list. Both comparisons are strict,
                        // so a query equal to the next station is left for the exact-match test on
                        // the next iteration.
                        if (i < stationList.Count - 1)
                        {
                            if (station > stationList[i]._Station)
                            {
                                if (station < stationList[i + 1]._Station)
                                {
                                    return stationList[i]._TopSoilThickness + (stationList[i + 1]._TopSoilThickness - stationList[i]._TopSoilThickness) * (station - stationList[i]._Station) / (stationList[i + 1]._Station - stationList[i]._Station);            
                                }
                            }
                        }
                    }
                }
            
            return returnThickness;
        }

        /// <summary>
        /// Adds a station only if no equal station exists yet, then re-sorts the whole list.
        /// Sorting requires `profileStation` to be comparable. Any exception is swallowed, and the
        /// method returns false both for a duplicate and on failure. Unlike `addStation`, it does
        /// not check the axis range.
        /// </summary>
        public bool AddStation(double Station, double TopSoilHight)
        {
            bool returnval = false;
            try
            {
                if (this.ContainStation(Station) == false)
                {
                    profileStation station = new profileStation();
                    station._Station = Station;
                    station._TopSoilThickness = TopSoilHight;
                    this.stationList.Add(station);
                    this.stationList.Sort();
                    returnval = true;
                }
            }
            catch { }
            
            return returnval;
        }

        public bool ContainStation(double Station)
        { 
            // Delegates to `getStation`, so "contained" means equal within whatever
            // `CompareDoubleValues` accepts.
            if (getStation(Station) != null) return true;           
            return false;
        }

        public profileStation getStation(double Station)
        {
            // Returns the first station equal to the value, or null.
            foreach (profileStation station in stationList)
            {
                if (talneRa.IF.CompareDoubleValues(station._Station, Station))
                {
                    return station;
                }
            }
            return null;
        }

         public profileStation getNextStation (double Station) 
        {
            // Returns the first station strictly greater than the value. Only with a sorted list
            // is this the direct successor. Null means no station lies beyond the value.
            foreach (profileStation station in stationList)
            {
                if (station._Station > Station)           
                {
                    return station;
                }
            }
            return null;
        }

         public profileStation getPreviousStation(double Station)
         {
             // Needs at least two stations. It returns the element before the first index above 0
             // whose station is at or beyond the value. With stations 0, 20 and 40, a query of 20
             // returns 0 and a query of 30 returns 20. A query of 50 finds no such index and
             // returns null.
             if (stationList.Count > 1)
             {
                 int i = 0;
                 while (i < stationList.Count)
                 {
                     if (stationList[i]._Station >= Station & i > 0)
                     {
                         return stationList[i - 1];
                     }
                     else i++;
                 }
             }
             return null;
         }


        public profileStation getLastStation()
        {

            // Returns the last element, which is the largest station when the list is sorted. A
            // null or empty list logs the last-station message and returns null.
            if (stationList != null)
            {
                if (stationList.Count > 0) return stationList[stationList.Count - 1];
            }

            this.addError(garvotor_ModuleVariables.GET_LAST_STATION_MESSAGE, "", "");

            return null;
        }

        
        //JiraISLDEV-12262
        public profileStation getFirstStation()
        {
          // Returns the first element, or logs and returns null on a null or empty list. The
          // message constant is the same one `getLastStation` uses.
          if (stationList != null && stationList.Count > 0 ) return stationList[0];         
      
          this.addError(garvotor_ModuleVariables.GET_LAST_STATION_MESSAGE, "", ""); 
          return null;
        }

        /// <summary>
        /// die Stationindex in stationList wird gefunden
        /// </summary>       
        /// <param name="Station"></param>
        /// <returns>index im stationList</returns> 
        public int getStationIndex(double Station)
        {
            // Resolves the station by tolerance first, then looks it up again to return its
            // position. On a miss it logs a message naming the station and returns -1.
            profileStation currentProfileStation = getStation(Station);
            int res = -1; // this means it is not existing
            if (currentProfileStation != null)
                res = stationList.IndexOf(getStation(Station));
            else this.addError(garvotor_ModuleVariables.stationMessgText1 + Station.ToString() + garvotor_ModuleVariables.stationMessgText2, "", "");
                    
            return res;
        }

        /// <summary>
        /// Für Punkt, Makro wird ein eindeutige ID generiert. Aus listConstructionObjects 
        /// </summary>   
        /// <returns>neu Id</returns> 

        public int getNewObjectID()
        {
            // On the first call, while `newID` is still negative, it scans every point, every
            // macro and each macro's inner points for the highest ID. It stores that maximum + 1
            // and returns it. Later calls only increment the cached counter without rescanning.
            // Example: a highest ID of 7 gives 8, then 9. An empty dictionary gives 1.
            int res = 0;
           
             if (newID < 0)    // the programm guaranties that every new object has got an unique id
            {
                foreach (GARVOTOR_ProfileObject obj in listConstructionObjects.Values)
                {

                    // Plain points contribute their own ID. Macros contribute their own ID plus
                    // the IDs of all points inside them, so a new ID cannot collide with an inner
                    // point either.
                    if (obj is GARVOTOR_ProfilePoint) // no macro
                    {
                        GARVOTOR_ProfilePoint pp = (GARVOTOR_ProfilePoint)obj;
                        if (pp._ID > res) res = pp._ID;
                    }
                    else if (obj is GARVOTOR_ProfileMacro)
                    {
                        GARVOTOR_ProfileMacro pm = (GARVOTOR_ProfileMacro)obj;
                        if (pm._ID > res) res = pm._ID;

                        foreach (GARVOTOR_ProfilePoint p in pm._DictPoints.Values)
                        {
                            if (p._ID > res) res = p._ID;
                        }
                    }
                }
                res = res + 1;
                newID = res;
            }
            else
            {
                newID = newID + 1;
                res = newID;
            }

            return res;

        }

        /// <summary>
        /// For a KZ whose horizon type is `MUBOTotalHorizont`, and with `getFictionalHorizon` true,
        /// it returns `ukMuboTotalHorizon` without consulting the active horizons. Otherwise it
        /// looks the KZ up in `listOfActiveHorizons` and logs an error and returns null when the KZ
        /// is absent.
        /// </summary>
        public GARVOTOR_Horizon getHorizonByKZ(int kz, bool getFictionalHorizon = true)
        {
            //JiraISLDEV-12298 zulässige Punkter
              //JiraISLDEV-12755 GetVisibility performence improved
              if (horizonTools._Instance.getHorizonTypeByKZ(kz) == zendeRa.lineSegment.GARVOTOR_horizonType.MUBOTotalHorizont && getFictionalHorizon) return ukMuboTotalHorizon;//zulässige Punkter

            if (listOfActiveHorizons.ContainsKey(kz))
            {
                return listOfActiveHorizons[kz];
            }
            // Error
            this.addError(garvotor_ModuleVariables.GET_MACRO_KZ_ERROR_TEXT1 + kz.ToString() + garvotor_ModuleVariables.GET_MACRO_KZ_ERROR_TEXT2, "", "");
            return null;
        }

        public GARVOTOR_Horizon getHorizonByType(zendeRa.lineSegment.GARVOTOR_horizonType type)
        {
            // Returns the first active horizon of the requested type, in dictionary enumeration
            // order. A missing type is logged and gives null.
            foreach (GARVOTOR_Horizon hp in listOfActiveHorizons.Values)
            {
                if (hp._Type == type)
                {
                    return hp;
                }
            }
            // Error
            this.addError(garvotor_ModuleVariables.GET_MACRO_KZ_ERROR_TEXT3 + type.ToString() + garvotor_ModuleVariables.GET_MACRO_KZ_ERROR_TEXT2, "", "");
            return null;
        }

        public List<GARVOTOR_errorMessage> getErrorList()
        {
            // Pavement errors come first in the list, followed by the errors of every construction
            // object.
            List<GARVOTOR_errorMessage> retList = new List<GARVOTOR_errorMessage>();
            foreach (GARVOTOR_Pavement pv in pavements)
            {
                List<GARVOTOR_errorMessage> templist = pv.getErrors();
                if (templist.Count > 0)
                    retList.AddRange(templist);
            }

            foreach (GARVOTOR_ProfileObject conObj in listConstructionObjects.Values)
            {
                foreach (GARVOTOR_errorMessage eMessg in conObj._ListOfErrors)
                {
                    retList.Add(eMessg);
                }
            }
            return retList;
        }

        /// <summary>
        /// Unlike `getErrorList`, this table holds only construction-object errors, not pavement
        /// errors. The four columns follow the field order message, point name, macro name,
        /// description.
        /// </summary>
        public System.Data.DataTable getErrorTable()
        {
            //0 message, 1 pointname, 2 macro name, 3 aditional description
            System.Data.DataTable table = new System.Data.DataTable();
            System.Data.DataColumn column;

            column = table.Columns.Add("Message", typeof(string));
            column = table.Columns.Add("Point Name", typeof(string));
            column = table.Columns.Add("Macro Name", typeof(string));
            column = table.Columns.Add("Description", typeof(string));
            System.Data.DataRow row;
            foreach (GARVOTOR_ProfileObject mc in listConstructionObjects.Values)
            {
                foreach (GARVOTOR_errorMessage eMessg in mc._ListOfErrors)
                {
                    row = table.NewRow();

                    row[0] = eMessg.message;
                    row[1] = eMessg.pointName;
                    row[2] = eMessg.macroName;
                    row[3] = eMessg.description;
                    table.Rows.Add(row);
                }
            }
            return table;
        }

        /// <summary>
        /// Produces one row per construction object. Points fill name, Y, Z and KZ. Macros fill
        /// only the name, leaving Y, Z and KZ as `DBNull`. Any other object type still adds an
        /// empty row.
        /// </summary>
        public System.Data.DataTable getPointTable()
        {
            System.Data.DataTable table = new System.Data.DataTable();
            System.Data.DataColumn column;

            column = table.Columns.Add("Point Name", typeof(string));
            column = table.Columns.Add("Y", typeof(double));
            column = table.Columns.Add("Z", typeof(double));
            column = table.Columns.Add("KZ", typeof(string));     

            System.Data.DataRow row;
            foreach (GARVOTOR_ProfileObject pc in listConstructionObjects.Values)
            {
                row = table.NewRow();
               if (pc is  GARVOTOR_ProfilePoint )
                {
                    GARVOTOR_ProfilePoint pp = ((GARVOTOR_ProfilePoint)pc);
                    row[0] = pp._Name;
                    row[1] = pp._Y;
                    row[2] = pp._Z;
                    row[3] = pp._HorizonKZ;
                }
                else if( pc is GARVOTOR_ProfileMacro)
                {
                    GARVOTOR_ProfileMacro mc = ((GARVOTOR_ProfileMacro)pc);
                    row[0] = mc._Name;                    
                }
                table.Rows.Add(row);
            }
            return table;
        }

        public System.Data.DataTable getMacroPoints(string macroname)
        {
         // The dictionary indexer throws `KeyNotFoundException` for an unknown name, and the cast
         // throws `InvalidCastException` when the name belongs to a point.
         return   ((GARVOTOR_ProfileMacro)this.listConstructionObjects[macroname]).getMacroPoints();
        }
        
        public void drawProfileLocal()
        {
            // Repeats the last `drawProfile` call with the cached list and settings and then
            // redraws the module graphic. It does nothing until a `drawProfile` call has stored
            // `GLlocal`.
            if (GLlocal == null) return;
            this.drawProfile(GLlocal, lineWidthLoc, drawTextLoc, drawPointsLoc);
            GLlocal.ModuleGraphic.RedrawAll();
        }

        private void drawAxisLine(lorlaZa.localDisplayList GL)
        {
            // Draws a dashed vertical line at y = 0 spanning the z range of the reference points
            // plus 2 on each side. Points at z ≤ -999 are left out of the minimum but not the
            // maximum. Example: z values 95, 102 and -9999 give a line from 93 to 104.
            double minZ = 2000;
            double maxZ = -100;           

            foreach (GARVOTOR_HorizonPoint hp in this._ListOfRefPoints)
            {
                if (hp.z > maxZ) maxZ = hp.z;
               if (hp.z > -999) if (hp.z < minZ) minZ = hp.z;
           }
            minZ = minZ - 2;
            maxZ = maxZ + 2;
            // The gray dashed pen and its brush are added to the display list before the line,
            // ahead of the `AddLine2D` call.
            Pen achsenPn = new Pen(Color.DarkGray, 5);
            achsenPn.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            achsenPn.DashOffset = 20;
            Brush achsenBrush = new SolidBrush (Color.DarkGray);
            GL.AddPenBrush(achsenPn, achsenBrush);
            GL.AddLine2D(0, minZ, 0, maxZ, 0.01);
        }    
    
        /// <summary>
        /// Clears the display list and caches it with width, text and point flags for
        /// `drawProfileLocal`. The active station's areas are drawn first under fill mode (false,
        /// true). Visible horizons follow under fill mode (true, false), then the 3D macros, and
        /// the axis line comes last.
        /// </summary>
        public void drawProfile(lorlaZa.localDisplayList GL, double lineWidth, bool drawText, bool drawPoints)
        {
         
            GL.Clear();
            this.GLlocal = GL;
            lineWidthLoc = lineWidth;
            drawTextLoc = drawText;
            drawPointsLoc = drawPoints;

            GL.AddBorderFillModes(false, true);

            foreach (stationEllingAreas ep in areaCalculation._Instance._AreaList)
            {
                // An area list entry counts as the active station within 0.001. Only the first
                // match is drawn.
                if (Math.Abs(ep._Station - this.activeStation) < 0.001)
                {
                    ep.drawMe(GL, 0.2, lineWidth, true);
                    break;
                }
            }

            GL.AddBorderFillModes(true, false);

           bool isVisivle = true;
            foreach (GARVOTOR_Horizon hl in listOfActiveHorizons.Values)
            {     

             //JiraISLDEV-12102 earthworkVisibility
                try
                {
                     // If the visibility lookup throws, the error is logged with the horizon KZ
                     // and the horizon is still drawn as visible.
                     isVisivle = horizonTools._Instance.getVisibilityOfHorizon(hl._HorizonKZ);
                 }
                 catch // JiraISLDEV-12282 Fehler wird abgefangen
                 {
                     this.addError(garvotor_ModuleVariables.GET_MACRO_KZ_ERROR_TEXT1 + hl._HorizonKZ.ToString() + garvotor_ModuleVariables.GET_VISIBILITY_ERROR, "", "");
                     isVisivle = true;
                }
                 
                 if (isVisivle == true)  hl.drawMe(GL, textSize, textAngle, lineWidth, drawText, drawPoints);
              
            }

            foreach (componentMacroConnector mc in listMacros3D)
            {
                mc._ComponentMacro.drawGraficExternal(GL);
            }

            this.drawAxisLine(GL);
        }

       
        #region zustand Drawing
        /// <summary>
        /// JiraISLDEV-11788 DynamicCrossProfile ändern
        /// drawProfile mit HorizonZeichenung in newProfileViewer
        /// </summary> 
        /// <param name="GL"></param>
        /// <param name="lineWidth"></param>
        /// <param name="drawText"></param>
        /// <param name="drawPoints"></param>
        /// <param name="drawHorizons"></param>
        /// <param name="drawSlopes"></param>
        public void drawProfile(lorlaZa.localDisplayList GL, double lineWidth, bool drawText, bool drawPoints, bool drawHorizons, bool drawSlopes)
        {
            
            // Runs the same drawing sequence as the four-argument overload but also passes the
            // horizon and slope flags to each horizon. Those two flags are not cached, so
            // `drawProfileLocal` redraws through the four-argument overload.
            GL.Clear();
            this.GLlocal = GL;
            lineWidthLoc = lineWidth;
            drawTextLoc = drawText;
            drawPointsLoc = drawPoints;

            GL.AddBorderFillModes(false, true);

            foreach (stationEllingAreas ep in areaCalculation._Instance._AreaList)
            {
                // Same 0.001 station tolerance as in the other overload; only the first matching
                // area set is drawn.
                if (Math.Abs(ep._Station - this.activeStation) < 0.001)
                {
                    ep.drawMe(GL, 0.2, lineWidth, true);
                    break;
                }
            }

            GL.AddBorderFillModes(true, false);

            bool isVisivle = true;


            foreach (GARVOTOR_Horizon hl in listOfActiveHorizons.Values)
            {     

                //JiraISLDEV-12102 earthworkVisibility
                try
                {
                    // As in the other overload, a throwing visibility lookup is logged and the
                    // horizon is treated as visible.
                    isVisivle = horizonTools._Instance.getVisibilityOfHorizon(hl._HorizonKZ);
                }
                catch // JiraISLDEV-12282 Fehler wird abgefangen
                {
                    this.addError(garvotor_ModuleVariables.GET_MACRO_KZ_ERROR_TEXT1 + hl._HorizonKZ.ToString() + garvotor_ModuleVariables.GET_VISIBILITY_ERROR, "", "");
                    isVisivle = true;
                }
                
                if (isVisivle == true) hl.drawMe(GL, textSize, textAngle, lineWidth, drawText, drawPoints, drawHorizons, drawSlopes);
              
            }

            foreach (componentMacroConnector mc in listMacros3D)
            {
                mc._ComponentMacro.drawGraficExternal(GL);
            }

            this.drawAxisLine(GL);                                  
        }
        #endregion
        #region zumPunktbearbeitung
        public void highLightActivePoint(string pointName, lorlaZa.localDisplayList TGL, double textSize, bool isText)
        {
            // Draws only the first horizon point with that name, in dictionary order, onto `TGL`.
            // The `textSize` parameter hides the field of the same name, while `textAngle` still
            // comes from the field.
            foreach (GARVOTOR_Horizon hl in listOfActiveHorizons.Values)
            {
                if (hl._DictOfHorizonPoints.ContainsKey(pointName))
                {
                    hl._DictOfHorizonPoints[pointName].drawMe(TGL, textSize, textAngle, isText);
                    break;
                }
            }

        }


        public string getPointValByName(string pname)
        {
            string returnstring = "";
         

            // The loop does not stop on a match, so the name from the last horizon holding the key
            // is returned. The result is "" when no horizon has it.
            foreach (GARVOTOR_Horizon hl in listOfActiveHorizons.Values)
            {
                if (hl._DictOfHorizonPoints.ContainsKey(pname))
                {
                    returnstring = hl._DictOfHorizonPoints[pname].name;
                   
                }
            }
            return returnstring;
        }
        #endregion

        public List<GARVOTOR_HorizonPoint> listOfAllHorizonPoints()
        {
            // Flattens the sorted point lists of all active horizons in dictionary order. A point
            // name present in several horizons appears once per horizon.
            List<GARVOTOR_HorizonPoint> returnList = new List<GARVOTOR_HorizonPoint>();
            foreach (GARVOTOR_Horizon hl in listOfActiveHorizons.Values)
            {
              foreach  (GARVOTOR_HorizonPoint hp in hl._ListOfHorizonPointsSortet)
	            {
		             returnList.Add(hp);
	            }              
            }          
            return returnList;
        }


    #endregion


        #region point methods

        #region pointworkspace methods

        /// <summary>
        /// prüft ob eingegeben Name von der Punkt oder Macro schon angelegt ist
        /// </summary>
        /// <param name="objectName">Name von der Punkt oder Macro</param>
        /// <param name="messgText">Textuelle Ausgabe</param> 
        /// <returns>n.n</returns> 
        public bool isMacroOrPointExisting(string objectName, out string messgText)
        {
            // Only top-level keys are checked here; points inside macros are not searched, unlike
            // in `isPointExistingAnywhere`.
            messgText = "";
            // The message is filled when the name is taken, and the method then returns true.
            if (listConstructionObjects.ContainsKey(objectName))
            {
                // The exact type test means any object that is not exactly `GARVOTOR_ProfileMacro`
                // is reported with the point text.
                if (listConstructionObjects[objectName].GetType() == typeof(GARVOTOR_ProfileMacro))
                {
                    messgText = garvotor_ModuleVariables.macro + objectName + garvotor_ModuleVariables.existingText;
                }
                else
                {
                    messgText = garvotor_ModuleVariables.point + objectName + garvotor_ModuleVariables.existingText;
                }
                return true;
            }
            return false ;
        }

        /// <summary>
        /// prüft ob eingegeben Name von der Punkt irgendwo angelegt ist
        /// </summary>
        /// <param name="newName">Name von der Punkt</param>
        /// <param name="messg">Textuelle Ausgabe</param> 
        /// <returns>n.n</returns> 

        public bool isPointExistingAnywhere(string newName, out string messg)
        {
            messg = "";
            // Replaces this instance's list with the singleton's before searching, so this and
            // later calls on the instance work on that list. A top-level key match returns first
            // with its own message.
            listConstructionObjects = dynamicCrossProfile._Instance._ListConstructionObjects;//lister der vorhanden Punkte
            if (listConstructionObjects.ContainsKey(newName))
            {
                messg = garvotor_ModuleVariables.textPointNameError1;
                return true;
            }

            // Then every macro's inner points are searched. The message names the first macro that
            // already holds the name.
            foreach (GARVOTOR_ProfileObject mcpm in listConstructionObjects.Values)
            {
                if (mcpm.GetType() == typeof(GARVOTOR_ProfileMacro))
                {
                    if (((GARVOTOR_ProfileMacro)mcpm)._DictPoints.ContainsKey(newName))
                    {
                        messg = garvotor_ModuleVariables.textPointNameError2 + ((GARVOTOR_ProfileMacro)mcpm)._Name + garvotor_ModuleVariables.textPointNameError3;
                        return true;
                    }
                }
            }       
            return false ;
        }

        /// <summary>
        /// prüft die Position von gegebenen Punkt 
        /// </summary>
        /// <param name="actname">Name von der Punkt </param>
        /// <param name="currentMacro">Aktives Macro wo Punkt liegt</param> 
        /// <returns>n.n</returns> 

        public refPointTypeOutside getPointSituation(string actname, GARVOTOR_ProfileMacro currentMacro)
        {
            // Combines the two outside-checks into one of four cases, depending on whether the
            // point exists outside the macro and whether something outside references it.
            bool isPOuts = isPointExistingOutsideCurrentMacro(actname,currentMacro);
            bool isROuts = isReferenzExistingOutsideCurrentMacro(actname, currentMacro);

            if (isPOuts && isROuts) return refPointTypeOutside.PointAndRef;
            if (!isPOuts && isROuts) return refPointTypeOutside.noPointButRef;
            if (isPOuts && !isROuts) return refPointTypeOutside.PointNoRef;
            return refPointTypeOutside.noPointNoRef;
        }

        /// <summary>
        /// prüft ob Referenz von gegebenen Punkt liegt außer aktive Makro 
        /// </summary>
        /// <param name="actname">Name von der Punkt </param>
        /// <param name="currentMacro">Aktives Macro wo Punkt liegt</param> 
        /// <returns>n.n</returns> 
        public bool isReferenzExistingOutsideCurrentMacro(string actname, GARVOTOR_ProfileMacro currentMacro)
        {
            // Returns true when any top-level point, or any point in a macro other than
            // `currentMacro`, refers to `actname` according to `hasRefpointNames`. Objects that
            // are not macros are treated as points.
            listConstructionObjects = dynamicCrossProfile._Instance._ListConstructionObjects ;
            foreach (GARVOTOR_ProfileObject conObj in listConstructionObjects.Values)
            {
                if (conObj.GetType() == typeof(GARVOTOR_ProfileMacro))
                {
                    if (((GARVOTOR_ProfileMacro)conObj).Equals(currentMacro)== false )   // Punkte innerhalb Makro
                    {
                        foreach (GARVOTOR_ProfilePoint thpc in ((GARVOTOR_ProfileMacro)conObj)._DictPoints.Values)
                        {
                            if (this.hasRefpointNames(actname, thpc)) {
                                return true; //schon in Makro existierend
                            }
                        }
                    }
                }
                else
                {
                    if (hasRefpointNames(actname, (GARVOTOR_ProfilePoint)conObj))
                    {
                        return true; //schon in Makro existierend
                    }
                }
            }            
            return false;
        }
        
        /// <summary>
        /// prüft ob gegebenen Punkt außer aktive Makro existiert 
        /// </summary>
        /// <param name="actname">Name von der Punkt </param>
        /// <param name="currentMacro">Aktives Macro  die Punkt liegt</param> 
        /// <returns>n.n</returns> 

        public bool isPointExistingOutsideCurrentMacro(string actname, GARVOTOR_ProfileMacro currentMacro)
        {
            // A top-level object with that name counts as outside whatever the macro. Otherwise
            // only the inner points of the other macros are searched.
            listConstructionObjects = dynamicCrossProfile._Instance._ListConstructionObjects;
            if (listConstructionObjects.ContainsKey(actname))
            {
                return true;
            }
            foreach (GARVOTOR_ProfileObject conObj in listConstructionObjects.Values)
            {
                if (conObj.GetType() == typeof(GARVOTOR_ProfileMacro))
                {
                    if (((GARVOTOR_ProfileMacro)conObj).Equals(currentMacro) == false)
                    {
                        if (((GARVOTOR_ProfileMacro)conObj)._DictPoints.ContainsKey(actname))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// GARVOTOR_Profile
        /// </summary>
        /// <param name="constructionName">Name der Punkt oder Macro die das addiert werden muss</param>
        /// <param name="isMacro">prüft ob eingegeben Name Makro oder Punkt ist</param> 
        /// <returns>n.n</returns> 

        public bool addConstruktionObjectByName (string constructionName, bool isMacro)
        {
            // An existing name makes the method return false without creating anything. A macro
            // gets a fresh ID and is stored directly. A point is created through
            // `addProfilePointByName`.
            if (listConstructionObjects.ContainsKey(constructionName))
            {
                return false;
            }
            if (isMacro)
            {
                GARVOTOR_ProfileMacro newMacro = new GARVOTOR_ProfileMacro();
                newMacro._Name = constructionName;
                newMacro._ID = this.getNewObjectID(); 
                listConstructionObjects.Add(constructionName, newMacro);

            }
            else
            {
                GARVOTOR_ProfilePoint newPoint = this.addProfilePointByName(constructionName);
            }        
            return true;
        }

#endregion

        /// <summary>
        /// Station wird addiert
        /// </summary>
        /// <param name="stat">Name von der Station</param>
        /// <param name="isSort">prüft ob dns AddingStation muss sortieren</param> 
        /// <returns>false wenn stat nicht zwischen Anfg und Ende von Station liegt</returns> 
        public bool addStation(double stat, bool isSort)
        {  
            // Delegates to the three-argument overload with a topsoil thickness of 0.0.
            return addStation(stat, 0.0, isSort);
        }
        /// <summary>
        /// Station wird addiert
        /// </summary>
        /// <param name="stat">Name von der Station</param>
        /// <param name="topSoilThickness">Dicke von der topsoil</param>
        /// <param name="isSort">prüft ob dns AddingStation muss sortieren</param> 
        /// <returns>n.n</returns> 
        public bool addStation(double stat, double topSoilThickness, bool isSort)
        {
            // Rejects stations outside the inclusive range from `firstAxisStation` to
            // `lastAxisStation`. There is no duplicate check here. With `isSort` false the list
            // may stay unsorted, while `getTopSoilThickness`, `getNextStation` and
            // `getPreviousStation` read it as ascending.
            if (stat < firstAxisStation || stat > lastAxisStation)
                return false;
            profileStation station = new profileStation(stat, topSoilThickness);          
            stationList.Add(station);

           if (isSort) stationList.Sort();
            return true;
        }

        /// <summary>
        /// ein neuer Punkt wird addiert
        /// </summary>
        /// <param name="pointName">Name von der Punkt</param>       
        /// <returns>neu Punkt</returns> 
        private GARVOTOR_ProfilePoint addProfilePointByName(string pointName)
        {
            // create new point
            if (listConstructionObjects.ContainsKey(pointName))
            {
                // A duplicate name is logged with the point text and yields null instead of a
                // point.
                this.addError(garvotor_ModuleVariables.point + pointName + garvotor_ModuleVariables.existingText, "", "");
                return null;
            }
            GARVOTOR_ProfilePoint newPoint = new GARVOTOR_ProfilePoint();
            newPoint._Name = pointName;
            // The ID is assigned before the point is stored, so the scan inside `getNewObjectID`
            // cannot see the new point itself.
            newPoint._ID = this.getNewObjectID();
            listConstructionObjects.Add(pointName, newPoint);
            
            return newPoint;
        }

        /// <summary>
        /// der Punktsobjekt wird addiert
        /// </summary>     
        /// <param name="newProfileObject">der neue Profilpsunktobjekt</param> 
        /// <returns>n.n</returns> 
        public bool addConstruktionObject(GARVOTOR_ProfileObject newProfileObject)
        {
            // A name already in use rejects the object. An ID of -1 marks an object without an ID,
            // which then gets the next one from `getNewObjectID`. Any other ID is kept as given.
            if (listConstructionObjects.ContainsKey(newProfileObject._Name))
            {
                return false;
            }
            if (newProfileObject._ID == -1)
            {
                newProfileObject._ID = this.getNewObjectID();
            }
            listConstructionObjects.Add(newProfileObject._Name, newProfileObject);
            return true;
        }

        /// <summary>
        /// der Punktsobjekt wird gelöscht
        /// </summary>     
        /// <param name="name">Name von der Punkt</param> 
        /// <returns>n.n</returns> 

        public bool deleteProfileObjectByName (string name)
        {
            // Quelldaten speichern
            this.refreshSortIndex();
            // The indexer throws `KeyNotFoundException` for an unknown name before anything
            // changes. The object is put on the undo list before it is removed from the
            // dictionary, and the sort index is refreshed on both sides. The method returns true
            // whenever it gets past the lookup.
            GARVOTOR_ProfileObject poc = listConstructionObjects[name];
            this.addToUndoList(poc, poc._Name + garvotor_ModuleVariables.deleteText, true);

            bool res = listConstructionObjects.Remove(name);

            this.refreshSortIndex();
            return true;
        }

        /// <summary>
        /// der Punkt wird kopiert
        /// </summary>    
        /// <param name="name">akt Name von der Punkt</param> 
        /// <param name="newName">neuname von der Punkt</param> 
        /// <param name="messg">Message</param> 
        /// <returns>n.n</returns> 
        public bool copyProfilePoint(string name, string newName, string messg)
        {
            // `messg` is a value parameter, so the texts assigned in this method are not seen by
            // the caller.
            messg = "";

            if (listConstructionObjects.ContainsKey(newName))
	        {
                    messg = garvotor_ModuleVariables.SIMMULATE_POINT_EXISTING_TEXT;
                    return false;
	        }
            // The source lookup throws for an unknown name. Macros are refused, and only a plain
            // point is copied.
            GARVOTOR_ProfileObject poc = listConstructionObjects[name];
            if (poc is GARVOTOR_ProfileMacro)
            {
                messg = garvotor_ModuleVariables.POINT_FROM_MACRO_TEXT;
                return false;
            }

            if (poc is GARVOTOR_ProfilePoint)
            {
                GARVOTOR_ProfilePoint pp = (GARVOTOR_ProfilePoint)poc;
                // Only the copy is renamed; the original point keeps its name and key.
                var copy = pp.createCopy();
                copy._Name = newName;
                listConstructionObjects.Add(newName, copy);
                // After the copy is stored under its new key, `filltempList(true)` and then
                // `sortProfileObjects` are called.
                this.filltempList(true);
                this.sortProfileObjects();
            }
            return true;
        }

        /// <summary>
        /// der Punktname wird umbenannt im Macro/Swiss
        /// </summary>   
        /// <param name="name">akt Name von der Punkt</param>    
        /// <param name="newName">neuname von der Punkt</param>    
        /// <param name="messg">Message</param> 
        /// <param name="parentMacro">Macro</param> 
        /// <param name="currentPoint">Macropunkt</param> 
        /// <param name="onlyInMacro">nur im Macr</param>    
        /// <returns>n.n</returns> 
        public bool renameProfilePointInMacro(string name, string newName, string messg, GARVOTOR_ProfileMacro parentMacro, GARVOTOR_ProfilePoint currentPoint, bool onlyInMacro)
        {
            // The new name must be free both inside the parent macro and among the top-level
            // objects; points inside other macros are not checked. `messg` is passed by value here
            // too.
            if (parentMacro._DictPoints.ContainsKey(newName))
            {
                messg = garvotor_ModuleVariables.POINT_NAME_EXISTING_TEXT;
                return false;
            }
            if (listConstructionObjects.ContainsKey(newName))
	        {
                    messg = garvotor_ModuleVariables.POINT_NAME_EXISTING_TEXT;
                    return false;
	        }   
            // change content
            parentMacro._DictPoints.Remove(name);
            // The old key is removed and the point re-added under the new name, which keeps the
            // dictionary key equal to `_Name`.
            currentPoint._Name = newName;
            parentMacro._DictPoints.Add(newName, currentPoint);   

            // References to the old name are rewritten either only among this macro's points or
            // across every top-level point and every macro's points. The renamed point is itself
            // among the points passed to `setRefpointNames`.
            if (onlyInMacro)
            {
                foreach (GARVOTOR_ProfilePoint pp in parentMacro._DictPoints.Values)
                {
                    setRefpointNames(name, newName, pp);
                }               
            }
            else
            {
                foreach (GARVOTOR_ProfileObject conObj in listConstructionObjects.Values)
                {
                    if (conObj is GARVOTOR_ProfilePoint)  setRefpointNames(name, newName, (GARVOTOR_ProfilePoint)conObj);
                    else if (conObj is GARVOTOR_ProfileMacro)
                    {
                        foreach (GARVOTOR_ProfilePoint pp in ((GARVOTOR_ProfileMacro)conObj)._DictPoints.Values)
                        {
                            setRefpointNames(name, newName, pp);
                        }
                    }
                }
            }
            
            return true;
        }   

        #endregion
    }

}
