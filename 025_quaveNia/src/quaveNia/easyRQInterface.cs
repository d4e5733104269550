/*
 * Wraps a shared cross-profile engine (dynamicCrossProfile._Instance) and main form
 * (MainForm._Instance) behind one lazily created instance, so callers can open, create and query
 * cross-profile projects. Opening a project first copies the file into a backup folder and prunes
 * older backups by count or total size, as the global settings say. It then initialises the
 * profile from the axis, loads the file, initialises horizons and shows the form modally. Query
 * methods set the active station on the shared profile and recalculate before reading, so each
 * call changes state that later calls see.
 */
namespace quaveNia {
   using System;
   using System.Collections.Generic;
   using System.Data;
   using System.IO;
   using System.Linq;
   using System.Windows.Forms;
   using DevExpress.XtraEditors;
   using DevExpress.XtraLayout.Utils;
   using GeometrieManager;
   using TallaZo;
   using AchsManager;
   using solvino;
   using static Functions;
   
   public sealed class easyRQInterface {
      /// <summary>
      /// Created on first GetCallbackIF call; setting it to null makes the next get build a fresh
      /// instance.
      /// </summary>
      private static easyRQInterface CallbackIF;
      private easyRQInterface() { }
      public static void SetCallbackIF(easyRQInterface ifobj) { CallbackIF = ifobj; }
      public static easyRQInterface GetCallbackIF() {
         if (CallbackIF == null) {
            CallbackIF = new easyRQInterface();
         }

         return CallbackIF;
      }

      public void CallDialog(bool wait) {
      }

      public void CloseDialog() {
      }

      public string getSectionID() {
         return "";
      }

      /// <summary>
      /// Sums the byte lengths of every file in the backup folder and truncates to whole megabytes,
      /// e.g. 5,500,000 bytes gives 5.24 and returns 5.
      /// </summary>
      private int getCurrentA3DDirSize(string existingRQName) {
         DirectoryInfo di = new DirectoryInfo(Path.GetDirectoryName(existingRQName) + MAbwicklungBahnBase.c_DirectoryA3DBackup);
         var sortedFiles = di.GetFiles("*.*").OrderBy(p => p.CreationTime).ToArray();
         double size = 0;
         foreach (var file in sortedFiles) {
            size += file.Length;
         }
         return (int)(size / 1024 / 1024);
       }

      public bool OpenProject(string existingRQName, AchsManager.Data.AxisObject localAxis) {
        
         MainForm mainForm = new MainForm();
         solvino.JsonSerialisationStartBar.GlobalProjectSettings globalProjectSettings = solvino.JsonSerialisationStartBar.DeserializeGlobalProjectSettings();
         //Backup Projekt
         string destinationFile = Path.GetDirectoryName(existingRQName)  + MAbwicklungBahnBase.c_DirectoryA3DBackup + @"\" + DateTime.Now.Year.ToString() + @"_" + DateTime.Now.Month.ToString() + "_" + DateTime.Now.Day.ToString() + "_" + DateTime.Now.ToShortTimeString().Replace(":", "")+ @"_" + Path.GetFileName(existingRQName);
         // The backup name is year_month_day_time with colons removed, then the original file
         // name. A backup from the same minute is deleted first because File.Copy without
         // overwrite throws when the target exists.
         if(File.Exists(destinationFile)) {
            File.Delete(destinationFile);
         }
         // The folder must exist before File.Copy, which fails on a missing directory.
         if(!Directory.Exists(Path.GetDirectoryName(existingRQName) + MAbwicklungBahnBase.c_DirectoryA3DBackup)) {
            DirectoryInfo di = Directory.CreateDirectory(Path.GetDirectoryName(existingRQName) + MAbwicklungBahnBase.c_DirectoryA3DBackup);
         }
         File.Copy(existingRQName, destinationFile);

         if(globalProjectSettings._backupCheck) {
           
            
            DirectoryInfo di = new DirectoryInfo(Path.GetDirectoryName(existingRQName)  + MAbwicklungBahnBase.c_DirectoryA3DBackup);
            // Listed after the copy, so the new backup counts toward both limits; oldest files
            // come first.
            var sortedFiles = di.GetFiles("*.*").OrderBy(p => p.CreationTime).ToArray();
            if(globalProjectSettings._backupCheckFileCount) {
               // Deletes from the oldest so only the newest _backupCheckFileCountValue remain,
               // e.g. 12 files with a limit of 10 deletes indices 0 and 1; a limit at or above the
               // count deletes nothing.
               for(int i = 0; i < sortedFiles.Length - globalProjectSettings._backupCheckFileCountValue; i++) {
                  sortedFiles[i].Delete();
               }
            }
            if(globalProjectSettings._backupCheckDirSize) {
               // Re-measures the folder before each candidate and deletes the oldest files while
               // the total stays above the megabyte limit.
               for(int i = 0; i < sortedFiles.Length; i++) {
                  if(getCurrentA3DDirSize(existingRQName) > globalProjectSettings._backupCheckDirSizeValue) {
                     sortedFiles[i].Delete();
                  }
               }

            }

         }

         string message = "";
         string messageA3d = "";
        
        // All four initialisation steps run even if an earlier one fails; only the axis init and
        // the file load decide the result.
        bool initOK = dynamicCrossProfile._Instance.iniRQ(localAxis, out message);
         bool success =dynamicCrossProfile._Instance.loadDynamicCrossProfileFromFile(existingRQName, out messageA3d);
         bool initDgmOK = dynamicCrossProfile._Instance.iniDGM_Horizons(out message);
         dynamicCrossProfile._Instance.iniSpecialHorizons();
         if(!initOK || !success) {
            return false;
         }
         // Form state is set before ShowDialog, which blocks until the form closes; true is
         // returned only afterwards.
         MainForm._Instance.LocalAxis = localAxis;
         MainForm._Instance.IsNewProject = false;
         MainForm._Instance.CurrentRQName = existingRQName;
        MainForm._Instance.Text = existingRQName;
         ((Form)MainForm._Instance).ShowDialog();
         return true;

      }

