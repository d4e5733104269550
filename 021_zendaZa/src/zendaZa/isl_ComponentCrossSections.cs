/*
 * Keeps the catalogue of component cross sections in a lazily created singleton that is read from
 * a file under the configuration path. _Instance builds and loads it once, and resetInstance makes
 * the next access read the file again. A set of group names is seeded from the enum descriptions
 * plus each section's group, and subgroup names are rebuilt for one group filter at a time.
 * Serialization stores only the section list, so both name sets are rebuilt after loading.
 * GetLine3DAsList turns every section polyline into a named line shifted along X.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using DotSpatial.Data;
using fennoNor;

namespace zendaZa
{
  /// <summary>
  /// Alle bekannte Bauteilquerschnitte zur Generierung von 3D-Körpern
  /// </summary>
  public class isl_ComponentCrossSections : caldero.SerializationInterface
  {
    /// <summary>
    /// Filled by fillHash and AddSection; as a hash set, repeated group names collapse to one
    /// entry.
    /// </summary>
    private HashSet<string> groupNames = new HashSet<string>();
    /// <summary>
    /// Holds only the subgroups of the last group passed to GetSubGroupNames with refresh set to
    /// true.
    /// </summary>
    private HashSet<string> subGroupNames = new HashSet<string>();
    private List<isl_ComponentCrossSection> innerSectionList = new List<isl_ComponentCrossSection>();

    /// <summary>
    /// The descriptions of these two values seed the group names, so both appear even when no
    /// section uses them.
    /// </summary>
    public enum SectionTypeDefs
    {
            [Description("Bäume")] trees,
            [Description("Straßenausstattung")] streetEquipment
    }

        /// <summary>
        /// Computed once when the type initialises, from the configuration path plus a fixed file
        /// name.
        /// </summary>
        public static string systemPath = WelvaNix.Pfade._Instance._Konfigurationspfad +
            A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(157168);

        private static isl_ComponentCrossSection emptySection = new isl_ComponentCrossSection();
        private static isl_ComponentCrossSections _instance = null;

        #region public Properties
        /// <summary>
        /// One shared instance whose name is reassigned on every read, so a change a caller makes
        /// to it is seen by all other callers.
        /// </summary>
        public static isl_ComponentCrossSection EmptySection
    {
      get
      {
                emptySection.SectionName = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(156977);
        return emptySection;
      }
    }


    /// <summary>
    /// _instance is assigned before loadData runs because loadData reads the file into _instance.
    /// If loading fails, the instance stays with an empty list.
    /// </summary>
    public static isl_ComponentCrossSections _Instance
    {
      get
      {
        if (_instance == null)
        {
          _instance = new isl_ComponentCrossSections();
          _instance.loadData();
        }

        return isl_ComponentCrossSections._instance;
      }
    }
        #endregion // PublicProperties


    /// <summary>
    /// Instanz leeren zum erzwingen eines read
    /// </summary>
    public static void resetInstance()
    {
      _instance = null;
    }

    /// <summary>
    /// Innere Liste öffentlich als "Read  Only"
    /// </summary>
    public ReadOnlyCollection<isl_ComponentCrossSection> InnerSectionList
    {
      get
      {
        return this.innerSectionList.AsReadOnly();
      }
    }

    /// <summary>
    /// Section hinzufügen
    /// </summary>
    public void AddSection(isl_ComponentCrossSection newSection)
    {
      // The section's group is registered at once, so GetGroupNames without refresh lists it; the
      // subgroup set is not updated.
      this.innerSectionList.Add(newSection);
      if (!this.groupNames.Contains(newSection.SectionGroup))
      {
         this.groupNames.Add(newSection.SectionGroup);
      }
    }

    /// <summary>
    /// Section löschen
    /// </summary>
    public void DelSection(isl_ComponentCrossSection sectToDel)
    {
      // Group names are not removed here; they stay until fillHash runs again.
      this.innerSectionList.Remove(sectToDel);
    }

    /// <summary>
    /// Clears the set, then collects the distinct non-empty subgroups of sections whose group
    /// exactly matches filterCrit.
    /// </summary>
    private void fillSubHash(string filterCrit)
    {
      subGroupNames.Clear();
      foreach (var sect in GetFilteredList(filterCrit))
      {
        if (!sect.SectionSubGroup.Equals(string.Empty) )
        {
          if (!subGroupNames.Contains(sect.SectionSubGroup))
          {
            this.subGroupNames.Add(sect.SectionSubGroup);
          }
        }
      }
    }
    /// <summary>
    /// Example: sections with groups "" and "X" give three names, namely the two enum descriptions
    /// and "X".
    /// </summary>
    private void fillHash()
    {
      this.groupNames.Clear();
      this.groupNames.UnionWith(
        Enum.GetValues(typeof(SectionTypeDefs)).Cast<Enum>().Select(e => e.GetDescription()));
      foreach (var section in this.innerSectionList)
      {
        if (!section.SectionGroup.Equals(string.Empty))
        {
          if (!this.groupNames.Contains(section.SectionGroup))
          {
             this.groupNames.Add(section.SectionGroup);
          }
        }
      }
    }

    /// <summary>
    /// The counter runs across all sections, so each polyline gets its own X shift. A point becomes
    /// X = project minimum X + point X + 5 × counter, with Y unchanged and Z = 0. For example,
    /// minimum X 1000, the second polyline and point X 2 give 1012.
    /// </summary>
    public List<global::torvaRel.CommonDataNamedLine> GetLine3DAsList()
    {
      List<global::torvaRel.CommonDataNamedLine> resultList = new List<global::torvaRel.CommonDataNamedLine>();

            global::torvaRel.CommonDataNamedLine named3DLine = null;
      int counter = 0;
      var extents = new GeometrieManager.GeoExtents();
      var res = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.GetCompleteGeoExtents(extents);
      double mainOffset = extents.MinPoint.X;

      foreach (isl_ComponentCrossSection section in  this.innerSectionList)
      {
        
                foreach (GeometrieManager.GeoObjectPolyline line2D in section.InnerLineList)
        {
                    counter++;
                    named3DLine = new global::torvaRel.CommonDataNamedLine { Name = section.SectionName + A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(12839) + counter.ToString() };
            foreach (GeometrieManager.GeoPoint gPoint in line2D.PL)
            {
              named3DLine.VertexList.Add(getPointOffsetX(counter, mainOffset,gPoint));
            }
          resultList.Add(named3DLine);
        }
      }

      return resultList;
    }

        private global::torvaRel.CommonDataLineVertex getPointOffsetX(int counter, double mainOffset, GeometrieManager.GeoPoint gP)
        {
            return new global::torvaRel.CommonDataLineVertex {X = mainOffset + gP.X + counter * 5, Y = gP.Y, Z = 0 };
        }

    /// <summary>
    /// Case-sensitive exact match on SectionGroup, applied to the read-only view; a new list is
    /// returned each call.
    /// </summary>
    public List<isl_ComponentCrossSection> GetFilteredList(string filterCrit)
    {
      return this.InnerSectionList.Where(sect => sect.SectionGroup == filterCrit).ToList();
    }

    /// <summary>
    /// ermittelt gefilterte Liste in Abhängigkeit vom Basisfilter
    /// Ausgabe im 2 Ebene für einen Lookup-Editor 
    /// </summary>
    public List<isl_ComponentCrossSection> GetFilteredSubList(string filterCrit, string filterSubCrit)
    {
      return this.GetFilteredList(filterCrit).Where(sect => sect.SectionSubGroup == filterSubCrit).ToList();
    }

    /// <summary>
    /// Kategorienamen
    /// </summary>
    public List<string> GetGroupNames(bool refresh)
    {
      // Without refresh the cached set is returned, which may still hold groups of deleted
      // sections.
      if (refresh)
      {
        this.fillHash();
      }
      return this.groupNames.ToList();
    }


    /// <summary>
    ///  Subkategorienamen in Abhängigkeit  vom Filter der Hauptkategorie
    /// </summary>
    public List<string> GetSubGroupNames(string filterCrit, bool refresh)
    {
      if (refresh)
      {
        this.fillSubHash(filterCrit);
      }
      return this.subGroupNames.ToList();
    }

        #region SerializationInterface
        /// <summary>
        /// These functions handle the reading and writing of the serializable data.
        /// </summary>
        public bool loadData()
    {
      caldero.SerializationTool serTool = new caldero.SerializationTool();

      // The file is read into _instance. On failure a message names the path, false is returned,
      // and the group set stays unfilled.
      if (serTool.ReadFromFile(_instance, systemPath, true, false) == false)
      {
                System.Windows.Forms.DialogResult result = garvotorMessageBox.ShowMessage(
          A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(156990) + systemPath, null); // printed message
        return false;
      }

      this.fillHash();
      return true;
    }                                


    public bool saveData()
    {
      // Datei öffnen
      caldero.SerializationTool serTool = new caldero.SerializationTool();
      bool result;
      try
      {
        // Any exception from writing is caught and shown as a message, and false is returned;
        // otherwise the method returns true.
        result = serTool.WriteToFile(_instance, systemPath);
      }
      catch (Exception ex)
      {
                System.Windows.Forms.DialogResult d = garvotorMessageBox.ShowMessage(
          ex.Message, A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(157077), null);
        return false;
      }
      return true;
    }


    ///<summary>
    /// Struktur der Daten vom Interface beschrieben
    ///</summary>
    public void DefineSerializationData(caldero.SerializationCallback cb)
    {
     
            // Version 1 stores only the section list. Group names are not persisted and are
            // rebuilt by fillHash in loadData.
            cb.HandleVersion(1);
      cb.AddGenericObjectList(this.innerSectionList);
      
      return;
    }
    #endregion // SerializationInterface
  }
}
