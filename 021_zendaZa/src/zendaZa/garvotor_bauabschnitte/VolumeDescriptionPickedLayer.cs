/*
 * Describes a volume taken from a picked layer body: the layer's key, name and color are kept in a
 * small serializable record, the picked body serves as the original object, and the name and
 * drawing color come from the layer. SetLayerData fills both, either from the constructor or from
 * SetData when the construction property's volume is a layer body.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using solvino.zalroRia;
using solsaBex;
using lorlaZa;
using fennoNor.selbeLor;
using caldero;

using zendaZa.ixderen.Koerper3DFunctions.BAP;
using solvino;

namespace zendaZa.garvotor_bauabschnitte
{
    /// <summary>
    /// Serializable record of the picked layer's key, name and color; the color defaults to dark
    /// green until layer data is set.
    /// </summary>
    public class VolumeDescriptionPickedLayerPropertiesLayer : caldero.SerializationInterface
    {
        public VolumeDescriptionPickedLayerPropertiesLayer()
        {
        }

        #region Properties

        private Guid layerDefID = Guid.Empty;
        internal Guid LayerDefID
        {
            get
            {
                return layerDefID;
            }
            set
            {
                layerDefID = value;
            }
        }

        private string layerOZ = string.Empty;
        internal string LayerOZ
        {
            get
            {
                return layerOZ;
            }
            set
            {
                layerOZ = value;
            }
        }

        private string layerName = string.Empty;
        internal string LayerName
        {
            get
            {
                return layerName;
            }
            set
            {
                layerName = value;
            }
        }

        private Color layerColor = Color.DarkGreen;
        internal Color LayerColor
        {
            get
            {
                return layerColor;
            }
            set
            {
                layerColor = value;
            }
        }
        #endregion

        #region Serialization
        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            // Version 1 writes the key, name and color in that order; LayerDefID is not part of
            // this layout.
            cb.HandleVersion(1);
            if (cb.SerializationVersion == 1)
            {
                cb.AddString(ref layerOZ);
                cb.AddString(ref layerName);
                cb.AddColor(ref layerColor);
            }
        }
        #endregion
    }

    /// <summary>
    /// Eine VolumeObject3D Beschreibung, Inhalt wird aus externen Quelle gefüllt.
    /// </summary>
    public class VolumeDescriptionPickedLayer : VolumeDescription
    {
        #region Fields
        VolumeDescriptionPickedLayerPropertiesLayer layerProperties = new VolumeDescriptionPickedLayerPropertiesLayer();
        /// <summary>
        /// Set only by SetLayerData.
        /// </summary>
        ILayerBody pickedLayerObject;
        #endregion

        #region Properties
        string LayerOZ
        {
            get
            {
                return layerProperties.LayerOZ;
            }
        }
        
        string LayerName
        {
            get
            {
                return layerProperties.LayerName;
            }
        }
        
        /// <summary>
        /// Only the getter is overridden, so the inherited setter used by SetData still stores into
        /// the base field original, which ToString and SetOriginalProperties read.
        /// </summary>
        public override IVolumeInformation Originalobject
        {
            get
            {
                return this.pickedLayerObject;
            }
        }
        #endregion

        #region Constructor
        public VolumeDescriptionPickedLayer()
            : base()
        {
        }

        public VolumeDescriptionPickedLayer(ILayerBody pickedLayerObject, Bauabschnitt_ConstructionLayerSelection layerInfo)
            : this()
        {
            SetLayerData(pickedLayerObject, layerInfo);
        }
        #endregion

        #region garvotor_interface_objectInformation
        public override void IF_GetObjectInformation(garvotor_interface_objectInformationCallback cb)
        {
            string name = this.ToString();
            int length = 50;
            // Caps the shown name at 50 characters; a 72-character name is cut to its first 50,
            // and a 20-character name is kept whole.
            length = name.Length < length ? name.Length : length;
            name = name.Substring(0, length);
            cb.IF_SetObjectName(name);
        }
        #endregion
        #region object

        public override string ToString()
        {
            string t = base.ToString();
            // Appends the layer name only when it is not empty, e.g. "Wall" and "Layer 2" give
            // "Wall Layer 2".
            if (LayerName.Length > 0)
            {
                t += " " + LayerName;
            }
            return t;
        }
        #endregion

        protected override void drawVolumeGraphic(localDisplayList graphiclist)
        {
            if (internalVolume != null)
            {
                // The layer color is applied to the body on every draw, before drawing.
                internalVolume._Color = layerProperties.LayerColor;
                internalVolume.FlagCalculateView2D = true;
                bool retObj = internalVolume.drawObject(graphiclist, this);
            }
        }

        public override void SetSpecificElementProperties()
        {
            SetSingleLayerProperties();
        }
        public override void ResetSpecificElementProperties()
        {
            ResetSingleLayerProperties();
        }

        /// <summary>
        /// Throws NotImplementedException unless a further subclass overrides it;
        /// CreateInternalVolume reaches this through SetSpecificElementProperties.
        /// </summary>
        protected virtual void SetSingleLayerProperties()
        {
            throw new NotImplementedException("SetSingleLayerProperties");
        }

        protected virtual void ResetSingleLayerProperties()
        {
            throw new NotImplementedException("SetSingleLayerProperties");
        }

        internal override void RestoreRuntimeData()
        {
            // The base method calls the virtual SetData, so the override below refills the layer
            // data from the linked construction property.
            base.RestoreRuntimeData();
        }

        /// <summary>
        /// Originalwerte in die nicht serialisierten Felder übernehmen
        /// </summary>
        /// <param name="layerInfo">Construction-Layer Beschreibung</param>
        void SetLayerData(ILayerBody pickedLayerObject, Bauabschnitt_ConstructionLayerSelection layerInfo)
        {
            this.pickedLayerObject = pickedLayerObject;            
            layerProperties.LayerOZ = layerInfo.LayerOZ;
            layerProperties.LayerName = layerInfo.LayerName;
            layerProperties.LayerColor = layerInfo.LayerColor;
        }

        /// <summary>
        /// Layer data is copied only when the property's volume is a layer body; the base SetData
        /// always runs afterwards and sets the polyline, link and options.
        /// </summary>
        internal override void SetData(Bauabschnitt_ConstructionProperty layer, VolumeDescriptionPolyline polyline)
        {
            var vol = layer.VolumeInfo;
            var layerBody = vol as ILayerBody;
            if (layerBody != null)
            {
                SetLayerData(layerBody, layer.LayerInfo);
            }

            base.SetData(layer, polyline);
        }
    }
}
