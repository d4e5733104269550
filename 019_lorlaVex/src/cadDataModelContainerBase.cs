/*
 * Base for model containers that own an object registration and insert objects into collections.
 * Insertion registers the object, assigns entities to the database's current layer, and then adds
 * the object to the target collection. getObjectCount returns 0 at this level.
 */
using solsaBex;
using lorlaZa;
using caldero;
using galnono;

namespace lorlaVex {
    public class cadDataModelContainerBase : cadDataEntityBase, SerializationInterface, isl_interface_cadDataModelContainerBase
    {
            /// <summary>
            /// Static, so a single value shared by every container.
            /// </summary>
            public static cadDataModelContainerBase CurrentSerializationInstance = null;
            cadDataObjectRegistration objectRegistration = new cadDataObjectRegistration();

            public cadDataModelContainerBase()
            {
            }

            public cadDataObjectRegistration ObjectRegistration {
                get { return objectRegistration; }
                set { objectRegistration = value; }
            }

            public void CallObjectRegistration(cadDataObjectBase cadObject)
            {
                objectRegistration.RegisterID(cadObject);
            }

            public void AddObjectToCollection(cadDataObjectBase cadObject, cadDataCollectionInterface collection, cadDataModelContainerSimple database)
            {
                // Registration comes first, before the layer is set or the object is added.
                // Objects that are not entities skip the layer step.
                CallObjectRegistration(cadObject);
                cadDataEntityBase cadEnt = cadObject as cadDataEntityBase;
                if (cadEnt != null)
                {
                    database.SetEntityToCurrentLayer(cadEnt);
                }
                collection.AddObject(cadObject);
            }
            public override void DefineSerializationData(SerializationCallback cb)
            {
                cb.HandleVersion(1);

                base.DefineSerializationData(cb);
            }

            public virtual int getObjectCount()
            {
                return 0;
            }
        }
    }
