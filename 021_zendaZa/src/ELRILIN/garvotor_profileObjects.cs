/*
 * Defines the data objects of a profile: points, texts and values at one station, and text ranges
 * between two stations. All of them share the station field and the ordering of
 * garvotor_ProfileBaseObject.CompareTo. The attributes on their properties name, describe, group
 * or hide them for a property grid. Each class has its own createDeepCopy that copies only some
 * fields, and which fields are dropped differs per class. garvotor_refPoint pairs a point's Guid
 * with a kink angle, garvotor_refPointComparer orders these by angle, and garvotor_poitGroup keeps
 * a list of them.
 */
using System;
using System.Collections.Generic;
using GeometrieManager;
using System.ComponentModel;
using System.Drawing.Design;
using System.Collections;
using solvino;

namespace ELRILIN
{
    public class garvotor_ProfileBaseObject : IComparable<garvotor_ProfileBaseObject> {
    
        /// <summary>
        /// Hidden in garvotor_profilePoint by its own station property, which reads the
        /// coordinate's X value.
        /// </summary>
        internal double station;

        # region IComparable<garvotor_ProfileBaseObject> Members

        /// <summary>
        /// Sorting a list of these, e.g. with List.Sort, orders it by ascending station; equal
        /// stations compare as 0.
        /// </summary>
        public int CompareTo(garvotor_ProfileBaseObject otherStation) {
            int retVal = 0;
            if (station < otherStation.station) {
                retVal = -1;
            } else if (station > otherStation.station) {
                retVal = 1;
            }
            return retVal; 
        }

        #endregion

    }

    public class garvotor_objectAtStation : garvotor_ProfileBaseObject {
        private String name = "";

        /// <summary>
        /// Joins station and text with two spaces, e.g. 12.5 and "Bridge" give "12.5  Bridge".
        /// </summary>
        public override string ToString() {
            return station + "  " + name;
        }

        [DisplayName("Station")]
        [Description("Station in [m]")]
        [ReadOnly(false)]
        [Browsable(true)]
        [Category(" Anschrieb an Station")]
        public double _Station {
            get { return station; }
            set { station = value; }
        }

        [DisplayName("Text")]
        [Description("Anzuschreibender Text")]
        [ReadOnly(false)]
        [Browsable(true)]
        [Category(" Anschrieb an Station")]
        public String _Name {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// Copies both fields; a double and an immutable string leave nothing shared with the
        /// original.
        /// </summary>
        public garvotor_objectAtStation createDeepCopy() {
            garvotor_objectAtStation myClone = new garvotor_objectAtStation();
            myClone.station = station;
            myClone.name = name;
            return myClone;
        }
    }

    /// <summary>
    /// Text between two stations: the inherited station is the start and endStation the end, and
    /// nothing here checks that the start comes before the end.
    /// </summary>
    public class garvotor_segment : garvotor_ProfileBaseObject{
        private double endStation;
        private bool drawTwoLines;
        private String locValue = "";

        [DisplayName("Start-Station")]
        [Description("Start -Station in [m]")]
        [ReadOnly(false)]
        [Browsable(true)]
        [Category(" Anschrieb zwischen Stationen")]
        public double _StartStation {
            get { return station; }
            set { station = value; }
        }

        [DisplayName("End-Station")]
        [Description("End -Station in [m]")]
        [ReadOnly(false)]
        [Browsable(true)]
        [Category(" Anschrieb zwischen Stationen")]
        public double _EndStation {
            get { return endStation; }
            set { endStation = value; }
        }

        [DisplayName("Wert")]
        [Description("Wert")]
        [ReadOnly(false)]
        [Browsable(true)]
        [Category(" Anschrieb zwischen Stationen")]
        public String _Value {
            get { return locValue; }
            set { locValue = value; }
        }

        /// <summary>
        /// Shares the display name "Wert" with _Value, but Browsable(false) keeps it out of the
        /// property grid.
        /// </summary>
        [DisplayName("Wert")]
        [Description("Zeichen auch am Ende eine Linie")]
        [ReadOnly(false)]
        [Browsable(false)]
        [Category(" Anschrieb zwischen Stationen")]
        public bool _DrawTwoLines {
            get { return drawTwoLines; }
            set { drawTwoLines = value; }
        }

