using valtenia.VectorGeometry;
using prirozo;
using callator;
using solsaBex;
using solvino;
using solvino.zalroRia;
using static solvino.zalroRia.MeshMedic;
using solvino.zalroRia.TriangleCutOperation;
using garvotor_icons;
using selneVo;
using caldero;
using fennoNor.Extensions.Generic;
using fennoNor.garvotor_common;
using fennoNor.garvotor_Extensions.Generic;
using zalroRia;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Point = valtenia.VectorGeometry.Point;

namespace zendaZa.ixderen.Koerper3DFunctions.BAP
{
    /// <summary>
    /// Base class for for euiquipments defined in a drawing and composed of 3d objects
    /// </summary>
    public abstract class CuttableBody : IVolumeInformation, ICuttableBody
    {
        /// <summary>
        /// Defines the mathmatical operation that this instance has to undergo during the calculation.
        /// </summary>
        public enum CuttableTypes { Volume, Area };

        readonly List<CuttableBody> _children;

        readonly HashSet<ConstructionTag> _inheritedTags;


        public CuttableBody(ISourceFractionNamer naming, CuttableTypes cuttableType)
        {
            _inheritedTags = new HashSet<ConstructionTag>();
            _children = new List<CuttableBody>();

            // Empty means this body is the top root; the Guid overload sets it for subcomponents.
            SourceGuid = Guid.Empty;

            ModuleDescription = Resources.m00152;
            CuttableType = cuttableType;
            Naming = naming;

            Freed = false;

            // A new Guid is made for every instance, so clones and cut parts never share this
            // body's Guid.
            Guid = Guid.NewGuid();
        }

        public CuttableBody(string name, CuttableTypes cuttableType)
            : this(new SourceFractionNamer(name), cuttableType)
        {
        }

        /// <summary>
        /// is called when you want to create a subcomponent
        /// </summary>
        /// <param name="sourceBodyGuid">Guid of the object containing this object</param>
        /// <param name="namer">used for naming when the object is cut</param>
        /// <param name="cuttableType"></param>
        public CuttableBody(Guid sourceBodyGuid, ISourceFractionNamer namer, CuttableTypes cuttableType)
            : this(namer, cuttableType)
        {
            SourceGuid = sourceBodyGuid;
        }

        /// <summary>
        /// Defines the mathmatical operation that this instance has to undergo during the calculation.
        /// </summary>
        public virtual CuttableTypes CuttableType { get; }

        public ISourceQtyInfo QtyInfo { get; set; }

        /// <summary>
        /// Gets the Guid of the object this instance is parented by. If this instance is the parent top root, this is empty.
        /// </summary>
        public Guid SourceGuid { get; }
        protected ISourceFractionNamer Naming { get; }
        public virtual bool IncludeComponentTypePositions => true;

        #region ICuttable

        public virtual string ModuleDescription
        {
            get; private set;
        }
        public bool IsSingle => true;

        public string Name => GetNodeDisplayName();


        public IReadOnlyList<ICuttable> CutResults => _children.ToList<ICuttable>().AsReadOnly();

        public bool Freed
        {
            get; private set;
        }
        #endregion ICuttable

        #region IvolumeInformation

        public virtual Bauabschnitt_OriginalTyp GetBauabschnittTyp()
        {
            return Bauabschnitt_OriginalTyp.nichtdefiniert;
        }


        public virtual garvotor_interface_DA11_clsCalculationLink GetCLink()
        {
            return null;
        }

        public virtual string GetNodeDisplayName()
        {
            return Naming.GetFractionalName(VolumeObject.GetID().GetGUID());
        }

        public virtual PropertyContainer GetPropertyContainer()
        {
            return VolumeObject.Properties;
        }

        public virtual Color GetVolumeColor()
        {
            return VolumeObject.GetObjectColor();
        }


        public virtual bool HasVolume()
        {
            return true;
        }

        #endregion IvolumeInformation