      /// <summary>
      /// Same loading sequence as OpenProject but with no backup and no form, for callers that only
      /// query the profile.
      /// </summary>
      public bool OpenProjectWithoudShow(string existingRQName, AchsManager.Data.AxisObject localAxis) {
         string message = "";
         string messageA3d = "";
        bool initOK = dynamicCrossProfile._Instance.iniRQ(localAxis, out message);

         bool success =dynamicCrossProfile._Instance.loadDynamicCrossProfileFromFile(existingRQName, out messageA3d);
         bool initDgmOK = dynamicCrossProfile._Instance.iniDGM_Horizons(out message);
         dynamicCrossProfile._Instance.iniSpecialHorizons();

         return initOK && success;

      }

      public double getFirstAm3DStation() {
         profileStation ps = dynamicCrossProfile._Instance.getFirstStation();
         if(ps != null) {
            return ps._Station;
         }
         // NaN marks a profile with no first station; callers need double.IsNaN, since NaN never
         // equals itself.
         return double.NaN;
      }

      public List<string> getCurrentRQHorizons(double station) {
         dynamicCrossProfile._Instance._ActiveStation = station;
         dynamicCrossProfile._Instance.calculate();
         List<string> _horizonNames = new List<string>();
         foreach(var horizon in TallaZo.dynamicCrossProfile._Instance._ListOfActiveHorizonsNotDGM) {
            // Each entry is the horizon KZ, plus a space and the name when one is set, e.g. KZ 3
            // named Top gives "3 Top", an unnamed one gives "3".
            string hor = horizon._HorizonKZ.ToString();
            if(horizon.HorizonName != "") {
               hor += " " + horizon.HorizonName;
            }
            _horizonNames.Add(hor);
         }
         return _horizonNames;
      }

      public void createNewProject(string newRQName, AchsManager.Data.AxisObject localAxis) {
         MainForm mainForm = new MainForm();
         string message = "";
        // Unlike OpenProject, nothing is loaded from disk and no backup is made; IsNewProject
        // tells the form this.
        bool initOK = dynamicCrossProfile._Instance.iniRQ(localAxis, out message);
         bool initDgmOK = dynamicCrossProfile._Instance.iniDGM_Horizons(out message);
         
         MainForm._Instance.CurrentRQName = newRQName;
        MainForm._Instance.Text = newRQName;
         MainForm._Instance.LocalAxis = localAxis;
         MainForm._Instance.IsNewProject = true;
         ((Form)MainForm._Instance).ShowDialog();
      }

      public bool loadTemplate(string sourceFile, string destinationFile) {
         return true;
      }

      public bool IsDataLoaded() {
         return true;
      }

      public string GetPropMainAxisName() {
         return "";
      }

      /// <summary>
      /// Orders by X alone, so points with equal X compare as equal in List.Sort.
      /// </summary>
      public static int CompareByPointValue(GeoPoint a, GeoPoint b) {
         return a.X.CompareTo(b.X);
      }

      /// <summary>
      /// Y goes into the point's X and Z into its Y; an exactly equal existing point prevents the
      /// add, found by a linear scan.
      /// </summary>
      public void addPointToList(List<GeoPoint> pointList, double Y, double Z) {
         bool addPoint = true;
         foreach(var point in pointList) {
            
            if(point.X == Y && point.Y == Z) {
               addPoint = false;
               break;
            }
         }
         if(addPoint) {
            pointList.Add(new GeoPoint(Y, Z));
         }
      }

      /// <summary>
      /// slope is always 0 here.
      /// </summary>
      public double GetPointElevation(double station, double distance, string horizon,out double slope) {
         slope = 0;
         dynamicCrossProfile._Instance._ActiveStation = station;
         bool wuup=(dynamicCrossProfile._Instance.calculate());
         
         List<GeoPoint> list = new List<GeoPoint>();
         // horizon must be a numeric KZ string; Int32.Parse throws FormatException otherwise.
         return  dynamicCrossProfile._Instance.getHorizonByKZ(Int32.Parse(horizon), true).getElevationAtAxisDistance( distance);
      }
   }
}
