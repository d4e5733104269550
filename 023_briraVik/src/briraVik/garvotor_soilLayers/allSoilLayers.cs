/*
 * Keeps the project's catalogue of soil and rock layer kinds, plus the lookup tables that turn
 * short codes into descriptive attribute text. LayerAttributes.loadAttributes fills four static
 * tables from semicolon-separated files in the project folder. It seeds that folder from the
 * configuration directory when the folder or soilType.txt is missing. allSoilLayers is a lazily
 * created single instance that holds layers in a dictionary keyed by layer kind and two short
 * codes. Its creation methods translate codes through the tables, so the tables must be loaded
 * first; otherwise every lookup yields an empty string and no layer is created.
 */
using System;
using caldero;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using talneRa;
using WelvaNix;
using WelvaNix.Data;
using bridaVik.DataStructures;

namespace briraVik.garvotor_soilLayers
{
    /// <summary>
    /// Holds a named volume with its colour, two dgmHorizon references and a list of name/value
    /// attribute pairs; the constructor sets only name and colour, so both horizons stay null until
    /// assigned.
    /// </summary>
    public class volumeBuffer
    {
        public string volName = "";
        public dgmHorizon upperHor;
        public dgmHorizon lowerHor;
        public Color myColor = Color.Gray;
        public List<attibBuffer> attribList = new List<attibBuffer>();
     

        public volumeBuffer(string name, Color color)
        {
            volName = name;
            myColor = color;
        }
        
        /// <summary>
        /// Wraps the pair in a new attibBuffer and appends it; an existing entry with the same name
        /// is kept, so duplicates become separate entries.
        /// </summary>
        public void addAttrib(string name, string val)
        {
            attibBuffer a = new attibBuffer();
            a.attribName = name;
            a.attribVal = val;
            attribList.Add(a);
        }

        public void addAttrib( attibBuffer aB)
        {
            attribList.Add(aB);
        }
    }

    /// <summary>
    /// Plain name/value pair of strings, both empty by default; the layer classes also return it to
    /// expose a labelled attribute.
    /// </summary>
    public class attibBuffer
    {
        public string attribName = "";
        public string attribVal = "";
    }

    /// <summary>
    /// Four static code-to-description tables, one per attribute kind; they start empty and are
    /// filled only by loadAttributes.
    /// </summary>
    public static class LayerAttributes
    {
        public static List<layerAttribute> soilTypeList = new List<layerAttribute>();
        public static List<layerAttribute> soilGroupList = new List<layerAttribute>();
        public static List<layerAttribute> rockTypeList = new List<layerAttribute>();
        public static List<layerAttribute> weatheringDegreeList = new List<layerAttribute>();

        /// <summary>
        /// Returns the description of the first entry whose short key matches, comparing in upper
        /// case so 'ab' and 'AB' are equal; the key is passed through
        /// dataFunctions.getNotNumericString before comparing. Returns an empty string when nothing
        /// matches, including when the tables were never loaded.
        /// </summary>
        public static string getAttribByShort(string shortKey, attibuteTypes myType)
        {
            List<layerAttribute> myList = getTempList(myType);

            
            shortKey = dataFunctions.getNotNumericString(shortKey);
            foreach (layerAttribute lAt in myList)
            {
                if (lAt.shortKey.ToUpper().Equals(shortKey.ToUpper()))
                {
                    return lAt.description;
                }
            }
            return "";
        }

        /// <summary>
        /// Maps the four attribute kinds to their static lists and hands back the shared list
        /// object itself.
        /// </summary>
        private static List<layerAttribute> getTempList(attibuteTypes myType)
        {
            List<layerAttribute> myList = null;
            switch (myType)
            {
                case attibuteTypes.rockType:
                    myList = rockTypeList;
                    break;
                case attibuteTypes.weatheringDegree:
                    myList = weatheringDegreeList;
                    break;
                case attibuteTypes.soilType:
                    myList = soilTypeList;
                    break;
                case attibuteTypes.soilGroup:
                    myList = soilGroupList;
                    break;
            }
            return myList;
        }

        /// <summary>
        /// Reverse of getAttribByShort: finds the entry whose description equals attrib exactly,
        /// letter case included, and returns its short key, or an empty string when none matches.
        /// </summary>
        public static string getShortByAttrib(string attrib, attibuteTypes myType)
        {
            List<layerAttribute> myList = getTempList( myType);

            foreach (layerAttribute lAt in myList)
            {
                if (lAt.description.Equals(attrib))
                {
                    return lAt.shortKey;
                }
            }
            return "";
        }