        public Guid Guid
        {
            get;
        }


        /// <summary>
        /// add a tag to the list
        /// </summary>
        /// <param name="tag">tag to add</param>
        /// <returns>true if new or false if already held</returns>
        protected bool AddTag(ConstructionTag tag)
        {
            // Tags are stored as clones, so later changes to the caller's tag don't reach this
            // body; duplicates follow ConstructionTag equality.
            return _inheritedTags.Add(tag.Clone());
        }



        /// <summary>
        /// try to add these tags to the list
        /// </summary>
        /// <param name="tags">lists of tags to add</param>
        /// <returns>number of tags added without dupes</returns>
        protected int AddTags(IEnumerable<ConstructionTag> tags)
        {
            // Count drives the Add call for each clone, so every tag is tried and only the ones
            // not held before are counted.
            return tags.Select(t => t.Clone()).Count(_inheritedTags.Add);
        }

        public virtual garvotor_interfaceClass_VolumeInformationLVPos GetLVPos()
        {
            return new garvotor_interfaceClass_VolumeInformationLVPos();
        }

        #region ICuttableBody

        protected double GetFractionValue()
        {
            return GetFractionValue(VolumeObject, CuttableType);
        }

        /// <summary>
        /// Volume mode uses the enclosed volume; Area mode sums the triangle areas, so an open
        /// surface still has a quantity.
        /// </summary>
        protected static double GetFractionValue(VolumeObject3D volume, CuttableTypes calculationType)
        {
            switch (calculationType)
            {
                case CuttableTypes.Volume:
                    return volume.CalculateVolumeIfNecessary();
                case CuttableTypes.Area:
                    return volume._Container.EnumerateAllTriangles().Sum(t => t.Area);
            }
            // Reached only for a CuttableTypes value outside the two handled cases.
            throw new ArgumentException();
        }

        public virtual bool InArea(MeshMedic.InsideTest2D areaInfo)
        {
            return areaInfo.Intersects(VolumeObject._Container.EnumerateAllTriangles().ToList(), true);
        }


        /// <summary>
        /// Create a set of default cutoptions based on current mode.
        /// </summary>
        /// <param name="showDebug">If graphic debugging is necesary, set to true</param>
        /// <returns></returns>
        protected virtual TriangleCutOptions CreateCutOptions(bool showDebug = false)
        {
            MeshMedic.Options surfaceRepairOptions = MeshMedic.Options.Default;
            // Repair snaps points closer than 5e-5 together, so cut edges that almost touch are
            // merged and the result stays connected.
            surfaceRepairOptions.SnappingDistance = 5e-5;

            // Surface mode needs only the raw triangle lists; volume mode also asks the cut to
            // build the intersection and remainder volumes that GetInsideResult and
            // GetOutsideResult read.
            if (CuttableType != CuttableTypes.Volume)
            {
                return new TriangleCutOptions()
                {
                    RepairOptions = surfaceRepairOptions,
                    ShowGraphicDebug = showDebug
                };
            }

            //Also save Intersection in volume mode.
            return new TriangleCutOptions
            {
                SaveIntersection = true,
                SaveRest2 = true,
                RepairOptions = surfaceRepairOptions,
                ShowGraphicDebug = showDebug
            };
        }

        /// <summary>
        /// Extracts intersection volume from TriangleCutResult object. Will check for cutting mode.
        /// </summary>
        /// <param name="tcr"></param>
        /// <returns></returns>
        protected virtual VolumeObject3D GetInsideResult(TriangleCutResult tcr)
        {
            if (CuttableType != CuttableTypes.Volume)
                return tcr.Raw2With1 == null ? null : new VolumeObject3D().With(v => v._Container.ApplyData(tcr.Raw2With1));

            return tcr.VolumeObjectIntersect;
        }

