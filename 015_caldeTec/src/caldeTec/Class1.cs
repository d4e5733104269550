/*
 * Keeps application-wide state in lazily created singletons and drives the macro's graphics. Data
 * owns the current profile macro, which NewProfilMacro replaces; its nested Options loads point
 * and text sizes from a config file on first access and writes them back in Speichern. Graphic
 * wraps one graphics module set by setGraphic, which must run before any Graphic member that uses
 * _GI. Its draw methods read the profile macro from Data and the sizes from Options, and its pick
 * methods run interactive selections and return null when an exception ends them.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using zendeRa;
using zendaZa;
using System.Runtime.InteropServices.ComTypes;
using lorlaZa;
using static lorlaZa.graphicDataSourceModule;
using GeometrieManager;






namespace caldeTec
{
     /// <summary>
     /// Lazily created singleton; the private constructor leaves _Instance as the only way to
     /// obtain one.
     /// </summary>
     public class Data
     {
          private static Data _instance;
          /// <summary>
          /// The profile macro that Graphic draws and picks from. NewProfilMacro replaces the whole
          /// object, so a reference held elsewhere keeps pointing to the old macro.
          /// </summary>
          public garvotorProfileMacro _ProfileMacro = new garvotorProfileMacro();

          private Data()
          {
          }

          public static Data _Instance
          {
               get
               {
                    if (_instance == null)
                    {
                         _instance = new Data();
                    }
                    return _instance;
               }
          }

          /// <summary>
          /// Swaps in a fresh macro instance; MacroManagerUI.ShowDialog calls this before showing
          /// the main form.
          /// </summary>
          internal void NewProfilMacro()
          {
               _ProfileMacro = new garvotorProfileMacro();
          }


          public class Options
          {
               private static Options _instance;
               
               /// <summary>
               /// Field initializers run before the constructor body, so this path is already set
               /// when the constructor builds the config object from it.
               /// </summary>
               public string _DirectoryPath = WelvaNix.Pfade._Instance._Benutzerkonfigurationspfad;
               /// <summary>
               /// The leading backslash supplies the separator in _FullPath, so _DirectoryPath is
               /// combined without a trailing separator.
               /// </summary>
               public const string _FileName = "\\MakroSurfaceOptions.cfg";
               /// <summary>
               /// Default 0.01 stays in effect unless Laden finds both keys in the file.
               /// </summary>
               public double _Punkttextgroesse = 0.01;
               public double _Punktgroesse = 0.01;

               private WelvaNix.Data.Config optionsFile;

               private Options()
               {
                    optionsFile = new WelvaNix.Data.Config()
                    {
                         _ConfigDirectoryPath = _DirectoryPath,
                         _Folder = "",
                         _ConfigFile = _FileName
                    };
                    // Loading here means the first _Instance access already carries the stored
                    // values.
                    Laden();
               }

               public static Options _Instance
               {
                    get
                    {
                         if (_instance == null)
                         {
                              _instance = new Options();
                         }
                         return _instance;
                    }
               }

               public string _FullPath
               {
                    get { return _DirectoryPath + _FileName; }
               }

               /// <summary>
               /// Writes both sizes under the section Darstellung. ToString and the TryParse in
               /// Laden both use the current culture, so values round-trip only while that culture
               /// and its decimal separator stay the same.
               /// </summary>
               public void Speichern()
               {

                    // CreateDirectory also creates any missing parent directories.
                    if (!System.IO.Directory.Exists(_DirectoryPath))
                    {
                         System.IO.DirectoryInfo dirInfo = System.IO.Directory.CreateDirectory(_DirectoryPath);
                    }

                    // Re-set before each write so the config object targets this options file.
                    optionsFile._ConfigFile = _FileName;
                    optionsFile.addValue("Darstellung", "Punkttextgroesse", _Punkttextgroesse.ToString());
                    bool xl = optionsFile.addValue("Darstellung", "Punktgroesse", _Punktgroesse.ToString());
               }

               /// <summary>
               /// Values are parsed only when both keys are present; if either is missing, both
               /// sizes keep their current values.
               /// </summary>
               public void Laden()
               {
                    string strValue = "";
                    string strValue1 = "";

                    if (optionsFile.getValue("Darstellung", "Punkttextgroesse", out strValue))
                    {
                         if (optionsFile.getValue("Darstellung", "Punktgroesse", out strValue1))
                         {
                              // TryParse assigns its out parameter even on failure, so an entry
                              // that is not a number sets that size to 0.
                              bool use = (double.TryParse(strValue, out _Punkttextgroesse));
                              bool xl = (double.TryParse(strValue1, out _Punktgroesse));
                         }
                    }

               }
          }
     }

     /// <summary>
     /// Helperklasse zum Zugriff auf das graphicDataSourceModule der Grafikkomponenten
     /// </summary>
     public class Graphic
     {
          private static Graphic _instance;

          /// <summary>
          /// Null until setGraphic runs; every member that dereferences it depends on that call.
          /// </summary>
          public lorlaZa.graphicDataSourceModule _GI;
          /// <summary>
          /// Multiplier on the point size for the smallest extent shown; with the default point
          /// size 0.01 the minimum is 0.06 in each direction.
          /// </summary>
          readonly internal double minimalFactor = 6;

          private Graphic()
          {
               
          }

          public static Graphic _Instance
          {
               get
               {
                    if (_instance == null)
                    {
                         _instance = new Graphic();
                    }
                    return _instance;
               }
          }

          /// <summary>
          /// Creates the local graphics module from the 2D control, attaches the 3D control's view
          /// to the same data source, routes user text through ownGraphicModuleRedirectionUI and
          /// hands the module to the macro manager. Calling it again replaces _GI.
          /// </summary>
          public void setGraphic(lorlaZa.graphicControl2D control2D, lorlaZa.graphicControl3D control3D)
          {
               _GI = control2D.InitLocalGraphicModule();
               
               _GI.MainDataSource.AddDataView(control3D.GetDataView(), false, false);


               ownGraphicModuleRedirectionUI redirectionUI = new ownGraphicModuleRedirectionUI();
               _GI.MainDataSource.GraphicToUserInterface = redirectionUI;
               zendeRa.macroManager._Instance.setGrafic(_GI);

          }

          public void CancelInteraction()
          {
               _GI.CancelCurrentFunction();
          }

          public void ZoomAll()
          {
               // Uses the stored point size so the minimum extent scales with how large points are
               // drawn.
               ZoomAll(_GI, Data.Options._Instance._Punktgroesse);
          }

          /// <summary>
          /// Zooms to all content first; MinimalZoomOrZoomOut then either zooms out one step or
          /// widens the view for very small content.
          /// </summary>
          public void ZoomAll(lorlaZa.graphicDataSourceModule gi, double pointSize = 0.01)
          {
               gi.ZoomAll();

               MinimalZoomOrZoomOut(gi, pointSize, minimalFactor);
          }

          public void MinimalZoomOrZoomOut()
          {
               MinimalZoomOrZoomOut(_GI, Data.Options._Instance._Punktgroesse, minimalFactor);
          }

          
          /// <summary>
          /// Minimum width and height are factor times pointSize. If the complete 2D extents reach
          /// both minimums the view zooms out once; otherwise the extents are copied into a
          /// GeoExtents, extended by half the minimum in x and y, and zoomed to. Example: factor 6
          /// and pointSize 0.01 give 0.06; a drawing 0.02 wide fails the check and is extended by
          /// an offset of 0.03.
          /// </summary>
          public void MinimalZoomOrZoomOut(lorlaZa.graphicDataSourceModule gi, double pointSize = 0.01, double factor = 6)
          {
               Double minWidth = factor * pointSize;
               Double minHeight = factor * pointSize;
               Extents2D compExt = gi.MainDataSource.CompleteGraphicExtents2D;

          
               // Both dimensions must reach the minimum, so a drawing that is wide but has zero
               // height takes the else branch.
               if (compExt.GetWidth() >= minWidth && compExt.GetHeight() >= minHeight)
               {
                    gi.ZoomOut();
               }
               else
               {
                    GeoExtents geoExt = new GeoExtents();
                    compExt.SetToGeoExtents(geoExt);
                    geoExt.ExtendByOffset(minWidth / 2, minHeight / 2);
                    gi.ZoomToExtents(geoExt);
               }
          }

          /// <summary>
          /// Refreshes coordinates, draws with the current option sizes and queues the zoom
          /// correction, whose option values are captured now. DoEvents lets pending window
          /// messages be processed before the main form's active navigation group is set again.
          /// </summary>
          public void drawGraphic()
          {
               Data._Instance._ProfileMacro.refreshAllCoordinates();
               Data._Instance._ProfileMacro.drawGrafic(_GI.GL, Data.Options._Instance._Punktgroesse, Data.Options._Instance._Punkttextgroesse, true, false, false);
               // The view function's constructor throws ArgumentNullException if _GI is null.
               _GI.MainDataSource.PushViewFunctionAfter(new ViewFunctionMinimalZoomOrZoomOut(this,Data.Options._Instance));
               _GI.RedrawNew();
               System.Windows.Forms.Application.DoEvents();
               MainForm._Instance._ctrlNavigation.setActiveGroup(MainForm._Instance._ctrlNavigation.navBarControlMain.ActiveGroup);

          }

          /// <summary>
          /// Same refresh step as drawGraphic, then builds the 3D objects before drawing them; no
          /// zoom correction is queued here.
          /// </summary>
          public void draw3DGraphic3D()
          {
               Data._Instance._ProfileMacro.refreshAllCoordinates();
               Data._Instance._ProfileMacro.create3DObjects();
               Data._Instance._ProfileMacro.drawGrafic3d(_GI.GL);
               _GI.RedrawAll();
          }

          /// <summary>
          /// Draws only into the temporary layer TGL and redraws that layer; any exception is
          /// swallowed.
          /// </summary>
          public void drawSelectedObject(object tempObject)
          {
               try
               {
                    Data._Instance._ProfileMacro.drawSelectedObject(_GI.TGL, tempObject);
                    _GI.RedrawTemp();
               }
               catch
               {

               }
          }
          //Interaktive Abfrage von Normalenpunkten
          public macroPoint pickMacroPoint()
          {
               try
               {
                    // Every pick method clears the MGL layer before selection starts.
                    _GI.MGL.Clear();
                    return garvotorProfileMacroTools.pickMacroPoint(_GI);
               }
               catch
               {

               }
               return null;
          }

          /// <summary>
          /// Adds one point per selection until the user ends input with anything other than a
          /// select. Returns the list, empty if the user ends at once, or null if an exception
          /// escapes the inner loop. Selecting the same point twice adds it twice.
          /// </summary>
          public List<macroPoint> pickMacroPoints()
          {

               try
               {
                    List<macroPoint> Punkte = new List<macroPoint>();
                    _GI.MGL.Clear();
                    graphicInteractiveContext IC = _GI.CreateInteractiveContext();
                    IC.InitSelection();
                    IC.AddSelectionByType(typeof(macroPoint));
                    IC.DisplayText("Selektieren Sie Normalpunkte oder ESC zum Beenden");

                    while (IC.SelectObject() == InputKind.InputSelect)
                    {
                         try
                         {
                              // If the cast fails, the inner catch clears the text and leaves the
                              // loop, keeping the points gathered so far.
                              macroPoint Punkt = (macroPoint)IC.SelectedObject;
                              Punkte.Add(Punkt);
                              IC.DisplayText("Punkt '" + Punkt._PointName + "' selektiert");
                         }
                         catch
                         {
                              IC.ClearText();
                              break;
                         }
                    }
                    IC.ClearText();
                    IC.CloseContext();
                    return Punkte;
               }
               catch
               {

               }

               return null;
          }

          /// <summary>
          /// Returns the first selected part at once, closing the context itself; its confirmation
          /// text is cleared right after being shown. Ending without a selection falls through to
          /// cleanup and returns null.
          /// </summary>
          internal partOfMacro pickMacroPart()
          {
               try
               {
                    _GI.MGL.Clear();
                    graphicInteractiveContext IC = _GI.CreateInteractiveContext();
                    IC.InitSelection();
                    IC.AddSelectionByType(typeof(partOfMacro));
                    IC.DisplayText("Selektieren Sie eine(n) Fläche/Normalpunkt oder ESC zum Beenden");

                    while (IC.SelectObject() == InputKind.InputSelect)
                    {
                         try
                         {
                              partOfMacro Objekt = (partOfMacro)IC.SelectedObject;
                              IC.DisplayText("'" + Objekt._Name + "' selektiert");
                              IC.ClearText();
                              IC.CloseContext();
                              return Objekt;
                         }
                         catch
                         {
                              IC.ClearText();
                              break;
                         }
                    }
                    IC.ClearText();
                    IC.CloseContext();

               }
               catch
               {

               }

               return null;
          }

          /// <summary>
          /// Works like pickMacroPoints for partOfMacro objects: returns every selected part in
          /// order, duplicates included, an empty list if the user ends at once, and null if an
          /// exception escapes the inner loop.
          /// </summary>
          internal List<partOfMacro> pickMacroParts()
          {
               try
               {
                    List<partOfMacro> Objekte = new List<partOfMacro>();
                    _GI.MGL.Clear();
                    graphicInteractiveContext IC = _GI.CreateInteractiveContext();
                    IC.InitSelection();
                    IC.AddSelectionByType(typeof(partOfMacro));
                    IC.DisplayText("Name oder Nummer der einzufügenden Flächen/Normalenpunkte eingeben. " +
                         "Durch Komma getrennt (ohne Leerzeichen) fortfahren oder ESC zum Beenden drücken");

                    while (IC.SelectObject() == InputKind.InputSelect)
                    {
                         try
                         {
                              partOfMacro Objekt = (partOfMacro)IC.SelectedObject;
                              Objekte.Add(Objekt);
                              IC.DisplayText("'" + Objekt._Name + "' selektiert");
                         }
                         catch
                         {
                              IC.ClearText();
                              break;
                         }
                    }
                    IC.ClearText();
                    IC.CloseContext();
                    return Objekte;
               }
               catch
               {

               }

               return null;
          }

     }
}