        public override string ToString() {
            return station + "  " + locValue;
        }

        /// <summary>
        /// drawTwoLines is not copied, so the copy starts with false.
        /// </summary>
        public garvotor_segment createDeepCopy() {
            garvotor_segment myClone = new garvotor_segment();
            myClone.station = station;
            myClone.endStation = endStation;
            myClone.locValue = locValue;
            return myClone;
        }

    }

    /// <summary>
    /// Ein garvotor_ValueAtStaion ist ein Tabellenwert bei einer Station.
    /// </summary>
    public class garvotor_ValueAtStaion : garvotor_ProfileBaseObject {
        private double val;
        private double stationToDraw;

        public override string ToString() {
            return station + "  " + val;
        }

        [DisplayName("Station")]
        [Description("Station in [m]")]
        [ReadOnly(false)]
        [Browsable(true)]
        [Category("Wert an Station")]
        public double Station {
            get { return station; }
            set { station = value; }
        }

        [DisplayName("Wert")]
        [Description("Wert")]
        [ReadOnly(false)]
        [Browsable(true)]
        [Category("Wert an Station")]
        public double Val {
            get { return val; }
            set { val = value; }
        }

        /// <summary>
        /// Die Station, an der der Wert auch wirklich gezeichnet werden sollte.
        /// Vor dem Zeichnen wird anhand der Länge des Anschriebes ein wenig zurückgerückt,
        /// weil sich die meisten Anschriebe nach rechts ausdehnen.
        /// </summary>
        [Category("Wert an Station")]
        [Description("Station, an der wirklich gezeichnet wird")]
        [Browsable(false)]
        public double StationToDraw {
            get { return stationToDraw; }
            set { stationToDraw = value; }
        }

        /// <summary>
        /// stationToDraw is not copied, so the copy starts with 0.
        /// </summary>
        public garvotor_ValueAtStaion createDeepCopy() {
            garvotor_ValueAtStaion myClone = new garvotor_ValueAtStaion();
            myClone.station = station;
            myClone.val = val;
            return myClone;

        }

    }

    public class garvotor_profilePoint : garvotor_ProfileBaseObject {
        private double stationToDraw;
        //Grundhöhe, ab wo die Überhöhung anfängt.
        private double baseHigth;
        private double kinkAngle;
        //GUID, für den Punkt
        private Guid punkt_Id;
        private bool drawLabel = true;
        private String name = "";

        /// <summary>
        /// Holds the station as X and the height as Y; the station and higth properties read
        /// straight from it.
        /// </summary>
        private GeoPoint p = new GeoPoint();

        /// <summary>
        /// X and Y are rounded to three decimals, but the inherited station field keeps the raw
        /// value, and CompareTo sorts by that raw value; e.g. 12.34567 shows as station 12.346 yet
        /// sorts as 12.34567.
        /// </summary>
        public garvotor_profilePoint(double station, double higth, double baseHigth) {
            this.p.X = Math.Round(station,3);
            this.p.Y = Math.Round(higth,3);
            this.baseHigth = baseHigth;
            base.station = station;

            // Every new point gets a fresh id, which getPointByGuid and garvotor_refPoint look up.
            punkt_Id = Guid.NewGuid();
        }

        /// <summary>
        /// Leaves an empty GeoPoint and an inherited station of 0; createDeepCopy fills both
        /// afterwards.
        /// </summary>
        public garvotor_profilePoint() {
            punkt_Id = Guid.NewGuid();
        }

        public override string ToString() {
            // Inside this class, station means the property, so the text shows the rounded X
            // value.
            return station + "  " + higth;
        }

        [Category("Profilpunkt")]
        [Browsable(false)]
        [DisplayName("Station")]
        [ReadOnly(true)]
        [Description("Geopunt")]
        public GeoPoint _Coord {
            // Replacing the GeoPoint changes station and higth but not the inherited field that
            // sorting uses.
            get { return p; }
            set { p = value; }
        }

