/*
 * Describes one shoring entry of a haltung: start station, thickness, description, OZ text, and
 * whether it applies on the left and on the right. Attributes set the labels, categories and
 * editability in a property grid. CompareTo orders entries by station alone, so a list of them can
 * be sorted. createCopy duplicates every field, and createByText builds an entry from text,
 * returning null with a message when a number does not parse.
 */
using GeometrieManager;
using System;
using System.ComponentModel;

namespace WeldeLin
{


    /// <summary>
    /// Datenklasse, die die an einer Stelle anliegende Verbausituation beschreibt. Alle Verbausituationen einer
    /// Haltung werden in der Augenblicksversion in einer List<shoringObj> verwaltet.
    /// </summary>
    public class shoringObj : IComparable<shoringObj>
    {

        double station;
		double thickness;
        string description = "";


        string oz = "";


        /// <summary>
        /// Both sides default to ja, so a new entry applies left and right unless this is changed.
        /// </summary>
        WeldeLin.garvotor_Decision isLeft = WeldeLin.garvotor_Decision.ja;


        WeldeLin.garvotor_Decision isRight = WeldeLin.garvotor_Decision.ja;


   

        /// <summary>
        /// einzige erlaubte Konstruktionsweise.
        /// </summary>
        public shoringObj(string descr)
        {
            // Station and thickness start at 0, and oz starts as an empty string.
            description = descr;
        }





        [System.ComponentModel.DisplayName("Ab Station[m]")]
        [ReadOnly(false)]
        [Description("Beginn diese Verbautyps")]
        [Category("Geometrie")]
        [Browsable(true)]
        public double Station
        {
            get
            {

                return station;
            }
            set
            {
                station = value;
            }
        }

        [System.ComponentModel.DisplayName("Bezeichnung")]
        [Browsable(true)]
        [Description("Beschreibung diese Verbautyps")]
        [ReadOnly(false)]
        [Category("Sonstiges")]
        public string Description
        {
            get { return this.description; }
            set { description = value; }
        }


        [System.ComponentModel.DisplayName("Dicke[m]")]
        [ReadOnly(false)]
        [Browsable(true)]
        [Category("Geometrie")]
        [Description("Dicke diese Verbautyps")]
        public double Thickness
        {
            get { return this.thickness; }
            set
            {
                thickness = value;
            }
        }

        [System.ComponentModel.DisplayName("OZ")]
        [ReadOnly(false)]
        [Browsable(true)]
        [Category("Sonstiges")]
        [Description("Ordnungszahl der Position, nach der abgerechnet wird")]
        public string Oz
        {
            get { return oz; }
            set { oz = value; }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [Description("Verbau anordnen auf der linken Seite")]
        [System.ComponentModel.DisplayName("Verbau links")]
        [Category("Geometrie")]
        public WeldeLin.garvotor_Decision IsLeft
        {
            get { return isLeft; }
            set { isLeft = value; }
        }

        [System.ComponentModel.DisplayName("Verbau rechts")]
        [ReadOnly(false)]
        [Description("Verbau anordnen auf der rechten Seite")]
        [Browsable(true)]
        [Category("Geometrie")]
        public WeldeLin.garvotor_Decision IsRight
        {
            get { return isRight; }
            set { isRight = value; }
        }

        /// <summary>
        /// für die IComparable in List<Station>
        /// </summary>
        /// <param name="otherStat"></param>
        /// <returns></returns>
        public int CompareTo(shoringObj otherStat)
        {
            // The comparison is exact, with no tolerance; e.g. 12.5 against 20 gives -1, and equal
            // stations give 0.
            int compValue = 0;
            if (station < otherStat.station)
            {
                compValue = -1;
            }
            else if (station > otherStat.station)
            {
                compValue = 1;
            }

            return compValue;
        }

        /// <summary>
        /// erzeugt eine Kopie von diesem Verbauobjekt
        /// </summary>
        /// <returns></returns>
        public shoringObj createCopy()
        {
            // The initializer sets the private fields directly, which is allowed inside the class.
            return new shoringObj(this.description)
            {
                station = this.station,
				thickness = this.thickness,
				oz = this.oz,
                description = this.description,
                isLeft = this.isLeft,
                isRight = this.isRight
            };
        }

        public static shoringObj createByText(string descr, string station,
            string thickness, string OZ, out string mssg)
        {
            double rez = 0;
            mssg = "";
            shoringObj retObj=new shoringObj(descr);
           
            // TryParse uses the current culture, so the decimal separator depends on the system;
            // e.g. "12,5" parses as 12.5 under a German culture.
            if (!double.TryParse(station,out rez))
            {
                mssg = "Stationsangabe wird nicht von Controllerengine verstanden!";
                return null;
            }
            retObj.station = rez;
            // Thickness is parsed only after the station has parsed; on failure the partly filled
            // object is discarded and null is returned.
            if (!double.TryParse(thickness, out rez))
            {
                mssg = "Die Angabe zur Verbaudicke wird nicht von Controllerengine verstanden!";
                return null;
            }
            retObj.thickness = rez;
            // OZ is stored without any check, including null.
            retObj.oz = OZ;

            return retObj;
        }

        /// <summary>
        /// stellt das shoringObj textlich dar
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Combines the description, a colon and stationString.
            return this.description+": "+this.stationString ;
        }


        public string stationString
        {
            // f1 rounds to one decimal, so 12.345 gives "Bei Stat.: 12.3 [m] " with a trailing
            // space, using the current culture's separator.
            get { return String.Format("Bei Stat.: {0:f1} [m] ", this.station); }
        }


    }
}
