/*
 * Keeps one static pool of keyword containers that map words to quantity types, numeric attributes
 * and object types, and reads it from or writes it to indented JSON. BuzzWordManager.FromFile
 * fills the static pool, either by deserializing the file or, when the file is absent, by building
 * defaults from the isl_mengenTypen enum plus fixed attribute and object-type entries. Pool and
 * GetContainerByType depend on FromFile having run first, because pool starts as null.
 * BuzzWordContainers holds the container list and, for attribute-category containers, pulls
 * numeric values out of an item description through dataFunctions.GetValueByBuzzWords. Each
 * BuzzWordContainer keeps its words in a hash set, so duplicate words collapse into one entry.
 */
#region System Usings

using System;
using System.Collections.Generic;
using Newtonsoft;
using Newtonsoft.Json;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using fennoNor;
using DevExpress.Utils.Extensions;
using talneRa;

#endregion
namespace WeldeLin.BuzzWordTools
{
    public static class BuzzWordManager
    {
        /// <summary>
        /// Relative path, so the File calls that receive it resolve it against the process's
        /// current directory.
        /// </summary>
        public const string BUZZ_WORD_FILEPATH = @"misc\KM_Buzzwords.JSON";

        /// <summary>
        /// Category strings are compared with ordinary string equality elsewhere, so any change
        /// here must also match the "Kategorie" values already stored in saved JSON files.
        /// </summary>
        public const string BASE_CATEGORIE1 = "Mengentypen";
        public const string BASE_CATEGORIE2 = "Attribute";
        public const string BASE_CATEGORIE3 = "Objekttypen";
        /// <summary>
        /// Stays null until FromFile succeeds or creates defaults, so GetContainerByType throws a
        /// NullReferenceException if it is called earlier.
        /// </summary>
        static BuzzWordContainers pool = null;
        public static BuzzWordContainers Pool => pool;

        /// <summary>
        /// Serializes the pool passed in, not the static one, and replaces the whole file; errors
        /// come back through mssg and a false result instead of being thrown.
        /// </summary>
        public static bool TrySaveData(BuzzWordContainers pool, string filepath, out string mssg)
        {
            mssg = "";
            try
            {
                File.WriteAllText(filepath, JsonConvert.SerializeObject(pool, Formatting.Indented));
            }
            catch (System.Exception e)
            {
                mssg = e.Message;
                return false;
            }
            return true;
        }
        public static BuzzWordContainers FromFile(string filepath, out string mssg)
        {
            mssg = "";
            // A missing file is not an error: defaults are built, mssg stays empty and nothing is
            // written to disk until TrySaveData is called.
            if (!File.Exists(filepath))
            {
                pool = new BuzzWordContainers(true);
                return pool;
            }

            try
            {
                var VAlUe = File.ReadAllText(filepath);
                // If reading or parsing throws, this assignment never runs, so the static pool
                // keeps its previous value while the method returns null.
                pool = JsonConvert.DeserializeObject<BuzzWordContainers>(VAlUe);
            }
            catch (Exception e)
            {
                mssg = e.Message;
                return null;
            }

            return pool;
        }
        /// <summary>
        /// Compares the enum value's description text with each container's KeyWord and returns the
        /// first match, or null if there is none; default enum-built containers always match
        /// because their KeyWord is that same description.
        /// </summary>
        public static BuzzWordContainer GetContainerByType(isl_mengenTypen qtoType)
        {
            foreach (var k in pool.Containers)
            {
                if (qtoType.GetDescription().Equals(k.KeyWord))
                {
                    return k;
                }
            }
            return null;
        }
    }


    public class BuzzWordContainers
    {
        /// <summary>
        /// The constructor parameter and the Containers property share this key, which lets a saved
        /// file round-trip into the list.
        /// </summary>
        private const string JSON_CONTAINER = "Schlagwortsammlung";

        /// <summary>
        /// With true, one quantity-type container is created per isl_mengenTypen value, plus
        /// fixed attribute and object-type containers.
        /// </summary>
        public BuzzWordContainers(bool createFromType)
        {
            // With false the list stays empty, coming only from the field initializer.
            if (createFromType)
            {
                foreach (var mengenType in (isl_mengenTypen[])Enum.GetValues(typeof(isl_mengenTypen)))
                {
                    containers.Add(new BuzzWordContainer(mengenType));
                }

                // Attribute containers carry distinct PropertyTypes, while the three object-type
                // containers below all share PropertyTypes.Kategorie.
                containers.Add(new BuzzWordContainer("Tiefe", BuzzWordManager.BASE_CATEGORIE2, PropertyTypes.Tiefe, new string[] { "Tiefe", "H", "bis negativ Unterkante Aushub" }));
                containers.Add(new BuzzWordContainer("Dicke", BuzzWordManager.BASE_CATEGORIE2, PropertyTypes.Dicke, new string[] { "Dicke", "Schichtdicke" }));
                containers.Add(new BuzzWordContainer("Kategorie", BuzzWordManager.BASE_CATEGORIE3, PropertyTypes.Kategorie, new string[] { "Kategorie" }));
                containers.Add(new BuzzWordContainer("Erosionsschutz", BuzzWordManager.BASE_CATEGORIE3, PropertyTypes.Kategorie, new string[] { "Erosionsschutz" }));
                containers.Add(new BuzzWordContainer("ZugabedurDruckstosssicherung", BuzzWordManager.BASE_CATEGORIE3, PropertyTypes.Kategorie, new string[] { "ZugabedurDruckstosssicherung", "Fixpunkt", "Blockauflager", "Rotationshindernis", "Drumherum" }));
            }
        }

