/*
 * Converts Gauss-Krüger coordinates on the Bessel ellipsoid into UTM coordinates on the WGS84/ETRS
 * ellipsoid. Transform runs five steps in a fixed order, each feeding its out values to the next:
 * grid to geographic latitude and longitude, geographic to earth-centred cartesian, a
 * seven-parameter shift to the target datum, cartesian back to geographic, and finally the UTM
 * projection. Angles travel between the steps in degrees; rho converts them to radians wherever a
 * trigonometric call needs it. The datum shift reads its parameters from the AllParams singleton
 * by index, so that list must already be filled.
 */
using mitavia;
using System;
using System.Linq;

namespace mitavia
{
    public class GKtoUTM
    {
        /// <summary>
        /// Lazily created shared instance; the class keeps no other state, so separate instances
        /// behave the same.
        /// </summary>
        private static GKtoUTM instance = null;
        public GKtoUTM()
        {

        }
        public static GKtoUTM _Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new GKtoUTM();
                }
                return GKtoUTM.instance;

            }
        }

        /// <summary>
        /// hoch and rechts are the Gauss-Krüger northing and easting, and NN is the height added to
        /// the ellipsoid. Bezugsmeridian is the UTM central meridian in degrees, chosen by the
        /// caller rather than derived. paramIndex must be a valid index into
        /// AllParams._Instance._ParamList, otherwise the list indexer throws.
        /// </summary>
        public void Transform(double hoch, double rechts, double NN, double Bezugsmeridian, out double north, out double east, out double H, out double UTMZone,Int32 paramIndex)
        {

            double wxOut = 0;

            double wyOut = 0;

            double wzOut = 0;
            // Degrees per radian; dividing a degree value by rho gives radians, and multiplying by
            // rho converts back.
            double rho = 57.29577951308232;

            double B = 0;
            double L= 0;
           

            // Step 1 gives Bessel latitude B and longitude L in degrees; step 2 then turns them
            // and NN into cartesian metres.
            getEllipsoidDHDNCoord(hoch, rechts, rho, out B, out L);

            getKartesischDHDNCoord(B, L, NN, rho, out wxOut, out wyOut, out wzOut);

            double[] wm = new double[3];
            wm[0] = wxOut;
            wm[1] = wyOut;
            wm[2] = wzOut;
            // The datum shift needs the cartesian vector as an array because it multiplies it by
            // the rotation matrix.
            getKartesischETRSCoord(wm, rho, out wxOut, out wyOut, out wzOut, paramIndex);
            B = 0;
            L = 0;
            H = 0;
            getEllipsoidETRSCoord(wxOut, wyOut, wzOut, rho, out B, out L, out H);

            north = 0;
            east = 0;

            // UTMZone is computed from Bezugsmeridian alone, not from the longitude returned by
            // step 4.
            getUTMCoord(B, L, Bezugsmeridian, rho, out north, out east, out UTMZone);
        }

        /// <summary>
        /// Inverse Gauss-Krüger series on the Bessel axes, returning B and L in degrees.
        /// </summary>
        public void getEllipsoidDHDNCoord(double hoch, double rechts, double rho, out double B, out double L)
        {
            //'Gauss-Krüger_nach_Geographisch transformieren
            double ra = 6377397.155;
            double rb = 6356078.963;

            double m0 = 1;
//Meridianstreifennummer
            double Meridianstreifen = ((rechts - (Rest(rechts / 1000000, 1) * 1000000)) / 1000000) * 3;
            // Meridianstreifen is the millions digit of rechts times 3, giving the central
            // meridian in degrees; bz is the offset from that meridian minus the 500 km false
            // easting, in units of 100 km. For example rechts = 4468000 gives Rest(4.468, 1) =
            // 0.468, so the central meridian is 4 * 3 = 12 and bz = (4468000 - 4000000 - 500000) /
            // 100000 = -0.32.
            double bz = (((rechts - (Meridianstreifen / 3) * 1000000) - 500000) / 100000);

            // eQ and ea are the first and second squared eccentricities; cMer is the polar radius
            // of curvature a²/b.
            double eQ = (Math.Pow(ra, 2) - Math.Pow(rb, 2)) / Math.Pow(ra, 2);
            double ea = (Math.Pow(ra, 2) - Math.Pow(rb, 2)) / Math.Pow(rb, 2);
            double cMer = Math.Pow(ra, 2) / rb;
            // A is the meridian arc length per degree of latitude, so hoch / A is a first latitude
            // estimate in degrees.
            double A = cMer / rho * (1 - (ea * 0.75) + (ea * ea * 0.703125) - (ea * ea * ea * 0.68359375) + (ea * ea * ea * ea * 0.67291259765625));
            double B2 = rho * ((0.375 * ea) - (0.1875 * ea * ea) + (0.10400390625 * ea * ea * ea));
            double C = rho * ((0.08203125 * ea * ea) - (0.08203125 * ea * ea * ea));
            double D = rho * (0.024576822916666668 * ea * ea * ea);

            double hoch1 = (hoch / m0) / A;


            // Bf is the footpoint latitude: the estimate corrected by the sine series for the
            // meridian arc.
            double Bf = hoch1 + B2 * Math.Sin(2 * hoch1 / rho) + C * Math.Sin(4 * hoch1 / rho) +
               D * Math.Sin(6 * hoch1 / rho);

            double n2 =  ea * Math.Pow(Math.Cos(Bf / rho),2);
            
            // N is divided by 100000 so that it is in the same 100 km units as bz, which keeps the
            // powers in the series below consistent.
            double N = cMer / Math.Sqrt(1 + n2)/100000 ;

            double b = -rho / (2 * Math.Pow(m0,2) * Math.Pow(N,2)) * Math.Tan(Bf / rho) * (1 + n2);
            double c = rho / (24 * Math.Pow(m0,4) * Math.Pow(N,4)) * Math.Tan(Bf / rho) *
                (5 + (3 * Math.Pow( Math.Tan(Bf / rho),2)) + (6 * n2 * (1 - Math.Pow(Math.Tan(Bf / rho),2))));
            double e = -rho / (720 * Math.Pow(m0,6) * Math.Pow(N,6)) * Math.Tan(Bf / rho) * (61 + (90 * Math.Pow(Math.Tan(Bf / rho),2)) +
                       (45 * Math.Pow(Math.Tan(Bf / rho),4)));
            // The latitude correction uses even powers of bz and the longitude correction odd
            // powers, so on the central meridian (bz = 0) the result is B = Bf and L =
            // Meridianstreifen.
            double af = Math.Pow(bz,2) * b;
            double bf = Math.Pow(bz,4) * c;
            double cf = Math.Pow(bz,6) * e;
            double df = af + bf + cf;
            double B4 = Bf + df;
            double K1 = rho / (m0 * N * Math.Cos(Bf / rho));
            double f = -rho / (6 * Math.Pow(m0,3) * Math.Pow(N,3) * Math.Cos(Bf / rho)) * (1 + 2 * Math.Pow(Math.Tan(Bf / rho),2) + n2);
            double g = rho / (120 * Math.Pow(m0,5) * Math.Pow(N,5) * Math.Cos(Bf / rho)) * (5 + 28 * Math.Pow(Math.Tan(Bf / rho),2) + 24 * Math.Pow(Math.Tan(Bf / rho),4));
            double h = bz * K1;
            double ff = Math.Pow(bz,3) * f;
            double gf = Math.Pow(bz,5) * g;
            double hf = h + ff + gf;
            double L1 = Meridianstreifen + hf;

            B= B4;
            L = L1;
        }



        /// <summary>
        /// Geodetic to earth-centred cartesian on the Bessel axes, with NN as the height above the
        /// ellipsoid.
        /// </summary>
        public void getKartesischDHDNCoord(double B, double L, double NN, double rho, out double wx, out double wy, out double wz)
        {

            double ra = 6377397.155;
            double rb = 6356078.963;


            double eQ = (Math.Pow(ra, 2) - Math.Pow(rb, 2)) / Math.Pow(ra, 2);
            double ea = (Math.Pow(ra, 2) - Math.Pow(rb, 2)) / Math.Pow(rb, 2);
            double cMer = Math.Pow(ra, 2) / rb;
            // n is the prime-vertical radius of curvature at latitude B.
            double n =  ra / Math.Sqrt(1 - eQ * (Math.Pow(Math.Sin(B / rho),2)));
            wx = (n + NN) * Math.Cos(B / rho) * Math.Cos(L / rho);
            wy = (n + NN) * Math.Cos(B / rho) * Math.Sin(L / rho);
            // The z axis uses n * (1 - eQ) because the meridian section is flattened towards the
            // poles.
            wz = ((n * (1 - eQ) + NN)) * Math.Sin(B / rho);

        }

        /// <summary>
        /// Cartesian to geodetic on the target axes using Bowring's closed form; B and L are
        /// returned in degrees, and H in metres above that ellipsoid.
        /// </summary>
        public void getEllipsoidETRSCoord(double vx, double vy, double vz, double rho, out double B, out double L, out double H)
        {

            double ra = 6378137;
            double rb = 6356752.3142;

            double eQ = (Math.Pow(ra, 2) - Math.Pow(rb, 2)) / Math.Pow(ra, 2);
            double ea = (Math.Pow(ra, 2) - Math.Pow(rb, 2)) / Math.Pow(rb, 2);
            double cMer = Math.Pow(ra, 2) / rb;

            double p = Math.Sqrt(Math.Pow(vx, 2) + Math.Pow(vy, 2));
            double teta = Math.Atan(vz * ra / (p * rb));

            B = Math.Atan((vz + ea * rb * Math.Pow(Math.Sin(teta),3)) / (p - eQ * ra * Math.Pow(Math.Cos(teta),3))) * rho;
            // Math.Atan returns values in (-π/2, π/2), so L comes out between -90 and 90 degrees.
            L= Math.Atan(vy / vx) * rho;

            double v = ra / Math.Sqrt(1- eQ *Math.Pow(Math.Sin(B/rho),2));
            // H is the distance along the normal, p / cos B, minus the prime-vertical radius v at
            // the computed latitude.
            H = p / Math.Cos(B / rho) - v;
        }

        /// <summary>
        /// Seven-parameter shift of the cartesian vector wm, using entry paramIndex of the shared
        /// list; the list entry is read and never modified.
        /// </summary>
        public void getKartesischETRSCoord(double[] wm, double rho, out double vx, out double vy, out double vz, Int32 paramIndex) {
            //' Umkehrch, der BESSEL-Gitter Caucht zu WGS84
            transformParam t = new transformParam();
            transformParam tb = mitavia.AllParams._Instance._ParamList[paramIndex];
            t.dx = tb.dx;
            t.dy = tb.dy;
            t.dz = tb.dz;
            // Dividing by 3600 turns arc seconds into degrees, and dividing by rho turns degrees
            // into radians.
            t.ex = tb.ex / (3600 * rho);
            t.ey = tb.ey / (3600 * rho);
            t.ez = tb.ez / (3600 * rho);
            // Scale from parts per million to a factor: m = 6.7 gives 1.0000067.
            t.m = (tb.m / Math.Pow(10, 6)) + 1;
            
            // Small-angle rotation matrix: ones on the diagonal and the rotation angles, in
            // radians, with alternating signs off it.
            double  [,] dm = new double [3,3];
            dm[0,0] = 1;
            dm[0,1]= t.ez;
            dm[0,2]= t.ey * -1;
            dm[1,0]= t.ez * -1;
            dm[1,1]= 1;
            dm[1,2]= t.ex;
            dm[2,0]= t.ey;
            dm[2,1]= t.ex * -1;
            dm[2,2]= 1;

            double[] res = MMulti(dm, wm);

            // The order is rotate, then scale, then add the translation; the translation itself is
            // not scaled.
            res[0] = res[0] * t.m;
            res[1] = res[1] * t.m;
            res[2] = res[2] * t.m; 

         //Zurückrechnung der Grundwerte durch Subtrahieren vom Ergebnis x/y/z Vektors
            vx = res[0] + t.dx;
            vy = res[1] + t.dy;
            vz = res[2] + t.dz;


        }
        /// <summary>
        /// Multiplies a 3×3 matrix by a three-element vector into a new array; only indices 0 to 2
        /// are read.
        /// </summary>
        public double[] MMulti(double[,] dm, double[] pm)
        {
            
            return new double[]{(dm[0, 0] * pm[0] + dm[0,1] * pm[1] + dm[0, 2] * pm[2]),
                (dm[1, 0] * pm[0] + dm[1, 1] * pm[1] + dm[1, 2] * pm[2]),
                (dm[2, 0] * pm[0] + dm[2, 1] * pm[1] + dm[2, 2] * pm[2])};

        }

        /// <summary>
        /// Transverse Mercator series on the target axes; B and L are in degrees, and deltaL is the
        /// longitude offset from Bezugsmeridian.
        /// </summary>
        public void getUTMCoord(double B, double L, double Bezugsmeridian, double rho, out double north, out double east, out double UTMZone)
        {
            double deltaL = L - Bezugsmeridian;

            // Zone from the central meridian: 9 gives (9 + 3) / 6 + 30 = 32, and 15 gives 33.
            UTMZone = Math.Round( ((Bezugsmeridian + 3) / 6) + 30);

            double ra = 6378137; // 	(ra: Große Halbachse des Ellipsoiden .Bessel 6377397.155 WGS84 6378137)
            double rb = 6356752.3142;// (rb: Kleine Halbachse des Ellipsoiden .Bessel 6356078.963 WGS84 6356752.3142)
            // UTM scale factor on the central meridian.
            double m0 = 0.9996;
           //' (eQ:  quadratische numerische Exsentrizität)

            double eQ = (Math.Pow(ra, 2) - Math.Pow(rb, 2)) / Math.Pow(ra, 2);
            double ea = (Math.Pow(ra, 2) - Math.Pow(rb, 2)) / Math.Pow(rb, 2);
            double cMer = Math.Pow(ra, 2) / rb;

            // Nx is the meridian arc length per degree; with A1, B4 and D it builds MB, the arc
            // length from the equator to B, in metres.
            double Nx = cMer / rho * (1 - (3.0 / 4 * ea) + (45.0 / 64 * ea * ea) - (175.0 / 256 * ea * ea * ea) + (11025.0 / 16384 * ea * ea * ea * ea)); // Konstanten Berechnung für die Meridianbogenlänge
            double A1 = cMer * ((-3.0 / 8 * ea) + (15.0 / 32 * ea * ea) - (525.0 / 1024 * ea * ea * ea) + (2205.0 / 4096 * ea * ea * ea * ea)); // Konstanten Berechnung für die Meridianbogenlänge
            double B4 = cMer * ((15.0 / 256 * ea * ea) - (105.0 / 1024 * ea * ea * ea) + (2205.0 / 16384 * ea * ea * ea * ea));               // Konstanten Berechnung für die Meridianbogenlänge
            double D = cMer * (-35.0 / 3072 * ea * ea * ea + 105.0 / 4096 * ea * ea * ea * ea); // Konstanten Berechnung für die Meridianbogenlänge

            // n2 is the second eccentricity term at B, and N the prime-vertical radius written
            // through cMer.
            double n2 =  ea * Math.Pow(Math.Cos(B/ rho),2);
            double N = cMer / Math.Sqrt(1 + n2);

// Meridianbogenlänge

double MB = Nx * B + A1 * Math.Sin(2 * B/ rho) + B4 * Math.Sin(4 * B/ rho) + 
        D * Math.Sin(6 * B / rho);



//Easting-Berechnung



double K1 = m0 / rho * N * Math.Cos(B/ rho);  // Konstanten Berechnung für Easting
// The easting is a series in odd powers of deltaL; because deltaL is in degrees, each coefficient
// carries the matching power of rho.
double K2 = m0 / (6 * Math.Pow(rho, 3)) * N * Math.Pow(Math.Cos(B / rho), 3) * (1 - Math.Pow(Math.Tan(B / rho), 2) + n2);    // Konstanten Berechnung für Easting
double K3 = m0 / (120 * Math.Pow(rho, 5)) * N * Math.Pow(Math.Cos(B / rho), 5) * (5 - 18 * Math.Pow(Math.Tan(B / rho), 2) + Math.Pow(Math.Tan(B / rho), 4) + n2 * (14 - (58 * Math.Pow(Math.Tan(B/ rho),2))));  // Konstanten Berechnung für Easting



double bf = K1 * deltaL;
double cf = K2 * Math.Pow(deltaL, 3);
double df = K3 * Math.Pow(deltaL, 5);

double Easting = bf + cf + df;


// Northing-Berechnung

double L1 = MB * m0;
// The northing adds even powers of deltaL to the scaled arc length; no false northing is added.
double Km1 = m0 / (2 * Math.Pow(rho, 2)) * N * Math.Pow(Math.Cos(B / rho), 2) * Math.Tan(B / rho);
double Km2 = m0 / (24 * Math.Pow(rho, 4)) * N * Math.Pow(Math.Cos(B / rho), 4) * Math.Tan(B / rho) * (5 - Math.Pow(Math.Tan(B / rho), 2) + 9 * n2);
double Km3 = m0 / (720 * Math.Pow(rho, 6)) * N * Math.Pow(Math.Cos(B / rho), 6) * Math.Tan(B / rho) * (61 - 58 * Math.Pow(Math.Tan(B / rho), 2) + Math.Pow(Math.Tan(B / rho), 4));

double M1 = L1;
double M2 = Km1 * Math.Pow(deltaL, 2);
double M3 = Km2 * Math.Pow(deltaL, 4);
double M4 = Km3 * Math.Pow(deltaL, 6);
double Northing = M1 + M2 + M3 + M4;


//Koordinaten UTM
north = Northing;
// A false easting of 500000 m keeps easting positive west of the central meridian.
east = Easting + 500000;


        // The zone number is prefixed by joining the two values as text and parsing the result:
        // zone 32 and east 512345.6 give 32512345.6. Both calls use the current culture.
        east = Convert.ToDouble(UTMZone.ToString() + east.ToString());
        }
        /// <summary>
        /// Remainder of x/y, found by truncating x/y to its integer part.
        /// The result is the same under any culture. Returns NaN when y is 0.
        /// </summary>
        public double Rest(double x, double y)
        {
            if (y == 0)
            { return Double.NaN; }
            else
            {
                double h = x / y;
                h = Math.Truncate(h);
                // The remainder keeps the sign of x: Rest(3.5, 1) is 0.5 and Rest(-3.5, 1) is
                // -0.5.
                double rest = x - (h * y);
                if( rest == 0) {
                    bool negative = x.ToString().Contains('-');

                // Returns plain 0 even when rest is negative zero.
                return 0;
                }
                else
                {

                    return rest;

                }

            }
        }
    }
        

     
    }
