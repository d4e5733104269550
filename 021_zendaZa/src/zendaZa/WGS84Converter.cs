/*
 * Converts points from WGS84 geographic coordinates into the project's coordinate system using
 * DotSpatial. A converter holds the source projection (EPSG 4326) and the target projection.
 * GetProjectDefault builds a converter from the project's EPSG code, after the coordinate system
 * assistant may substitute the code and sets an east offset. Both Project overloads reproject in
 * place and then add that offset to X.
 */
using System;
using System.Collections.Generic;
using DotSpatial.Projections;
using WelvaNix;
using solsaBex;

namespace zendaZa;

public sealed class WGS84Converter
{
    private readonly ProjectionInfo _projectionProject;
    private readonly ProjectionInfo _projectionWorld;
    /// <summary>
    /// This field is static, so all converters share it. Each GetProjectDefault call overwrites it,
    /// and every instance adds the latest value.
    /// </summary>
    public static double _offsetEast = 0.0;


    public WGS84Converter(int epsg)
    {
        try
        {
            _projectionProject = ProjectionInfo.FromEpsgCode(epsg);
        }
        catch
        {
            throw;
        }

        _projectionWorld = ProjectionInfo.FromEpsgCode(4326);
    }

    public static WGS84Converter GetProjectDefault()
    {
        // A missing or non-numeric EPSG code yields null instead of a converter.
        if (!int.TryParse(Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen.EPSG, out int epsg))
        {
            return null;
        }
        epsg = Garvotor_coordSysAssistent.SubstitudeEPSG(epsg, out WGS84Converter._offsetEast);

        
        return new WGS84Converter(epsg);
    }

    public void Project(InterfacePointBase point)
    {
        double[] p2 = new double[2] { point.X, point.Y };

        // Reprojects from _projectionWorld to _projectionProject. X is longitude and Y is latitude
        // on input, and the empty array means there are no Z values.
        Reproject.ReprojectPoints(p2, Array.Empty<double>(), _projectionWorld, _projectionProject, 0, 1);

        point.X = p2[0] + _offsetEast;
        point.Y = p2[1];
    }

    public void Project(IReadOnlyList<InterfacePointBase> points)
    {
        // Coordinates are interleaved: points p0 and p1 become [x0, y0, x1, y1]. The last argument
        // tells ReprojectPoints how many points to convert.
        double[] p2 = new double[points.Count * 2];

        for (int i = 0; i < points.Count; i++)
        {
            p2[i * 2] = points[i].X;
            p2[i * 2 + 1] = points[i].Y;
        }

        Reproject.ReprojectPoints(p2, Array.Empty<double>(), _projectionWorld, _projectionProject, 0, points.Count);

        for (int i = 0; i < points.Count; i++)
        {
            points[i].X = p2[i * 2] + _offsetEast;
            points[i].Y = p2[i * 2 + 1];
        }
    }
}