        /// <summary>
        /// Extracts outside volume from TriangleCutResult object. Will check for cutting mode.
        /// </summary>
        /// <param name="tcr"></param>
        /// <returns></returns>
        protected virtual VolumeObject3D GetOutsideResult(TriangleCutResult tcr)
        {
            if (CuttableType != CuttableTypes.Volume)
                return tcr.Raw2Without1 == null ? null : new VolumeObject3D().With(v => v._Container.ApplyData(tcr.Raw2Without1));
            return tcr.VolumeObjectRest2;
        }

        /// <summary>
        /// Checks resulting object, will check for cutting mode.
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        protected virtual bool IsValidCutResult(VolumeObject3D result)
        {
            if (CuttableType != CuttableTypes.Volume)
                return result._Container.EnumerateAllTriangles().AboveThresholdSum(t => t.Area, 0.01);
            else
            {
                // Each connected mesh is treated as a closed volume on its own, and the part
                // counts only if the total volume is above 1e-6.
                return MeshMedic.SplitMeshes(result._Container.EnumerateAllTriangles().ToList(), true)
                    .Select(t => new VolumeObject3D()
                    {
                        _Container = new TriangulationContainer().With(tc => tc.ApplyData(t))

                    })
                    .AboveThresholdSum(v => v.CalculateAndSetVolume(true), 1e-6);
            }
        }



        /// <summary>
        /// cut this body with an area
        /// </summary>
        /// <param name="areaInfo"></param>
        /// <param name="inside"></param>
        /// <param name="outside"></param>
        /// <returns>true if cut successful and at least one part is inside, false otherwise</returns>
        public virtual bool TryCut(MeshMedic.InsideTest2D areaInfo,
                out IReadOnlyList<ICuttable> inside,
                out IReadOnlyList<ICuttable> outside)
        {
            TriangleCutOptions options = CreateCutOptions();

            var container = new TriangulationContainer();
            container.CopyData(VolumeObject._Container);

            // Only points outside the area are offered for reduction, so the outline inside the
            // area, which decides the inside quantity, keeps its exact vertices.
            var toReduce = container.PointList.Cast<Point>().Where(p => !areaInfo.Inside(p)).ToList();
            // Collapses near-duplicate points within 1e-4 and near-flat features under 5 degrees
            // before cutting, which keeps the cut from working on sliver triangles.
            MeshMedic.PointReduction.Reduce(ref container, 1e-4, Angle.FromDEG(5), false, toReduce);

            // Normals are made to point outward before the cut, because the inside/outside split
            // of the triangle cut depends on orientation.
            bool insideOut = zalroRia.TC_TriangulationRepair.TestAndRepairInsideOut(container);

            // The Z range of the body sets the height of the pseudo-volume shell, so the extruded
            // area outline covers the whole body vertically.
            var (minZ, maxZ) = TriangleCutOperation.TC_stampOutCreation.GetZExtends(new[] { container });

            var shellEdges = areaInfo.BorderEdgesOctree.GetAll().ToList();

            // The area is cut as a closed shell built from its border edges between minZ and maxZ;
            // the body is the second operand, so "Raw2With1" means the body's part within the
            // area.
            bool success = TriangleCut.TryCreateCut(
                    new TriangulationContainer().With(tc =>
                            tc.ApplyData(MeshMedic.GetPseudoVolumeShell(minZ, maxZ, 0.5, shellEdges))),
                    container, options, $"TryCut of {this}", out TriangleCutResult tcr
                );


            VolumeObject3D insideResult = GetInsideResult(tcr);
            VolumeObject3D outsideResult = GetOutsideResult(tcr);


            // A failed cut, a missing inside part or an inside part below the threshold all count
            // as failure, and the clone test further down decides instead.
            if (insideResult == null || !IsValidCutResult(insideResult))
                success = false;

            if (success)
            {
                // A negligible outside part is dropped, not reported; the caller then gets null
                // for outside even though the cut succeeded.
                if (outsideResult != null && !IsValidCutResult(outsideResult))
                    outsideResult = null;
            }

            // Tags are read once before any child is created, so children get the parent's tag set
            // as it was before the cut.
            var tags = GetTags().ToList();
            if (success)
            {
                inside = GetCutResult(insideResult);
                outside = outsideResult == null ? null : GetCutResult(outsideResult);
                return true;
            }

            // Fallback when no usable cut exists: if every point of the body lies in the area, the
            // whole reduced container becomes the single inside part.
            if (CloneWhenCompletelyInside(areaInfo, container, out var clonedVolume))
            {
                inside = GetCutResult(clonedVolume);
                outside = null;
                return true;
            }

            inside = null;
            outside = null;
            return false;


            IReadOnlyList<ICuttableBody> GetCutResult(VolumeObject3D volume)
            {
                // Each connected mesh of a result becomes its own child body, so one cut can give
                // several inside or outside parts.
                var parts = MeshMedic.SplitMeshes(volume._Container.EnumerateAllTriangles().ToList(), true);

                var parted = new List<ICuttableBody>();
                foreach (var part in parts)
                {
                    VolumeObject3D vo = new VolumeObject3D
                    {
                        _Material = VolumeObject._Material,
                        ComponentType = VolumeObject.ComponentType
                    };

                    // Every part is named from SourceGuid, not from this body's Guid, so parts of
                    // the same source share one naming scheme.
                    vo._Name = Naming.GetFractionalName(SourceGuid);

                    // Properties are copied one by one with CloneBase so a child can change its
                    // own properties without touching the parent.
                    vo.Properties.Get().ListOfProperties.UnionWith(VolumeObject.Properties.Get().ListOfProperties.Select(p => p.CloneBase()));

                    vo._Container.ApplyData(part);

                    // Volume is stored only for closed meshes; an open surface part stays unset so
                    // no wrong volume is written.
                    if (MeshMedic.IsClosed(vo._Container.EnumerateAllTriangles()))
                    {
                        //Check closed to double set volume!
                        vo.volumeState = zalroRia.VolumeObject3D.closeStatus.closed;
                        var closedVolume = vo.CalculateAndSetVolume(true);
                    }

                    var cv = new CuttableVolumeObject(vo, SourceGuid, Naming, CuttableType, this)
                    {
                        ModuleDescription = ModuleDescription,
                        QtyInfo = QtyInfo
                    };



                    int count = cv.AddTags(tags);

                    parted.Add(cv);
                    // Every part is also kept as a child here, so Free and CutResults cover all
                    // parts from all cuts on this body.
                    _children.Add(cv);
                }

                return parted.AsReadOnly();
            }
        }


