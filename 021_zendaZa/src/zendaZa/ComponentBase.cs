/*
 * Gives building components a name, a linked material and a text size, serialized after the data
 * of BaseClassReferenceGUID. Subclasses supply their parameter definition through getParamBaseDef,
 * and getVolumes and islComponentType build on it. subComponentContainer separately holds a name,
 * an absolute Z, a height and a parent panel.
 */
using System.Collections.Generic;
using System.Drawing;

using telsaLor;
using caldero;
using lorlaZa;
using zalroRia;
using ObreDex;

namespace zendaZa
{
    #region concreteComponents
    //***********************************componentElement***************************************
    public class ComponentBase : BaseClassReferenceGUID, SerializationInterface, garvotor_Interface_GM_Base_Container, InterfaceReferenceGUID
    {
        #region private variable
        private GARVOTORMaterialLink mLink;
        private string objectName = "";
        private double massTxtSize = 0.3;
        #endregion


        #region constructor
        /// <summary>
        /// Calls the virtual getParamBaseDef, so a subclass override runs before that subclass's
        /// constructor body. The override sees field initializers but not values set in the body.
        /// </summary>
        public ComponentBase()
        {
            Parameter_Base pb = this.getParamBaseDef();
            if (pb != null)
            {
                pb.MyParent = this;
            }
        }
        #endregion

        #region interface definition
        /// <summary>
        /// Wraps the single parameter volume in a list. The base getParamBaseDef returns null, so
        /// this needs an override that returns a definition.
        /// </summary>
        public virtual List<VolumeObject3D> getVolumes()
        {
            List<VolumeObject3D> vols = new List<VolumeObject3D>();
            vols.Add(this.getParamBaseDef().getVolumeObj());
            return vols;
        }

        #endregion

        #region property

        public string ObjectName { get { return objectName; } set { objectName = value; } }
        /// <summary>
        /// Cuts longer names to their first 19 characters; a 25-character name prints as its first
        /// 19.
        /// </summary>
        public string PrintName { get { if (objectName.Length > 19) { return objectName.Substring(0, 19); } return objectName; } }
        public Color Mycolor { get { return this.myMaterial._Farbe; } }
        /// <summary>
        /// Type checks run in order. A foundation casts its definition to Parameter_Foundation and
        /// reports whether it has a bucket and whether it hits the bucket bottom.
        /// </summary>
        public string islComponentType { get { if (this is WallElement) { return "Wall"; } if (this is Column3D) { return "Column"; } if (this is CeilingPanel) { return "Ceiling"; } if (this is SingleFoundation) { Parameter_Foundation dummy = (Parameter_Foundation)this.getParamBaseDef(); if (dummy.myBucket == null) { return "NoBucket"; } if (dummy.hitsBucketBottom()) { return "ComponentInBucket"; } return "ComponentOutsideBucket"; } return "fabric"; } }
        /// <summary>
        /// With no link the getter returns StyleManagement.NoneMaterial. Setting null drops the
        /// link, and setting a material reuses any existing link object.
        /// </summary>
        public GARVOTORMaterial myMaterial
        {
            get
            {
                if (mLink != null)
                {
                    return (GARVOTORMaterial)mLink.GetLink();
                }
                return StyleManagement.NoneMaterial;
            }
            set { if (value != null) { if (this.mLink == null) { this.mLink = new GARVOTORMaterialLink(); } this.mLink.SetLink(value); } else { this.mLink = null; } }
        }
        public double MassTxtSize { get { return massTxtSize; } set { this.massTxtSize = value; } }

        #endregion

        #region functions
        public virtual void draw2D(localDisplayList GL) { }
        public virtual Parameter_Base getParamBaseDef()
        {
            return null;
        }
        #endregion

        #region serialization
        /// <summary>
        /// The name, the nullable link and the text size come before the base data. This order
        /// fixes the stored layout.
        /// </summary>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            cb.AddString(ref objectName);
            mLink = cb.AddObjectNullable(mLink);
            cb.AddDouble(ref massTxtSize);
            base.DefineSerializationData(cb);
        }
        #endregion


    }

    //**********************************componentElement end
    #endregion

    #region abstractComponents
    //***********************************subComponentContainer- nur als Konstruktionshilfe verwendet. damit gibt es z.B. an einer Schraubebene eine Fußbodenhöhe mit absoluteZ+Höhe, ParentPanel (Bezugspunkt) und alles 'Nötige'
    public class subComponentContainer : SerializationInterface
    {
        #region private variable
        private string subObjectName = "";
        private double absoluteZ;
        private double height;
        /// <summary>
        /// Not part of the serialized data.
        /// </summary>
        private CeilingPanel parentPanel;
        #endregion

        #region constructor
        public subComponentContainer()
        {
        }
        #endregion

        #region property
        public string SubObjectName { get { return subObjectName; } set { subObjectName = value; } }
        public double AbsoluteZ { get { return absoluteZ; } set { absoluteZ = value; } }
        public double Height { get { return height; } set { height = value; } }
        public CeilingPanel ParentPanel { get { return parentPanel; } set { parentPanel = value; } }
        #endregion

        #region serialization
        /// <summary>
        /// Writes the name, absolute Z and height in that order after version 1.
        /// </summary>
        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            cb.AddString(ref subObjectName);
            cb.AddDouble(ref absoluteZ);
            cb.AddDouble(ref height);
        }
        #endregion

    }
    //**********************************subComponentContainer end
    #endregion
}
