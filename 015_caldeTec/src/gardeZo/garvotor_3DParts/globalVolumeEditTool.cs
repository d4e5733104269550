/*
 * Reads all volume objects from the default storage to index and filter them by string property,
 * and lists and loads serialized volumes from the macro configuration folder.
 */
using System.Collections.Generic;
using System.Linq;
using selneVo;
using fennoNor.garvotor_customComparer;
using zalroRia;
using zendaZa;
using System.IO;
using caldero;
using WelvaNix;

namespace gardeZo.garvotor_3DParts {
    public static class globalVolumeEditTool {
        
        /// <summary>
        /// Groups every string property across all stored volumes by type and name. Each key is the
        /// CloneBase of the first match and maps to the set of distinct values, so two volumes
        /// whose same property holds the same value give one key with a one-element set.
        /// </summary>
        public static Dictionary<PropertyBase, HashSet<string>> getStringPropertyMap() {
            IEnumerable<VolumeObject3DStorageItem> volsItemList = VolumeObjectStorage.Default.FetchItemsOfAllTypes();
            IEnumerable<PropertyString> propsList = volsItemList.SelectMany((VolumeObject3DStorageItem v) => v.Properties).OfType<PropertyString>();
            var propDict = new Dictionary<PropertyBase, HashSet<string>>(  PropertyTypeAndNameEquality.Instance );
            foreach ( var p in propsList ) {
                if ( propDict.ContainsKey( p ) ) {
                    propDict[p].Add(  p.Value);
                } else {
                    propDict[p.CloneBase()] = new HashSet<string>{ p.Value };
                }
            }
            return propDict;
        }

        public static List<VolumeObject3D> getFilteredVol( PropertyString selected, string strval ) {
            // Keeps volumes whose property found for selected is a string property exactly equal
            // to strval, using ordinal comparison.
            return VolumeObjectStorage.Default.FetchItemsOfAllTypes().Where( v => v.Properties.TryGetValue( selected, out var _val ) && _val is PropertyString _s && _s.Value == strval ).Select( v => v.VolumeObject3D ).ToList();
            
        }

        public static List<string> readCatalog() {
            var macroList = new List<string>();
            var pathInfo = new DirectoryInfo(Pfade._Instance._KonfigurationspfadMakros);
            // Only the top folder is searched; names carry no directory, so loadFromCatalog
            // rebuilds the path from the same folder.
            var files = pathInfo.GetFiles("*.CVOL");
            foreach (var file in files) {
	            macroList.Add(file.Name);
            }
            return macroList;
        }

        public static VolumeObject3D loadFromCatalog( string volName ) {
            // The cast throws InvalidCastException when the file holds a different type.
            return (VolumeObject3D) SerializationContainer.LoadFromFile( Path.Combine(Pfade._Instance._KonfigurationspfadMakros, volName) );

        }
    }
}