        /// <summary>
        /// Json.NET uses this constructor and the deserialized list replaces the initialized empty
        /// list as the backing store.
        /// </summary>
        [JsonConstructor]
        public BuzzWordContainers([JsonProperty(JSON_CONTAINER)] List<BuzzWordContainer> containers) => this.containers = containers;

        private List<BuzzWordContainer> containers = new List<BuzzWordContainer>();

        /// <summary>
        /// Callers get a read-only wrapper, so containers can be added only through TryAddProperty
        /// or the constructors.
        /// </summary>
        [JsonProperty(JSON_CONTAINER)]
        public ReadOnlyCollection<BuzzWordContainer> Containers => containers.AsReadOnly();

        /// <summary>
        /// Rejects a type that any attribute container already uses, regardless of name; the new
        /// container starts with no words, so it yields no values until words are added.
        /// </summary>
        public bool TryAddProperty(string name, PropertyTypes type)
        {
            foreach (var c in containers.Where(c => c.Category == BuzzWordManager.BASE_CATEGORIE2))
            {
                if (c.PropertyType == type)
                    return false;
            }
            containers.Add(new BuzzWordContainer(name, BuzzWordManager.BASE_CATEGORIE2, type, new string[0]));
            return true;
        }

        public List<TypedPropertyDouble> GetPropertyDoubles(string itemDescriptiom)
        {
            // Only attribute-category containers produce values; quantity and object-type
            // containers are skipped.
            var propertyContainers = containers.Where(c => c.Category == BuzzWordManager.BASE_CATEGORIE2).ToList();
            var resultList = new List<TypedPropertyDouble>();

            double val = 0;
            foreach (var container in propertyContainers)
            {
              
                
                val = dataFunctions.GetValueByBuzzWords(container.BuzzWords.ToList(), itemDescriptiom);
                // A result of 0 counts as "not found", so a genuine zero value is never added to
                // the list.
                if (val != 0)
                    resultList.Add(new TypedPropertyDouble(container.PropertyType, container.ToString(), val));
            }
            return resultList;
        }
    }


    public class BuzzWordContainer
    {
        /// <summary>
        /// Keys written to and read from JSON; renaming one breaks loading of existing files.
        /// </summary>
        private const string JSON_TYPENAME = "Name";
        private const string JSON_CATEGORY = "Kategorie";
        private const string JSON_WORDLIST = "Schlagwortliste";
        private const string JSON_PROPERTY_TYPE = "Eigenschaftstyp";

        /// <summary>
        /// Quantity-type container: its keyword and only word are the enum description, and
        /// PropertyType keeps its default value.
        /// </summary>
        public BuzzWordContainer(isl_mengenTypen type)
        {
            Category = BuzzWordManager.BASE_CATEGORIE1;
            KeyWord = type.GetDescription();
            words.Add(type.GetDescription());
        }

        public BuzzWordContainer(string keyWord, string category, PropertyTypes propertyType, string[] entries)
        {
            Category = category;
            KeyWord = keyWord;
            // UnionWith drops duplicate entries, so { "Dicke", "Dicke" } ends up as a single word.
            words.UnionWith(entries);
            PropertyType = propertyType;
        }

        /// <summary>
        /// Category is not a parameter here; Json.NET sets it afterwards through its public setter,
        /// while the get-only PropertyType can arrive only through this parameter.
        /// </summary>
        [JsonConstructor]
        public BuzzWordContainer([JsonProperty(JSON_TYPENAME)]string qtoType,[JsonProperty(JSON_WORDLIST)]List<string> words, [JsonProperty(JSON_PROPERTY_TYPE)]PropertyTypes propertyType)
        {
            KeyWord = qtoType;

            foreach (string word in words)

                Add(word);
            PropertyType = propertyType;
        }

        [JsonProperty(JSON_TYPENAME)]
        public string KeyWord { get; set; }
        [JsonProperty(JSON_CATEGORY)]
        public string Category { get; set; }

        [JsonProperty(JSON_PROPERTY_TYPE)]
        public PropertyTypes PropertyType { get; }

        /// <summary>
        /// Builds a new snapshot on every call, so words added later do not appear in a collection
        /// obtained earlier.
        /// </summary>
        [JsonProperty(JSON_WORDLIST)]
        public ReadOnlyCollection<string> BuzzWords => words.ToList().AsReadOnly();

        private HashSet<string> words = new HashSet<string>();
        public void Add(string word) => words.Add(word);
        public void Remove(string word) => words.Remove(word);

        /// <summary>
        /// Used as the Name of each TypedPropertyDouble built in GetPropertyDoubles.
        /// </summary>
        public override string ToString() => KeyWord;

    }
}
