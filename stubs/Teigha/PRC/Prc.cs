// Stand-in for the ODA Teigha SDK (Teigha.PRC): the PRC (3D-PDF model) classes of the kernel.
// Creating any PRC object needs the SDK's PRC module, which is not installed: it raises OdError.
using System.Collections.Generic;
using Teigha.Core;

namespace Teigha.PRC
{
    /// <summary>
    /// Imitates the Teigha PRC classes for building, reading and writing PRC model files. Each
    /// method and each declared constructor here throws OdError carrying the not-installed message
    /// from NotInstalled.Core, where the SDK would do the work. As a result, no PRC file, structure
    /// or tessellation can be read, created or filled. TriangleInfoColoredPoints and
    /// TriangleInfoTextured throw on construction as well, because their constructors pass straight
    /// to the throwing TriangleInfo constructor. The public fields, the TriangleType enum and the
    /// two List-based array classes work as plain .NET types, and classes with no declared
    /// constructor can still be created.
    /// </summary>
    public class OdPrcHostAppServices : OdRxObject
    {
        /// <summary>
        /// Throws for every file name, whether or not the file exists, where the SDK's host
        /// services would read the PRC file and return it.
        /// </summary>
        public OdPrcFile readFile(string fileName) => throw NotInstalled.Core();
    }

    public class OdExPrcHostAppServices : OdPrcHostAppServices
    {
    }

    public class PRC_Globals
    {
        public static OdGeExtents3d calculateExtents(OdPrcFile file) => throw NotInstalled.Core();
    }

    public class OdPrcPdfExportService : OdRxObject
    {
        public OdRxObject createPrcExportContext(OdPrcPartDefinition partDefinition) => throw NotInstalled.Core();
    }

    public class OdPrcExportContext : OdRxObject
    {
        public OdPrcObjectId getLineStyleID(DrawingMaterialNode node, OdPrcFileStructure fileStructure) => throw NotInstalled.Core();
        public OdPrcObjectId getLineStyleID(DrawingColorNode node, OdPrcFileStructure fileStructure) => throw NotInstalled.Core();
    }

    public class OdPrcObjectId
    {
        public OdPrcObjectId() => throw NotInstalled.Core();
        public OdPrcObjectId(OdDbStub stub) => throw NotInstalled.Core();
        public bool isNull() => throw NotInstalled.Core();
        public OdRxObject openObject(OpenMode mode) => throw NotInstalled.Core();
    }

    public class OdPrcName
    {
        public void setName(string name) => throw NotInstalled.Core();
    }

    public class OdPrcAttributeData
    {
        public List<OdPrcAttribute> attributes() => throw NotInstalled.Core();
    }

    public class OdPrcBase : OdRxObject
    {
        public OdPrcName name() => throw NotInstalled.Core();
        public OdPrcAttributeData attributeData() => throw NotInstalled.Core();
        public OdPrcObjectId objectId() => throw NotInstalled.Core();
    }

    public class OdPrcAttribute
    {
        public OdPrcAttribute() => throw NotInstalled.Core();
        public void AddDataPair(OdPrcContentSingleAttribute data) => throw NotInstalled.Core();
        public void SetTitle(OdPrcAttributeEntry title) => throw NotInstalled.Core();
    }

    public class OdPrcContentSingleAttribute
    {
        public OdPrcContentSingleAttribute() => throw NotInstalled.Core();
        public void setData(string data) => throw NotInstalled.Core();
    }

    public class OdPrcAttributeEntry
    {
        public OdPrcAttributeEntry() => throw NotInstalled.Core();
        public void setData(string data) => throw NotInstalled.Core();
    }

    public class OdPrcModelFileData
    {
        public OdPrcName name() => throw NotInstalled.Core();
    }

    public class OdPrcFileSettings
    {
        public OdPrcFileSettings() => throw NotInstalled.Core();
        public void setCompressTessellationFlag(bool value) => throw NotInstalled.Core();
        public void setCompressTopoBrepsFlag(bool value) => throw NotInstalled.Core();
    }

