using GeometrieManager;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;

namespace WeldeLin
{
    /// <summary>
    /// fasst die einzelnen Verbaustationen zusammen, verwaltet die einzelnen Verbaustationen der Haltungen, wie
    /// zufägen, löschen und kopieren
    /// </summary>
    public class shoringList
    {
        private GarvotorHaltung myPipe;
        /// <summary>
        /// Kept sorted by station; no two entries lie within 0.001 m of each other.
        /// </summary>
        private List<shoringObj> userStatList = new List<shoringObj>();




        /// <summary>
        /// der Konsruktor erwartet die Haltung die dieses Objekt kontroliert
        /// </summary>
        /// <param name="parentPipe"></param>
        public shoringList(GarvotorHaltung parentPipe)
        {
            myPipe = parentPipe;
        }

        /// <summary>
        /// die öffentliche Stationsliste wird als List<shoringObj> zurückgegeben
        /// </summary>
        public List<shoringObj> UserStationList
        {
            get { return userStatList; }
        }

        /// <summary>
        /// Methode zum Löschen von Verbauständen. Erwartet das passende shoringObj
        /// und liefert die Index-Position, die das gelöschte Objekt hatte. Ist das Objekt
        /// nicht vorhanden wird -1 zurückgegeben
        /// </summary>
        /// <param name="delObject"></param>
        /// <returns></returns>
        public int delStation(shoringObj delObject)
        {
            // The index is taken before removal; -1 when the object is not in the list.
            int index = this.userStatList.IndexOf(delObject);
            bool isRemoved=this.userStatList.Remove(delObject);
            return index;
        }

        /// <summary>
        /// Methode zum zufügen von shoringObjs (Erwartet das entsprechende shoringObjekt
        /// als Übergabeparameter )
        /// Nach dem Zufügen des Verbauobjektes, wird sichergestellt, dass alles soriert
        /// in der Liste vorliegt.
        /// wird liefert true, wenn das Verbau neu eingefügt werden konnte und false, wenn das Verbauobjekt
        /// schon in der Liste vorlag.
        /// </summary>
        /// <param name="newObject"></param>
        public bool addStation(shoringObj newObject)
        {
            // Null is rejected like a duplicate, with false.
            if (newObject == null)
            {
                return false;
            }

            foreach (var shoring in this.userStatList)
            {
                // Stations closer than 1 mm count as the same; e.g. 12.3004 and 12.3000 collide.
                if (Math.Abs(shoring.Station - newObject.Station) < 0.001)
                {
                    // solch eine Stelle gibt es schon in der Liste
                    return false;
                }
            }
            this.userStatList.Add(newObject);
            // Sorting after each add keeps the list ordered by station through CompareTo.
            this.userStatList.Sort();

            return true;
        }

        

        /// <summary>
        /// Deep copy: each entry is copied, and the copy refers to the same pipe.
        /// </summary>
        public shoringList createCopy()
        {
            shoringList shoringList4Copy = new shoringList(this.myPipe);
            shoringObj newObj = null;

            foreach (var item in this.userStatList)
            {
                newObj = item.createCopy();
                // Entries already pass the duplicate check, so every copy is added.
                bool b=shoringList4Copy.addStation(newObj);
            }
            return shoringList4Copy;
        }
        /// <summary>
        /// Funktion um das shoringObj in eine Tabelle zu schreiben. Diese 
        /// Tabelle wird auch in der Datenbank gespreichert bzw. ausgelesen.
        /// </summary>
        /// <param name="dt"></param>
        public void fillSaveTable(DataTable dt, Guid pipeID)
        {
            // Columns are created only for a table with no columns; a table with other columns is
            // used as is.
            if (dt.Columns.Count == 0)
            {
                this.iniDataTable(ref dt);
            }
            DataRow dr;
            // Rows are appended; earlier rows of other pipes stay in the table.
            foreach (shoringObj statObj in this.userStatList)
            {
                 dr = dt.NewRow();
                 dr[GarvotorAccessDatabaseColKeys.HaltungKey.ColumnName] = pipeID;
                dr[GarvotorAccessDatabaseColKeys.DescriptionColumn.ColumnName] = statObj.Description;
				dr[GarvotorAccessDatabaseColKeys.StationColumn.ColumnName] = statObj.Station;
				dr[GarvotorAccessDatabaseColKeys.ThicknessColumn.ColumnName] = statObj.Thickness;
				dr[GarvotorAccessDatabaseColKeys.OZColumn.ColumnName] = statObj.Oz;
				dr[GarvotorAccessDatabaseColKeys.LeftColumn.ColumnName] = statObj.IsLeft;
                dr[GarvotorAccessDatabaseColKeys.RightColumn.ColumnName] = statObj.IsRight;
               
                dt.Rows.Add(dr);
            }
        }


