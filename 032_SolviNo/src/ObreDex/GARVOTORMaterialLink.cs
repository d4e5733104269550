using caldero;
using telsaLor;

namespace ObreDex
{
    /// <summary>
    /// GUID link to a material that also keeps the material name, so the material can still be
    /// found by name when the key does not resolve.
    /// </summary>
    public class GARVOTORMaterialLink : BaseClassGUIDLink, SerializationInterface
    {
        /// <summary>
        /// Refreshed on every SetLink and successful GetLink, so it holds the last name seen.
        /// </summary>
        string materialName = ""; //only Visual

        #region CONSTRUCTOR, DECONSTRUCTOR

        public GARVOTORMaterialLink() : base() { }
        public GARVOTORMaterialLink(GARVOTORMaterial material)
        {
            materialName = "";
            SetLink(material); 
        }
        
        #endregion

        /// <summary>
        /// Serialisierung - Umwandlung des Objekts in einen Bytestrom
        /// </summary>
        /// <param name="cb"></param>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(2);

            if (cb.IsWriteMode())
            {
                GARVOTORMaterial material = this.GetMaterial();
            }

            // The name is written only in the newer link version; older data leaves it empty.
            if (cb.SerializationVersion == (int)MaterialLinkVersion.GARVOTOR_MATERIAL_LINK_WITH_MATERIAL_NAME)
            {
                cb.AddString(ref this.materialName);
            }

            base.DefineSerializationData(cb);
        }

        /// <summary>
        /// ändere dieses Objekt
        /// </summary>
        /// <param name="obj"></param>
        public override void SetLink(InterfaceReferenceGUID obj)
        {
            base.SetLink(obj);
            GARVOTORMaterial material = obj as GARVOTORMaterial;
            if (material != null) this.materialName = material._Bezeichnung;
        }

        /// <summary>
        /// hole das verlinkte Objekt
        /// </summary>
        /// <returns></returns>
        public GARVOTORMaterial GetMaterial()
        {
            return (GARVOTORMaterial)this.GetLink();
        }
        /// <summary>
        /// hole das verlinkte Objekt anhand des gespeicherten Keys
        /// </summary>
        /// <returns></returns>
        public GARVOTORMaterial GetMaterialByKey()
        {
            return (GARVOTORMaterial)this.getOriginalbyKey();
        }
        
        /// <summary>
        /// hole das Objekt anhand des Namens (member - materialName)
        /// </summary>
        /// <returns></returns>
        public GARVOTORMaterial GetMaterialByName()
        {
            return StyleManagement._Instance.GetMaterialByName(this.materialName);
        }

        /// <summary>
        /// hole die Daten des verlinkten Objekts
        /// </summary>
        /// <returns></returns>
        public override InterfaceReferenceGUID GetLink()
        {
            // A linked object that is not a material throws here on the cast.
            GARVOTORMaterial oo = (GARVOTORMaterial)base.GetLink();
            GARVOTORMaterial material = oo as GARVOTORMaterial;

            if (material != null)
            {
                this.materialName = material._Bezeichnung;
            }
     
            return oo;
            
        }

        public override string ToString()
        {

            // Any failure while resolving, including no link, gives an empty string.
            try
            {
                return GetMaterial().ToString();
            }
            catch { }
            return string.Empty;
        }
    }
}