    public class OdPrcFile : OdRxObject
    {
        public OdPrcModelFileData modelFileData() => throw NotInstalled.Core();
        public List<OdPrcFileStructure> fileStructures() => throw NotInstalled.Core();
        public void writeFile(OdStreamBuf stream, OdPrcFileSettings settings) => throw NotInstalled.Core();
    }

    public class OdPrcProductOccurrence : OdPrcBase
    {
    }

    public class OdPrcBoundingBox
    {
        public void setbox(OdGeExtents3d box) => throw NotInstalled.Core();
    }

    public class OdPrcPartDefinition : OdPrcBase
    {
        public List<OdPrcObjectId> representationItem() => throw NotInstalled.Core();
        public OdPrcBoundingBox boundingBox() => throw NotInstalled.Core();
    }

    public class OdPrcRepresentationItem : OdPrcBase
    {
        public void settessellation(OdPrcBaseTessData tessellation) => throw NotInstalled.Core();
        public void setstyleId(OdPrcObjectId styleId) => throw NotInstalled.Core();
    }

    public class OdPrcBrepModel : OdPrcRepresentationItem
    {
    }

    public class OdPrcPolyWire : OdPrcRepresentationItem
    {
        /// <summary>
        /// The static factories throw before any object exists, so callers never get an instance to
        /// configure.
        /// </summary>
        public static OdPrcPolyWire createObject() => throw NotInstalled.Core();
    }

    public class OdPrcCategory1LineStyle : OdPrcBase
    {
        public static OdPrcCategory1LineStyle createObject() => throw NotInstalled.Core();
        public void setLineWidth(double width) => throw NotInstalled.Core();
        public void setColor(double r, double g, double b) => throw NotInstalled.Core();
    }

    public class OdPrcBaseTessData : OdRxObject
    {
    }

    public class OdPrcBaseTessDataPtrArray : List<OdPrcBaseTessData>
    {
    }

    public class OdPrc3dWireTess : OdPrcBaseTessData
    {
        public static OdPrc3dWireTess createObject() => throw NotInstalled.Core();
        public void setcoordinates(OdFloatArray coordinates) => throw NotInstalled.Core();
        public OdUInt32Array wireIndexes() => throw NotInstalled.Core();
    }

    public class OdPrcArrayRgba
    {
        public OdUInt8Array colors() => throw NotInstalled.Core();
    }

    public class OdPrcTessFace
    {
        public OdPrcTessFace() => throw NotInstalled.Core();
        public void setStartTriangulated(uint value) => throw NotInstalled.Core();
        public void setBehaviour(uint value) => throw NotInstalled.Core();
        public OdUInt32Array sizesTriangulated() => throw NotInstalled.Core();
        public void setUsedEntitiesFlag(uint value) => throw NotInstalled.Core();
        public void setHasVertexColors(bool value) => throw NotInstalled.Core();
        public OdPrcArrayRgba arrayRGBA() => throw NotInstalled.Core();
        public void setNumberOfTextureCoordinateIndexes(uint value) => throw NotInstalled.Core();
        public List<OdPrcObjectId> lineAttributes() => throw NotInstalled.Core();
    }

    public class OdPrc3dTess : OdPrcBaseTessData
    {
        public static OdPrc3dTess createObject() => throw NotInstalled.Core();
        public void setIsCalculated(bool value) => throw NotInstalled.Core();
        public void setHasFaces(bool value) => throw NotInstalled.Core();
        public void setHasLoops(bool value) => throw NotInstalled.Core();
        public void setMustRecalculateNormals(bool value) => throw NotInstalled.Core();
        public OdFloatArray coordinates() => throw NotInstalled.Core();
        public OdFloatArray normalCoordinate() => throw NotInstalled.Core();
        public OdUInt32Array triangulatedIndex() => throw NotInstalled.Core();
        public OdFloatArray textureCoordinate() => throw NotInstalled.Core();
        public List<OdPrcTessFace> faceTessellation() => throw NotInstalled.Core();
        public bool optimize() => throw NotInstalled.Core();
    }

    public class OdPrcFileStructureTessellation
    {
        public OdPrcBaseTessDataPtrArray tessellations() => throw NotInstalled.Core();
    }

