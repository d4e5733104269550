/*
 * SsoProfile holds the data of one station along an axis: an axis point, left and right edge
 * points with integer border type codes, and a thickness. It sorts by station and formats itself
 * for display lines. SsoSideDef is a read-only bundle of a triangulation vertex, a vertical flag
 * and the shape it belongs to.
 */
using System;
using System.Windows;
using valtenia;
using GeometrieManager;
using solsaBex;
using fennoNor;
using solbeNia;
using zalroRia;

namespace priteRia;

public class SsoProfile : IComparable<SsoProfile>
{
    /// <summary>
    /// Border type codes are cast to SsoPavementExport.BorderTypes for display; ToIntType yields 2
    /// for vertical and 1 otherwise.
    /// </summary>
    private int leftType = 1;

    private GeoPoint axisPoint;

    private GeoPoint3D leftPoint;

    private int rightType = 1;
    private GeoPoint3D rightPoint;
    private double station;
    private double thickness = 0.04;

    public double Station
    {
        // The read value is rounded to 3 decimals, while CompareTo uses the unrounded field.
        get => Math.Round(station, 3);
        set => station = value;
    }

    public GeoPoint AxisPoint
    {
        get => axisPoint;
        set => axisPoint = value;
    }

    public GeoPoint3D LeftPoint
    {
        get => leftPoint;
        set => leftPoint = value;
    }

    public GeoPoint3D RightPoint
    {
        get => rightPoint;
        set => rightPoint = value;
    }

    public double Thickness
    {
        // Stored and returned on different scales: the default 0.04 reads back as 4, and any value
        // set is read back multiplied by 100.
        get => thickness * 100d;
        set => thickness = value;
    }

    public int LeftType
    {
        get => leftType;
        set => leftType = value;
    }

    public int RightType
    {
        get => rightType;
        set => rightType = value;
    }

    /// <summary>
    /// Distance from the axis point, recomputed on each read.
    /// </summary>
    public double LeftWidth => GeoTool.Get().PointDistance(leftPoint, axisPoint);

    public double RightWidth => GeoTool.Get().PointDistance(rightPoint, axisPoint);

    public override string ToString() =>
        garvotorFormat.format(station, 2) + "; " + garvotorFormat.format(axisPoint.X, 2) + "; " +
        garvotorFormat.format(axisPoint.Y, 2);

    public string LeftName => garvotorFormat.format(station, 2) + "\t" + GetTypeMeaning(LeftType);

    public string RightName => garvotorFormat.format(station, 2) + "\t" + GetTypeMeaning(RightType);

    public static int ToIntType(bool isVertical) => isVertical ? 2 : 1;

    private string GetTypeMeaning(int borderType) =>
        ((SsoPavementExport.BorderTypes)borderType).GetDescription();

    /// <summary>
    /// Orders by station ascending; equal stations compare as 0, and a null argument throws.
    /// </summary>
    public int CompareTo(SsoProfile other)
    {
        var erg = 0;
        if (station < other.station)
        {
            erg = -1;
        }
        else if (station > other.station)
        {
            erg = 1;
        }

        return erg;
    }
}

public class SsoSideDef(constrainedTriangulationVertex vertex, bool isVertical, PavementSideShape parentShape)
{
    public bool IsVertical { get; } = isVertical;

    public constrainedTriangulationVertex Vertex { get; } = vertex;

    public PavementSideShape ParentShape { get; } = parentShape;
}
