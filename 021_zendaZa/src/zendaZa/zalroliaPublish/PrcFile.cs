/*
 * Exports the model to a PRC file placed next to the PDF path. A single shared instance builds a
 * PRC model tree from the export tool's parts and the shared line groups, then writes it to disk.
 * CreatePrcFile drives Export, which opens the output stream, and CreateFileStructure builds the
 * tree: it names the root product occurrence, computes one offset that shifts every coordinate,
 * recurses through parts to add meshed volumes, adds line groups as polywires, and writes the
 * file. PrcFileName must be set before export, since Export and GetPrc both use the stored name.
 */
using System.Collections.Generic;
using System.Linq;
using valtenia.VectorGeometry;
using zendaZa.zalroliaPublish.Oda_Common;
using torvaRel;
using prirozo;
using fenreNo;
using Teigha.Core;
using Teigha.PRC;

namespace zendaZa.zalroliaPublish
{

    public class PrcFile
    {
        private static PrcFile _instance;
        private string prcFileName;

        private PrcFile()
        {
            TryUseTriangleColor = false;
        }

        public static PrcFile _Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new PrcFile();
                }
                return _instance;
            }
        }

        public string PrcFileName
        {
            // Returns null until the setter has run at least once; Export, DeletePrcFile and
            // GetPrc all use this stored value.
            get { return prcFileName; }
            // The assigned value is ignored; the name always comes from the PDF path with ".pdf"
            // replaced by ".prc". Every occurrence of ".pdf", in any letter case, is replaced,
            // including any in a directory name.
            set
            {
                prcFileName = PdfFile._Instance.PdfFilePath;
                prcFileName = System.Text.RegularExpressions.Regex.Replace(prcFileName, @"\.pdf", ".prc", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            }
        }

        public bool TryUseTriangleColor { get; set; }

        public void DeletePrcFile()
        {
            System.IO.File.Delete(prcFileName);
        }

        /// <summary>
        /// Both Teigha OdError and any other exception from the export are caught here and shown in
        /// an error dialog, so callers never see them; only a null tool throws.
        /// </summary>
        public void CreatePrcFile(CpixmlExportTool tool)
        {
            if (tool is null) throw new System.ArgumentNullException(nameof(tool));

            try
            {
                Export(tool);
            }
            catch (OdError odError)
            {
                var meldung = garvotorMessageBox.ShowMessage("\n" + odError.description(), "Fehler", IconTypes.Error);
            }
            catch (System.Exception ex)
            {
                var meldung = garvotorMessageBox.ShowMessage("\n" + ex.Message, "Fehler", IconTypes.Error);
            }
        }

        /// <summary>
        /// Init on the PDF file runs before anything else. The stream is created with
        /// kCreateAlways, so an existing file of the same name is replaced, and kShareDenyNo lets
        /// other processes open it meanwhile.
        /// </summary>
        private void Export(CpixmlExportTool tool)
        {
            PdfFile._Instance.Init();

            MemoryTransaction mt = MemoryManager.GetMemoryManager().StartTransaction();

            OdStreamBuf prcStream = Globals.odrxSystemServices().createFile(prcFileName, FileAccessMode.kFileWrite, FileShareMode.kShareDenyNo, FileCreationDisposition.kCreateAlways);

            CreateFileStructure(prcStream, tool);

            MemoryManager.GetMemoryManager().StopTransaction(mt);
        }

        /// <summary>
        /// Reads back whatever file PrcFileName points to, so it is only useful after CreatePrcFile
        /// has written that path.
        /// </summary>
        public OdPrcFile GetPrc()
        {
            var hostAppPrc = (OdPrcHostAppServices)OdaServices.Instance.ExPrcHostAppServices;
            return hostAppPrc.readFile(PrcFileName);
        }

        /// <summary>
        /// Starts from Point.Max and takes the per-axis minimum over the tool origin and every
        /// vertex of every line in every group. Each axis is reduced on its own, so the result need
        /// not be an actual vertex. Example: origin (2, 5, 0) and vertex (4, 1, -3) give (2, 1,
        /// -3). If both inputs are null or hold no points, Point.Max is returned.
        /// </summary>
        private static Point GetMinOrigin(Point toolOrigin, IEnumerable<CommonDataLineGroupInternal> lineGroups)
        {
            var (x, y, z) = Point.Max;

            if (toolOrigin != null)
            {
                x = System.Math.Min(x, toolOrigin.X);
                y = System.Math.Min(y, toolOrigin.Y);
                z = System.Math.Min(z, toolOrigin.Z);
            }

            if (lineGroups != null)
            {
                foreach (var lineVertex in lineGroups.SelectMany(g => g.LineList.SelectMany(l => l.VertexList)))
                {
                    x = System.Math.Min(x, lineVertex.X);
                    y = System.Math.Min(y, lineVertex.Y);
                    z = System.Math.Min(z, lineVertex.Z);
                }
            }

            return new Point(x, y, z);
        }

        /// <summary>
        /// The order matters: IDs and translation origins are set on the tool before tool.Origin is
        /// read, and the offset is computed once so parts and line groups are shifted by the same
        /// vector.
        /// </summary>
        private void CreateFileStructure(OdStreamBuf prcStream, CpixmlExportTool tool)
        {
            var grx = Globals.odrxDynamicLinker().loadModule("TG_Db");
            var modelFile = OdPrcCreateTopologyHelper.createTopologyCommon();

            modelFile.modelFileData().name().setName("commondata");

            var fileStructures = modelFile.fileStructures();
            // Works on the last file structure created by the topology helper; every part, line
            // group and tessellation below is added to it.
            var fileStructure = fileStructures[fileStructures.Count - 1];

            var productOccurence = fileStructure.fileStructureTree().internalData().getRootProductOccurrenceID().openObject(OpenMode.kForWrite) as OdPrcProductOccurrence;
            productOccurence.name().setName(PdfInformation._Instance.ProjectName);

            //Define IDs for Interface
            tool.CalculateIdStructure();
            tool.SetTranslationOrigins();
            // Negating the minimum corner gives the shift that moves that corner to the origin;
            // e.g. a minimum of (100, 50, -2) gives an offset of (-100, -50, 2).
            var minOrigin = -1 * GetMinOrigin(tool.Origin, PdfModuleNodes.LineGroups);

            CreateParts(fileStructure, productOccurence, tool.Roots, minOrigin);

            CreateLinegroups(fileStructure, productOccurence, PdfModuleNodes.LineGroups, minOrigin);

            WriteFile(prcStream, modelFile);
        }

        /// <summary>
        /// Depth-first: each part gets a product occurrence under the given parent, with its
        /// attributes, a part definition and its volumes, then its children are added beneath the
        /// new occurrence by the recursive call.
        /// </summary>
        private void CreateParts(OdPrcFileStructure fileStructure, OdPrcProductOccurrence productOccurence, IReadOnlyList<CpixmlExportTool.Part> parts, Point offset)
        {
            // Build Prc product information.
            foreach (var part in parts)
            {
                var pair = OdPrcCreateTopologyHelper.createProductOccurrence(fileStructure, productOccurence);
                var partProductOccurence = pair;
                partProductOccurence.name().setName(part.Name);
                AddAttributesToPrcNode(partProductOccurence, part.PropertySet);

                var partDefinition = OdPrcCreateTopologyHelper.createPartDefinition(fileStructure, partProductOccurence);
                partDefinition.name().setName(part.Name);

                CreateVolumes(fileStructure, partDefinition, part, offset);

                CreateParts(fileStructure, partProductOccurence, part.Children, offset);
            }
        }

        /// <summary>
        /// Each volume is meshed in its own memory transaction. Its points are shifted by offset,
        /// its triangles are converted and colored and added to a new B-rep model under the part
        /// definition, and the mesh is turned into a tessellation.
        /// </summary>
        private void CreateVolumes(OdPrcFileStructure fileStructure, OdPrcPartDefinition partDefinition, CpixmlExportTool.Part part, Point offset)
        {
            var prcExportContext = Globals.getPdfExportService().createPrcExportContext(partDefinition) as OdPrcExportContext;

            foreach (var volume in part.Volumes)
            {
                var mt = MemoryManager.GetMemoryManager().StartTransaction();
                var mesh = new TriangleInfoPtrArray();

                foreach (var cpiPoint in volume.PointSet)
                {
                    // Translate runs before ConvertCPITriangles so the converted triangles are
                    // built from the shifted points.
                    cpiPoint.Translate(offset);
                }

                var convertedTriangles = volume.ConvertCPITriangles();

                foreach (var triangle in convertedTriangles)
                {
                    // A triangle's own color is used only when it has one and TryUseTriangleColor
                    // is true; otherwise the volume material's _Farbe applies.
                    var triangleColor = triangle.HasColor && TryUseTriangleColor ? triangle.Color : volume.Material._Farbe;

                    PrcTesselation._Instance.AddSimpleTriangle(mesh, triangle, triangleColor);
                }

                var brep_model = OdPrcCreateTopologyHelper.createRepresentationItem<OdPrcBrepModel>(fileStructure, ref partDefinition);
                brep_model.name().setName(volume.Name);
                AddAttributesToPrcNode(brep_model, volume.PropertySet);

                var tess = PrcTesselation._Instance.FillTessellation(ref fileStructure, ref mesh, ref prcExportContext);
                // Binds the model to the last tessellation in the file structure, which relies on
                // FillTessellation having just appended this volume's tessellation.
                brep_model.settessellation(fileStructure.fileStructureTessellation().tessellations().Last());
                // Called for each volume on the same part definition, using that volume's mesh
                // extents.
                SetBoundingBox(mesh, partDefinition);
                MemoryManager.GetMemoryManager().StopTransaction(mt);
            }
        }

        /// <summary>
        /// Each line group becomes one product occurrence named after the group, with one part
        /// definition that collects a polywire per line; an empty list adds nothing.
        /// </summary>
        private void CreateLinegroups(OdPrcFileStructure fileStructure, OdPrcProductOccurrence productOccurrence, List<CommonDataLineGroupInternal> lineGroups, Point offset)
        {
            if (lineGroups.Count == 0) return;

            foreach (var lineGroup in lineGroups)
            {
                //Level for one profil
                var pair = OdPrcCreateTopologyHelper.createProductOccurrence(fileStructure, productOccurrence);
                var lineGroupParent = pair;
                lineGroupParent.name().setName(lineGroup.Name);
                var partDef = OdPrcCreateTopologyHelper.createPartDefinition(fileStructure, lineGroupParent);

                foreach (var line in lineGroup.LineList)
                {

                    var prcPolyline = Create3dPolyWireWithFlags(fileStructure, line, offset);
                    prcPolyline.name().setName(line.Name);
                    fileStructure.addObject(prcPolyline);
                    partDef.representationItem().Add(prcPolyline.objectId());
                    OdPrcCreateTopologyHelper.createTopologyContext(fileStructure);

                    // Like the volume boxes, this sets the box of the shared part definition once
                    // per line, from that line's shifted extents.
                    SetLineBoundingBox(line, partDef, offset);
                }
            }
        }

        /// <summary>
        /// Flattens the shifted vertices into one x, y, z float array and writes a single wire: a
        /// header entry holding the vertex count plus a flag chosen by IsClosed, then one index per
        /// vertex. Example: an open line of 3 vertices gives 9 coordinates and indexes [3 + flag,
        /// 0, 3, 6].
        /// </summary>
        private OdPrcRepresentationItem Create3dPolyWireWithFlags(OdPrcFileStructure fileStructure, CommonDataNamedLine polyline, Point offset)
        {
            var polyWire = OdPrcPolyWire.createObject();
            var polyWireTess = OdPrc3dWireTess.createObject();

            var pointSet = new OdFloatArray();
            foreach (var v1 in polyline.VertexList)
            {
                pointSet.Add((float)(v1.X + offset.X));
                pointSet.Add((float)(v1.Y + offset.Y));
                pointSet.Add((float)(v1.Z + offset.Z));
            }

            polyWireTess.setcoordinates(pointSet);
            var iflags = 0x20000000u;
            if (polyline.IsClosed()) { iflags = 0x10000000u; }
            polyWireTess.wireIndexes().Add((uint)polyline.VertexList.Count + iflags);

            // Writes one coordinate offset per vertex, matching the declared vertex count.
            for (var i = 0; i < polyline.VertexList.Count; i++) { polyWireTess.wireIndexes().Add((uint)(i * 3)); }
            polyWire.settessellation(polyWireTess);

            setLineStyle(fileStructure, polyline, polyWire);

            fileStructure.fileStructureTessellation().tessellations().Add(polyWireTess);
            return polyWire;
        }

        /// <summary>
        /// Creates a new category-1 line style per line, registers it both as an object and in the
        /// file structure's line-style globals, and assigns it to the polywire; lines without a
        /// LineStyle get black at width 0.5.
        /// </summary>
        private void setLineStyle(OdPrcFileStructure fileStructure, CommonDataNamedLine polyline, OdPrcPolyWire polyWire)
        {
            var pStyle = OdPrcCategory1LineStyle.createObject();
            fileStructure.addObject(pStyle);
            var styleId = pStyle.objectId();

            System.Drawing.Color pen;
            if (polyline.LineStyle != null)
            {
                pen = polyline.LineStyle.Linienfarbe;
                pStyle.setLineWidth(polyline.LineStyle.Linienbreite);
            }
            else
            {
                pen = System.Drawing.Color.Black;
                pStyle.setLineWidth(0.5);
            }
            // Channels are scaled from 0–255 to 0–1; e.g. R = 128 gives about 0.502.
            var r = (double)pen.R / 255;
            var g = (double)pen.G / 255;
            var b = (double)pen.B / 255;
            pStyle.setColor(r, g, b);
            fileStructure.fileStructureGlobals().category1LineStyles().Add(styleId);
            polyWire.setstyleId(styleId);
        }

        /// <summary>
        /// Only the min and max corners of the line's extents are added, each shifted by the same
        /// offset as the polyline's coordinates.
        /// </summary>
        private void SetLineBoundingBox(CommonDataNamedLine polyline, OdPrcPartDefinition partDefinition, Point offset)
        {
            var lineExtents = polyline.GetExtents3D(new GeometrieManager.GeoExtents3D());

            OdGeExtents3d extents = new OdGeExtents3d();
            extents.addPoint(new OdGePoint3d(lineExtents.MinPoint.X + offset.X, lineExtents.MinPoint.Y + offset.Y, lineExtents.MinPoint.Z + offset.Z));
            extents.addPoint(new OdGePoint3d(lineExtents.MaxPoint.X + offset.X, lineExtents.MaxPoint.Y + offset.Y, lineExtents.MaxPoint.Z + offset.Z));
            partDefinition.boundingBox().setbox(extents);
        }


        //helper
        public void AddAttributesToPrcNode(OdPrcBase prcNode, IEnumerable<CpixmlExportTool.PropertyBaseCpixml> properties)
        {
            foreach (var attrib in properties)
            {
                AddAttribute(prcNode, attrib.Name, attrib.GetValueString(), attrib.Unit);
            }
        }
        private void AddAttribute(OdPrcBase prcNode, string name, string value, string unit)
        {
            var attribute = new OdPrcAttribute();
            var dataPair2 = new OdPrcContentSingleAttribute();

            // The unit is appended after a space only when it has visible characters; e.g. value
            // 12.5 with unit mm gives "12.5 mm", while a blank unit leaves "12.5".
            if (!string.IsNullOrWhiteSpace(unit))
            {
                dataPair2.setData(value + " " + unit + "");
            }
            else
            {
                dataPair2.setData(value);
            }

            attribute.AddDataPair(dataPair2);
            var title = new OdPrcAttributeEntry();
            title.setData(name);
            attribute.SetTitle(title);
            prcNode.attributeData().attributes().Add(attribute);
        }

        /// <summary>
        /// Writes without tessellation or B-rep compression. An OdError is rethrown as is, and any
        /// other exception becomes OdError eBadDwgFile, so CreatePrcFile reports everything through
        /// its OdError handler; the transaction is stopped either way.
        /// </summary>
        private void WriteFile(OdStreamBuf _prcStream, OdPrcFile prcFile)
        {
            MemoryTransaction mt = MemoryManager.GetMemoryManager().StartTransaction();
            try
            {
                // Write the whole Prc Building Blocks structure into the file
                OdPrcFileSettings settings = new OdPrcFileSettings();
                settings.setCompressTessellationFlag(false);
                settings.setCompressTopoBrepsFlag(false);
                prcFile.writeFile(_prcStream, settings);
            }
            catch (OdError e)
            {
                throw e;
            }
            catch (System.Exception)
            {
                throw new OdError(OdResult.eBadDwgFile);
            }
            finally
            {
                MemoryManager.GetMemoryManager().StopTransaction(mt);
            }
        }

        private void SetBoundingBox(TriangleInfoPtrArray _mesh, OdPrcPartDefinition _partDefinition)
        {
            OdGeExtents3d ext = new OdGeExtents3d();
            PrcTesselation._Instance.MeshExtents(_mesh, ext);
            _partDefinition.boundingBox().setbox(ext);
        }
    }
}
