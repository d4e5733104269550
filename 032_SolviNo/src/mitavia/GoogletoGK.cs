using mitavia;
using System;

namespace mitavia
{
    /// <summary>
    /// Reverse path, from WGS84 latitude and longitude in degrees to Gauss-Krüger on Bessel.
    /// </summary>
    public class GoogleToGK
    {
        private static GoogleToGK instance = null;
        public GoogleToGK()
        {
            
        }
        
        public static GoogleToGK _Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new GoogleToGK();
                }
                return GoogleToGK.instance;

            }
        }

        /// <summary>
        /// north and east are latitude and longitude in degrees, and NN is the ellipsoidal height
        /// in metres. The Cartesian conversion, inverse shift, Bessel latitude and longitude, and
        /// GK steps must run in this order.
        /// </summary>
        public void Transform(double north, double east, double NN, out double rechts, out double hoch, out double H, Int32 paramindex) {
            

            double wxOut = 0;

            double wyOut = 0;
            
            double wzOut = 0;

          

            getWGS84Coord(north, east, NN, out wxOut, out wyOut, out wzOut);

            double[] wm = new double[3];
            wm[0] = wxOut;
            wm[1] = wyOut;
            wm[2] = wzOut;
            getBesselCoord(wm, out wxOut, out wyOut, out wzOut,paramindex);
            double B = 0;
            double L = 0;
            H = 0;
            getETRF89Angles(wxOut, wyOut, wzOut, out B, out L,out H);

            rechts = 0;
            hoch = 0;

            getGK(B, L, H, out rechts, out hoch);
        
        }


        public void getWGS84Coord(double north, double east, double NN, out double wx, out double wy, out double wz)
        {
            wx = 0;
            wy = 0;
            wz = 0;

            //' Ausmaße des Referenzellipsoiden. Der WGS84-Referenzellipsoid ist eindeutig definiert durch die halbe große Halbachse a  und die dimensionslose Größe f. Daher wird die große Halbachse ra und das inverse
            //'der geometrischen Abflachung rf des Referenzellipsoiden FORMVAS ermittelt.
            double ra = 6378137;
            double rb = 6356752.314;

            //Berechnung der numerischen linearen Exentrizität des Referenzellipsoiden
            double eq = (Math.Pow(ra, 2) - Math.Pow(rb, 2)) / Math.Pow(ra, 2);

            //Numerische Breitengradkomponente des Rechtssystems ermitteln
            double B1 = Math.Pow(Math.Sin((north / 180 * Math.PI)),2);

            //Querkrümmungshalbmesser ermitteln
            double n1 = ra / Math.Sqrt(1 - eq * B1);

            //kartesische x-Komponente der Höhenkurvenlinie erstellen
            wx = (n1 + NN) * Math.Cos((north / 180 * Math.PI)) * Math.Cos((east / 180 * Math.PI));

            //kartesische y-Komponente der Höhenkurvenlinie erstllen
            wy = (n1 + NN) * Math.Cos((north / 180 * Math.PI)) * Math.Sin((east / 180 * Math.PI));

            //kartesische z-Komponente der Höhenkurve erstellen
            wz = ((n1 * Math.Pow(rb,2) / Math.Pow(ra,2) + NN) * Math.Sin((north / 180 * Math.PI)));

        }

        public void getBesselCoord(double[] wm, out double vx, out double vy, out double vz, Int32 paramIndex)
        {
            vx = 0;
            vy = 0;
            vz = 0;
            //' Transformations-Parameter erstellen und auf die richtige Einheit setzen.
            transformParam t = new transformParam();
            transformParam paramlist = mitavia.AllParams._Instance._ParamList[paramIndex];
            // Benuteranpassung durch * -1  ---_--- alias Rückrechnung
            t.ex = (-1) * paramlist.ex * Math.PI / 180 / 3600; //' Winkel in Sekunden muss in Bogenmaß umgerechnet werden
            t.ey = (-1) * paramlist.ey * Math.PI / 180 / 3600;
            t.ez = (-1) * paramlist.ez * Math.PI / 180 / 3600;
            t.m = (-1) * paramlist.m * (Math.Pow(10,-6)) + 1; //' Der Skalierungsfaktor ist relativ den der Einheit 1.00000000, daher muss er als dimensionslose Größe benannt werden.


            //' Erstellen einer 3x3 Matrix.
            double[,] matr = new double[3,3];
            matr[0, 0] = 1;
            matr[0, 1] = t.ez;
            matr[0, 2] = (t.ey) * -1;
            matr[1, 0] = t.ez * -1;
            matr[1, 1] = 1;
            matr[1, 2] = t.ex ;
            matr[2, 0] = t.ey;
            matr[2, 1] = (t.ex) * -1;
            matr[2, 2] = 1;

            double[] tr = new double[3];
            // The translation vector is negated, then rotated and scaled, so it is applied in the
            // rotated frame rather than added as stored.
            tr[0] = (-1) * paramlist.dx;
            tr[1] = (-1) * paramlist.dy;
            tr[2] = (-1) * paramlist.dz;
            // Ersetllung des dritten Vektors d
            double[] betrag = MMulti(matr, tr);

        // Berechnung 1. Multiplikation Matrix * Vektor, wobei t(d) das Ergebnis der Matrix * Vektor
            t.dx = betrag[0] * t.m;
            t.dy = betrag[1] * t.m;
            t.dz = betrag[2] * t.m;

        // Berechnung 2. Multiplikation Matrix * Vektor
            double[] res = MMulti(matr, wm);

            res[0] = res[0] * t.m;
            res[1] = res[1] * t.m;
            res[2] = res[2] * t.m; 


        //Zurückrechnung der Grundwerte durch Subtrahieren vom Ergebnis x/y/z Vektors
            vx = res[0] + t.dx;
            vy = res[1] + t.dy;
            vz = res[2] + t.dz;
        }

        public void getETRF89Angles(double vx, double vy, double vz, out double B, out double L, out double H)
        {
        
            B = 0;
            L = 0;
            H = 0;

            // Halbachsen des Ellipsoids
            double ra=0;
            double rb=0;
            //numerische Exzentrizität
            double eQ=0;
            getBesselParam(out ra, out rb, out eQ);


            //Werkzeug für die Umrechnung
            double a = Math.Sqrt(Math.Pow(vx,2) + Math.Pow(vy,2));
            double tetha = Math.Atan((vz * ra) / (a * rb));

            //Breite des Rechtssystems im Raum erstellen
            double Br2= Math.Atan((vz + (eQ * (Math.Pow(ra,2) / rb)) * Math.Pow(Math.Sin(tetha),3))
                                             / (a - eQ * ra * Math.Pow(Math.Cos(tetha),3)));
            //Länge des Rechtssystems im Raum erstellen
            double La2= Math.Atan(vy / vx);
            // Höhenkurvenradius des Ellipsoidens erstellen

            double nHq = ra / Math.Sqrt(1 - eQ * Math.Pow(Math.Sin(Br2),2));

        // Höhe erstellen
            H = (a / Math.Cos(Br2)) - nHq;
        // Umrechnung des Bogenmaßes in Grad
            
            B = Br2 * (180 / Math.PI);
            L= La2 * (180 / Math.PI);
        

        }

        public void getGK(double B, double L, double H, out double rechts, out double hoch)
        {
            rechts = 0;
            hoch = 0;

            double ra=0;
            double rb=0;
            double eQ=0;
            getBesselParam(out ra, out rb, out eQ);
         
            double n = (ra - rb) / (ra + rb);
        

            double r1 = (ra + rb) / 2 * (1 + Math.Pow(n,2) / 4 + Math.Pow(n,4) / 64);
            double r2 = -1.5 * n + 9.0 / 16 * Math.Pow(n,3) - 3.0 / 32 * Math.Pow(n,5);
            double r3 = 15.0 / 16 * Math.Pow(n,2) - 15.0 / 32  * Math.Pow(n,4);
            double r4 = -35.0 / 48 * Math.Pow(n,3) + 105.0 / 256 * Math.Pow(n,5);
            double r5 = 315.0 / 512 * Math.Pow(n,4);
            //'Breitenlänge 

            double M = 0;
        // Bemessungen
            if (Math.Abs(L - 6) < 1.5) {
                M = 6;
                    }
            else if (Math.Abs(L - 9) < 1.5)
            {
                M = 9;
            }
            else if (Math.Abs(L-12) < 1.5) {
                M = 12;
            }
            else
            {
                M = 15;
        }

// Umrechnung Längeungsdifferenz von DMS in Grad und dann in Bogenmaß
	    
        
            double RV = (L - M) * Math.PI / 180;
// Umwandlung Bogenmaß von B
            double BM = B / 180 * Math.PI;

// erweiterte Parameter sowie ihre Berechnung
        double v =ra / Math.Sqrt(1 - eQ * Math.Pow(Math.Sin(BM),2));

        // n2 is already the square root of the usual η², so it is squared again in the terms
        // below.
        double n2 =  Math.Sqrt(Math.Pow(ra,2) / Math.Pow(rb,2) * eQ * Math.Pow(Math.Cos(BM),2));
        double t =  Math.Tan(BM);
        


// Berechnung Nord (Höhe)  Berechnung Ost (Rechtswert)
double Nord = r1 * (BM + r2 * Math.Sin(2 * BM) + r3 * Math.Sin(4 * BM) +
	r4 * Math.Sin(6 * BM) + r5 * Math.Sin(8 * BM));
double KomponenteNord = t / 2 * v * Math.Pow(Math.Cos(BM),2) * Math.Pow(RV,2);
double KomponenteOst = t / 24 * v * Math.Pow(Math.Cos(BM),4) * (5 - Math.Pow(t,2) + 9 * Math.Pow(n2,2) + 4 * Math.Pow(n2,4)) * Math.Pow(RV,4);
hoch = Nord + KomponenteNord + KomponenteOst;

double Ost = v * Math.Cos(BM) * RV;
double GrundwertOst = v / 6 * Math.Pow(Math.Cos(BM),3) * (1 - Math.Pow(t,2) + Math.Pow(n2,2)) * Math.Pow(RV,3);
// False easting of 500 km plus the strip number, M/3, in millions. Example: M = 9 adds 3500000.
rechts = Ost + GrundwertOst + 500000 + (M / 3) * 1000000 ;
  

        }

        public void getBesselParam(out double a, out double b, out double eQ) { 
   
        //Parameter des Bessel-Ellipsoids
	        a = 6377397.155;
	
	        // The semi-minor axis here is 6356078.962, while GKtoUTM uses 6356078.963.
	        b = 6356078.962;
	
	        eQ = (Math.Pow(a,2) - Math.Pow(b,2)) / Math.Pow(a,2); 
  
        }

        public double[] MMulti(double[,] dm, double[] pm)
        {

            return new double[]{(dm[0, 0] * pm[0] + dm[0, 1] * pm[1] + dm[0, 2] * pm[2]),
                (dm[1, 0] * pm[0] + dm[1, 1] * pm[1] + dm[1, 2] * pm[2]),
                (dm[2, 0] * pm[0] + dm[2, 1] * pm[1] + dm[2, 2] * pm[2])};

        }

    }


    /// <summary>
    /// One datum shift set. Units follow AllParams: metres, arc seconds and ppm.
    /// </summary>
    public class  transformParam {
        public String name = "";
        public double dx;
        public double dy;
        public double dz;
        public double ex;
        public double ey;
        public double ez;
        public double m;
            
    }
}
