// Stand-in for the ODA Teigha SDK (Teigha.DatabaseServices): the enumerations the code names.
namespace Teigha.DatabaseServices
{
    public enum OpenMode
    {
        ForRead = 0,
        ForWrite = 1
    }

    public enum SaveType
    {
        Dwg = 0,
        Dxf = 1
    }

    public enum DwgVersion
    {
        AC1015 = 23
    }

    public enum FileOpenMode
    {
        OpenForReadAndAllShare = 3
    }

    public enum UnitsValue
    {
        Meters = 6
    }

    public enum MeasurementValue
    {
        English = 0,
        Metric = 1
    }

    public enum ObjectSnapModes
    {
        ModeEnd = 1,
        ModeMid = 2,
        ModeCen = 3,
        ModeNode = 4,
        ModeQuad = 5,
        ModeIntersec = 6,
        ModeIns = 7,
        ModePerp = 8,
        ModeTan = 9,
        ModeNear = 10,
        ModeApint = 11,
        ModeStart = 13
    }

    public enum AttachmentPoint
    {
        TopLeft = 1,
        TopCenter = 2,
        TopRight = 3,
        MiddleLeft = 4,
        MiddleCenter = 5,
        MiddleRight = 6,
        BottomLeft = 7,
        BottomCenter = 8,
        BottomRight = 9,
        BaseLeft = 10,
        BaseCenter = 11,
        BaseRight = 12,
        BaseAlign = 13,
        BottomAlign = 14,
        MiddleAlign = 15,
        TopAlign = 16,
        BaseFit = 17,
        BottomFit = 18,
        MiddleFit = 19,
        TopFit = 20,
        BaseMid = 21,
        BottomMid = 22,
        MiddleMid = 23,
        TopMid = 24
    }

    /// <summary>
    /// This stub names only TextLeft, while the SDK's enum also has the centre, right, aligned,
    /// middle and fit modes, so any of those values is an unnamed member here.
    /// </summary>
    public enum TextHorizontalMode
    {
        TextLeft = 0
    }

    public enum TextVerticalMode
    {
        TextBase = 0
    }

    public enum Vertex3dType
    {
        SimpleVertex = 0,
        ControlVertex = 1,
        FitVertex = 2
    }

    public enum HatchLoopTypes
    {
        External = 1,
        Polyline = 2
    }

    public enum HatchStyle
    {
        Normal = 0
    }

    public enum HatchPatternType
    {
        PreDefined = 1
    }

    public enum FormatOption
    {
        FormatOptionNone = 0
    }
}
