/*
 * Holds the point, line, surface, measure and text styles and the materials, and creates, looks
 * up, merges, prunes and serializes them. The GetOrCreate/getOrCreate methods, addNewPointStyle
 * and addNewMaterial search the matching list first and return an existing entry. Only when
 * nothing matches do they build a new entry, add it and (mostly) raise StyleAdded or
 * MaterialAdded. The delete methods raise StyleRemoving or MaterialRemoving before the entry
 * leaves its list. Materials are also registered with or removed from GlobalGUIDReferenceTool, and
 * addNewMaterial and DeleteMaterial make the interface modules refresh their material links.
 * importCSV, TryAddSurfaceStyle, AddMaterialIfMissing and the colour-based getOrCreateMaterial
 * append directly, with no event and no registration.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using DevExpress.XtraEditors;

using Serilog;
using caldero;
using solsaBex;
using telsaLor;

using solvino;
using solvino.zalroRia;
using fennoNor.garvotor_customComparer;
using System.Reflection;

namespace ObreDex
{
   public class StyleManagement : SerializationInterface
   {
      /// <summary>
      /// Raised after a style has been appended to one of the lists, by the add and addNew methods
      /// and by the create branch of the GetOrCreate methods.
      /// </summary>
      public event Action<GARVOTORStyle> StyleAdded;
      /// <summary>
      /// Raised by the delete methods while the style is still in its list, so handlers can still
      /// find it there.
      /// </summary>
      public event Action<GARVOTORStyle> StyleRemoving;

      /// <summary>
      /// Raised by addNewMaterial and AddMaterial once the material is in the list and registered
      /// with the global reference tool.
      /// </summary>
      public event Action<GARVOTORMaterial> MaterialAdded;
      /// <summary>
      /// Raised by DeleteMaterial before the material is removed and deregistered.
      /// </summary>
      public event Action<GARVOTORMaterial> MaterialRemoving;

      public string FileName { get; set; }
      /// <summary>
      /// Placeholder name for "no style/material"; the same literal is also written out inline
      /// throughout this class, so changing it here alone does not change those checks.
      /// </summary>
      public const string EMPTY_IDENTIFIER = "- leer -";

      /// <summary>
      /// A new comparer is built on every access; two materials count as equal when the tuple of
      /// name, colour and transparency is equal, regardless of ID or short name. GetOrAddMaterial
      /// uses it when no comparer is passed.
      /// </summary>
      public static IEqualityComparer<GARVOTORMaterial> SimpleMaterialEquality => ProxyEqualityComparer.Create<GARVOTORMaterial, (string Bezeichnung, Color Farbe, int Transparenz)>(m => (m._Bezeichnung, m._Farbe, m._Transparenz));

      /// <summary>
      /// Fallback returned by getPointStyle for unknown codes; it is never in the point list, and
      /// every caller gets this same instance.
      /// </summary>
      private GARVOTORStylePoint defaultPointStyle = new GARVOTORStylePoint();

      private List<GARVOTORStylePoint> garvotorPointStyleList = new List<GARVOTORStylePoint>();
      private List<GARVOTORStyleLine> garvotorLineStyleList = new List<GARVOTORStyleLine>();
      private List<GARVOTORStyleSurface> garvotorSurfaceStyleList = new List<GARVOTORStyleSurface>();
      private List<GARVOTORStyleMeasure> garvotorMeasureStyleList = new List<GARVOTORStyleMeasure>();
      private List<GARVOTORStyleText> garvotorTextStyleList = new List<GARVOTORStyleText>();

      private List<GARVOTORMaterial> garvotorMaterialList = new List<GARVOTORMaterial>();

      public StyleManagement()
      {
         defaultPointStyle.Punktfarbe = Color.Black;
         defaultPointStyle.Bezeichnung = "- leer -";
      }

      private static StyleManagement instance = null;

      /// <summary>
      /// Null until SetInstance has been called.
      /// </summary>
      public static StyleManagement _Instance
      {
         get
         {
            return instance;
         }
      }

      /// <summary>
      /// Only the first call takes effect; later calls are ignored, even with a different instance,
      /// so the published instance cannot be replaced.
      /// </summary>
      public static void SetInstance(StyleManagement styleManagement)
      {
         if (instance == null)
         {
            instance = styleManagement;
         }
      }

      #region Objects


      /// <summary>
      /// AsReadOnly returns a live read-only view over the private list, not a copy, so enumerating
      /// it while this class adds or removes entries throws.
      /// </summary>
      public IReadOnlyList<GARVOTORStylePoint> GarvotorPointStyleList
      {
         get { return garvotorPointStyleList.AsReadOnly(); }
      }

      public IReadOnlyList<GARVOTORStyleLine> GarvotorLineStyleList
      {
         get { return garvotorLineStyleList.AsReadOnly(); }
      }

      public IReadOnlyList<GARVOTORStyleSurface> GarvotorSurfaceStyleList
      {
         get { return garvotorSurfaceStyleList.AsReadOnly(); }
      }

      public IReadOnlyList<GARVOTORStyleMeasure> GarvotorMeasureStyleList
      {
         get { return garvotorMeasureStyleList.AsReadOnly(); }
      }

      public IReadOnlyList<GARVOTORStyleText> GarvotorTextStyleList
      {
         get { return garvotorTextStyleList.AsReadOnly(); }
      }

      public IReadOnlyList<GARVOTORMaterial> GarvotorMaterialList
      {
         get { return garvotorMaterialList.AsReadOnly(); }
      }

      #endregion


      #region Linq-Objects

      /// <summary>
      /// The sorted properties are deferred LINQ queries: they re-read the list each time they are
      /// enumerated and reflect later changes.
      /// </summary>
      public IEnumerable<GARVOTORStylePoint> GarvotorPointStyleListOrderByBezeichnung
      {
         get { return garvotorPointStyleList.OrderBy(o => o.Bezeichnung); }
      }

      public IEnumerable<GARVOTORStylePoint> GarvotorPointStyleListOrderByCode
      {
         get { return garvotorPointStyleList.OrderBy(o => o.styleCode); }
      }

      public IEnumerable<GARVOTORStyleLine> GarvotorLineStyleListOrderByBezeichnung
      {
         get { return garvotorLineStyleList.OrderBy(o => o.Bezeichnung); }
      }

      public IEnumerable<GARVOTORStyleSurface> GarvotorSurfaceStyleListOrderByBezeichnung
      {
         get { return garvotorSurfaceStyleList.OrderBy(o => o.Bezeichnung); }
      }

      public IEnumerable<GARVOTORStyleMeasure> GarvotorMeasureStyleListOrderByBezeichnung
      {
         get { return garvotorMeasureStyleList.OrderBy(o => o.Bezeichnung); }
      }

      public IEnumerable<GARVOTORStyleText> GarvotorTextStyleListOrderByBezeichnung
      {
         get { return garvotorTextStyleList.OrderBy(o => o.Bezeichnung); }
      }

      public IEnumerable<GARVOTORMaterial> GarvotorMaterialListOrderByBezeichnung
      {
         get { return garvotorMaterialList.OrderBy(o => o._Bezeichnung); }
      }

      /// <summary>
      /// Leaves out entries named with the placeholder, then sorts by name.
      /// </summary>
      public IEnumerable<GARVOTORStyleLine> GarvotorLineStyleListOrderByBezeichnungWithoutEmptyStyles
      {
         get { return garvotorLineStyleList.Where(lS => lS.Bezeichnung != "- leer -").OrderBy(lS => lS.Bezeichnung); }
      }

      public IEnumerable<GARVOTORStyleSurface> GarvotorSurfaceStyleListOrderByBezeichnungWithoutEmptyStyles
      {
         get { return garvotorSurfaceStyleList.Where(lS => lS.Bezeichnung != "- leer -").OrderBy(lS => lS.Bezeichnung); }
      }

      #endregion

      // standard values of materials and linestyles
      private static Guid noneMaterialGuid = Guid.NewGuid();
      /// <summary>
      /// Shared static object; it is never added to the material list by this class.
      /// </summary>
      private static GARVOTORMaterial noneMaterial = new GARVOTORMaterial();

      /// <summary>
      /// The getter rewrites ID, short name and name on every access, so any change a caller makes
      /// to these three fields is undone on the next read.
      /// </summary>
      public static GARVOTORMaterial NoneMaterial
      {
         get
         {
            noneMaterial._MyID = noneMaterialGuid;
            noneMaterial._Kuerzel = "---";
            noneMaterial._Bezeichnung = "- leer -";

            return noneMaterial;
         }
      }

      private static GARVOTORStyleLine noneLinestyle = new GARVOTORStyleLine();
      /// <summary>
      /// Like NoneMaterial, the name is reset on each read; the instance is shared and not part of
      /// the line style list.
      /// </summary>
      public static GARVOTORStyleLine NoneLinestyle
      {
         get
         {
            noneLinestyle.Bezeichnung = "- leer -";
            return noneLinestyle;
         }
      }

      /// <summary>
      /// Takes over materials from another instance. A material is added only if it is not already
      /// present (Contains) and no material matches it by internal reference ID or by name, short
      /// name and ARGB colour; every other material is logged as a duplicate and counted.
      /// </summary>
      public void Append3DStyles(StyleManagement newStyles, DublicateStyleInfo dublicateInfo)
      {
         foreach (GARVOTORMaterial style in newStyles.GarvotorMaterialList)
         {
            if (!GarvotorMaterialList.Contains(style))
            {
               if (GarvotorMaterialList.FirstOrDefault(materialMatching(style)) == null)
               {
                  // AddMaterial registers the material with the global reference tool and raises
                  // MaterialAdded; the incoming object itself is added, not a copy.
                  AddMaterial(style);

                  dublicateInfo.MaterialImportCount++;
                  continue;
               }
            }

            dublicateInfo.DublicateList.Add(String.Format("{0} bereits vorhanden", style));
            dublicateInfo.MaterialDublicateCount++;
         }
      }

      /// <summary>
      /// Because &amp;&amp; binds tighter than ||, this reads: same internal reference ID, or (same
      /// name and same short name and same ARGB). Example: two materials with different IDs, both
      /// named A with short name a and colour 255,0,0 match; change only the colour and they do
      /// not.
      /// </summary>
      private Func<GARVOTORMaterial, bool> materialMatching(GARVOTORMaterial material)
      {
         return x => x.GetID().InternalReferenceID.Equals(material.GetID().InternalReferenceID)
            || x._Bezeichnung == material._Bezeichnung && x._Kuerzel == material._Kuerzel && x._Farbe.ToArgb() == material._Farbe.ToArgb();
      }

      /// <summary>
      /// Merges line, point, surface and text styles from another instance, each kind with its own
      /// duplicate test; measure styles of newStyles are not taken over here.
      /// </summary>
      public void Append2DStyles(StyleManagement newStyles, DublicateStyleInfo dublicateInfo)
      {
         // style definitions
         foreach (var GARVOTORLinestyle in newStyles.GarvotorLineStyleList)
         {
            var checktStyle = GARVOTORLinestyle;

            // Two tests must both fail before the style is added: list membership by equality,
            // then lineStyleMatching on ID or name, width, ARGB colour and dash style.
            if (!GarvotorLineStyleList.Contains(checktStyle))
            {
               if (!GarvotorLineStyleList.Any(lineStyleMatching(checktStyle)))
               {
                  AddLineStyle(checktStyle);

                  dublicateInfo.LineStyleImportCount++;

                  continue;
               }

            }

            dublicateInfo.DublicateList.Add("Linienstil: " + checktStyle.ToString() + " bereits vorhanden");
            dublicateInfo.LineStyleDublicateCount++;
         }

         foreach (var pStyles in newStyles.GarvotorPointStyleList)
         {
            var style = pStyles;
            if (!GarvotorPointStyleList.Contains(style))
            {
               // Point styles count as duplicates when they share Punktcode only; name and
               // appearance are not compared.
               if (GarvotorPointStyleList.FirstOrDefault(x => (x.Punktcode == style.Punktcode)) == null)
               {
                  AddPointStyle(style);
                  dublicateInfo.PointStyleImportCount++;
                  continue;
               }
            }

            dublicateInfo.DublicateList.Add("Punktstil: " + style.Punktcode + " " + style.Bezeichnung + " bereits vorhanden");
            dublicateInfo.PointStyleDublicateCount++;
         }

         foreach (var fStyles in newStyles.GarvotorSurfaceStyleList)
         {
            var checktStyle = fStyles;
            if (!GarvotorSurfaceStyleList.Contains(checktStyle))
            {
               // surfaceStyleMatching compares ID, or name, border width, border colour and fill
               // colour (ARGB); fill kind and hatch are not part of this test.
               if (!GarvotorSurfaceStyleList.Any(surfaceStyleMatching(fStyles)))
               {
                  AddSurfaceStyle(checktStyle);

                  dublicateInfo.SurfaceSystleImportCount++;
                  continue;
               }

            }

            dublicateInfo.DublicateList.Add("Flächenstil: " + checktStyle.ToString() + " bereits vorhanden");
            dublicateInfo.SurfaceSystleDublicateCount++;
         }


         foreach (var mStyles in newStyles.GarvotorTextStyleList)
         {
            var checktStyle = mStyles;

            // Text styles are checked by list membership only, and neither import nor duplicate
            // counters are changed for them.
            if (!GarvotorTextStyleList.Contains(checktStyle))
            {
               AddTextStyle(checktStyle);
            }
            else
            {
               dublicateInfo.DublicateList.Add("bemasstungsstil: " + checktStyle.ToString() + " bereits vorhanden");
            }
         }
      }

      private Func<GARVOTORStyleSurface, bool> surfaceStyleMatching(GARVOTORStyleSurface style)
      {
         // Same precedence as materialMatching: ID match, or all four attributes equal.
         return x => x.GetID().InternalReferenceID.Equals(style.GetID().InternalReferenceID)
               || x.Bezeichnung == style.Bezeichnung && x.FlaecheLinienbreite == style.FlaecheLinienbreite && x.FlaecheLinienfarbe.ToArgb() == style.FlaecheLinienfarbe.ToArgb() && x.Flaechenfarbe.ToArgb() == style.Flaechenfarbe.ToArgb();
      }

      private Func<GARVOTORStyleLine, bool> lineStyleMatching(GARVOTORStyleLine style)
      {
         // Dash pattern is not part of this test; two styles differing only in
         // Strichlierungsmuster still count as duplicates.
         return x => x.GetID().InternalReferenceID.Equals(style.GetID().InternalReferenceID)
            || x.Bezeichnung == style.Bezeichnung && x.Linienbreite == style.Linienbreite && x.Linienfarbe.ToArgb() == style.Linienfarbe.ToArgb() && x.Linienstrich == style.Linienstrich;
      }

      #region Punktstil import/add/delete

      // import styles based on punktcode
      public bool importCSV(String filePath, out String mssg)
      {
         // Empty when the import succeeds; set to the exception message on failure.
         mssg = "";
         try
         {
            using (StreamReader reader = new StreamReader(filePath))
            {
               string line;

               // Either separator splits a field, so a comma inside a name also splits it.
               char[] lineSplittingDelimiterList = new char[] { ';', ',' };

               while ((line = reader.ReadLine()) != null)
               {
                  // Example: "12;Tree,extra" gives code "12", name "Tree", and "extra" is ignored.
                  string[] csvPunktcodeDefinition = line.Split(lineSplittingDelimiterList);

                  // Lines with fewer than two fields, including empty lines, are skipped silently.
                  if (csvPunktcodeDefinition.Length >= 2)
                  {
                     GARVOTORStylePoint tempPointStyle = new GARVOTORStylePoint();

                     tempPointStyle.styleCode = csvPunktcodeDefinition[0].Trim();
                     tempPointStyle.Bezeichnung = csvPunktcodeDefinition[1].Trim();

                     // Appended directly: no duplicate check against existing codes, no StyleAdded
                     // event, so a repeated code yields two entries and getPointStyle returns the
                     // first.
                     garvotorPointStyleList.Add(tempPointStyle);
                  }
               }
            }
         }
         catch (System.Exception e)
         {
            // Styles read before the failure stay in the list; there is no rollback.
            mssg = e.Message;
            return false;
         }

         return true;
      }

      #endregion


      #region Clear/Delete Styles


      /// <summary>
      /// Removes every style, then every material that no component type references, because
      /// CleanUpMaterialData adds those material GUIDs to the empty set.
      /// </summary>
      public void ClearAllData()
      {
         ClearStyleData();
         CleanUpMaterialData(new HashSet<Guid>());
      }

      /// <summary>
      /// Removes each style's GUID from the global reference tool; callers pass a ToList copy and
      /// clear the real list afterwards.
      /// </summary>
      private void DeleteAndDeRegister(List<GARVOTORStyle> listTOClear)
      {
         foreach (GARVOTORStyle style in listTOClear)
         {
            GlobalGUIDReferenceTool._Instance.DeleteOriginalByKey(style.GetID().GetGUID());
         }
      }


      /// <summary>
      /// Unlike ClearStyleData, only empties the list and does not remove the GUIDs from the global
      /// reference tool.
      /// </summary>
      public void ClearSurfaceStyleData()
      {
         garvotorSurfaceStyleList.Clear();
      }

      public void ClearStyleData()
      {
         // Deregistration has to run before the Clear calls below, since it reads the styles from
         // the lists.
         DeleteAndDeRegister(garvotorPointStyleList.ToList<GARVOTORStyle>());
         DeleteAndDeRegister(garvotorLineStyleList.ToList<GARVOTORStyle>());
         DeleteAndDeRegister(garvotorSurfaceStyleList.ToList<GARVOTORStyle>());
         DeleteAndDeRegister(garvotorMeasureStyleList.ToList<GARVOTORStyle>());
         DeleteAndDeRegister(garvotorTextStyleList.ToList<GARVOTORStyle>());

         garvotorPointStyleList.Clear();
         garvotorLineStyleList.Clear();
         garvotorSurfaceStyleList.Clear();
         garvotorMeasureStyleList.Clear();
         garvotorTextStyleList.Clear();
      }

      private void CleanUpList<TStyle>(List<TStyle> styleList, HashSet<Guid> UsedStyles) where TStyle : GARVOTORStyle
      {
         // Walks backwards so RemoveAt never shifts an entry that is still to be visited.
         for (int guidIterator = styleList.Count - 1; guidIterator >= 0; guidIterator--)
         {
            // A style survives only if its GUID is in the caller's set; an empty set removes the
            // whole list.
            if (!UsedStyles.Contains(styleList[guidIterator].GetID().GetGUID()))
            {
               bool isDeleted = GlobalGUIDReferenceTool._Instance.DeleteOriginalByKey(styleList[guidIterator].GetID().GetGUID());
               styleList.RemoveAt(guidIterator);
            }
         }
      }

      // deletes all unused styles
      public void CleanUpStyleData(HashSet<Guid> UsedSurfaceStyles, HashSet<Guid> UsedLineStyles, HashSet<Guid> UsedMeasureStyles, HashSet<Guid> UsedTextStyles)
      {
         CleanUpList(garvotorSurfaceStyleList, UsedSurfaceStyles);
         CleanUpList(garvotorLineStyleList, UsedLineStyles);
         CleanUpList(garvotorMeasureStyleList, UsedMeasureStyles);
         CleanUpList(garvotorTextStyleList, UsedTextStyles);

         // clear point styles
         DeleteAndDeRegister(garvotorPointStyleList.ToList<GARVOTORStyle>());
         garvotorPointStyleList.Clear();
      }

      public void CleanUpMaterialData(HashSet<Guid> UsedStyles)
      {
         // The caller's set is extended in place, so after the call it also holds the GUIDs of all
         // materials used by component types.
         UsedStyles.UnionWith(Used3DStyleComponentTypeGuids3D());
         // Backward loop for the same reason as in CleanUpList; removed materials are deregistered
         // but no MaterialRemoving event is raised.
         for (int guidIterator = garvotorMaterialList.Count - 1; guidIterator >= 0; guidIterator--)
         {
            if (!UsedStyles.Contains(garvotorMaterialList[guidIterator].GetID().GetGUID()))
            {
               bool isDeleted = GlobalGUIDReferenceTool._Instance.DeleteOriginalByKey(garvotorMaterialList[guidIterator].GetID().GetGUID());
               garvotorMaterialList.RemoveAt(guidIterator);
            }
         }
      }

      /// <summary>
      /// True as soon as any style list or the material list is non-empty.
      /// </summary>
      public bool HasData()
      {
         if (HasStyleData())
         {
            return true;
         }
         if(HasMaterialData())
         {
            return true;
         }

         return false;
      }
      
      public bool HasStyleData()
      {
         if (garvotorPointStyleList.Count != 0)
         {
            return true;
         }
         if (garvotorLineStyleList.Count != 0)
         {
            return true;
         }
         if (garvotorSurfaceStyleList.Count != 0)
         {
            return true;
         }
         if (garvotorMeasureStyleList.Count != 0)
         {
            return true;
         }
         if (garvotorTextStyleList.Count != 0)
         {
            return true;
         }

         return false;
      }

      public bool HasSurfaceStyleData()
      {
         if (garvotorSurfaceStyleList.Count != 0)
         {
            return true;
         }
         return false;
      }

      public bool HasMaterialData()
      {
         if (garvotorMaterialList.Count != 0)
         {
            return true;
         }
         return false;
      }

      #endregion

      #region Serialization2.0
      
      public virtual void DefineSerializationData(SerializationCallback cb)
      {
         // Version 2 is announced here; the branches below decide by the version the callback
         // reports.
         cb.HandleVersion(2);
         if (cb.SerializationVersion == 2)
         {
            // Six lists in fixed order: point, line, surface, measure, text, material.
            cb.AddGenericObjectList(garvotorPointStyleList);
            cb.AddGenericObjectList(garvotorLineStyleList);
            cb.AddGenericObjectList(garvotorSurfaceStyleList);
            cb.AddGenericObjectList(garvotorMeasureStyleList);
            cb.AddGenericObjectList(garvotorTextStyleList);
            cb.AddGenericObjectList(garvotorMaterialList);
         }
         else if (cb.SerializationVersion == 1)
         {
            // fallback for old files

            cb.AddGenericObjectList(garvotorPointStyleList);
            // Same order as version 2 for the five style lists; the material list is not handled
            // in this branch and keeps whatever it holds.
            cb.AddGenericObjectList(garvotorLineStyleList);
            cb.AddGenericObjectList(garvotorSurfaceStyleList);
            cb.AddGenericObjectList(garvotorMeasureStyleList);
            cb.AddGenericObjectList(garvotorTextStyleList);

            // no material serialization was given
         }
      }

      #endregion


      #region style management interface

      /// <summary>
      /// Linear search on styleCode; the first match wins, otherwise the shared default style
      /// (black, placeholder name) is returned.
      /// </summary>
      public GARVOTORStylePoint getPointStyle(string pointCode)
      {
         foreach (GARVOTORStylePoint pointStyle in garvotorPointStyleList)
         {
            if (pointStyle.styleCode == pointCode)
            {
               return pointStyle;
            }
         }

         return defaultPointStyle;
      }

      /// <summary>
      /// Returns the existing style when the code is already present and sets isCreated to false;
      /// the passed name is then ignored, and no event is raised.
      /// </summary>
      public GARVOTORStylePoint addNewPointStyle(string pointCode, out bool isCreated, string styleName)
      {
         isCreated = true;

         foreach (GARVOTORStylePoint pointStyle in garvotorPointStyleList)
         {
            if (pointStyle.styleCode == pointCode)
            {
               isCreated = false;
               return pointStyle;
            }
         }

         isCreated = true;
         GARVOTORStylePoint newpointStyle = new GARVOTORStylePoint();
         newpointStyle.Bezeichnung = styleName;
         newpointStyle.styleCode = pointCode;
         garvotorPointStyleList.Add(newpointStyle);
         // The event fires only for a newly created style.
         StyleAdded?.Invoke(newpointStyle);
         return newpointStyle;
      }


      /// <summary>
      /// As addNewPointStyle(pointCode, out isCreated, styleName); a newly created style also gets
      /// the colour and the diameters.
      /// </summary>
      public GARVOTORStylePoint addNewPointStyle(Color pointColor, double diameter, double diameterPixel, string pointCode, ref bool isCreated, string styleName)
      {
         // The ref value passed in is overwritten by the inner call, so it only reports the result
         // and never steers it.
         GARVOTORStylePoint pointStyle = addNewPointStyle(pointCode, out isCreated, styleName);
         // An existing style keeps its own colour and diameters.
         if (isCreated)
         {
            pointStyle.Punktfarbe = pointColor;
            pointStyle.Durchmesser = diameter;
            pointStyle.DurchmesserPixel = diameterPixel;
         }
         return pointStyle;
      }

      public bool deletePointStyle(GARVOTORStyle pointStyle)
      {
         // If the argument is not a point style the cast gives null, IndexOf returns -1 and the
         // method returns false.
         GARVOTORStylePoint style = pointStyle as GARVOTORStylePoint;
         int index = garvotorPointStyleList.IndexOf(style);
         if (index == -1)
         {
            return false;
         }
         // Event before removal; the style's GUID is not removed from the global reference tool
         // here.
         StyleRemoving?.Invoke(style);
         garvotorPointStyleList.RemoveAt(index);
         return true;
      }

      #endregion

      #region style management linestyle

      public GARVOTORStyleLine addNewLineStyle(Color styleColor, System.Drawing.Drawing2D.DashStyle dashStyle, double lineWidth, string styleName)
      {
         // Uses an empty dash pattern, which counts as the default in the add test below.
         return addNewLineStyle(styleColor, dashStyle, lineWidth, styleName, new List<double>());
      }

      public GARVOTORStyleLine addNewLineStyle(Color styleColor, System.Drawing.Drawing2D.DashStyle dashStyle, double lineWidth, string styleName, List<double> dashPattern)
      {
         GARVOTORStyleLine newlineStyle = new GARVOTORStyleLine();
         newlineStyle.Linienfarbe = styleColor;
         newlineStyle.Linienstrich = dashStyle;
         // Width is stored with two decimals, e.g. 0.3456 becomes 0.35.
         newlineStyle.Linienbreite = Math.Round(lineWidth, 2);
         newlineStyle.Bezeichnung = styleName;
         newlineStyle.Strichlierungsmuster = dashPattern;


         // The style is kept only if it has a real name (neither placeholder nor empty) or differs
         // from the default of black, solid, width 0 and no pattern. Example: name "", black,
         // solid, width 0.004 rounds to 0 and is not added.
         if ((newlineStyle.Bezeichnung != "- leer -" && newlineStyle.Bezeichnung != "") || (
             newlineStyle.Linienfarbe.ToArgb() != Color.Black.ToArgb() ||
             newlineStyle.Linienstrich != System.Drawing.Drawing2D.DashStyle.Solid ||
             newlineStyle.Linienbreite != 0 ||
             newlineStyle.Strichlierungsmuster.Count != 0))
         {
            garvotorLineStyleList.Add(newlineStyle);
            StyleAdded?.Invoke(newlineStyle);
         }


         // Returned even when it was not added, so a caller may hold a style that is not in the
         // list and fires no event.
         return newlineStyle;
      }

      public void CleanLineStyles()
      {
         List<GARVOTORStyleLine> cleanList = new List<GARVOTORStyleLine>();
         foreach (GARVOTORStyleLine GARVOTORLine in garvotorLineStyleList)
         {
            // Targets placeholder-named styles that are black, solid and width 0; the dash pattern
            // is not checked, so such a style is removed even if it has one.
            if (GARVOTORLine.Bezeichnung == "- leer -")
            {
               if (GARVOTORLine.Linienfarbe.ToArgb() == Color.Black.ToArgb() &&
                   GARVOTORLine.Linienstrich == System.Drawing.Drawing2D.DashStyle.Solid &&
                   GARVOTORLine.Linienbreite == 0)
               {
                  cleanList.Add(GARVOTORLine);
               }
            }
         }

         // Removal happens in a second pass because removing inside the first foreach would
         // invalidate its enumerator; no StyleRemoving event and no deregistration.
         foreach (GARVOTORStyleLine GARVOTORLine in cleanList)
         {
            bool success = garvotorLineStyleList.Remove(GARVOTORLine);
         }
      }

      public bool deleteLineStyle(GARVOTORStyle lineStyle)
      {
         // Same flow as deletePointStyle: wrong type or absent style returns false, otherwise the
         // event fires and then the entry is removed.
         GARVOTORStyleLine style = lineStyle as GARVOTORStyleLine;
         int index = garvotorLineStyleList.IndexOf(style);
         if (index == -1)
         {
            return false;
         }
         StyleRemoving?.Invoke(style);
         garvotorLineStyleList.RemoveAt(index);
         return true;
      }

      #endregion

      #region style management surfacestyle

      /// <summary>
      /// Always appends a new style without a duplicate check; the border width is fixed to 0.01
      /// whatever the caller wants.
      /// </summary>
      public GARVOTORStyleSurface AddNewSurfaceStyle(FlaecheFuellung surfaceStyleFill, Color surfaceStyleColor, System.Drawing.Drawing2D.HatchStyle surfaceStyleHatch, string styleName)
      {
         GARVOTORStyleSurface newsurfaceStyle = new GARVOTORStyleSurface();
         newsurfaceStyle.Art = surfaceStyleFill;
         newsurfaceStyle.Flaechenfarbe = surfaceStyleColor;
         newsurfaceStyle.Hatch = surfaceStyleHatch;
         newsurfaceStyle.Bezeichnung = styleName;
         newsurfaceStyle.FlaecheLinienbreite = Math.Round(0.01, 2);
         garvotorSurfaceStyleList.Add(newsurfaceStyle);
         StyleAdded?.Invoke(newsurfaceStyle);
         return newsurfaceStyle;
      }

      public bool deleteSurfaceStyle(GARVOTORStyle style)
      {
         GARVOTORStyleSurface styleFL = style as GARVOTORStyleSurface;
         int index = garvotorSurfaceStyleList.IndexOf(styleFL);
         if (index == -1)
         {
            return false;
         }
         // The original argument is passed to the event, not the cast result.
         StyleRemoving?.Invoke(style);
         garvotorSurfaceStyleList.RemoveAt(index);
         return true;
      }

      #endregion

      #region style management measurestyle

      /// <summary>
      /// No duplicate check; each call appends a new measure style and raises StyleAdded.
      /// </summary>
      public GARVOTORStyleMeasure addNewMeasureStyle(Color measureStyleColor, Font measureStyleFont, float measureStyleWidth, float measureStyleTextSize, string styleName, MeasureStyle measureStyleLineStyle = MeasureStyle.SolidLimit)
      {
         GARVOTORStyleMeasure newmeasureStyle = new GARVOTORStyleMeasure();
         newmeasureStyle.Linienfarbe = measureStyleColor;
         newmeasureStyle.Linienbreite = measureStyleWidth;
         newmeasureStyle.Textart = measureStyleFont;
         newmeasureStyle.Bezeichnung = styleName;
         newmeasureStyle.Textgroesse = measureStyleTextSize;
         newmeasureStyle.Bemassungsart = measureStyleLineStyle;
         garvotorMeasureStyleList.Add(newmeasureStyle);
         StyleAdded?.Invoke(newmeasureStyle);
         return newmeasureStyle;
      }

      public bool deleteMeasureStyle(GARVOTORStyle style)
      {
         GARVOTORStyleMeasure styleMM = style as GARVOTORStyleMeasure;
         int index = garvotorMeasureStyleList.IndexOf(styleMM);
         if (index == -1)
         {
            return false;
         }
         StyleRemoving?.Invoke(style);
         garvotorMeasureStyleList.RemoveAt(index);
         return true;
      }

      #endregion

      #region style management textstyle

      /// <summary>
      /// No duplicate check; the font object passed in is stored as it is.
      /// </summary>
      public GARVOTORStyleText addNewTextStyle(Font textStyleFont, Color textStyleColor, string styleName)
      {
         GARVOTORStyleText newtextStyle = new GARVOTORStyleText();
         newtextStyle.Textart = textStyleFont;
         newtextStyle.Textfarbe = textStyleColor;
         newtextStyle.Bezeichnung = styleName;
         garvotorTextStyleList.Add(newtextStyle);
         StyleAdded?.Invoke(newtextStyle);
         return newtextStyle;
      }

      public bool DeleteTextStyle(GARVOTORStyle style)
      {
         GARVOTORStyleText styleText = style as GARVOTORStyleText;
         int index = garvotorTextStyleList.IndexOf(styleText);
         if (index == -1)
         {
            return false;
         }
         StyleRemoving?.Invoke(style);
         garvotorTextStyleList.RemoveAt(index);
         return true;
      }

      #endregion

      #region 3d style helper functions


      /// <summary>
      /// ToList takes a snapshot first, since DeleteMaterial removes from the list that
      /// GarvotorMaterialList is a live view of. Each deletion raises MaterialRemoving and
      /// refreshes the module links.
      /// </summary>
      public void DeleteUnused3D_Styles(HashSet<Guid> usedStylesGuids)
      {
         foreach (GARVOTORMaterial style in GarvotorMaterialList.Where(s => !usedStylesGuids.Contains(s.GetID().GetGUID())).ToList())
            DeleteMaterial(style);
      }

      public HashSet<Guid> UsedSurfaceStyleGuids3D()
      {
         // GUIDs of the surface styles referenced by materials; materials without a surface style
         // are skipped.
         return GarvotorMaterialList.Where(m => m._SurfaceStyle != null).Select(m => m._SurfaceStyle.GetID().GetGUID()).Distinct().ToHashSet();
      }

      public HashSet<Guid> Used3DStyleComponentTypeGuids3D()
      {
         // Reads the component type singleton, so it must be set up before this is called;
         // component types without a material are skipped.
         return garvotor_ComponentTypes._Instance.ComponentTypeList.Where(m => m.Material != null).Select(m => m.Material.GetID().GetGUID()).Distinct().ToHashSet();
      }


      /// <summary>
      /// Dispatches on the runtime type. Point styles and unknown types fall through to a new bare
      /// GARVOTORStyle that is not added to any list.
      /// </summary>
      public GARVOTORStyle GetOrCreateStyle(GARVOTORStyle checkstyle)
      {
         switch (checkstyle)
         {
            case GARVOTORStyleLine lineStyle:
               return GetOrCreateLineStyle(lineStyle);
            case GARVOTORStyleSurface surfaceStyle:
               return GetOrCreateSurfaceStyle(surfaceStyle);
            case GARVOTORStyleMeasure measureStyle:
               return GetOrCreateMeasureStyle(measureStyle);
            case GARVOTORStyleText textStyle:
               return GetOrCreateTextStyle(textStyle);
         }
         return new GARVOTORStyle();
      }

      public GARVOTORStyleLine GetOrCreateLineStyle(GARVOTORStyleLine checkstyle)
      {
         foreach (GARVOTORStyleLine style in garvotorLineStyleList)
         {
            // Name is ignored; the candidate width is rounded to two decimals before comparing,
            // e.g. 0.254 matches a stored 0.25.
            if (style.Linienfarbe.ToArgb() == checkstyle.Linienfarbe.ToArgb() &&
                style.Linienstrich == checkstyle.Linienstrich &&
                style.Strichlierungsmuster.SequenceEqual(checkstyle.Strichlierungsmuster) &&
                style.Linienbreite == Math.Round(checkstyle.Linienbreite, 2))
            {
               return (style);
            }
         }
         // The new style goes through addNewLineStyle, so an unnamed all-default style is returned
         // without being stored, and the next call creates another one.
         return addNewLineStyle(checkstyle.Linienfarbe, checkstyle.Linienstrich, Math.Round(checkstyle.Linienbreite, 2), checkstyle.Bezeichnung, checkstyle.Strichlierungsmuster);
      }

      public GARVOTORStyleSurface GetOrCreateSurfaceStyle(GARVOTORStyleSurface checkstyle)
      {
          // Matching follows ContainsSurfaceStyle, so name, border width and border colour play no
          // part.
          if(ContainsSurfaceStyle(checkstyle, out var existingStyle))
              return existingStyle;
          
         // Builds a new style from fill kind, colour, hatch and name only; the border width is
         // reset to 0.01.
         return AddNewSurfaceStyle(checkstyle.Art, checkstyle.Flaechenfarbe, checkstyle.Hatch, checkstyle.Bezeichnung);
      }

      public bool TryAddSurfaceStyle(GARVOTORStyleSurface checkstyle)
      {
         if (ContainsSurfaceStyle(checkstyle, out var existingStyle))
             return false;

         // Stores the given instance itself and raises no StyleAdded event.
         garvotorSurfaceStyleList.Add(checkstyle);
         return true;
      }

      private bool ContainsSurfaceStyle(GARVOTORStyleSurface checkstyle, out GARVOTORStyleSurface existingStyle)
      {
         // Stays null when the method returns false.
         existingStyle = null;
         foreach (GARVOTORStyleSurface style in garvotorSurfaceStyleList)
         {
            if (style.Art == checkstyle.Art)
            {
               // For solid fills only the fill colour decides, compared with Color ==, not by ARGB
               // as elsewhere.
               if (style.Art == FlaecheFuellung.Farbe)
               {
                  if (style.Flaechenfarbe == checkstyle.Flaechenfarbe) // few parameters affect style
                  {
                     existingStyle = style;
                     return true;
                  }
               }

               // For pattern fills only the hatch decides; the fill colour is ignored. Fill kinds
               // other than these two never match.
               if (style.Art == FlaecheFuellung.Muster
                  &&
                  style.Hatch == checkstyle.Hatch)
               {
                  existingStyle = style;
                  return true;
               }
            }
         }

          return false;
      }

      public GARVOTORStyleMeasure GetOrCreateMeasureStyle(GARVOTORStyleMeasure checkstyle)
      {
         foreach (GARVOTORStyleMeasure style in garvotorMeasureStyleList)
         {
            // All five values must be equal; name is ignored.
            if (style.Linienfarbe == checkstyle.Linienfarbe &&
                style.Linienbreite == checkstyle.Linienbreite &&
                style.Textart == checkstyle.Textart &&
                style.Textgroesse == checkstyle.Textgroesse &&
                style.Bemassungsart == checkstyle.Bemassungsart)
            {
               return (style);
            }
         }
         // Width and text size are cast to float for the creating method.
         return addNewMeasureStyle(checkstyle.Linienfarbe, checkstyle.Textart, (float)checkstyle.Linienbreite, (float)checkstyle.Textgroesse, checkstyle.Bezeichnung, checkstyle.Bemassungsart);
      }

      public GARVOTORStyleText GetOrCreateTextStyle(GARVOTORStyleText checkstyle)
      {
         foreach (GARVOTORStyleText style in garvotorTextStyleList)
         {
            // Font size and font name decide with the colour; other font properties such as style
            // are not compared, so a bold and a regular font of the same name and size match.
            if (style.Textart.Size == checkstyle.Textart.Size &&
                style.Textart.Name == checkstyle.Textart.Name &&
                style.Textfarbe == checkstyle.Textfarbe)
            {
               return (style);
            }
         }
         return addNewTextStyle(checkstyle.Textart, checkstyle.Textfarbe, checkstyle.Bezeichnung);
      }

      /// <summary>
      /// Linear search by GUID; null when no point style has that ID. The line and surface variants
      /// below work the same way.
      /// </summary>
      public GARVOTORStyle GetPointStyleByID(Guid id)
      {
         foreach (GARVOTORStyle style in garvotorPointStyleList)
         {
            if (style.GetID().GetGUID() == id)
            {
               return style;
            }
         }
         return null;
      }

      public GARVOTORStyle GetLineStyleByID(Guid id)
      {
         foreach (GARVOTORStyle style in garvotorLineStyleList)
         {
            if (style.GetID().GetGUID() == id)
            {
               return style;
            }
         }
         return null;
      }

      public GARVOTORStyle GetSurfaceStyleByID(Guid id)
      {
         foreach (GARVOTORStyle style in garvotorSurfaceStyleList)
         {
            if (style.GetID().GetGUID() == id)
            {
               return style;
            }
         }
         return null;
      }

      #endregion

      #region material management

      public GARVOTORMaterial GetMaterialByID(Guid id)
      {
         foreach (GARVOTORMaterial material in garvotorMaterialList)
         {
            if (material.GetID().GetGUID() == id)
            {
               return material;
            }
         }
         return null;
      }

      /// <summary>
      /// Exact, case-sensitive name comparison; the first match wins.
      /// </summary>
      public GARVOTORMaterial GetMaterialByName(String name)
      {
         foreach (GARVOTORMaterial material in garvotorMaterialList)
         {
            if (material._Bezeichnung == name)
            {
               return material;
            }
         }
         return null;
      }

      #region material define helper functions
      public GARVOTORMaterial addNewMaterial(String materialShort, String materialName, out bool isCreated)
      {
         return addNewMaterial(materialShort, materialName, GARVOTORMaterial.defaultColor, out isCreated);
      }
      public GARVOTORMaterial addNewMaterial(String materialShort, String materialName, Color materialColor, out bool isCreated)
      {
         return addNewMaterial(materialShort, materialName, materialColor, null, out isCreated);
      }

      /// <summary>
      /// Duplicates are found by name alone: an existing material with that name is returned
      /// unchanged, even if its short name, colour or surface style differ, and isCreated is false.
      /// </summary>
      public GARVOTORMaterial addNewMaterial(String materialShort, String materialName, Color materialColor, GARVOTORStyleSurface materialStyle, out bool isCreated)
      {
         isCreated = true;
         foreach (GARVOTORMaterial m in garvotorMaterialList)
         {
            if (m._Bezeichnung == materialName)
            {
               isCreated = false;
                return m;
            }
         }

         isCreated = true;
         GARVOTORMaterial newMaterial = new GARVOTORMaterial();
         // A fresh GUID per material; the passed surface style is stored by reference.
         newMaterial._MyID = Guid.NewGuid();
         newMaterial._Kuerzel = materialShort;
         newMaterial._Bezeichnung = materialName;
         newMaterial._Farbe = materialColor;
         newMaterial._SurfaceStyle = materialStyle;
         garvotorMaterialList.Add(newMaterial);
         // Registration comes before the refresh so the modules can resolve the new material when
         // they relink.
         GlobalGUIDReferenceTool._Instance.AddOriginalObject(newMaterial);
         RefreshGlobalMaterialLinks();
         MaterialAdded?.Invoke(newMaterial);
         return newMaterial;
      }

      public bool DeleteMaterial(GARVOTORMaterial material)
      {
         int index = garvotorMaterialList.IndexOf(material);
         if (index == -1)
         {
            return false;
         }
         // Event first, then removal, deregistration and the module refresh, in that order.
         MaterialRemoving?.Invoke(material);
         garvotorMaterialList.RemoveAt(index);
         GlobalGUIDReferenceTool._Instance.DeleteOriginalByKey(material.GetID().GetGUID());
         RefreshGlobalMaterialLinks();
         return true;
      }

      #endregion

      public GARVOTORMaterial GetOrAddMaterial(GARVOTORMaterial material, IEqualityComparer<GARVOTORMaterial> comparer = null)
      {
         // Without a comparer, equality means same name, colour and transparency.
         comparer ??= SimpleMaterialEquality;

         foreach (var m in garvotorMaterialList)
         {
            if (comparer.Equals(material, m))
               return m;
         }

         // The caller's instance is added, registered and announced, not a copy.
         AddMaterial(material);
         return material;
      }

      public GARVOTORMaterial getOrCreateMaterial(String materialShort, String materialName)
      {
         return getOrCreateMaterial(materialShort, materialName, GARVOTORMaterial.defaultColor);
      }
      public GARVOTORMaterial getOrCreateMaterial(String materialShort, String materialName, Color materialColor)
      {
         return getOrCreateMaterial(materialShort, materialName, materialColor, null);
      }
      /// <summary>
      /// Needs all four values to match; the surface style is compared by reference and colours by
      /// ARGB.
      /// </summary>
      public GARVOTORMaterial getOrCreateMaterial(String materialShort, String materialName, Color materialColor, GARVOTORStyleSurface materialStyle)
      {
         foreach (GARVOTORMaterial m in garvotorMaterialList)
         {
            if (m._Kuerzel == materialShort
               && m._Bezeichnung == materialName
               && m._Farbe.ToArgb() == materialColor.ToArgb()
               && m._SurfaceStyle == materialStyle)
            {
               return m;
            }
         }
         bool t = true;
         // If only a same-named material exists, addNewMaterial returns that one. Example: asking
         // for (a, A, red) while (b, A, blue) exists returns (b, A, blue).
         return addNewMaterial(materialShort, materialName, materialColor, materialStyle, out t);
      }

      /// <summary>
      /// Tries the ID first, then the exact name, and only then falls back to matching by colour
      /// with transparency 0.
      /// </summary>
      public GARVOTORMaterial getOrCreateMaterial(Guid matID, string name, Color matCol)
      {
         foreach (GARVOTORMaterial m in garvotorMaterialList)
         {
            if (m._MyID.Equals(matID))
            {
               return (m);
            }
         }

         // try find by name
         foreach (GARVOTORMaterial m in garvotorMaterialList)
         {
            if (m._Bezeichnung.Equals(name))
            {
               return (m);
            }
         }

         // The name argument is not used here; a new material gets a generated name.
         return getOrCreateMaterial(matCol, 0);
      }

      public bool AddMaterialIfMissing(GARVOTORMaterial newMaterial)
      {
         // Null is rejected before the GUID comparison below could dereference it.
         if (newMaterial == null)
         {
            throw new Exception("materialGuid may not be null");
         }

         foreach (GARVOTORMaterial m in garvotorMaterialList)
         {
            Guid guid = newMaterial.GetID().GetGUID();
            if (guid.Equals(m.GetID().GetGUID()))
            {
               return false;
            }
         }

         // Appended without registration in the global reference tool, without MaterialAdded and
         // without refreshing module links.
         garvotorMaterialList.Add(newMaterial);

         return true;
      }

      /// <summary>
      /// Matches on ARGB colour and transparency together; name, short name and surface style are
      /// ignored.
      /// </summary>
      public GARVOTORMaterial getOrCreateMaterial(Color newColor, int transparency = 0)
      {
         foreach (GARVOTORMaterial m in garvotorMaterialList)
         {
            if (m._Farbe.ToArgb() == newColor.ToArgb()
               && m._Transparenz == transparency)
            {
               return (m);
            }
         }
         GARVOTORMaterial mat = new GARVOTORMaterial();
         mat._MyID = Guid.NewGuid();
         // Name built from the current count, e.g. with 3 materials the new one is Mat_3; it is
         // not checked against existing names.
         mat._Bezeichnung = "Mat_" + garvotorMaterialList.Count.ToString();
         mat._Transparenz = transparency;
         mat._Farbe = newColor;
         // Added directly, without GUID registration, event or link refresh.
         garvotorMaterialList.Add(mat);
         return (mat);
      }
      #endregion


      //needed because material link only updated on open
      public void RefreshGlobalMaterialLinks()
      {
         // Every module listed by the project management gets its material links refreshed.
         foreach (garvotor_interface_moduleBase module in InterfaceProjectManagement.Instance.GetModuleList())
         {
            module.IF_RefreshMaterialLinks();
         }

         //refresh for foreign object obb3d module
         InterfaceModuleOBERBAUTEN3D._Instance.IF_RefreshMaterialLinks();
      }

      public List<TStyle> GetStyles<TStyle>(StyleTypes styleType) where TStyle : GARVOTORStyle
      {
         // Values outside the enum are rejected before the switch.
         if (!Enum.IsDefined(typeof(StyleTypes), styleType))
         {
            throw new ArgumentException(String.Format("Invalid GARVOTORVectorType {0}", typeof(StyleTypes), (int)styleType));
         }

         // OfType keeps only entries assignable to TStyle, so asking for a type that does not fit
         // the chosen list yields an empty result instead of an error.
         IEnumerable<TStyle> list = new List<TStyle>();

         switch (styleType)
         {
            case StyleTypes.Line:
               list = garvotorLineStyleList.OfType<TStyle>();
               break;
            case StyleTypes.Point:
               list = garvotorPointStyleList.OfType<TStyle>();
               break;
            case StyleTypes.Surface:
               list = garvotorSurfaceStyleList.OfType<TStyle>();
               break;
            case StyleTypes.Text:
               list = garvotorTextStyleList.OfType<TStyle>();
               break;
            case StyleTypes.Measure:
               list = garvotorMeasureStyleList.OfType<TStyle>();
               break;
            case StyleTypes.All:
               // For All, the lists are chained in the order line, point, surface, text, measure.
               list = new IEnumerable<TStyle>[] { garvotorLineStyleList.OfType<TStyle>(), garvotorPointStyleList.OfType<TStyle>(), garvotorSurfaceStyleList.OfType<TStyle>(), garvotorTextStyleList.OfType<TStyle>(), garvotorMeasureStyleList.OfType<TStyle>() }.SelectMany(s => s).ToList();
               break;
            default:
               throw new NotSupportedException(styleType.ToString());
         }

         // Always a new list; changing it does not affect the stored styles.
         return list.ToList();
      }

      public void AddPointStyle(GARVOTORStylePoint style)
      {
         // A null argument throws before anything is added; no duplicate check and no GUID
         // registration.
         garvotorPointStyleList.Add(style ?? throw new ArgumentNullException(nameof(style))); ;
         StyleAdded?.Invoke(style);
      }

      public void AddLineStyle(GARVOTORStyleLine style)
      {
         garvotorLineStyleList.Add(style ?? throw new ArgumentNullException(nameof(style))); ;
         StyleAdded?.Invoke(style);
      }

      public void AddSurfaceStyle(GARVOTORStyleSurface style)
      {
         garvotorSurfaceStyleList.Add(style ?? throw new ArgumentNullException(nameof(style))); ;
         StyleAdded?.Invoke(style);
      }

      public void AddTextStyle(GARVOTORStyleText style)
      {
         garvotorTextStyleList.Add(style ?? throw new ArgumentNullException(nameof(style))); ;
         StyleAdded?.Invoke(style);
      }

      public void AddMeasureStyle(GARVOTORStyleMeasure style)
      {
         garvotorMeasureStyleList.Add(style ?? throw new ArgumentNullException(nameof(style)));
         StyleAdded?.Invoke(style);
      }

      public void AddMaterial(GARVOTORMaterial material)
      {
         garvotorMaterialList.Add(material ?? throw new ArgumentNullException(nameof(material)));

         // The second argument is passed as false; an existing GUID only produces a warning.
         var result = GlobalGUIDReferenceTool._Instance.TryAddOriginal(material, false);
         if (result == ReferenceGuidAddResult.AlreadyExists)
         {
            // The material stays in the list even when its GUID was already registered.
            Log.Warning($"old materialType style with guid exists: {material.GetID().GetGUID()}");
         }

         MaterialAdded?.Invoke(material);
      }
   }
}