        [Category("Profilpunkt")]
        [Browsable(true)]
        [DisplayName("Station")]
        [ReadOnly(false)]
        [Description("Station in [m]")]
        public double station {
            // Read-only view of X that hides the inherited station field, so code in this class
            // reaches that field through base or a cast.
            get { return p.X; 
            }
        }

        [Category("Profilpunkt")]
        [Browsable(true)]
        [DisplayName("Höhe")]
        [ReadOnly(false)]
        [Description("Höhe in [m]")]
        public double higth {
            get { return p.Y; }
        }

        [Category("Punkt ID")]
        [Browsable(false)]
        [Description("Guid, zur identifizierung des Punktes")]
        public Guid _Punkt_Id {
            get {return punkt_Id; }
            set {
                punkt_Id = value; 
            }
        }

        [Category("Profilpunkt")]
        [Browsable(true)]
        [DisplayName("Punktname")]
        [ReadOnly(false)]
        [Description("Punktname")]
        public String _Name {
            get { return name; }
            set { name = value; }
        }

        // Berechnete Station für die Zeichnung.
        [Category("Profilpunkt")]
        [Browsable(false)]
        [Description("Station, an der wirklich gezeichnet wird")]
        public double StationToDraw {
            get { return stationToDraw; }
            set { stationToDraw = value; }
        }

        [Category("Profilpunkt")]
        [Browsable(false)]
        [Description("Basishöhe, ab der überhöht wird")]
        public double BaseHigth {
            get { return baseHigth; }
            set { baseHigth = value; }
        }

        [Category("Knickwinkel")]
        [Browsable(false)]
        [Description("Knickwinkel, zu benachbarten Punkten")]
        public double _KinkAngle {
            // Written by calcPointAngles: radians from 0 to π for interior points, or 360 for a
            // first or last point whose label is off.
            get { return kinkAngle; }
            set { kinkAngle = value; }
        }

         [Category("Beschriftung")]
         [Browsable(false)]
        [Description("Bestimmt ob der Punkt beschriftet werden soll")]
        public bool _DrawLabel {
            get { return drawLabel; }
            set { drawLabel = value; }
        }

        /// <summary>
        /// The new point gets its own GeoPoint with the same X and Y values and the same base
        /// station. The base height, kink angle and label flag go back to their
        /// defaults, and the id is new.
        /// </summary>
        public garvotor_profilePoint createDeepCopy() {
            garvotor_profilePoint cloneObject = new garvotor_profilePoint();
            cloneObject.name = name;
            cloneObject.p = new GeoPoint();
            cloneObject.p.X = this.p.X;
            cloneObject.p.Y = this.p.Y;
            ((garvotor_ProfileBaseObject)cloneObject).station = base.station;
            return cloneObject;
        }
    }



    /// <summary>
    /// Refers to a profile point by the Guid that garvotor_profile.getPointByGuid matches, together
    /// with a kink angle.
    /// </summary>
    public class garvotor_refPoint {
        private Guid ref_Id;
        private double kinkAngle;

        public garvotor_refPoint(Guid id, double kink) {
            ref_Id = id;
            kinkAngle = kink;
        }

        public Guid _Ref_Id {
            get { return ref_Id; }
            set { ref_Id = value; }
        }

        public double _KinkAngle {
            get { return kinkAngle; }
            set { kinkAngle = value; }
        }
    }

    public class garvotor_refPointComparer : IComparer<garvotor_refPoint> {
        public int Compare(garvotor_refPoint x, garvotor_refPoint y) {
            // Ascending by kink angle through double.CompareTo, which places NaN before every
            // number.
            return x._KinkAngle.CompareTo(y._KinkAngle);
        }
    }


    public class garvotor_poitGroup {
        /// <summary>
        /// The list only holds ids; nothing here checks that they belong to a point in any profile.
        /// </summary>
        private List<garvotor_refPoint> referencedPointList = new List<garvotor_refPoint>();

        public List<garvotor_refPoint> _ReferencedPointList {
            get { return referencedPointList; }
            set { referencedPointList = value; }
        }
    }


}// ENDE NAMESPACE ELRILIN
