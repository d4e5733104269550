/*
 * Holds the data behind project-tree nodes. Two project-level classes pass a checkbox change on to
 * the node and to the connected module. An event class describes what happened to a node. A
 * point-source class keeps its points in an external file. The point source puts only its
 * reference ID and file path into the project stream, and in that same serialization pass it
 * writes or reads the external file, depending on the tool's mode. Saving over an existing file
 * locks it, reads the version on disk, merges the in-memory changes into it, logs conflicts and
 * writes the result back through the same locked stream. Points with a missing Z can get one
 * interpolated from a triangulation, which is built from a point group that all instances share.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Diagnostics;
using caldero;
using lorlaZa;
using static lorlaZa.graphicDataSource;
using telsaLor;
using GeometrieManager;

using solsaBex;
using torvaRel;
using zendaZa.torvaRel;
using caltaBex;
using ixderen;
using fenreNo;
using zalsaRio;
using solvino;
using bridaVo;
using System.IO;
using talbeNia;
using static talbeNia.filterFramework;
using zalroRia;

namespace torvaRel
{
    /*************************************/

    /*  DATA ON PROJECT NODE LEVEL    */
    #region general_project_data


    public class CommonDataInternalProject : InterfaceReferenceGUID, SerializationInterface, garvotor_interface_drawable, INodeVisibility
    {
        /// <summary>
        /// May be null. When it is set, visibility changes are copied to the module's
        /// IsVisibleByNode as well.
        /// </summary>
        public caltaBex.ModuleBase ConnectedModule=null;

        /// <summary>
        /// Created new for each instance. It is written and read only under serialization version
        /// 2, which lets references to this object survive a reload.
        /// </summary>
        private GUIDReferenceID _internalReferenceID = new GUIDReferenceID();

        public bool IsVisibleByNode=true;

        
        public CommonDataInternalProject()
        {}

        public GUIDReferenceID GetID()
        {
            return _internalReferenceID;
        }

        /// <summary>
        /// Sets the flag on this object, on the node and on the module if there is one, then sets
        /// node.IsVisible. The redraw happens only when instantRedraw is true.
        /// </summary>
        public void SetNodeVisibility(bool isVisible, isl_interface_commonData_ObjectNode node, out bool breakup, bool instantRedraw = false)
        {
            this.IsVisibleByNode = isVisible;
            node.IsVisibleByNode = isVisible;
            if (ConnectedModule != null)
                ConnectedModule.IsVisibleByNode = isVisible;
            node.IsVisible = isVisible;

            // Reported as true whatever isVisible or the node state is.
            breakup = true;

            if (instantRedraw)
            {
                this.RefreshNodeGraphic();
            }
            
        }
         
        /// <summary>
        /// Refreshes the whole graphic of the current master project, not only this node.
        /// Subclasses may override this to narrow the redraw.
        /// </summary>
        public virtual void RefreshNodeGraphic()
        {
            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteGrafic();
        }

        /// <summary>
        /// Declares version 2. Only when the active version is 2 is the reference ID added, so for
        /// any other version this class adds nothing.
        /// </summary>
        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(2);

            if (cb.SerializationVersion == 2)
            {
                cb.AddObject(_internalReferenceID);
            }

           
        }

        public virtual void ProjectNodeActivated()
        {
        }

        public virtual bool drawObject(localDisplayList GL)
        {
            // Draws nothing by default and reports false.
            return false;
        }
    }

    public class CommonDataExternalProject : InterfaceReferenceGUID, SerializationInterface, garvotor_interface_drawable, INodeVisibility
    {
        public caltaBex.ModuleBase ConnectedModule = null;

        private GUIDReferenceID _internalReferenceID = new GUIDReferenceID();

        public bool IsVisibleByNode = true;

        public CommonDataExternalProject()
        { }

        public GUIDReferenceID GetID()
        {
            return _internalReferenceID;
        }

        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(2);

            if (cb.SerializationVersion == 2)
            {
                cb.AddObject(_internalReferenceID);
            }
        }

        /// <summary>
        /// Unlike the internal variant, module visibility goes through the virtual
        /// SetMainVisibiltyByCheckMode. That call also updates every buffered draw object, so
        /// subclasses can change how a module is hidden.
        /// </summary>
        public void SetNodeVisibility(bool isVisible, isl_interface_commonData_ObjectNode node, out bool breakup, bool instantRedraw = false)
        {
            this.IsVisibleByNode = isVisible;
            node.IsVisibleByNode = isVisible;
            SetMainVisibiltyByCheckMode(isVisible);
            node.IsVisible = isVisible;

            breakup = true;

            if (instantRedraw)
            {
                this.RefreshNodeGraphic();
            }

        }

        public virtual void RefreshNodeGraphic()
        {
            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteGrafic();
        }

        public virtual void ProjectNodeActivated()
        {
        }

        public virtual bool drawObject(localDisplayList GL)
        {
            return false;
        }

        /// <summary>
        /// Defaults to true. Subclasses override it to say otherwise.
        /// </summary>
        public virtual bool isScalableModule()
        {
            return true;
        }

        /// <summary>
        /// Sets the module flag and the main visibility of every draw buffer in the module's
        /// graphic connection. With no connected module nothing is changed.
        /// </summary>
        public virtual void SetMainVisibiltyByCheckMode(bool ismainnodechecked)
        {
            if (this.ConnectedModule != null)
            {
                ConnectedModule.IsVisibleByNode = ismainnodechecked;

                foreach (displayBufferedObject newobj in ConnectedModule.graphicConnection.ListOfBufferedObjects)
                {
                    newobj.GetDrawDataBuffer().SetMainVisibility(ismainnodechecked);
                }
            }
           
        }
    }

    /// <summary>
    /// Carries one node event to its handlers. SetStandardVisibility and DoInstantRedraw both
    /// default to true, so a handler has to turn them off explicitly.
    /// </summary>
    public class CommonDataNodeEvent
    {
 
        public CommonDataNodeEvent.EventTypeDef EventType
        {
            get;
            set;
        }


        public CommonDataObjectNode EventNode
        {
            get;
            set;
        }

        public bool SetStandardVisibility { get; set; } = true;
        public bool DoInstantRedraw { get; set; } = true;
        public CommonDataNodeEvent()
        {
            

           
        }
        public enum EventTypeDef
        {
            
            /// <summary>
            /// Undefined is pinned to 0. The following members take 1 through 6 in the order they
            /// are declared.
            /// </summary>
            Undefined=0,
            Selected,
            Checked,
            UnChecked,
            ContextMenu,
            RefreshValues,
            PropertyChange

        }
    }

    #endregion

    /*************************************/

    /*  DATA ON EXTERNAL DATA LEVEL    */
    #region general_pointsource


    public class CommonDataPointSource :InterfaceReferenceGUID, SerializationInterface, 
        garvotor_interface_commonnode_external, garvotor_interface_node_displayname, INodeCheckVisibility, 
        garvotor_interface_node_sortEnabled, garvotor_interface_node_iconname, IF_filterSpatialStandardCategories,
        IFilterBase, IGlobalChangeable
    {
        private GUIDReferenceID _internalReferenceID = new GUIDReferenceID();

        /// <summary>
        /// Both saving and loading use the complete file name of this location. The serialization
        /// hook acts on the file only while HasValidData is true.
        /// </summary>
        private zalsaRio.locationManager.LocationExternalFile _externalFilePath = new zalsaRio.locationManager.LocationExternalFile();



        /// <summary>
        /// The in-memory point data. Saving merges it into the file on disk, and loading clears it
        /// and fills it again from the file.
        /// </summary>
        protected CommonDataPointSourceData _internalData = new CommonDataPointSourceData();
        /// <summary>
        /// A reused scratch point. Each FindPoint2D(x, y) call overwrites its coordinates before
        /// searching.
        /// </summary>
        private GeoPoint _internalSearchPoint = new GeoPoint();

        //Global variable for point search in triangulated areas
        private static TriangulationContainer InterpolationTriangulation = null;
        /// <summary>
        /// Static and shared by every point source. It must be set before
        /// CreateInterpolationTriangulation can build anything. The triangulation itself is also
        /// static, so one rebuild affects Z checks on all instances.
        /// </summary>
        public static CommonDataPointGroupBase InterpolationPointgroup = null;

        /// <summary>
        /// Raised only after a merge into an existing file reports changes, with this source as the
        /// argument.
        /// </summary>
        public event Action<CommonDataPointSource> PointSourceUIUpdate;

        /// <summary>
        /// Each call builds a fresh triangulation from the shared group and replaces the previous
        /// one. The group name is stored as a property so that Z messages can name their source.
        /// With no group set, it returns false and leaves the existing triangulation as it is.
        /// </summary>
        public static bool CreateInterpolationTriangulation()
        {
            if (InterpolationPointgroup == null) return false;
            InterpolationTriangulation = new TriangulationContainer();
            TriangulationTool newTo = new TriangulationTool();
            newTo.SetTriangulationContainer(InterpolationTriangulation);
            InterpolationPointgroup.AddPointsForTriangulation(newTo);
            newTo.Triangulate();
            InterpolationTriangulation.Properties.Get().SetProperty(CivilCAD.Langauge.GetByIndex(127252), InterpolationPointgroup.GroupName, "");
            return true;
        }

        public CommonDataPointSource()
        {}

       
        public zalsaRio.locationManager.LocationExternalFile ExternalFilePath
        {
            get { return _externalFilePath; }

        }


        public CommonDataPointSourceData InternalData
        {
            get
            {
                return _internalData;
            }
        }


        public string GetNodeDisplayName()
        {
            return CivilCAD.Langauge.GetByIndex(127261); 
        }

        public string GetNodeIconName()
        {
            return CivilCAD.Langauge.GetByIndex(127288);
        }

        /// <summary>
        /// Visible as soon as any group has at least one point. An empty group list, or groups that
        /// are all empty, give false.
        /// </summary>
        public bool CheckNodeVisibility(isl_interface_commonData_ObjectNode node)
        {
            foreach (CommonDataPointGroupBase newgroup in _internalData.PointGroupList)
            {
                if (newgroup.GetPointCount() > 0)
                {
                    return true;
                }
            }
            return false;
        }

        public GUIDReferenceID GetID()
        {
            return _internalReferenceID;
        }

        public string IF_GetNodeSortString()
        {
            return CivilCAD.Langauge.GetByIndex(127347);
        }


        #region change_data_to


        /// <summary>
        /// Each transfer tool applies its own changes onto this object. An empty list returns at
        /// once.
        /// </summary>
        public void SetChangedObjectData(List<IGlobelDataTransferable> transferTools)
        {
            if (transferTools.Count == 0) return;
            transferTools.ForEach((t) => { t.SetChangedObjectDataTo(this); });
        }


        public List<IGlobalChangeable> GetGlobalSubObjects(bool allowText = false)
        {
            // This source has no changeable sub-objects, so a new empty list is returned every
            // time.
            return new List<IGlobalChangeable>();
        }

        #endregion


        /// <summary>
        /// Adds up the counts of all groups. For example, groups holding 3 and 5 points give 8.
        /// </summary>
        public int GetPointCount()
        {
            int returnval = 0;
            foreach (CommonDataPointGroupBase newgroup in _internalData.PointGroupList)
            {
                returnval += newgroup.GetPointCount();
            }
            return returnval;
        }

        /// <summary>
        /// The path depends on whether the file exists. An existing file is merged under an
        /// exclusive lock, with an optional delay. A missing file is written directly from the
        /// in-memory data, after which the handle state is reset. Any exception is caught and
        /// turned into a warning, so the caller never sees it.
        /// </summary>
        public void SaveToExternalFile(bool useWaitingTime=false)
        {
            try
            {
                SerializationTool newtool = new SerializationTool();
              
              
                if (System.IO.File.Exists(this._externalFilePath.GetFileNameComplete()))
                {
                    TimeSpan artificialwaitingTime;
                    if (!useWaitingTime)
                    { 
                        artificialwaitingTime = new TimeSpan();
                    }
                    else
                    {
                        // Ten seconds when requested. Otherwise a zero span is used, so there is
                        // no extra wait.
                        artificialwaitingTime = new TimeSpan(0, 0, 10);
                    }
                    SaveToExistingFile(newtool, artificialwaitingTime);
                }
                else
                {
                    newtool.WriteToFile(_internalData, this._externalFilePath.GetFileNameComplete());
                    // The state is reset only on this fresh-write path. The merge path returns the
                    // data read from disk instead.
                    CommonDataPointSourceDataSerializationHandle.Internal_ResetState(this._internalData);
                }
                
            }
            catch
            {

                GARVOTOR_errorList._Instance.addWarning(CivilCAD.Langauge.GetByIndex(127354));
            }
           
           

        }


        /// <summary>
        /// The order is: lock, wait, read and merge, notify the UI if anything changed, rewind,
        /// write. If the file cannot be opened or the read fails, it returns without writing. The
        /// using block releases the lock on every path.
        /// </summary>
        private void SaveToExistingFile(SerializationTool tool, TimeSpan artificialTime)
        {
            using (FileStream stream = OpenExclusiveFileStream())
            {
                if (stream == null)
                    return;

                // The delay runs while the exclusive lock is held, so other processes stay blocked
                // for that whole time.
                Thread.Sleep(artificialTime);

                CommonDataPointSourceData data = ApplyChangesToPointSource(tool, stream, out var hadChanges);
                if (data == null)
                    return;

                if (hadChanges)
                    RaisePointSourceUIUpdate();

                // Reading has moved the stream position. Rewinding makes the write start at the
                // beginning of the same locked stream, instead of reopening the file and losing
                // the lock.
                stream.Seek(0, SeekOrigin.Begin);
                tool.WriteToFileWithExclusiveAccess((SerializationInterface)data, stream);
            }
        }

        private void RaisePointSourceUIUpdate()
            => PointSourceUIUpdate?.Invoke(this);

        /// <summary>
        /// Returns null if the file is gone, or if opening it throws an IOException, for example
        /// because another process holds it; in that case an error box with the path and the
        /// exception text is shown first. FileShare.None keeps every other opener out until the
        /// stream is disposed.
        /// </summary>
        private FileStream OpenExclusiveFileStream()
        {
            string filePath = _externalFilePath.GetFileNameComplete();

            if (!File.Exists(filePath))
                return null;

            try
            {
                return File.Open(filePath, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None);
            }

            catch (IOException ex)
            {
                fenreNo.MessageInterface.Instance.ShowMessageBox(
                    CivilCAD.Langauge.GetByIndex(127447) + filePath + Environment.NewLine +
                    CivilCAD.Langauge.GetByIndex(127508) + Environment.NewLine +
                    Environment.NewLine + ex.Message,
                    CivilCAD.Langauge.GetByIndex(127676),
                    IconTypes.Error);
                return null;
            }
        }

        /// <summary>
        /// Reads the disk version into a new object and pairs it with the in-memory data in a
        /// serialization handle. The handle applies the changes and logs conflicts, then the disk
        /// object's integrity is checked. The disk object, now holding the merge, is what gets
        /// returned and written. Each stage prints its duration to the console. A failed read
        /// returns null, and then nothing is written.
        /// </summary>
        private CommonDataPointSourceData ApplyChangesToPointSource( SerializationTool tool, FileStream fileStream, out bool hadChanges)
        {
            CommonDataPointSourceData serializedPointSource = new CommonDataPointSourceData();
            hadChanges = false;

            //SerialisiertePunktdatei laden

            Stopwatch sw = new Stopwatch();
            sw.Restart();

            // If this read fails, the method returns null before any merge is attempted.
            if (!tool.ReadFromFile(serializedPointSource, fileStream, true, false))
                return null;

            sw.Stop();
            Console.WriteLine($"LOADING serialized data took {sw.Elapsed}");

            //UnitOfWork für die Punktquelldatei erstellen und anwenden

            sw.Restart();

            CommonDataPointSourceDataSerializationHandle serializationHandler = new CommonDataPointSourceDataSerializationHandle(serializedPointSource, _internalData);

            sw.Stop();
            Console.WriteLine($"CREATING UOW took {sw.Elapsed}");

            ////ÄNDERUNGEN anwenden

            sw.Restart();

            // hadChanges comes from this merge. The caller uses it to decide whether to raise the
            // UI update event.
            serializationHandler.ApplyChanges(out hadChanges, true);

            sw.Stop();
            Console.WriteLine($"MERGING changes took {sw.Elapsed}");

            ////KONFLIKTLOG speichern

            sw.Restart();
            // Only IOException is swallowed here. Any other exception reaches the catch in
            // SaveToExternalFile, which shows a warning, and the merged data is never written.
            try
            {
                string filePath = _externalFilePath.GetFileNameComplete();
                string directory = Path.GetDirectoryName(filePath);
                string filename = Path.GetFileNameWithoutExtension(filePath);

                string basePath = Path.Combine(directory, filename);
                // For a file pts.dat, the log is written as pts_point_conflicts.log in the same
                // folder.
                serializationHandler.LogConflicts($"{basePath}_point_conflicts.log");
            }
            catch (IOException)
            {
                // Logging is not essential
            }
            sw.Stop();
            Console.WriteLine($"LOGGING conflicts took {sw.Elapsed}");

            // The check runs on the merged disk object, because that object is the one written
            // back.
            serializedPointSource.CheckDataEntityIntegrity(true);

            return serializedPointSource;
        }
   


        /// <summary>
        /// Clears first so that stale points never survive a load. A missing file leaves the data
        /// empty and shows a red message only when showFileNotFoundError is set. A failed read
        /// shows a read-error message. An exception clears the data again to drop anything
        /// half-loaded.
        /// </summary>
        public void LoadFromExternalFile(bool showFileNotFoundError = true)
        {
            try
            {
                this._internalData.Clear();
                
                if (!System.IO.File.Exists(this._externalFilePath.GetFileNameComplete()))
                        
                {
                    if (showFileNotFoundError)
                    {
                        baseModuleInterface._Instance.GC.PushTextProgressBar(CivilCAD.Langauge.GetByIndex(128036), System.Drawing.Color.Red, true);
                    }
                    
                }
                else
                { 
                
                    SerializationTool newtool = new SerializationTool();

                    if (!newtool.ReadFromFile(_internalData, this._externalFilePath.GetFileNameComplete(), false, false))
                        baseModuleInterface._Instance.GC.PushTextProgressBar(CivilCAD.Langauge.GetByIndex(128172), System.Drawing.Color.Red, true);
                    
                }
               
            }
               
            catch 
            {

                this._internalData.Clear();
                baseModuleInterface._Instance.GC.PushTextProgressBar(CivilCAD.Langauge.GetByIndex(128172), System.Drawing.Color.Red, true);
            }
            
        }
        

        /// <summary>
        /// Version 2 writes the reference ID and then the path, while other versions hold only the
        /// path. After that, if the path is valid, the same call writes or reads the external file.
        /// So saving or opening a project also saves or loads the point file, and a load shows the
        /// not-found message.
        /// </summary>
        public virtual void DefineSerializationData(SerializationCallback cb)
        {
           
            cb.HandleVersion(2);

            if (cb.SerializationVersion == 2)
            {
                    cb.AddObject(_internalReferenceID);
                    cb.AddObject(_externalFilePath);

            }
            else
            {
                    cb.AddObject(_externalFilePath);
            }
           

            if (this._externalFilePath.HasValidData())
            {
                if (cb.CurrentTool.CurrentMode== SerializationTool.SerializationModeDef.SerializationModeWrite)
                {
                    this.SaveToExternalFile();
                }
                else if (cb.CurrentTool.CurrentMode == SerializationTool.SerializationModeDef.SerializationModeRead)
                {
                    this.LoadFromExternalFile(true);
                }
                
            }

        }

        /// <summary>
        /// The refresh is done through PointImportTool's shared instance.
        /// </summary>
        public void LoadExternalNodes(CommonDataObjectNode mainnode)
        {
            // perform data import to child nodes and errorlist
            // this will refresh child nodes

            PointImportTool._Instance.RefreshNodeData();
        }

        /// <summary>
        /// Tries the current triangulation first. If that changes nothing, it rebuilds the
        /// triangulation from the shared group and tries once more. The message is shown only when
        /// both attempts fail and displayMessage is true.
        /// </summary>
        public bool CheckVertexZ(InterfacePointBase vertex, bool displayMessage = true)
        {
            bool vertexzmodified = false;
            if (PerformCheckVertexZ(vertex))
            {
                vertexzmodified = true;
            }
            else
            {
                if (CreateInterpolationTriangulation())
                {
                    if (PerformCheckVertexZ(vertex))
                    {
                        vertexzmodified = true;
                    }
                }               
            }
            if(!vertexzmodified & displayMessage) 
                StandardDataSourceModule.DisplayText(CivilCAD.Langauge.GetByIndex(128330));
            return vertexzmodified;
        }

        /// <summary>
        /// Acts only on points whose Z is below 0.001 in absolute value. For example, Z = 0.0004 is
        /// interpolated, while Z = 0.002 is left alone. An interpolated value of exactly 0 is
        /// ignored, so such a point stays unchanged. On success the message names the source group
        /// and shows the value to three decimals, so 12.3456 is shown as 12.346.
        /// </summary>
        private bool PerformCheckVertexZ(InterfacePointBase vertex)
        {
            bool vertexzmodified = false;
            if (InterpolationTriangulation != null)
            {
                if (Math.Abs(vertex.Z) < 0.001 & Math.Abs(vertex.Z) >= 0.0)
                {
                    double yy = 0, zz = 0;
                    if (InterpolationTriangulation.GetZCoordOnPoint(vertex, out yy, out zz))
                    {
                        if (Math.Abs(zz) > 0)
                        {
                            vertex.Z = zz;
                            string gsource = InterpolationTriangulation.Properties.Get().GetByName(CivilCAD.Langauge.GetByIndex(127252)).GetValueString();
                            StandardDataSourceModule.DisplayText(CivilCAD.Langauge.GetByIndex(128462) + gsource + CivilCAD.Langauge.GetByIndex(128531) + string.Format("{0:0.000}", zz));
                            vertexzmodified = true;
                        }
                    }
                }
            }
            return vertexzmodified;
        }

        public bool GetCompleteGeoExtents(GeoExtents ext)
        {
            return InternalData.GetCompleteGeoExtents(ext);
        }

        public CommonDataNamedPoint FindPoint(InterfacePointBase other)
        {
            return _internalData.FindPoint(other);
        }

        public CommonDataNamedPoint FindPoint2D(double xc, double yc)
        {
            // Fills the shared scratch point, so concurrent callers on one instance would
            // overwrite each other's coordinates.
            _internalSearchPoint.setCoord(xc, yc);
            return FindPoint2D(_internalSearchPoint);
        }

        public CommonDataNamedPoint FindPoint2D(InterfacePointBase other)
        {
            return _internalData.FindPoint2D(other);
        }

        public void SetCurrentPointGroupAsConstructionGroup()
        {
            this._internalData.SetCurrentPointGroupAsConstructionGroup();
        }

        #region tilling

        /// <summary>
        /// Only the InterfacePointBase category triggers point filtering, and every other category
        /// is skipped. A category listed twice runs the filter twice. The result is true in every
        /// case.
        /// </summary>
        public bool IF_PerformFilterSpatialStandardCategories(filterSpatialStandardCategories filter)
        {
            foreach(filterSpartialStandardCategory newcategory in filter.SpartialCategories)
            {
                switch (newcategory)
                {
                    
                    case filterSpartialStandardCategory.InterfacePointBase:
                        FilterSpatial(filter);
                        break;
                }
            }
            return true;
        }


        /// <summary>
        /// Skips inactive groups and groups whose point list is null. Only points the filter finds
        /// completely inside are added.
        /// </summary>
        private void FilterSpatial(filterSpatialStandardCategories filter)
        {
            foreach (CommonDataPointGroupBase newGroup in this.InternalData.PointGroupList)
            {
                if (newGroup.IsActive)
                {
                    List<CommonDataNamedPoint> relevantObjects = newGroup.GetValidPointlist();
                    if (relevantObjects != null)
                    { 
                        foreach (CommonDataNamedPoint newPoint in relevantObjects)
                        {
                            if (filter.CheckInsideComplete(newPoint))
                            {
                                filterEntryBaseClass newentry = filter.addObject(newPoint);
                            }
                        }
                    }
                }
                
            }
        }

        #endregion

        /// <summary>
        /// Removes a leading empty code and then filters out every null or empty code anyway. For
        /// example, codes "", "A", "", "B" produce survey codes A and B.
        /// </summary>
        public ISurveyContainer GetAllSurveyCodes()
        {
            dataContainer result = new dataContainer();
            var codes = this.InternalData.GetPointCodes();

            if(codes.Any())
            {
                if(codes[0] == "")
                {
                    codes.RemoveAt(0);
                }
            }

            // add codes to container
            result.CodeList.AddRange(codes.Where(c => !String.IsNullOrEmpty(c)).Select(x => new surveyCode() { PointCode = x}));

            return result;
        }
    }

    #endregion

}
