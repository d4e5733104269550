/*
 * Defines a base class for info-text objects: each instance owns a reference ID, writes it out
 * when serialized, and supplies do-nothing virtual hooks that subclasses override. The ID is
 * created with the object and returned by GetID. The property-data, drawing and transform methods
 * have empty defaults here.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using lorlaZa;
using caldero;
using telsaLor;
using solsaBex;
using galnono;
using fennoNor;
using solvino;

namespace torvaRel
{
    public class CommonDataInfoTextBase : InterfaceReferenceGUID, SerializationInterface, isl_interface_property, garvotor_interface_transformable
    {
        #region Propertys

        #region Variables

        public bool UseGlobalSelectionLayer;

        #endregion

        
        /// <summary>
        /// Static, so one list is shared by every instance and every subclass.
        /// </summary>
        public static List<object> OwnLayerList = new List<object>();

        public static bool GlobalFlagDrawInfoText = true;

        /// <summary>
        /// Created once per instance. GetID hands out this same object for the instance's whole
        /// lifetime.
        /// </summary>
        private GUIDReferenceID _internalReferenceID = new GUIDReferenceID();
        #endregion

        #region Methods
        #region Constructors / Destructor

        public CommonDataInfoTextBase()
            : base()
        {

        }
        #endregion
        #region Functions

        public telsaLor.GUIDReferenceID GetID()
        {
            return _internalReferenceID;
        }

        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(2);

            // The ID is only part of the data at version 2, so data at version 1 carries no ID.
            if (cb.SerializationVersion == 2)
            {
                SerializationInterface dummy = cb.AddObject(this._internalReferenceID);
            }
        }

        public virtual garvotor_interface_graphicInteractivePropertyData GetPropertyData(garvotor_interface_property_data info)
        {
            // By default there is no property data; subclasses that support property editing
            // override this.
            return null;
        }

        public virtual bool drawObject(localDisplayList GL)
        {
            // The default draws nothing and returns false.
            return false;
        }

        public virtual void Transform(transformationDefinitionBase transform)
        {
        }

        public virtual void TransformProject(transformationDefinitionBase transform)
        {
        }

        #endregion
        #endregion
    }
}
