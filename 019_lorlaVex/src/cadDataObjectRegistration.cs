/*
 * Maps object IDs to objects and hands out new IDs by incrementing a counter.
 */
using System.Collections.Generic;

namespace lorlaVex
{
    public class cadDataObjectRegistration
    {
        private int NextFreeID = 0;
        private Dictionary<int, cadDataObjectBase> ObjectRegistration = new Dictionary<int, cadDataObjectBase>();

        public cadDataObjectRegistration()
        {
        }

        public int GetNextFreeID()
        {
            NextFreeID = NextFreeID + 1;
            return NextFreeID;
        }

        /// <summary>
        /// An ID below 1 gets a fresh one, which is written back into the object. A known ID held
        /// by a different object is rebound to the new one. A higher ID lifts the counter past it:
        /// registering ID 7 while the counter is 3 sets the counter to 8, so the next fresh ID is
        /// 9.
        /// </summary>
        public void RegisterID(cadDataObjectBase obj)
        {
            int objId = obj.objectID.InternalID;
            if (objId < 1)
            {
                objId = GetNextFreeID();
                obj.objectID.InternalID = objId;
            }

            if (this.ObjectRegistration.ContainsKey(objId) == false)
            {
                ObjectRegistration.Add(objId, obj);
            }
            else if (this.ObjectRegistration[objId] != obj)
            {
                bool worked = ObjectRegistration.Remove(objId);
                ObjectRegistration.Add(objId, obj);
            }

            if (objId > NextFreeID)
            {
                NextFreeID = objId + 1;
            }
        }

        public cadDataObjectBase GetObjectByID(int id)
        {
            cadDataObjectBase obj;
            if (ObjectRegistration.TryGetValue(id,out obj))
            {
                return obj;
            }
            return null;
        }
    }
}
