/*
 * Keeps a process-wide lookup of coordinate reference systems, keyed by numeric code, each with a
 * display name. The table is a static dictionary that the static Instance fills when the type is
 * first used. Later constructions find the table non-empty and leave it alone, and getTable hands
 * out that same shared dictionary.
 */
using System.Collections.Generic;

namespace OblaVo.GIS
{
    public class CRSItem
    {
        public int code;
        public string name;
        public CRSItem(int code, string name)
        {
            this.code = code;
            this.name = name;
        }
    }
    public class CRSItems
    {
        /// <summary>
        /// Declared before Instance, so this empty dictionary already exists when the Instance
        /// initializer runs initTable.
        /// </summary>
        static Dictionary<int, CRSItem> itemTable = new Dictionary<int, CRSItem>();
        public CRSItems()
        {
            initTable();
        }
        static void initTable()
        {
            // Filling only a null or empty table stops repeated constructions from calling Add
            // with codes already present, which Dictionary rejects with an exception.
            if (itemTable == null || itemTable.Count == 0)
            {
                itemTable = new Dictionary<int, CRSItem>();
                // WGS84
                CRSItem itemWGS84 = new CRSItem(4326, "WGS 84");
                itemTable.Add(itemWGS84.code, itemWGS84);

                CRSItem item32651 = new CRSItem(32651, "WGS 84 / UTM zone 51N");
                itemTable.Add(item32651.code, item32651);

                CRSItem item32652 = new CRSItem(32652, "WGS 84 / UTM zone 52N");
                itemTable.Add(item32652.code, item32652);

                CRSItem item5174 = new CRSItem(5174, "Korean 1985 / Modified Central Belt");
                itemTable.Add(item5174.code, item5174);

                //https://epsg.io/5179
                CRSItem item5179 = new CRSItem(5179, "Korea 2000 / Unified CS");
                itemTable.Add(item5179.code, item5179);

                // Korea 2000
                CRSItem item5181 = new CRSItem(5181, "Korea 2000 / Central Belt");
                itemTable.Add(item5181.code, item5181);

                CRSItem item5186 = new CRSItem(5186, "Korea 2000 / Central Belt 2010");
                itemTable.Add(item5186.code, item5186);

                CRSItem item5187 = new CRSItem(5187, "Korea 2000 / East Belt 2010");
                itemTable.Add(item5187.code, item5187);
            }

        }

        /// <summary>
        /// Returns the shared dictionary itself, so entries a caller adds or removes are seen by
        /// every user.
        /// </summary>
        public Dictionary<int, CRSItem> getTable()
        {
            return itemTable;
        }

        public static CRSItems Instance = new CRSItems();
    }

}
