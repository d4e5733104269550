/*
 * Base class for block definitions: it carries a block name, serialized before the inherited
 * entity data, a public IsUsedBlock flag and a DefineBlockOrigin hook that does nothing here.
 */
namespace lorlaVex
{
    using solsaBex;
    using lorlaZa;
    using caldero;
    using galnono;
    using GeometrieManager;

    /// <summary>
    /// Summary comment for cadDataBlockDefinition.
    /// </summary>
    public class cadDataBlockDefinitionBase : cadDataEntityBase, garvotor_interface_cadDataBlockDefinitionBase
    {
        /// <summary>
        /// Starts true; cadDataBlockReference2D sets it to false when a reference to the block is
        /// removed.
        /// </summary>
        public bool IsUsedBlock = true;
        private string blockName = string.Empty;

        #region SerializationData
        /// <summary>
        /// Summary comment for cadDataBlockDefinition.
        /// </summary>
        public cadDataBlockDefinitionBase()
        {
        }

        public string BlockName
        {
            get { return blockName; }
            set { blockName = value; }
        }

        public override void DefineSerializationData(SerializationCallback cb)
        {

            // Registers version 1, then the name by ref so the callback can read or assign it,
            // then the base class data.
            cb.HandleVersion(1);
            cb.AddString(ref blockName);
            base.DefineSerializationData(cb);

        }

        /// <summary>
        /// defines block origin by block definition
        /// </summary>
        /// <param name="origin"></param>
        /// <returns></returns>
        public virtual bool DefineBlockOrigin(GeoPoint3D origin)
        {
            // Leaves origin unchanged and reports false; subclasses may override this to supply an
            // origin.
            return false;
        }
        #endregion
    }

}
