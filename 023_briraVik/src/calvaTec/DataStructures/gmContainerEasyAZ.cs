/*
 * Serializes a list of saved objects through the SerializationCallback interface. Each type
 * declares version 1 and registers its fields only when the callback reports version 1. The
 * container passes its whole list to AddGenericObjectList. Each SavedObjectBase holds a nullable
 * link whose IDGetOriginal supplies the object it refers to. The obsolete node subclass registers
 * a root node before the base link.
 */
using torvaRel;
using static selbeLor.objectIdentityFramework;
using caldero;
using System;
using System.Collections;
using System.Collections.Generic;
using static calvaTec.DataStructures.gmContainerEasyAZ;

namespace calvaTec.DataStructures
{
    public class gmContainerEasyAZ : SerializationInterface
    {
        public class SavedObjectBase : SerializationInterface
        {
            private garvotor_interface_id_link linkToRK = null;
            
            public SavedObjectBase()
            {
            }
            /// <summary>
            /// Needs linkToRK to be set, which the shown code does only in DefineSerializationData;
            /// if it is still null, this dereferences null.
            /// </summary>
            internal object getOriginal()
            {
                return linkToRK.IDGetOriginal();
            }
            public virtual void DefineSerializationData(SerializationCallback cb)
            {
                cb.HandleVersion(1);
                if (cb.SerializationVersion == 1)
                {
                    this.linkToRK = (garvotor_interface_id_link)cb.AddObjectNullable((SerializationInterface)this.linkToRK);
                }
            }
        }
        [Obsolete]
        public class SavedObjectNode : SavedObjectBase
        {
            public CommonDataObjectNode RootNode = null;
            public SavedObjectNode()
            {
            }

            /// <summary>
            /// The RootNode is visited before base.DefineSerializationData, so the field order is
            /// the root node first, then the inherited link.
            /// </summary>
            public override void DefineSerializationData(SerializationCallback cb)
            {
                cb.HandleVersion(1);
                if (cb.SerializationVersion == 1)
                {
                    var discard = cb.AddObject(this.RootNode);
                }
                base.DefineSerializationData(cb);
            }
        }
        public List<SavedObjectBase> SavedObjectList = new List<SavedObjectBase>();

        public void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            if (cb.SerializationVersion == 1)
            {
                cb.AddGenericObjectList((IList)this.SavedObjectList);
            }
        }
    }
}
