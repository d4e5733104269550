// Stand-in for DotSpatial.Projections: coordinate systems by EPSG code and the reprojection of point arrays,
// handing the work on to ProjNET. The systems are given as WKT: geographic WGS 84 and the transverse Mercator
// systems used in Germany (ETRS89 / UTM, WGS 84 / UTM, DHDN and Pulkovo 1942(83) Gauss-Krüger); any other code
// throws.
using System;
using System.Globalization;
using ProjNet.CoordinateSystems;

namespace DotSpatial.Projections
{
    public class ProjectionInfo
    {
        private const string Wgs84Datum = "DATUM[\"WGS_1984\",SPHEROID[\"WGS 84\",6378137,298.257223563],TOWGS84[0,0,0,0,0,0,0]]";
        private const string Etrs89Datum = "DATUM[\"European_Terrestrial_Reference_System_1989\",SPHEROID[\"GRS 1980\",6378137,298.257222101],TOWGS84[0,0,0,0,0,0,0]]";
        private const string DhdnDatum = "DATUM[\"Deutsches_Hauptdreiecksnetz\",SPHEROID[\"Bessel 1841\",6377397.155,299.1528128],TOWGS84[598.1,73.7,418.2,0.202,0.045,-2.455,6.7]]";
        private const string Pulkovo83Datum = "DATUM[\"Pulkovo_1942_83\",SPHEROID[\"Krassowsky 1940\",6378245,298.3],TOWGS84[24,-123,-94,0.02,-0.25,-0.13,1.1]]";

        private ProjectionInfo(CoordinateSystem coordinateSystem)
        {
            CoordinateSystem = coordinateSystem;
        }

        internal CoordinateSystem CoordinateSystem { get; }

        /// <summary>
        /// Only the geographic WGS 84 code and the transverse Mercator codes matched in Wkt are
        /// known here, and any other code throws ArgumentOutOfRangeException; DotSpatial itself
        /// reads definitions for thousands of EPSG codes from its built-in table.
        /// </summary>
        public static ProjectionInfo FromEpsgCode(int epsg)
        {
            string wkt = Wkt(epsg);
            if (wkt == null)
                throw new ArgumentOutOfRangeException(nameof(epsg), epsg, "This EPSG code is not known.");
            return new ProjectionInfo(new CoordinateSystemFactory().CreateFromWkt(wkt));
        }

        private static string Wkt(int epsg)
        {
            if (epsg == 4326)
                return Geographic("WGS 84", Wgs84Datum);
            if (epsg >= 25828 && epsg <= 25838)
                return TransverseMercator("ETRS89 / UTM zone " + (epsg - 25800) + "N", Etrs89Datum, 6 * (epsg - 25800) - 183, 0.9996, 500000);
            if (epsg >= 32628 && epsg <= 32638)
                return TransverseMercator("WGS 84 / UTM zone " + (epsg - 32600) + "N", Wgs84Datum, 6 * (epsg - 32600) - 183, 0.9996, 500000);
            if (epsg == 4647)
                return TransverseMercator("ETRS89 / UTM zone 32N (zE-N)", Etrs89Datum, 9, 0.9996, 32500000);
            if (epsg == 5650)
                return TransverseMercator("ETRS89 / UTM zone 33N (zE-N)", Etrs89Datum, 15, 0.9996, 33500000);
            if (epsg >= 31466 && epsg <= 31469)
            {
                int zone = epsg - 31464;
                return TransverseMercator("DHDN / 3-degree Gauss-Kruger zone " + zone, DhdnDatum, 3 * zone, 1, zone * 1000000 + 500000);
            }
            if (epsg >= 2398 && epsg <= 2399)
            {
                int zone = epsg - 2395;
                return TransverseMercator("Pulkovo 1942(83) / 3-degree Gauss-Kruger zone " + zone, Pulkovo83Datum, 3 * zone, 1, zone * 1000000 + 500000);
            }
            return null;
        }

        private static string Geographic(string name, string datum)
        {
            return "GEOGCS[\"" + name + "\"," + datum + ",PRIMEM[\"Greenwich\",0],UNIT[\"degree\",0.0174532925199433]]";
        }

        private static string TransverseMercator(string name, string datum, double centralMeridian, double scale, double falseEasting)
        {
            return string.Format(CultureInfo.InvariantCulture,
                "PROJCS[\"{0}\",{1},PROJECTION[\"Transverse_Mercator\"],PARAMETER[\"latitude_of_origin\",0],PARAMETER[\"central_meridian\",{2}],"
                + "PARAMETER[\"scale_factor\",{3}],PARAMETER[\"false_easting\",{4}],PARAMETER[\"false_northing\",0],UNIT[\"metre\",1]]",
                name, Geographic(name.Split('/')[0].Trim(), datum), centralMeridian, scale, falseEasting);
        }
    }
}
