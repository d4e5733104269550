/*
 * Counts the objects in the drawing's model space by their runtime type name and lists them
 * alphabetically as "Name (count)". The database field must be set before LoadAllData is called.
 * Each call rebuilds the whole list.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Teigha.DatabaseServices;

namespace telnoVex
{
    /// <summary>
    /// Lists the entity types in the model space of the drawing, with their count.
    /// </summary>
    public class ControlDrawingTypeDevEx : XtraUserControl
    {
        public DatabaseContainer database;

        private readonly ListBox listTypes;

        public ControlDrawingTypeDevEx()
        {
            listTypes = new ListBox();
            listTypes.Dock = DockStyle.Fill;
            Controls.Add(listTypes);
        }

        public void LoadAllData()
        {
            SortedDictionary<string, int> counts = new SortedDictionary<string, int>();
            // The block table, model space and every object are opened read-only and disposed
            // right after use; nothing in the drawing is changed.
            using (BlockTable bt = (BlockTable)database.database.BlockTableId.GetObject(OpenMode.ForRead))
            {
                using (BlockTableRecord btr = (BlockTableRecord)bt[BlockTableRecord.ModelSpace].GetObject(OpenMode.ForRead))
                {
                    foreach (ObjectId id in btr)
                    {
                        using (DBObject obj = id.GetObject(OpenMode.ForRead))
                        {
                            string name = obj.GetType().Name;
                            // For a name not seen yet, TryGetValue leaves count at 0. Three Line
                            // objects and one Circle give "Circle (1)" then "Line (3)", ordered by
                            // the SortedDictionary's string comparison.
                            counts.TryGetValue(name, out int count);
                            counts[name] = count + 1;
                        }
                    }
                }
            }

            listTypes.Items.Clear();
            foreach (KeyValuePair<string, int> entry in counts)
            {
                listTypes.Items.Add(entry.Key + " (" + entry.Value + ")");
            }
        }
    }
}