        /// <summary>
        /// Copies every file from the soilLayerAttributs folder under the configured config
        /// directory into targetPath, overwriting files of the same name. Shows a message and
        /// returns false when that folder is missing or empty, which makes loadAttributes stop.
        /// </summary>
        private static bool testAndCopyAttributeData(string targetPath)
        {
            string directoryOfAttribFiles = Config.XMLConfigData_Instance._ConfigDirectoryPath + "\\soilLayerAttributs\\";
            if (!System.IO.Directory.Exists(directoryOfAttribFiles))
            {
                garvotorMessageBox.ShowMessage("Kein Verzeichnis für Bodenzustände in der Configdatei gefunden:" + directoryOfAttribFiles, "Attibute laden", null);

                return false;
            }

            string[] fileList = System.IO.Directory.GetFiles(directoryOfAttribFiles);
            if (fileList.Length == 0)
            {
             DialogResult res = garvotorMessageBox.ShowMessage("Keine Dateien für Bodenzustände gefunden in Verzeichnis:" + directoryOfAttribFiles, "Attibute laden", null);
                return false;
            }

            foreach (string pathItem in fileList)
            {
                string filename = System.IO.Path.GetFileName(pathItem);
                string directory = System.IO.Path.Combine(targetPath, filename);
                System.IO.File.Copy(pathItem, directory,true);
            }
            return true;
        }

        /// <summary>
        /// A missing project folder is created and seeded. A present folder that lacks soilType.txt
        /// is seeded again, which overwrites same-named files already there. If seeding fails
        /// nothing is loaded. The other three files are not checked beforehand; loadSingleAttrib
        /// reports each missing one.
        /// </summary>
        public static void loadAttributes()
        {
            string projectDir = Projekt._Instance._Projektpfad +  "\\soilLayerAttributs\\";

            if (!System.IO.Directory.Exists(projectDir)) // Prüfung, ob Verzeichnis bereits existiert 
            {                
                System.IO.Directory.CreateDirectory(projectDir);
                if (!testAndCopyAttributeData(projectDir))
                    return;
            }
            string filepath = projectDir + "\\soilType.txt";

            if (!System.IO.File.Exists(filepath))
            {
                if (!testAndCopyAttributeData(projectDir))
                    return;
            }

            // loadSingleAttrib appends to the list, so entries already present stay and a second
            // call adds the same entries again.
            loadSingleAttrib(filepath, ref soilTypeList);

            filepath = projectDir + "\\soilGroup.txt";
                loadSingleAttrib(filepath, ref soilGroupList);

            filepath = projectDir + "\\rockType.txt";
                loadSingleAttrib(filepath, ref rockTypeList);

            filepath = projectDir + "\\rockWeathering.txt";
                loadSingleAttrib(filepath, ref weatheringDegreeList);

                return;
           
        }

        /// <summary>
        /// Reads filePath as code page 1250 text, one entry per line. A line containing ';' is
        /// split, and its first two fields become short key and description, so 'A;first;x' gives
        /// key 'A' and description 'first' with the third field ignored. Lines without ';' are
        /// skipped.
        /// </summary>
        private static void loadSingleAttrib(string filePath, ref List<layerAttribute> actList)
        {

            if (System.IO.File.Exists(filePath))
            {
                System.IO.StreamReader stre = new System.IO.StreamReader(filePath, System.Text.Encoding.GetEncoding(1250));
                string line = "";
                try
                {
                    while ((line = stre.ReadLine()) != null)
                    {
                        if (line.Contains(";"))
                        {
                            string[] lineSplit = line.Split(';');
                            if (lineSplit.Length > 1)
                            {
                                layerAttribute lAttribute = new layerAttribute(lineSplit[0], lineSplit[1]);

                                actList.Add(lAttribute);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // A parse error stops reading at that line and is reported; entries added
                    // before it remain in the list.
                    DialogResult res = garvotorMessageBox.ShowMessage("Fehler beim Parsen der Datei:" +filePath + ":" + e.Message, "Attibute laden", null);
                }
                // Reached on both the normal and the error path, because the catch does not
                // rethrow.
                stre.Close();
                stre.Dispose();
            }
            else
                garvotorMessageBox.ShowMessage("Fehler beim Parsen der Datei:" + filePath + " Existiert diese?", "Attibute laden", null);

        }
    }

    /// <summary>
    /// One table entry pairing a short code with its descriptive text.
    /// </summary>
    public class layerAttribute
    {
        public string shortKey = "";
        public string description = "";
        public layerAttribute(string newKey, string newDescription)
        {
            shortKey = newKey;
            description = newDescription;
        }
    }

    /// <summary>
    /// Single shared catalogue of layer kinds, reached through _Instance; the private constructor
    /// prevents any other instance.
    /// </summary>
    public sealed class allSoilLayers : SerializationInterface
    {
        private static allSoilLayers instance = null;

        /// <summary>
        /// Keyed by the string from getKey or createNewKey, e.g. 'rock#AB#C'; each stored layer
        /// carries the same key in keyString, which deletion and deserialization rely on.
        /// </summary>
        private Dictionary<string, baseSoilLayer> soilLayersDict = new Dictionary<string, baseSoilLayer>();

        private allSoilLayers()
        {
        }

        /// <summary>
        /// Creates the instance on first access and returns that same object afterwards.
        /// </summary>
        public static allSoilLayers _Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new allSoilLayers();
                }
                return instance;
            }
        }


