using System;
using System.Collections.Generic;
using System.IO;

using caldero;


namespace solvino
{
    /// <summary>
    /// Template für die Zusammenstellung der Hierarchie ohne Bauwerks-Support
    /// </summary>
    public class buildingProcessLevelTemplate : caldero.SerializationInterface
    {


        public List<ComponentTypeCategories> Categories
        {
            get { return categories; }
            set { categories = value; }
        }

        public string _Name = "";

        List<ComponentTypeCategories> categories = new List<ComponentTypeCategories>();

        public buildingProcessLevelTemplate()
        {
        }

        /// <summary>
        /// Definition der zu serialisierenden Objekte
        /// </summary>
        /// <param name="cb"></param>
        public void DefineSerializationData(caldero.SerializationCallback cb)
        {

            cb.HandleVersion(1);



            // On write this is filled from categories. On read AddGenericValueListInt fills it
            // from the file, and the enum list is then rebuilt from it.
            List<int> categoriesAsInts = new List<int>();

            //beim Schreiben werden die Kategorien als Ints abgelegt
            if (cb.IsWriteMode())
            {
                foreach (ComponentTypeCategories cat in categories)
                {
                    categoriesAsInts.Add((int)cat);
                }
            }

            // The name is written before the category list; this order is part of the file format.
            cb.AddString(ref _Name);

            cb.AddGenericValueListInt(ref categoriesAsInts);

            if (cb.IsReadMode())
            {
                // Clears first, so reading into an existing template replaces its categories
                // instead of adding to them.
                categories.Clear();

                foreach (int catInt in categoriesAsInts)
                {
                    categories.Add((ComponentTypeCategories)catInt);
                }
            }


        }

        /// <summary>
        /// fügt den Typen hinzu, prüft vorher ob der Name schon vorhanden ist und gibt ggf einen Fehler zurück
        /// </summary>
        /// <param name="newType"></param>
        /// <param name="mssg"></param>
        /// <returns></returns>
        public bool addComponentType(ComponentTypeCategories newType, out string mssg)
        {
            mssg = "";

            foreach (ComponentTypeCategories qt in categories)
            {
                // Duplicates are rejected by enum value, so each category appears at most once.
                if (qt == newType)
                {
                    mssg = "Can not add Type. an equipment type with the name already exists. Please change the name.";
                    return false;
                }
            }

            categories.Add(newType);

            return true;
        }

        /// <summary>
        /// entfernt den Typ und prüft ausserdem ob er vorhanden ist
        /// </summary>
        /// <param name="delType"></param>
        /// <param name="mssg"></param>
        /// <returns></returns>
        public bool deleteComponentType(ComponentTypeCategories delType, out string mssg)
        {
            int index = categories.IndexOf(delType);

            if (index == -1)
            {
                mssg = "Can not remove type, the provided type is not registered.";
                return false;
            }

            categories.RemoveAt(index);

            mssg = String.Empty;
            return true;
        }

    }

    /// <summary>
    /// Static Class für die Verwaltung der Bauprozess-Templates
    /// </summary>
    public static class TC_buildingProcessLevelTemplate
    {
        public static buildingProcessLevelTemplate actTemplate;
        public const string FILE_EXTENSION = ".blt";

        /// <summary>
        /// Läd die Daten eines Templates
        /// </summary>
        /// <param name="TemplateName"></param>
        /// <returns></returns>
        public static bool loadDataByName(string TemplateName)
        {
            // Adds the extension here. saveData adds no extension, so callers have to pass the
            // full file name.
            string filepath = Path.Combine(WelvaNix.Pfade._Instance._KonfigurationspfadMisc, TemplateName + ".blt");
            return loadData(filepath);
           
        }

        /// <summary>
        /// läd die Daten aus einer Datei 
        /// </summary>
        /// <param name="filepath"></param>
        /// <returns></returns>
        public static bool loadData(string filepath)
        {
            if (File.Exists(filepath))
            {
                // actTemplate is replaced only when the file exists. If the read fails it stays as
                // a new, possibly partly filled template.
                actTemplate = new buildingProcessLevelTemplate();
                SerializationTool serTool = new SerializationTool();
                return serTool.ReadFromFile(actTemplate, filepath, true, false);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// speichert die Daten im Konfigurationsverzeichnis
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static bool saveData(string fileName)
        {
            string filepath = Path.Combine(WelvaNix.Pfade._Instance._KonfigurationspfadMisc, fileName);

            SerializationTool Serializer = new SerializationTool();
            // The result of WriteToFile is returned, so a failed write yields false.
            bool success = Serializer.WriteToFile(actTemplate, filepath);

            return success;
        }

        /// <summary>
        /// gibt alle Template-Names im Konfigurationsverzeichnis zurück
        /// </summary>
        /// <returns></returns>
        public static List<string> getAllTemplates()
        {
            // Returns names without the extension, ready to pass to loadDataByName. The search
            // covers only the top directory.
            string[] files = Directory.GetFiles(WelvaNix.Pfade._Instance._KonfigurationspfadMisc, "*.blt");
            List<string> names = new List<string>();

            foreach (string file in files)
            {
                names.Add(Path.GetFileNameWithoutExtension(file));
            }

            return names;
        }


    }
}