    public class OdPrcFileStructureGlobals
    {
        public List<OdPrcObjectId> category1LineStyles() => throw NotInstalled.Core();
    }

    public class OdPrcFileStructureInternalData
    {
        public OdPrcObjectId getRootProductOccurrenceID() => throw NotInstalled.Core();
    }

    public class OdPrcFileStructureTree
    {
        public OdPrcFileStructureInternalData internalData() => throw NotInstalled.Core();
    }

    public class OdPrcFileStructure : OdRxObject
    {
        public OdPrcFileStructureTree fileStructureTree() => throw NotInstalled.Core();
        public OdPrcFileStructureTessellation fileStructureTessellation() => throw NotInstalled.Core();
        public OdPrcFileStructureGlobals fileStructureGlobals() => throw NotInstalled.Core();
        public void addObject(OdPrcBase obj) => throw NotInstalled.Core();
    }

    public class OdPrcCreateTopologyHelper
    {
        public static OdPrcFile createTopologyCommon() => throw NotInstalled.Core();
        public static OdPrcProductOccurrence createProductOccurrence(OdPrcFileStructure fileStructure, OdPrcProductOccurrence parent) => throw NotInstalled.Core();
        public static OdPrcPartDefinition createPartDefinition(OdPrcFileStructure fileStructure, OdPrcProductOccurrence productOccurrence) => throw NotInstalled.Core();
        /// <summary>
        /// Throws before partDefinition is touched, so the ref argument comes back unchanged.
        /// </summary>
        public static T createRepresentationItem<T>(OdPrcFileStructure fileStructure, ref OdPrcPartDefinition partDefinition) where T : OdPrcRepresentationItem => throw NotInstalled.Core();
        public static void createTopologyContext(OdPrcFileStructure fileStructure) => throw NotInstalled.Core();
    }

    public class OdCmTransparency
    {
        public void setAlpha(byte alpha) => throw NotInstalled.Core();
    }

    public class DrawingColorNode
    {
        public DrawingColorNode() => throw NotInstalled.Core();
        public OdCmEntityColor drawingColor;
        public OdCmTransparency transparency;
    }

    public class DrawingMaterialNode : DrawingColorNode
    {
        public OdDbStub pMaterial;
    }

    public class TriangleInfo
    {
        public enum TriangleType
        {
            TRIANGLE = 0,
            COLORED,
            TEXTURED
        }

        public TriangleInfo() => throw NotInstalled.Core();
        public TriangleInfo(System.IntPtr cPtr, bool cMemoryOwn) => throw NotInstalled.Core();

        public Od3Float p1;
        public Od3Float p2;
        public Od3Float p3;
        public OdCmEntityColor color;
        public byte alpha;
        public uint faceIdx;
        public OdDbStub materialID;

        public static System.Runtime.InteropServices.HandleRef getCPtr(TriangleInfo triangle) => throw NotInstalled.Core();
        public void Set_vtx_normal(OdGeVector3d n1, OdGeVector3d n2, OdGeVector3d n3) => throw NotInstalled.Core();
        public void Get_vtx_normal(OdGeVector3d n1, OdGeVector3d n2, OdGeVector3d n3) => throw NotInstalled.Core();
        public TriangleType getTriangleType() => throw NotInstalled.Core();
    }

    public class TriangleInfoColoredPoints : TriangleInfo
    {
        public TriangleInfoColoredPoints(System.IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { }
        public void GetRed(out byte r, out byte g, out byte b) => throw NotInstalled.Core();
        public void GetGreen(out byte r, out byte g, out byte b) => throw NotInstalled.Core();
        public void GetBlue(out byte r, out byte g, out byte b) => throw NotInstalled.Core();
    }

    public class TriangleInfoTextured : TriangleInfo
    {
        public TriangleInfoTextured(System.IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { }
        public OdDbStub materialLineStyleID;
        public void GetTexCoords(OdGePoint2d t1, OdGePoint2d t2, OdGePoint2d t3) => throw NotInstalled.Core();
    }

    public class TriangleInfoPtrArray : List<TriangleInfo>
    {
    }
}
