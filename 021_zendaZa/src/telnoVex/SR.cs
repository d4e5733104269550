using Teigha.DatabaseServices;
using Teigha.GraphicsSystem;

namespace telnoVex
{
    /// <summary>
    /// Collects the entities a view selection hits: the top drawable of each hit path is added
    /// once when it belongs to the searched space.
    /// </summary>
    public class SR : SelectionReactor
    {
        private readonly ObjectIdCollection selected;
        private readonly ObjectId spaceId;

        public SR(ObjectIdCollection selected, ObjectId spaceId)
        {
            this.selected = selected;
            this.spaceId = spaceId;
        }

        public override bool Selected(ObjectId[] path)
        {
            if (path.Length == 0) { return true; }

            ObjectId id = path[0];
            using (DBObject obj = id.GetObject(OpenMode.ForRead))
            {
                if (obj.OwnerId.Equals(spaceId) && !selected.Contains(id))
                {
                    selected.Add(id);
                }
            }
            return true;
        }
    }
}
