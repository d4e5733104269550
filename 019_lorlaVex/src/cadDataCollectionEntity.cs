/*
 * Keeps an ordered list of entities, draws them in list order and passes them to serialization as
 * one generic list. AddObject and AddObjects skip objects already present, so an entity added
 * through them appears at most once. GetEntityList exposes the live list, while IF_GetEntityList
 * returns a fresh list typed to the interface.
 */
using solsaBex;
using lorlaZa;
using caldero;
using galnono;
using System;
using System.Collections.Generic;
using System.Linq;

namespace lorlaVex {
    public class cadDataCollectionEntity : cadDataCollectionBase, SerializationInterface, cadDataCollectionInterface, isl_interface_cadDataCollectionEntity
    {
            /// <summary>
            /// Copied onto each special line entity on every draw, so a change takes effect at the
            /// next drawCadObject call.
            /// </summary>
            bool drawWithConnectedObj = false;
            List<cadDataEntityBase> entityList = new List<cadDataEntityBase>();

            public cadDataCollectionEntity()
            {
            }

            /// <summary>
            /// Returns the stored list itself; a caller that adds or removes through it changes
            /// this collection directly.
            /// </summary>
            public List<cadDataEntityBase> GetEntityList()
            {
                return entityList;
            }

            public void Clear()
            {
                entityList.Clear();
            }

            public override void DefineSerializationData(SerializationCallback cb)
            {
                cb.HandleVersion(1);
                cb.AddGenericObjectList(entityList);
                base.DefineSerializationData(cb);
            }

            public bool DrawWithConnectedObj {
                get { return drawWithConnectedObj; }
                set { drawWithConnectedObj = value; }
            }

            public override void drawCadObject(cadDataModelContainerDrawContext drawContext)
            {
                // Each entity is drawn first and is then given this collection as its
                // ParentCollection.
                foreach (cadDataEntityBase entity in entityList)
                {
                    if (entity is cadDataCurveNamedLineSpecialVersion)
                    {
                        ((cadDataCurveNamedLineSpecialVersion)entity).DrawWithConnectedObject = drawWithConnectedObj;
                    }
                    entity.drawCadObject(drawContext);
                    entity.ParentCollection = this;
                }
                ResetEntityDrawingData(drawContext);
            }

            public void AddObject(cadDataObjectBase cadObject)
            {
                // The duplicate check runs before the cast. An object that is not a
                // cadDataEntityBase and is not already contained throws InvalidCastException.
                if (!entityList.Contains(cadObject)) { entityList.Add((cadDataEntityBase)cadObject); }
            }

            public void AddObjects(cadDataCollectionEntity entities)
            {
                entities.GetEntityList().ForEach(n => AddObject(n));
            }

            public List<garvotor_interface_cadDataEntityBase> IF_GetEntityList()
            {
                // A new list is built on each call, so changing the returned list leaves this
                // collection unchanged, though the entities themselves are shared.
                List<garvotor_interface_cadDataEntityBase> ret = new List<garvotor_interface_cadDataEntityBase>();
                foreach (cadDataEntityBase entity in GetEntityList())
                {
                    ret.Add(entity);
                }
                return ret;
            }

        }
    }
