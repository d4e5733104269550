/*
 * Holds an ordered list of components that make up one volume compound, where the first entry is
 * the base and new entries are placed relative to it. Components are appended with addVolume, and
 * centerNextComponent with transformLast then places the newest entry on the primary object by
 * transforming its cube points. Serialization writes the name, base elevation, id and component
 * list. After reading, reConstructAfterLoad rebuilds wall segments and tessellations and registers
 * the compound as TC_3Dparts.ActCompound. The same list feeds volume collection, OBJ export and 2D
 * drawing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GeometrieManager;
using solvino;
using caldero;
using galnono;
using zalroRia;
using lorlaZa;
using fenreNo;

namespace zendaZa
{
    public class compoundVolumes : SerializationInterface
    {
        public static string fileExtension = ".volumeCompound";
        #region private variables
        private List<ComponentBase> listOfObjects = new List<ComponentBase>();
        #endregion
        #region public variables
		/// <summary>
		/// Both fields are set on read to the last Column3D and the last WallElement in the list;
		/// hasColumn reports whether a column was found.
		/// </summary>
		public Column3D actColumn = null;
		public WallElement actWall = null;

        /// <summary>
        /// Each instance gets a new Guid. Reading a version 1 stream keeps this fresh value,
        /// because that version stores no id.
        /// </summary>
        public Guid ObjID = System.Guid.NewGuid();
        public String _Name = "";
        #endregion
        #region constructores
        public compoundVolumes()
        {
        }
        #endregion
        #region public properties
        public String FileName { get { return _Name + fileExtension; } }

        public ComponentBase PrimaryObject
        {
            get
            {
                if (listOfObjects.Count > 0) { return listOfObjects[0]; }
                return null;
            }
        }

        public ComponentBase LastPreviousObject
        {
            get
            {
                // Returns the second to last entry: with three components this is index 1, and
                // fewer than two components give null.
                if (listOfObjects.Count > 1) { return listOfObjects[listOfObjects.Count - 2]; }
                return null;
            }
        }
        #endregion
        #region class methods
        public List<VolumeObject3D> getVolumes()
        {
            List<VolumeObject3D> retList = new List<VolumeObject3D>();
            List<VolumeObject3D> tmpList;

            foreach (ComponentBase cv in ListOfObjects)
            {
                tmpList = cv.getVolumes();
                addToList(retList, tmpList, cv.ObjectName);
            }

            return retList;
        }

        /// <summary>
        /// Null volumes are dropped and reported in a warning message box that names the component,
        /// so the returned list never holds nulls.
        /// </summary>
        private void addToList(List<VolumeObject3D> retList, List<VolumeObject3D> tmpList, string name)
        {
            foreach (VolumeObject3D v in tmpList)
            {
                if (v != null)
                {
                    retList.Add(v);
                }
                else
                {
                    fenreNo.MessageInterface.Instance.ShowMessageBox(name + " nicht erkannt ", "Methodenmangel", fenreNo.IconTypes.Warnung);
                }
            }
        }



        public void reConstructAfterLoad()
        {
            String mssg;
            foreach (ComponentBase cv in ListOfObjects)
            {
                if (cv is WallElement)
                {
                    // Walls that have panels rebuild their segments from the panel list first; the
                    // tessellation of every component follows in the same pass.
                    if (((WallElement)cv).panels.Count > 0) { ((WallElement)cv).ParamCubeDef.createSegments(((WallElement)cv).panels); }
                }
                bool result = cv.getParamBaseDef().createTessalation(out mssg);
            }
            TC_3Dparts.ActCompound = this;
        }


        public List<ComponentBase> ListOfObjects
        {
            get { return listOfObjects; }
            set { listOfObjects = value; }
        }

        public void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(2);

            // Version 2 adds ObjID between the base elevation and the component list, while
            // version 1 streams are read without it. The field order must stay exactly as written
            // here.
            if (cb.SerializationVersion == 2)
            {
                cb.AddString(ref _Name);
                cb.AddDouble(ref baseElevation);
                ObjID = cb.AddGUID(ObjID);
                cb.AddGenericObjectList(listOfObjects);
            }
            else if (cb.SerializationVersion == 1)
            {
                cb.AddString(ref _Name);
                cb.AddDouble(ref baseElevation);
                cb.AddGenericObjectList(listOfObjects);
            }
            // The list is scanned in order, so with several columns or walls the last one of each
            // kind wins.
            if (cb.IsReadMode())
            {
                foreach (ComponentBase volume in listOfObjects)
                {
                    if (volume is Column3D)
                    {
                        actColumn = (Column3D)volume;
                    }
                    else if (volume is WallElement)
                    {
                        actWall = (WallElement)volume;
                    }
                }
            }
        }
        #region export
        public void exportOBJ()
        {
            TC_OBJ_Export._Instance.Clear();

            foreach (ComponentBase cv in ListOfObjects)
            {
                // Walls with panel cubes export one entry per panel segment and then skip the
                // whole-wall entry through continue. All other components export their single
                // volume container.
                if (cv is WallElement)
                {
                    WallElement w = (WallElement)cv;
                    if (w.ParamCubeDef.PanelCubes !=null)
                    {
                        foreach (SegmentBufferObj segP in w.ParamCubeDef.PanelCubes)
                        {
                            TC_OBJ_Export._Instance.setData(segP._SegmentName, segP.internalCube.getVolumeObj().GetID().GetGUID(), segP.material, segP.internalCube.getVolumeObj()._Container);
                        }
                        continue;
                    }
                }
                TC_OBJ_Export._Instance.setData(cv.ObjectName, cv.GetID().GetGUID(), cv.myMaterial, cv.getParamBaseDef().getVolumeObj()._Container);
            }
        }
        #endregion
        /// <summary>
        /// Requires that PrimaryObject exists and that both it and newVolume use Parameter_Cube
        /// definitions. transformLast acts on the last list entry, so newVolume must already have
        /// been appended with addVolume.
        /// </summary>
        public void centerNextComponent(ComponentBase newVolume)
        {
            Parameter_Cube parentCube = (Parameter_Cube)this.PrimaryObject.getParamBaseDef();
            Parameter_Cube childCube = (Parameter_Cube)newVolume.getParamBaseDef();

            //orignal definition is always 0 0 0  - differences are in the end definition at 0 0 0
            childCube.TranslationPoint = new GeoPoint3D(0, 0, 0);
            // The reference pair for the transformation runs along Y from the origin. It ends at
            // the child's width in the source and at the parent's width in the destination.
            childCube.RotationPoint = new GeoPoint3D(0, childCube.Width, 0);

            //dest definition is always 0 0 0
            childCube.TranslationPointDest = new GeoPoint3D(0, 0, 0);
            childCube.RotationPointDest = new GeoPoint3D(0, parentCube.Width, 0);
            GeoOffset offSet = new GeoOffset();

            // Centres the child on the parent and lifts it to the parent's top: a 4 x 2 x 3 parent
            // with a 2 x 1 child gives dX 1, dY 0.5 and dZ 3.
            offSet.dX = (parentCube.Length - childCube.Length) / 2;
            offSet.dY = (parentCube.Width - childCube.Width) / 2;
            offSet.dZ = parentCube.Height;

            transformLast(newVolume.getParamBaseDef().TranslationPointDest, newVolume.getParamBaseDef().RotationPointDest, offSet);
        }

        /// <summary>
        /// Always returns true, and duplicates are not checked.
        /// </summary>
        public bool addVolume(ComponentBase newVolume)
        {
            listOfObjects.Add(newVolume);
            return true;
        }

        public bool hasColumn()
        {
            if (actColumn == null) { return false; }
            return true;
        }

        /// <summary>
        /// Throws InvalidOperationException on an empty list, through Last(). The offset is stored
        /// on the component and applied to both destination points before
        /// TC_3Dparts.GetTransformation builds the 2D move/rotate/scale mapping from the original
        /// pair to the destination pair. The cube's Brep points are then transformed with that
        /// mapping.
        /// </summary>
        public void transformLast(GeoPoint3D pTransDest, GeoPoint3D pRotDest, GeoOffset offset)
        {
            ComponentBase d = listOfObjects.Last();
            GeoPoint3D pTransOrig = d.getParamBaseDef().TranslationPoint;
            GeoPoint3D pRotOrig = d.getParamBaseDef().RotationPoint;
            d.getParamBaseDef().TranslationPointOffset = offset;
            offset.movePoint(pTransDest);
            offset.movePoint(pRotDest);
            transformationDefinitionMoveRotateScale2D tr = TC_3Dparts.GetTransformation(pTransOrig, pRotOrig, pTransDest, pRotDest);

            ((Parameter_Cube)d.getParamBaseDef()).BrepCubeDef.transformPoints(tr);
        }

        public double baseElevation = 0;
        /// <summary>
        /// Returns the shifted elevation without storing it: a baseElevation of 10 and dZ of 2.5
        /// give 12.5.
        /// </summary>
        public double NewBaseElevation(double dZ)
        {
            return this.baseElevation + dZ;
        }

        public void drawAllPrevious(graphicDataSourceModule GI_SketchXY1)
        {
            GI_SketchXY1.GL.Clear();
            // Stops before the last entry, so the newest component is left out. With one component
            // or none, only the redraw and zoom happen.
            for (int i = 0; i < listOfObjects.Count - 1; i++)
            {
                ((Parameter_Cube)listOfObjects[i].getParamBaseDef()).draw2D(GI_SketchXY1.GL, false);
            }
            GI_SketchXY1.RedrawAll();
            GI_SketchXY1.ZoomAll();
        }

        public void drawAll(graphicDataSourceModule GI_SketchXY1)
        {
            GI_SketchXY1.GL.Clear();
            foreach (ComponentBase pBase in listOfObjects)
            {
                ((Parameter_Cube)pBase.getParamBaseDef()).draw2D(GI_SketchXY1.GL, false);
            }
            GI_SketchXY1.RedrawAll();
            GI_SketchXY1.ZoomAll();
        }

        /// <summary>
        /// Returns true whether or not delVolume was in the list, because Remove's result is not
        /// used; false comes only from a caught exception.
        /// </summary>
        public bool deleteVolume(ComponentBase delVolume)
        {
            try
            {
                bool test = listOfObjects.Remove(delVolume);
            }
            catch
            {
                return false;
            }

            return true;
        }
        #endregion
    }
}
