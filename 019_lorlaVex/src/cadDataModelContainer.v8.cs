/*
 * Holds a drawing's block table, its model space entities and its layer definitions, and keeps a
 * current layer that is assigned to entities that have no layer yet. Serialization writes the
 * collections as child objects, and the layer collection is included only in version 2 data.
 * Drawing clears the layer usage counters, records the container in the draw context and hands off
 * to the model space collection. Entities reach model space or the block table through
 * AddObjectToCollection, each with its own owning container. The current layer can be picked by
 * object, by name or by first position.
 */
using lorlaZa;
using caldero;

namespace lorlaVex
{
    public class cadDataModelContainerSimple : cadDataModelContainerBase, solsaBex.garvotor_interface_dwgdxf_tomodule, solsaBex.garvotor_interface_cadDataModelContainerSimple
    {
        #region member
        /// <summary>
        /// A public field rather than a property. It is null until SetCurrentLayer,
        /// SetCurrentLayerToFirst or CheckStandardLayer assigns it, and SetEntityToCurrentLayer
        /// needs it to be set.
        /// </summary>
        public cadDataLayerDefinition CurrentLayer;
        private cadDataBlockCollection globalBlockTable = new cadDataBlockCollection();
        private cadDataCollectionEntity globalModelSpace = new cadDataCollectionEntity();
        private cadDataCollectionLayerDef globalLayerCollection = new cadDataCollectionLayerDef();
        #endregion
        public cadDataModelContainerSimple(): base() { }
        #region Eigenschaften der Klasse
        public cadDataBlockCollection GlobalBlockTable
       {
           get { return globalBlockTable; }
           set { globalBlockTable = value; }
       }
       public cadDataCollectionEntity GlobalModelSpace
       {
           get { return globalModelSpace; }
           set { globalModelSpace = value; }
       }
       public cadDataCollectionLayerDef GlobalLayerCollection
       {
           get { return globalLayerCollection; }
           set { globalLayerCollection = value; }
       }
       #endregion
       #region Serialisierung
       public override void DefineSerializationData(SerializationCallback cb)
        {
            // Published as the static current instance before any child is added, so it is in
            // place while the collections below are processed.
            cadDataModelContainerBase.CurrentSerializationInstance = this;

            cb.HandleVersion(2);
            // Version 1 data holds no layer collection, so on that path globalLayerCollection
            // keeps the instance created with the container.
            if (cb.SerializationVersion == 2)
            {
                SerializationInterface blockTableObject = cb.AddObject(globalBlockTable);
                SerializationInterface modelSpaceObject = cb.AddObject(globalModelSpace);
                SerializationInterface layerCollectionObject = cb.AddObject(globalLayerCollection);
            }
            else if (cb.SerializationVersion == 1)
            {
                SerializationInterface blockTableObject = cb.AddObject(globalBlockTable);
                SerializationInterface modelSpaceObject = cb.AddObject(globalModelSpace);
            }
            base.DefineSerializationData(cb);
        }
        #endregion
        /// <summary>
        /// Counts only model space entities; definitions in the block table are not included.
        /// </summary>
        public override int getObjectCount()
        {
            return globalModelSpace.GetEntityList().Count;
        }
        #region Container Spezial
        public void AddToModelSpace(cadDataEntityBase entity)
        {
            AddObjectToCollection(entity, globalModelSpace, this); // this ist hier der Container
        }
        public void AddToBlockTable(cadDataBlockDefinitionBase block)
        {
            // Blocks are registered against the simple model returned by the connection singleton,
            // whereas model space entities are registered against this container.
            AddObjectToCollection(block, globalBlockTable, cadDataConnection._Instance.GetSimpleModel());
        }
        public override void drawCadObject(cadDataModelContainerDrawContext drawContext)
        {
            // Reset before drawing, so any usage counting done during this pass starts from zero.
            globalLayerCollection.ClearUsageCounter();
            // Entities drawn below can reach this container through the context.
            drawContext.InternalContainer = this;
            globalModelSpace.DrawWithConnectedObj = true; 
            globalModelSpace.drawCadObject(drawContext);// drawing route
        }
        #endregion
        public void ImportDwgDxfToModule(solsaBex.garvotor_interface_dwgdxf_databaseServices importdata)
        {
            
        }
        #region LayerManagement
        public void CheckStandardLayer()
        {
            // If layer "0" already exists, nothing changes, including the current layer; only a
            // newly created "0" becomes current.
            if (GlobalLayerCollection.GetLayerByName("0") == null)
            {
                cadDataLayerDefinition nullLayer = new cadDataLayerDefinition("0");
                GlobalLayerCollection.AddLayer(nullLayer);
                SetCurrentLayer(nullLayer);
            }
        }
        public void SetCurrentLayer(cadDataLayerDefinition layer)
        {
            CurrentLayer = layer;
        }
        /// <summary>
        /// An unknown name leaves CurrentLayer as it was and returns false.
        /// </summary>
        public bool SetCurrentLayer(string layername)
        {
           cadDataLayerDefinition layer = GlobalLayerCollection.GetLayerByName(layername);
            if (layer != null)
            {
                CurrentLayer = layer;
                return true;
            }
            return false;
        }
        /// <summary>
        /// With an empty layer collection, CurrentLayer is cleared to null and the method returns
        /// false.
        /// </summary>
        public bool SetCurrentLayerToFirst()
        {
            if (GlobalLayerCollection.Count > 0)
            {
                CurrentLayer = GlobalLayerCollection.GetLayerList()[0];
                return true;
            }
            CurrentLayer = null;
            return false;
        }
        /// <summary>
        /// Only entities whose layer reference is empty are touched. The current layer is
        /// registered first so that its objectID carries an InternalID to copy. CurrentLayer must
        /// not be null at this point.
        /// </summary>
        public void SetEntityToCurrentLayer(cadDataEntityBase entity)
        {
            if (entity.layerRefID.IsEmpty())
            {
                CallObjectRegistration(CurrentLayer);
                entity.layerRefID.InternalID = CurrentLayer.objectID.InternalID;
            }
        }
        #endregion
    }

    /// <summary>
    /// State handed down through a draw pass: the container being drawn, the display list that
    /// receives the primitives, and a slot for the current block reference.
    /// </summary>
    public class cadDataModelContainerDrawContext
    {
        public cadDataBlockReference2D CurrentBlockReference;
        public cadDataModelContainerBase InternalContainer;
        public localDisplayList InternalGL;
    }



}