        /// <summary>
        /// Only "true" or the name of ja, in any case, gives ja; anything else, including empty, gives nein.
        /// </summary>
        private WeldeLin.garvotor_Decision getDecision(string drtext)
        {
            if (drtext.ToUpper() == "TRUE" || drtext.ToUpper() == WeldeLin.garvotor_Decision.ja.ToString().ToUpper())
            {
                return WeldeLin.garvotor_Decision.ja;
            }
            return WeldeLin.garvotor_Decision.nein;
        }

        /// <summary>
        /// Leaves the pipe's shoring list untouched when the table is null, empty or has no rows
        /// for the pipe.
        /// </summary>
        public static void loadFromTable(DataTable dt, GarvotorHaltung pipe)
        {
            if (dt == null)
            {
                return;
            }
            if (dt.Rows.Count == 0)
            {
                return;
            }
            shoringList shrList = new shoringList(pipe);
            // Rows are selected by pipe ID and ordered by station.
            DataRow[] dr = dt.Select(GarvotorAccessDatabaseColKeys.HaltungKey.ColumnName + " = '" + pipe._ObjectID.ToString() + "'", GarvotorAccessDatabaseColKeys.StationColumn.ColumnName);
            if (dr.Length > 0)
            {
                shoringObj statObj = null;
                foreach (DataRow drow in dr)
                {
                    statObj = new shoringObj(drow[GarvotorAccessDatabaseColKeys.DescriptionColumn.ColumnName].ToString());
					// The casts need double columns; a DBNull or other type throws here.
					statObj.Station = (double)drow[GarvotorAccessDatabaseColKeys.StationColumn.ColumnName];
					statObj.Thickness = (double)drow[GarvotorAccessDatabaseColKeys.ThicknessColumn.ColumnName];
					statObj.Oz = drow[GarvotorAccessDatabaseColKeys.OZColumn.ColumnName].ToString();
                    statObj.IsLeft = shrList.getDecision(drow[GarvotorAccessDatabaseColKeys.LeftColumn.ColumnName].ToString());
                    statObj.IsRight = shrList.getDecision(drow[GarvotorAccessDatabaseColKeys.RightColumn.ColumnName].ToString());
                    // Rows within 1 mm of an earlier station are silently dropped.
                    shrList.addStation(statObj);
                }
                pipe.ListOfShoring = shrList;
            }
        }

        /// <summary>
        /// indirekter Konstructor, der alle nötigen SpaltenElemente der Tabelle ergänzt
        /// </summary>
        /// <param name="dt"></param>
        private void iniDataTable(ref DataTable dt)
        {
           
            
            DataColumn cCol = dt.Columns.Add(GarvotorAccessDatabaseColKeys.HaltungKey.ColumnName, typeof(Guid));

            DataColumn cCol1 = dt.Columns.Add(GarvotorAccessDatabaseColKeys.DescriptionColumn.ColumnName, typeof(string));
			DataColumn cCol2 = dt.Columns.Add(GarvotorAccessDatabaseColKeys.StationColumn.ColumnName, typeof(double));
			DataColumn cCol3 = dt.Columns.Add(GarvotorAccessDatabaseColKeys.ThicknessColumn.ColumnName, typeof(double));
            // The extra column is never filled or read here but keeps the column layout.
            DataColumn cCol4 = dt.Columns.Add("spare1", typeof(double));
            DataColumn cCol5 = dt.Columns.Add(GarvotorAccessDatabaseColKeys.OZColumn.ColumnName, typeof(string));
            // Left and right are stored as text and read back through getDecision.
            DataColumn cCol6 = dt.Columns.Add(GarvotorAccessDatabaseColKeys.LeftColumn.ColumnName, typeof(string));
            DataColumn cCol7 = dt.Columns.Add(GarvotorAccessDatabaseColKeys.RightColumn.ColumnName, typeof(string));

        }



    }
}