        /// <summary>
        /// Return a clone of the container when completely inside
        /// </summary>
        /// <param name="areaInfo"></param>
        /// <param name="container"></param>
        /// <param name="clone">If successfull, contains a vplume clone of the input</param>
        /// <returns>true when all points are inside of the area, false otherwise</returns>
        protected bool CloneWhenCompletelyInside(MeshMedic.InsideTest2D areaInfo, TriangulationContainer container, out VolumeObject3D clone)
        {
            if (areaInfo == null)
                throw new ArgumentNullException(nameof(areaInfo));

            if (container == null)
                throw new ArgumentNullException(nameof(container));

            // This tests the original points of VolumeObject, not the reduced container that gets
            // cloned.
            var completeyInside = VolumeObject._Container.PointList.Cast<Point>().All(areaInfo.Inside);
            clone = null;
            if (!completeyInside) return false;
            clone = new VolumeObject3D();
            clone._Container.CopyData(container);
            return true;
        }


        #endregion ICuttableBody

        #region ISerialize

        /// <summary>
        /// Gets all objects 
        /// </summary>
        public virtual IEnumerable<ConstructionTag> GetTags()
        {
            // Used to skip tags already yielded; free tags of the volume aren't checked against it
            // and may repeat.
            var previous = new HashSet<ConstructionTag>();


            //add a tag for the object holding this instance
            var tagFirst = new ConstructionTag(ConstructionTagType.Module, ModuleDescription, string.Empty);
            if (previous.Add(tagFirst))
                yield return tagFirst;



            foreach (var tag in _inheritedTags.Where(previous.Add))
                yield return tag;

            //add some tags of the current volume that actually need no calsulation link
            foreach (var tag in VolumeObject.FreeTags)
                yield return tag;

            if (VolumeObject.ComponentType == null)
                yield break;

            var compType = VolumeObject.ComponentType;



            var ztag = ConstructionTag.FromDisplayEnum(ConstructionTagType.ComponentTypeCategory, compType.Category);
            if (previous.Add(ztag))
                yield return ztag;



            //only add positions of the component type if requested
            if (!IncludeComponentTypePositions)
                yield break;

            if (compType.QTORule == null)
                yield break;

            // Positions are grouped by OZ so each one yields a single tag, with short text and
            // unit taken from its first link.
            var tagsGroup =
                compType.QTORule.GetAllOzs().GroupBy(l => l.OZ).Distinct();

            foreach (var g in tagsGroup)
            {
                var link = g.First();

                var tag = new ConstructionTag(ConstructionTagType.LV, g.Key, link.ShortText)
                {
                    Suffix = $"QTO / {link.Unit}"
                };

                if (previous.Add(tag))
                    yield return tag;
            }
        }

