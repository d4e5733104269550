/*
 * Block definition that owns a collection of entities and passes drawing and transformation on to
 * each of them. A block reference resolves this definition by its object ID and draws it while its
 * own coordinate system is pushed on the display list. Whatever the entities draw here is
 * therefore placed by that reference's coordinate system.
 */
namespace lorlaVex
{
    using solsaBex;
    using caldero;
    using galnono;
    using lorlaZa;

    /// <summary>
    /// Summary comment for cadDataBlockDefinition.
    /// </summary>
    public class cadDataBlockDefinitionInternal : cadDataBlockDefinitionBase , cadDataCollectionInterface,  isl_interface_cadDataBlockDefinitionInternal
    {

        #region SerializationData

        /// <summary>
        /// Entities of the block; the whole collection can be replaced through EntityList and is
        /// registered with the serializer.
        /// </summary>
        private cadDataCollectionEntity entityList = new cadDataCollectionEntity();
        /// <summary>
        /// Summary comment for cadDataBlockDefinition.
        /// </summary>
        public cadDataBlockDefinitionInternal()
        {

        }

        public cadDataCollectionEntity EntityList
        {
            get { return entityList; }
            set { entityList = value; }
        }
 
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            // The collection is registered before the base class's name and entity data; the
            // returned interface is not needed.
            SerializationInterface dummy = cb.AddObject(entityList);
            base.DefineSerializationData(cb);
        }

        /// <summary>
        /// Draws each entity in list order with the caller's context, then calls
        /// ResetEntityDrawingData to restore the drawing state.
        /// </summary>
        public override void drawCadObject(cadDataModelContainerDrawContext drawContext)
        {
            lorlaZa.localDisplayList internalGL = drawContext.InternalGL;
            internalGL.AddBorderFillModes(true,false);

            foreach (cadDataEntityBase entity in entityList.GetEntityList())
            {
                entity.drawCadObject(drawContext);
            }

            ResetEntityDrawingData(drawContext);

        }

        /// <summary>
        /// Applies the transform to each contained entity; the definition holds no other geometry
        /// that would need it.
        /// </summary>
        public override void transformCadObject(galnono.transformationDefinitionBase transform)
        {
            foreach (cadDataEntityBase entity in entityList.GetEntityList())
            {
                entity.transformCadObject(transform);
            }
        }
        #endregion

        public void AddObject(cadDataObjectBase cadObject)
        {
            entityList.AddObject(cadObject);
        }

        /// <summary>
        /// Returns the same collection object as EntityList, typed as its interface.
        /// </summary>
        public isl_interface_cadDataCollectionEntity IF_GetEntityCollection()
        {
            return this.EntityList;
        }
    }
}
