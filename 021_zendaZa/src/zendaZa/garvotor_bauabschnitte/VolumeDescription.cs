/*
 * Builds a 3D construction body by cutting the volume of a linked construction property with the
 * footprint of a cutout polyline, then caches it and exposes it for drawing, volume and area
 * figures, the property grid and persistence. SetData, or RestoreRuntimeData after loading, links
 * the polyline and the construction property and copies material and component type from the
 * options. CreateVolume then calls CreateInternalVolume, which triangulates the polyline, cuts the
 * property's volume, merges the resulting bodies and copies the original properties onto the
 * result. Volume, GetTriangleAreas, drawObject and GetCalculatedExcecutionTime all read the cached
 * internalVolume, and every CreateVolume call resets the cached volume number tempVolume.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using drareTra;
using zendaZa.ixderen.Koerper3DFunctions.BAP;
using callator;
using solsaBex;
using solvino;
using solvino.drareTra;
using solvino.zalroRia;
using zalroRia;
using static solvino.zalroRia.MeshMedic;
using lorlaZa;
using garvotor_icons;
using dalbetia;
using static selbeLor.objectIdentityFramework;
using selneVo;
using telsaLor;
using caldero;
using fennoNor.Extensions.Generic;
using fennoNor.selbeLor;
using talneRa;
using valtenia.VectorGeometry;
using ObreDex;

using zendaZa;

namespace zendaZa.garvotor_bauabschnitte
{
    public class VolumeDescription : VolumeDescriptionBase, garvotor_interface_drawable, isl_interface_property, garvotor_interface_objectInformation
    {
        /// <summary>
        /// Version 3 serializes this identity link instead of the polyline itself;
        /// RestoreRuntimeData resolves it back to internalCutoutPolyline.
        /// </summary>
        protected garvotor_interface_id_link internalCutoutPolylineLink;
        protected IVolumeInformation original;
        protected VolumeObject3D internalVolume;

        //material
        public GARVOTORMaterial material;
        // component
        public garvotor_ComponentType ComponentType;

        /// <summary>
        /// Sentinel for tempVolume meaning no usable volume value is cached.
        /// </summary>
        private const double NOVOLUME = -1.0;

        private TriangulationContainer     _cutoutTriangulationContainer;


        #region Properties
        /// <summary>
        /// Replaces the cached body without resetting tempVolume, so a positive Volume computed
        /// before this call is still returned afterwards.
        /// </summary>
        public void SetVolumeByHeap(VolumeObject3D newVolume)
        {
            internalVolume = newVolume;
        }

        /// <summary>
        /// Both demolition flags read false when no component type is assigned.
        /// </summary>
        public bool IsDemolition
        {
            get
            {
                //check if visible at demolition
                if (ComponentType == null) return false;
                return ComponentType.IsDemolition;
            }
        }
        public bool IsDemolitionTransparency
        {
            get
            {
                //check if transparent at demolition
                if (ComponentType == null) return false;
                return ComponentType.IsTransparentOnDemolition;
            }
        }

        //Baukoerper Polylinie
        protected VolumeDescriptionPolyline  internalCutoutPolyline = new VolumeDescriptionPolyline();
        /// <summary>
        /// Ausschnittspolylinie des über der Baugrubenzeichnung definierte Construction Layer,
        ///  welche wesentlich für den Volume-Ausschnitt ist.
        /// </summary>
        public VolumeDescriptionPolyline CutoutPolyline 
        { 
            get 
            {
                return internalCutoutPolyline; 
            }
            set 
            { 
                // Each non-null assignment creates a fresh identity link and registers this object
                // for notifications from the polyline; assigning null keeps the previous link.
                internalCutoutPolyline = value;
                if (internalCutoutPolyline != null)
                {
                    internalCutoutPolylineLink = internalCutoutPolyline.IDCreateNewLink();
                    NotificationObjectManager.AddConnection(internalCutoutPolyline, this);
                }
            }
        }

        /// <summary>
        /// Die origianlen Felder, unangetastet vom VolumeDescriptionsCutter
        /// </summary>
        public virtual IVolumeInformation Originalobject
        {
            get
            {
                return original;
            }
            set
            {
                original = value;
            }
        }
        
        /// <summary>
        /// Holds the merged triangulation of the cut body; CreateInternalVolume fills it, and the
        /// property grid treats a non-null value as a sign that a volume is ready.
        /// </summary>
        public  TriangulationContainer CutoutTriangulationContainer
        {
            get
            {
                return _cutoutTriangulationContainer;
            }
            set
            {
                _cutoutTriangulationContainer = value;
            }
            
        }

        private double tempVolume = NOVOLUME;
        public double Volume
        {
            get
            {
                // Only a positive cached value is reused, so a result of -1 or 0 is recomputed on
                // every access.
                double vol0 = 0;
                
                // if internal calculation has already been done, return this value.
                if(tempVolume > 0)
                    return tempVolume;

                if (internalVolume == null)
                {
                    tempVolume = NOVOLUME;
                }
                else
                {
                    //Calculate layervolume
                    tempVolume = internalVolume.CalculateVolumeIfNecessary();
                    // When the body reports zero volume, the prism summation is used instead; its
                    // second out value lands in vol0 and is not used.
                    if (tempVolume == 0)
                    {
                        // faster volume calculation uses properties filled by BuildContainer
                        tempVolume = simplePrismCalculation.calculateVolumeByPrisms(internalVolume, out vol0);
                    }
                }

                return tempVolume;
            }
        }

        /// <summary>
        /// Builds the body if needed; volume is assigned even on failure, and is then null because
        /// CreateVolume clears internalVolume.
        /// </summary>
        public bool GetVolume3D(out VolumeObject3D volume)
        {
            bool value = true;
            if(!CreateVolumeIfNull())
            {
                value = false;
            }

            volume = internalVolume;

            return value;
        }

        /// <summary>
        /// Stores the construction property as a GUID link; version 3 serializes the link, and the
        /// ConstructionProperty accessors resolve and set the object through it.
        /// </summary>
        protected GenericGuidLink<Bauabschnitt_ConstructionProperty> contructionPropertyLink = new GenericGuidLink<Bauabschnitt_ConstructionProperty>();
        /// <summary>
        /// Konstruktionseigenschaften für diesen Volume
        /// </summary>
        public Bauabschnitt_ConstructionProperty ConstructionProperty 
        { 
            get 
            {
                return contructionPropertyLink.Object;
            } 
            internal set 
            {
                contructionPropertyLink.Object = value;
            } 
        }

        /// <summary>
        /// Bauabschnittsoptionen vom Steuerungsobjekt Bauabschnitt_ConstructionProperty lokal bereitstellen.
        /// </summary>
        public IBauabschnittOptions GetBauabschnittOptions
        {
            get
            {
                // Falls back to BauabschnittOptions.Default when there is no construction property
                // or it carries no options.
                IBauabschnittOptions options = ConstructionProperty?.AdditionalOptions ?? BauabschnittOptions.Default;
                
                return options;
            }
        }

        /// <summary>
        /// Trägt Teilflächenberechnung aus Originalvolumen ein, also außerhalb des aktuellen runtime-Kontextes.
        /// </summary>
        public List<siteRessource> siteRessources = new List<siteRessource>();
       

        #endregion

        /// <summary>
        /// Run after loading: the polyline comes back from its identity link, then SetData is
        /// reapplied from the linked construction property.
        /// </summary>
        internal virtual void RestoreRuntimeData()
        {
            if (internalCutoutPolylineLink != null)
            {
                garvotor_interface_objectIdentity obj = internalCutoutPolylineLink.IDGetOriginal();
                if (obj is VolumeDescriptionPolyline)
                {
                    internalCutoutPolyline = (VolumeDescriptionPolyline)obj;
                }
            }

            // An empty GUID means no property was linked; a non-empty GUID that no longer resolves
            // also skips SetData. Because SetData is virtual, a subclass override runs here too.
            if (contructionPropertyLink.Guid != Guid.Empty)
            {
                if (ConstructionProperty != null)
                {
                    SetData(ConstructionProperty, internalCutoutPolyline);
                }
            }
        }

        #region Notification

        public override void CallOnNotification(NotificationBaseClass data)
        {
            if (data != null)
            {
                if (data is NotifcationVolumeDescription)
                {
                    // A volume-description notification triggers a full rebuild from new raw data
                    // through the module instance.
                    DialogResult msgres = garvotorMessageBox.ShowMessage(BauabschnittModul_ResourceManager.echtzeit_update_gestartet_tooltip,null);

                    //update basis layer properties
                    var layerProp = ConstructionProperty;
                    BauabschnittModul._Instance.UpdateVolumeNewRawData(this);

                    return;
                }
            }
        }

        #endregion

        #region Serialization
        public override void DefineSerializationData(SerializationCallback cb)
        {
            bool IsValidObject = false;
            // HandleVersion(3) sets the version of the layout; SerializationVersion then selects
            // which field order is read or written.
            cb.HandleVersion(3);
            if (cb.SerializationVersion == 3)
            {
                // Version 3 order: polyline link, site resources, body, validity flag,
                // construction property link.
                internalCutoutPolylineLink = (garvotor_interface_id_link)cb.AddObjectNullable((caldero.SerializationInterface)internalCutoutPolylineLink);

                cb.AddGenericObjectList(siteRessources);
                internalVolume = cb.AddObjectNullable<VolumeObject3D>(internalVolume);
                cb.AddBool(ref IsValidObject);
                //read in object link, alle accesses are supplied by the link property
                cb.AddObject(contructionPropertyLink);
            }
            else if (cb.SerializationVersion == 2)
            {
                // Versions 1 and 2 keep the original object and the polyline inline; version 2
                // adds site resources, the body and the flag.
                original = (IVolumeInformation)cb.AddObjectNullable((caldero.SerializationInterface)original);

                //load old layerInfo
                IVolumeInformation oldLayerInformation = null;
                // Reads and drops the old layer-information slot so later fields stay aligned in
                // the stream.
                cb.AddObjectNullable(null);
                //load old parentID
                garvotor_interface_objectid parent = null;
                parent = (garvotor_interface_objectid)cb.AddObjectNullable((caldero.SerializationInterface)parent);

                cb.AddObject(internalCutoutPolyline);

                cb.AddGenericObjectList(siteRessources);

                internalVolume = cb.AddObjectNullable<VolumeObject3D>(internalVolume);

                cb.AddBool(ref IsValidObject);
            }
            else if (cb.SerializationVersion == 1)
            {
                original = (IVolumeInformation)cb.AddObjectNullable((caldero.SerializationInterface)original);

                //load old layerInfo
                IVolumeInformation oldLayerInformation = null;
                cb.AddObjectNullable(null);

                //load old parentID
                garvotor_interface_objectid parent = null;
                // The old parent ID is read only to skip it; the value is not kept.
                parent = (garvotor_interface_objectid)cb.AddObjectNullable((caldero.SerializationInterface)parent);

                cb.AddObject(internalCutoutPolyline);

            }
            // Base class data always follows the fields of this class, whatever the version.
            base.DefineSerializationData(cb);
        }

        #endregion

        #region Constructor
        public VolumeDescription()
            : base()
        {
        }
        #endregion

        #region Public methods
        /// <summary>
        /// CutoutPolyline and ConstructionProperty are set before the options are read; layer must
        /// not be null because its options are read without a check.
        /// </summary>
        internal virtual void SetData(Bauabschnitt_ConstructionProperty layer, VolumeDescriptionPolyline polyline)
        {
            VolumeDescription description = this;
            description.CutoutPolyline = polyline;
            description.ConstructionProperty = layer;
           
            IBauabschnittOptions options = layer.AdditionalOptions;
            SetBauabschnittOptions(description, options);
            // Subclasses that override only the getter of Originalobject still reach the base
            // setter here, which stores into the field original.
            description.Originalobject = layer.VolumeInfo; 
        }
        

        //Werte aus den überprüften Originaldaten ins VolumeDescription übernehmen
        protected void SetBauabschnittOptions(VolumeDescription description, IBauabschnittOptions additionalOptions)
        {
            // material and ComponentType are later copied onto the built body by
            // SetOriginalProperties.
            description.material = additionalOptions.Material;
            description.ComponentType = additionalOptions.ComponentType;
        }

 
        #region garvotor_interface_drawable Members

        // graphic interface
        public bool drawObject(localDisplayList graphiclist)
        {
            //verify if volume is already calculated
            bool vcalculated = CreateVolumeIfNull();

            // Drawing goes ahead even if the build failed; drawVolumeGraphic then draws nothing,
            // and drawObject still returns true.
            drawVolumeGraphic(graphiclist);

            return true;
        }
        #endregion

        /// <summary>
        /// Cache-respecting build: no refresh is forced and no error dialog is shown.
        /// </summary>
        public bool CreateVolumeIfNull()
        {
            if (!CreateVolume(false, false))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Einmalige Berechnung des Volume, runtime-Property bereitstellen
        /// <para>Cachebasiert, sofern internalVolume nicht null ist.</para>
        /// </summary>
        /// <param name="showErrorMessage">Wenn true, verwende den Error-Viewer bei Auftreten einer Exception</param>
        /// <param name="forceRefresh"></param>
        /// <see cref="talneRa.frmErrorMessg"/>
        /// <returns></returns>
        public bool CreateVolume(bool showErrorMessage, bool forceRefresh)
        {
            // A cached body is reused unless forceRefresh is set.
            if (!forceRefresh && internalVolume != null)
            {
                return true;
            }

            bool ret = true;

            if (!CreateInternalVolume(showErrorMessage))
            {
                // A failed build discards any earlier body, so callers then see internalVolume as
                // null.
                internalVolume = null;
                ret = false;
            }

            // Resetting the sentinel makes the next Volume read compute from the body that was
            // just built.
            tempVolume = NOVOLUME;
            return ret;
        }

        private static void EnableSingleElement(VolumeDescription description)
        {
            description.SetSpecificElementProperties();
        }

        private static void DisableSingleElement(VolumeDescription description)
        {
            description.ResetSpecificElementProperties();
        }



        private bool CreateInternalVolume(bool showErrorMessage)
        {
            // The element-specific properties are switched on only around the HasVolume check and
            // switched off on both paths.
            EnableSingleElement(this);
            if (!this.Originalobject.HasVolume())
            {
                DisableSingleElement(this);
                return false;
            }
            DisableSingleElement(this);            

            // Clearing the global error list first means the check at the end sees only messages
            // raised by this build.
            GARVOTOR_errorList._Instance.clearErrors();

            // create construction volume depending on connection layer

            var plane = new Plane(new valtenia.VectorGeometry.Point(this.CutoutPolyline.Polyline.PL[0]), valtenia.VectorGeometry.Vector3d.Up);
            // The plane runs through the first polyline point with an upward normal; the polyline
            // edges are split at self-intersections on that plane and the result is triangulated
            // into the 2D footprint used for the inside test.
            LineOffsetTriangulator.PointSnappingTree edge2dTree;
            var triangles = LineOffsetTriangulator.Triangulate(
                LineOffsetTriangulator.SelfIntersectOnPlane(
                    CutoutPolyline.Polyline.ToEdges().ToList(),
                    plane,
                    out edge2dTree),
                edge2dTree,
                innerEdges: null,
                additionalPoints: null,
                plane);


            IReadOnlyList<ICuttable> dataBefore;
            IReadOnlyList<ICuttable> dataLeftovers;
            // The construction property's volume is cut by the footprint; dataBefore holds the
            // inside parts, and a failed cut ends the build with false.
            if (!(ConstructionProperty.VolumeInfo as ICuttable).TryCut(new InsideTest2D(triangles), out dataBefore, out dataLeftovers)) return false;

            // Walks the cut result in pre-order, expanding nodes that are not single into their
            // leaves, and keeps only the nodes that are ICuttableBody.
            ICuttableBody[] bodies = dataBefore.TraverseTreeStructure((list) => list, (n) => n, (n) => n.IsSingle ? new ICuttable[0] : n.GetLeafs().ToArray(), DataSelectorExtensions.TreeTraversion.PreOrder).OfType<ICuttableBody>().ToArray();

            // The first body serves as the container into which the triangles of every other body
            // are merged.
            var construction = bodies[0].VolumeObject;

            foreach (var remaining in bodies.Skip(1))
            {
                construction._Container.ApplyData(remaining.VolumeObject._Container.EnumerateAllTriangles());
            }

            // copy grafic data part 1
            CutoutTriangulationContainer = construction._Container;
            
            // Überprüfung ob konstruierter Volume in Flähe geschnitten wurde, nur wenn es überhaupt schon einen gibt.
            // bei dem Prvious BA ist das der ACTUAL Schnitt.
            // Wertet man das VolumenWert aus, wird das umgeschnittene Endergebnis des COnstructionProperty ausgewertet.
            double currentVolume = 0.0;

            currentVolume = ((ICuttableBody)this.ConstructionProperty.VolumeInfo).VolumeObject.CalculateVolumeIfNecessary();
            double originalVolume = ((ICuttableBody)this.ConstructionProperty.VolumeInfo).VolumeObject._Volumen;

            // Update-Objekte besitzen über VolumeInfo keine zwingend hinterlegten Werte
            if (originalVolume != 0.0)
            {
                // Share of the construction volume that the cut keeps, in percent; for example, 30
                // over an original volume of 120 gives 25.
                double percentValue = construction.getREBVolume(out double removeConstructionPartVol, out bool hasCorrectedVolume) / originalVolume * 100;
                construction.Properties.AddProperty(new PropertyDouble("Previous_BA_Volumeneinschränkung", percentValue));
            }

            // The body is stored before SetOriginalProperties so that the error check below can
            // still reject it; CreateVolume then clears it.
            this.internalVolume = construction;

                       

            SetOriginalProperties(this.internalVolume);

            if (showErrorMessage)
            {
                if (GARVOTOR_errorList._Instance.hasMessages)
                {
                    // This dialog appears only when showErrorMessage is set and errors were
                    // collected; the build then reports failure.
                    var frm = new frmErrorMessg("Fehler beim erstellen vom Block", "Durch mehrfache Zuweisung ist der Block fehlerhaft.", true);
                    frm.SetCancelButtonInvisible();
                    var dr = frm.ShowDialog();
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Merges clones of the original object's properties into the cut body's property set and
        /// stamps the user's material, component type and parent GUID onto it.
        /// </summary>
        private void SetOriginalProperties(VolumeObject3D cutVolume)
        {
            var resultProps = cutVolume.Properties.Get().ListOfProperties;

            var origEnumerable = this.original.GetPropertyContainer().Get().ListOfProperties;

            // UnionWith adds only clones the result set does not already contain under its
            // equality rule; cloning keeps the original objects out of the cut body.
            resultProps.UnionWith(origEnumerable.Select(p=>p.CloneBase()));
          

            //fill in parameters from user into the internalVolumeObject            
            //set required file properties
            cutVolume._Material = this.material;
            cutVolume.ComponentType = this.ComponentType;
            // The Construction property is written only when a parent GUID is set.
            if (this.GetBauabschnittOptions.ParentGuid != Guid.Empty)
            {
                cutVolume.Properties.AddProperty(new PropertyString("Construction", this.GetBauabschnittOptions.ParentGuid.ToString()));
            }
        }

        #endregion

        #region Protected methods
        /// <summary>
        /// Draws the cached body as-is; FlagCalculateView2D is set so the 2D view is computed
        /// during drawing.
        /// </summary>
        protected virtual void drawVolumeGraphic(localDisplayList graphiclist)
        {
            if (internalVolume != null)
            {
                internalVolume.FlagCalculateView2D = true;
                bool retObj = internalVolume.drawObject(graphiclist, this);
            }
        }
        #endregion

        #region isl_interface_property Members
        /// <summary>
        /// Property-grid adapter that captures the triangulation and body once, when it is
        /// constructed; later builds do not change its answer.
        /// </summary>
        public class PropertyData_DataObjectVolumeDescription : graphicInteractivePropertyDataBase
        {
            VolumeDescription currentDataObject = null;
            VolumeObject3D internalVolume = null;

            bool volumeReady = false;
            
            TriangulationContainer triangulation = null;

            public PropertyData_DataObjectVolumeDescription(VolumeDescription dataObjectSortCriterionCode)
            {
                currentDataObject = dataObjectSortCriterionCode;

                triangulation = currentDataObject.CutoutTriangulationContainer;
                internalVolume = currentDataObject.internalVolume;
                
                // Either the triangulation or the body being present counts as ready, so the grid
                // shows "ja" after a build.
                if (triangulation != null || internalVolume != null)
                {
                    volumeReady = true;
                }

            }


            [DisplayName("Volumenkörper")]
            [Category("Identifikation")]
            [Description("Volumenkörper verfügbar")]
            [ReadOnly(false)]
            public string volume 
            { 
                get
                {
                    if (!volumeReady)
                    {
                        return "nein";
                    }
                    else
                    {
                        return "ja";
                    }
                } 
            }


            /// <summary>
            /// Save
            /// </summary>
            public override void SaveChanges()
            {
                base.SaveChanges();
            }
        }
        public garvotor_interface_graphicInteractivePropertyData GetPropertyData(garvotor_interface_property_data info)
        {            
            return graphicInteractivePropertyData.Create(new PropertyData_DataObjectVolumeDescription(this));
        }
        #endregion

        #region garvotor_interface_objectInformation
        public virtual void IF_GetObjectInformation(garvotor_interface_objectInformationCallback cb)
        {
            cb.IF_SetObjectName(this.ToString());
        }
        #endregion

        /// <summary>
        /// Does nothing before a body exists; the name joins the part-area name and the parent
        /// name, e.g. "A1" and "Wall" give "A1 Wall".
        /// </summary>
        public void SetProperties(Color volumeColor, string partAreaName)
        {
            if (internalVolume != null)
            {
                internalVolume._OverrideColor = volumeColor;
                internalVolume._Name = partAreaName + " " + this.GetBauabschnittOptions.ParentName;
            }
        }
        public override string ToString()
        {
            // Returns the parent name only once an original object is set; otherwise, or when the
            // name is null, the result is empty.
            if (original != null)
            {
                return this.GetBauabschnittOptions.ParentName ?? "";
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Hooks that CreateInternalVolume calls around the HasVolume check; they do nothing here.
        /// </summary>
        public virtual void SetSpecificElementProperties()
        {

        }
        public virtual void ResetSpecificElementProperties()
        {

        }

        public TimeSpan GetCalculatedExcecutionTime()
        {
            // May replace internalVolume through the ref argument so that its container is the
            // extended type cast on the next line; otherwise no time is estimated.
            if (TC_QTO_VolumeObjects.TestOrCreateExtendedContainer(ref internalVolume))
            {
                var tcont = (TriangulationContainerExtended)internalVolume._Container;
                // SetOriginalProperties copies ComponentType onto the body during the build; it may
                // be null, in which case no time is estimated.
                if (internalVolume.ComponentType == null) return TimeSpan.Zero;
                return internalVolume.ComponentType.CostEstimationCont.GetCalculatedExcecutionTime(internalVolume._Volumen, tcont);
            }
            else
            {
                return TimeSpan.Zero;
            }
        }

        #region  Area calculations

        /// <summary>
        /// The outputs are zeroed first, so callers get 0 for all three areas when the build fails.
        /// </summary>
        public bool GetTriangleAreas(out double deckelFlaeche, out double bodenFlaeche, out double mantelFlaeche)
        {
            deckelFlaeche = 0.0;
            bodenFlaeche = 0.0;
            mantelFlaeche = 0.0;
            if (CreateVolumeIfNull() == false)
            {
                return false;
            }

            deckelFlaeche = GetAreaByType(internalVolume._Container, TriangleGroupQuantityTypes.Top);
            bodenFlaeche = GetAreaByType(internalVolume._Container, TriangleGroupQuantityTypes.Bottom);
            mantelFlaeche = GetAreaByType(internalVolume._Container, TriangleGroupQuantityTypes.SideOuter);

            return true;
        }

        /// <summary>
        /// Sums the 3D area of the triangles tagged with the given quantity type.
        /// </summary>
        private double GetAreaByType(TriangulationContainer triangulation_data, TriangleGroupQuantityTypes actType)
        {
            return triangulation_data.GetTrianglesByQtyType(actType, true).CalculateArea3D();
        }

        #endregion
    }
}