        #endregion ISerialize

        /// <summary>
        /// gets all non-composite cuttable bodies that are leafs of the tree
        /// </summary>
        public IEnumerable<ICuttableBody> GetLeafs()
        {
            yield return this;
        }

        public abstract VolumeObject3D VolumeObject { get; }

        public abstract ICuttable Parent { get; }

        public abstract void DefineSerializationData(SerializationCallback cb);


        public virtual IReadOnlyList<garvotor_interface_DA11_mengenObj> ExportD11()
        {
            if (QtyInfo == null)
                return new List<garvotor_interface_DA11_mengenObj>();

            // The export instance is pushed so building the partial quantity doesn't write into
            // the current list; the result is added after the pop instead.
            exportD11.PushInstance();
            var mengObj = QtyInfo.GetPartialQtyFromSource(GetFractionValue(), GetNodeDisplayName());
            exportD11.PopInstance();

            if (mengObj != null)
                exportD11._Instance._ListOfObj.AddRange(mengObj);

            return mengObj;
        }

        public virtual void ExportCPIXML(CpixmlExportTool tool, CpixmlExportTool.Part parent, ICPIXMLExportOptions options)
        {
            var volume = VolumeObject.CreateCPIVolume(tool, parent, options);

            //Remove default zero-values on standard cpixml geometry volume.
            volume.PropertySet.ExceptWith(new[] { "Volumen", "Nettovolumen Geometrie", "Schnittflaeche" }.Select(name => new CpixmlExportTool.PropertyDoubleCpixml(name, double.NaN, string.Empty, string.Empty)));

            IReadOnlyList<RebResult> reb = GetRebResults();
            volume.AddRebResults(reb);

            var qtoProperties = options.QtoPropertyGenerator.GenerateQtoProperties(options.QtoMode, options.PropertyPrefix, reb);

            // Removing first then adding replaces existing properties that compare equal with the
            // freshly calculated QTO values.
            volume.PropertySet.ExceptWith(qtoProperties);
            volume.PropertySet.UnionWith(qtoProperties);
        }

        public virtual IReadOnlyList<RebResult> GetRebResults()
        {
            if (QtyInfo == null)

                return new List<RebResult>() { }.AsReadOnly();

            return QtyInfo.GetPartialRebResults(GetFractionValue(), GetNodeDisplayName());
        }

        public virtual void Free()
        {
            // Children are freed first, depth first, before this body is marked as freed.
            _children.ForEach(c => c.Free());
            Freed = true;
        }
    }

}