        /// <summary>
        /// Builds a new list from the dictionary values on each call, so adding to or removing from
        /// the returned list does not change the catalogue; the layer objects themselves are
        /// shared.
        /// </summary>
        public List<baseSoilLayer> LayerList
        {
            get { return soilLayersDict.Values.ToList(); }
        }

        /// <summary>
        /// On write, the layers are stored as a generic object list. On read, they go into a
        /// temporary list, and the dictionary is then cleared and rebuilt from each layer's
        /// keyString. Any exception during reading is discarded, leaving whatever was added before
        /// it.
        /// </summary>
        public void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            if (cb.CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeWrite)
            {
                cb.AddGenericObjectList(LayerList);
                return;
            }
            if (cb.CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead)
            {
                try
                {
                    List<baseSoilLayer> tempList = new List<baseSoilLayer>();
                    cb.AddGenericObjectList(tempList);
                    soilLayersDict.Clear();
                    foreach (baseSoilLayer newLayer in tempList)
                    {
                        soilLayersDict.Add(newLayer.keyString, newLayer);
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// With a non-empty name it only checks uniqueness: it returns false if an existing layer
        /// has exactly that name, true otherwise, and leaves the name unchanged. With an empty name
        /// it assigns one: '1' for an empty catalogue, otherwise 'Schicht ' plus one more than the
        /// highest getNumPart value. For layers 'Schicht 2' and 'Schicht 5' it sets 'Schicht 6'; a
        /// layer named '1' counts as 1, giving 'Schicht 2'.
        /// </summary>
        public bool setLayerName(ref string inputName)
        {
            if (inputName != string.Empty)
            {
                foreach (baseSoilLayer measureA in soilLayersDict.Values)
                {
                    if (inputName == measureA.LayerName)
                    {
                        return false;
                    }
                }
                return true;
            }
            if (soilLayersDict.Values.Count < 1)
            {
                inputName = "1";
                return true;
            }
            int testInt = 0;
            int highestInt = 0;
            foreach (baseSoilLayer measureA in soilLayersDict.Values)
            {
                testInt = getNumPart(measureA.LayerName);
                if (testInt > highestInt)
                {
                    highestInt = testInt;
                }
            }
            highestInt = highestInt + 1;
            inputName = "Schicht " + highestInt.ToString();
            return true;
        }

        /// <summary>
        /// Returns the integer in the word after the first space, so 'Schicht 7' gives 7. A name
        /// without a space, or one whose second word is not an integer such as 'Schicht 7b', gives
        /// 1.
        /// </summary>
        public int getNumPart(string inputStr)
        {
            string[] splitStr = inputStr.Split(' ');
            int outputInt = 0;
            if (splitStr.Length > 1)
            {
                if (int.TryParse(splitStr[1], out outputInt))
                {
                    return outputInt;
                }
            }
            return 1;
        }

        /// <summary>
        /// Returns the layer already stored under the key for these codes, or creates it. Creation
        /// returns null, storing nothing, when either code has no description in the loaded tables.
        /// </summary>
        public baseSoilLayer createOrFindLayer(layerType stoneType, string short1, string short2)
        {
            string key = getKey(stoneType, short1, short2);
            if (!soilLayersDict.ContainsKey(key))
            {
                baseSoilLayer newLayer = addLayerByInput(key, stoneType, short1, short2);
                if (newLayer != null)
                    return newLayer;
                return null;
            }
            else
                return soilLayersDict[key];
        }

        /// <summary>
        /// Joins the enum name and both codes in upper case with '#', so (rock, 'ab', 'c') gives
        /// 'rock#AB#C'; codes differing only in letter case therefore reach the same layer.
        /// </summary>
        private string getKey(layerType stoneType, string short1, string short2)
        {
            return stoneType.ToString() + "#" + short1.ToUpper() + "#" + short2.ToUpper();
        }

        /// <summary>
        /// Loose layers look up soil type and soil group; every other kind looks up rock type and
        /// weathering degree. The new layer is coloured Aqua, gets an automatic name from
        /// setLayerName and an empty region name, and is stored under the given key.
        /// </summary>
        public baseSoilLayer addLayerByInput(string key, layerType stoneType, string short1, string short2)
        {
            string attrib1 = "";
            string attrib2 = "";
            if (stoneType == layerType.loose)
            {
                attrib1 = LayerAttributes.getAttribByShort(short1, attibuteTypes.soilType);
                attrib2 = LayerAttributes.getAttribByShort(short2, attibuteTypes.soilGroup);
            }
            else
            {
                attrib1 = LayerAttributes.getAttribByShort(short1, attibuteTypes.rockType);
                attrib2 = LayerAttributes.getAttribByShort(short2, attibuteTypes.weatheringDegree);
            }

            Color col = Color.Aqua;
            string newName = "";
             _Instance.setLayerName(ref newName);

            return addLayer(stoneType, newName,attrib1,attrib2, col, "", key);

        }

        /// <summary>
        /// Rebuilds a key from descriptions by reverse lookup, so a layer added by description
        /// lands under the same key as one created from its codes. Unlike addLayerByInput, this
        /// branch tests for rock and treats every other kind as loose. A description missing from
        /// its table contributes an empty code, e.g. 'rock##C'.
        /// </summary>
        public string createNewKey(layerType stoneType, string attrib1, string attrib2)
        {
            string short1 = "";
            string short2 = "";
            if (stoneType == layerType.rock)
            {
                short1 = LayerAttributes.getShortByAttrib(attrib1, attibuteTypes.rockType);
                short2 = LayerAttributes.getShortByAttrib(attrib2, attibuteTypes.weatheringDegree);
            }
            else
            {
                short1 = LayerAttributes.getShortByAttrib(attrib1, attibuteTypes.soilType);
                short2= LayerAttributes.getShortByAttrib(attrib2, attibuteTypes.soilGroup);
            }
            return getKey(stoneType, short1, short2);
        }

        /// <summary>
        /// An empty key is derived from the attributes. If the key already exists, the stored layer
        /// is returned unchanged, ignoring name, colour and region. A new layer is created and
        /// stored only when both attributes are non-empty; otherwise null is returned and the
        /// catalogue is untouched.
        /// </summary>
        public baseSoilLayer addLayer(layerType stoneType, string name, string attrib1, string attrib2, Color newCol, string homogenRegion, string key = "")
        {
            baseSoilLayer myLayer = null;
            if (key == "")
                key = createNewKey(stoneType, attrib1, attrib2);

            if ( soilLayersDict.ContainsKey( key))
                return soilLayersDict[key];

            if (stoneType == layerType.loose)
            {
                if (attrib1 != string.Empty)
                {
                    if (attrib2 != string.Empty)
                    {
                        myLayer = new looseSoilLAyer(name, attrib1, attrib2);
                        soilLayersDict.Add(key, myLayer);
                     
                    }
                }
            }
            else
            {
                if (attrib1 != string.Empty)
                {
                    if (attrib2 != string.Empty)
                    {
                        myLayer = new rockSoilLAyer(name, attrib1, attrib2);
                        soilLayersDict.Add(key, myLayer);
                     
                    }
                }
            }
            if (myLayer != null)
            {
                myLayer.Color = newCol;
                myLayer.keyString = key;
                myLayer.HomogenRegionName = homogenRegion;
            }

            return myLayer;
        }

        /// <summary>
        /// Refuses with a message when drillHoleContainer reports the layer's ID in use. Otherwise
        /// it finds the layer by Equals, which the layer classes do not override, so only the same
        /// object matches. It then returns Remove's result for that layer's key, which stays empty
        /// when nothing matches.
        /// </summary>
        public bool delLAyer(baseSoilLayer layerToDelete)
        {
            if (drillHoleContainer._Instance.isLayerInUse(layerToDelete.MyID) == true)
            {
              garvotorMessageBox.ShowMessage("Der Bodenzustand:" + layerToDelete.LayerName + " kann nicht gelöscht werden, da er noch von Bohrungen verwendet wird.", "Achtung", null);
                return false;
            }
            string keyToRemove = "";

            foreach (baseSoilLayer mSl in soilLayersDict.Values)
            {
                if (mSl.Equals(layerToDelete))
                {
                    keyToRemove = mSl.keyString;
                }
            }


            return soilLayersDict.Remove(keyToRemove);
        }
    }
}
