/*
 * Keeps the set of highlighted entities in step with the current selection. UpdateSelection first
 * unhighlights marked ids that are missing from the new selection, then highlights the new ones,
 * so each id is highlighted once and listed in marked once.
 */
using System.Collections.Generic;
using Teigha.DatabaseServices;

namespace telnoVex
{
    /// <summary>
    /// Marks the selected entities of a drawing: every selected entity is highlighted, and an
    /// entity that leaves the selection loses its highlight.
    /// </summary>
    public class ExGripManager
    {
        private readonly List<ObjectId> marked = new List<ObjectId>();

        public void UpdateSelection(ObjectIdCollection selection)
        {
            // Iterates over a copy because removeEntityGrips removes entries from marked during
            // the loop.
            foreach (ObjectId id in marked.ToArray())
            {
                if (!selection.Contains(id))
                {
                    removeEntityGrips(id, false);
                }
            }

            foreach (ObjectId id in selection)
            {
                if (!marked.Contains(id))
                {
                    using (Entity entity = (Entity)id.GetObject(OpenMode.ForRead))
                    {
                        entity.Highlight();
                    }
                    marked.Add(id);
                }
            }
        }

        public void removeEntityGrips(ObjectId id, bool fireDone)
        {
            // An id that is not in marked returns at once, so unhighlighting never runs for an id
            // that was not highlighted here.
            if (!marked.Remove(id)) { return; }

            using (Entity entity = (Entity)id.GetObject(OpenMode.ForRead))
            {
                entity.Unhighlight();
            }
        }

        public void uninit()
        {
            // Only forgets the ids; this call does not unhighlight any entity.
            marked.Clear();
        }
    }
}
