/*
 * Models one crossing of a pipe section as an object that a property grid can edit, stores it in
 * and loads it from a DataSet table named QUERUNG, and turns its size fields into a billing
 * quantity. The unit comes from which of length, width and thickness exceed 0.001, and GetQuantity
 * uses that unit to pick a box volume, a single length or no measure. RefreshStation recomputes
 * the station from the crossing's coordinates against a GarvotorHaltung and warns when a zero
 * station comes from a point away from Manhole1's centre. GarvotorQuerungTool.createSaveTable must
 * build the table before saveDataToTable adds rows, and createCrossingFromDataTable reads them
 * back per pipe number, accepting tables that lack the later columns.
 */
using callator;
using solvino;
using static solvino.Einheiten;
using gardeZo;
using fennoNor;
using System;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace WeldeLin
{
    /// <summary>
    /// Its public properties carry System.ComponentModel attributes, so a PropertyGrid groups them
    /// by Category and shows ReadOnly(true) ones as locked; code can still assign those through
    /// their setters.
    /// </summary>
    public class GarvotorQuerung
    {
        #region changed 02.06.2020
        private double rechts = 0.0;
        private double hoch = 0.0;
        private double hoehe = 0.0;
        private double station = 0.0;
        private double winkel = 0.0;
        private double durchmesser = 0.0;
        private string bezeichnung;
        private string haltung;
        //neu 05.06.2020------
        private GeometrieManager.GeoPoint textPoint = new GeometrieManager.GeoPoint();
        private double textAngle = 0.0;
        //----------------------
       
        #endregion 

       
        #region changed 03.07.2020
        private string oz = "";
        #endregion
        #region changed 09.07.2020
        private string comment = "";
        #endregion

        //changed 01.08.2022
        private double width = 0;
        //changed 01.08.2022
        private double length = 0;
        //changed 01.08.2022
        private double thickness = 0;
        public GarvotorQuerung()
        {
        }

        /// <summary>
        /// Copies every field one by one, so a new field must be added here as well. The text point
        /// goes through GeoPoint.createCopy instead of being assigned by reference.
        /// </summary>
        public GarvotorQuerung createCopy()
        {
            GarvotorQuerung locQuerung = new GarvotorQuerung();
            locQuerung.rechts = rechts;
            locQuerung.hoch = hoch;
            locQuerung.hoehe = hoehe;
            locQuerung.station = station;
            locQuerung.winkel = winkel;
            locQuerung.durchmesser = durchmesser;
            locQuerung.bezeichnung = bezeichnung;
            locQuerung.haltung = haltung;
            locQuerung.textPoint = textPoint.createCopy();
            locQuerung.textAngle = textAngle;
            locQuerung.oz = oz;
            locQuerung.comment = this.comment;
            locQuerung.width = this.width;
            locQuerung.length = this.length;
            locQuerung.thickness = this.thickness;

            return locQuerung;
        }

        //neu 05.06.2020
        [DefaultValue(0)]
        [DisplayName("Textwinkel")]
        [ReadOnly(false)]
        [Category("Text")]
        [Description("Textwinkel")]
        public double TextAngle
        {
            get { return textAngle; }
            set { textAngle = value; }
        }


        [DefaultValue(0)]
        [DisplayName("Text-Einfügepunkt")]
        [ReadOnly(true)]
        [Category("Text")]
        [Description("Text-Einfügepunkt")]
        public GeometrieManager.GeoPoint TextPoint
        {
            get { return textPoint; }
            set { textPoint = value; }
        }

        //added 01.08.2022
        public Einheit mType
        {
            // Derives the unit from the three sizes with 0.001 as the zero threshold. Traces: all
            // zero gives Stck; length 2 with the others zero gives m; 2, 0.5 and 0.3 give m3;
            // length 2 and width 0.5 with thickness zero match no branch and give keine. A size of
            // exactly 0.001 passes neither the "below" nor the "above" test, so length 0.001 alone
            // also gives keine.
            get {
                if(length < 0.001 && width < 0.001)
                {
                    if(thickness < 0.001)
                    {
                        return Einheit.Stck;
                    }
                }

                if(length > 0.001 && width < 0.001 && thickness < 0.001)
                {
                    return Einheit.m;
                }

                if(length > 0.001 && width > 0.001 && thickness > 0.001)
                {
                    return Einheit.m3;
                }


                return Einheit.keine;
            }
        }

        //added 01.08.2022
        public string getUnit()
        {
            // Returns the enum member's name as text, for example "m3" for a box-shaped crossing.
            return mType.ToString();
        }

        /// <summary>
        /// The container is labelled as parentName + " - " + Bezeichnung and filed under
        /// QtoTypes.Querungen with the LV number from Oz. Because mType is read on every call, a
        /// change to Width, Length or Thickness changes both the unit and the values added here.
        /// </summary>
        public QuantityContainer GetQuantity(string parentName, clsCalculationLink cLink)
        {
            QuantityContainer locQuan = new QuantityContainer(this.oz, this.mType, parentName + " - " + this.Bezeichnung, QtoTypes.Querungen,cLink, false);

            // For m3 the container gets the Quader formula fed with L, W and H. For m it gets only
            // L. For Stck and keine nothing is added after construction.
            if (mType == Einheit.m3)
            {
                locQuan.FromFormattableFunc<double, double, double>(FormulaCollection.Quader, ("L", length), ("W", width), ("H", thickness));
            }
            else if(mType == Einheit.m)
            {
                locQuan.AddSingleQuantity("L",length);
            }

            return locQuan;
        }
        [Description("Koordinaten")]
        [DefaultValue("Test")]
        [ReadOnly(true)]
        [Category("Geometrie")]
        public double Rechts
        {
            get { return rechts; }
            set { rechts = value; }
        }

        [DefaultValue("Test")]
        [ReadOnly(true)]
        [Description("Koordinaten")]
        [Category("Geometrie")]
        public double Hoch
        {
            get { return hoch; }
            set { hoch = value; }
        }


        [ReadOnly(false)]
        [Category("Geometrie")]
        [DefaultValue("Test")]
        [Description("Höhe der Querung (Minuswerte relativ zum Gelände)")]
        public double Hoehe
        {
            get { return hoehe; }
            set { hoehe = value; }
        }

        [ReadOnly(false)]
        [Description("Durchmesser")]
        [Category("Geometrie")]
        [DefaultValue("Test")]
        public double Durchmesser
        {
            get { return durchmesser; }
            set { durchmesser = value; }
        }


        [Description("Station der Querung")]
        [Category("Geometrie")]
        [DefaultValue("Test")]
        [ReadOnly(false)]
        public double Station
        {
            get { return station; }
            set { station = value; }
        }


        [Description("Name der Querung")]
        [Category("Beschreibung")]
        [DefaultValue("Test")]
        [ReadOnly(false)]
        public string Bezeichnung
        {
            get { return bezeichnung; }
            set { bezeichnung = value; }
        }

        [ReadOnly(true)]
        [Description("Name der Haltung")]
        [Category("Beschreibung")]
        [DefaultValue("Test")]
        public string Haltung
        {
            get { return haltung; }
            set { haltung = value; }
        }



        [Description("Richtungswinkel der Querung")]
        [DefaultValue("Test")]
        [Category("Geometrie")]
        [ReadOnly(true)]
        public double Winkel
        {
            get { return winkel; }
            set { winkel = value; }
        }
        #region changed 03.07.2020
        [Description("Ordnungszahl im LV")]
        [Category("Abrechnung")]
        [DefaultValue("")]
        [ReadOnly(false)]
        public string Oz
        {
            get { return oz; }
            set { oz = value; }
        }
        #endregion
        #region changed 09.07.2020

        [Category("Kommentar")]
        [Description("Kommentar")]
        [ReadOnly(false)]
        public string Comment
        {
            get { return comment; }
            set { comment = value; }
        }
        #endregion


        #region added 01.08.2022
        /// <summary>
        /// Width, Length and Thickness have no effect of their own in this class beyond storage;
        /// together they decide mType and so the quantity that GetQuantity reports.
        /// </summary>
        [Category("Geometrie")]
        [DefaultValue(0)]
        [DisplayName("Breite")]
        [Description("Breite der Zulage")]
        [ReadOnly(false)]
        public double Width { get {  return width; } set { width = value; } }
        #endregion
        #region added 01.08.2022
        [Category("Geometrie")]
        [Description("Länge der Zulage")]
        [ReadOnly(false)]
        [DefaultValue(0)]
        [DisplayName("Länge")]
        public double Length { get { return length; } set { length = value; } }
        #endregion
        #region added 01.08.2022
        [Category("Geometrie")]
        [DisplayName("Dicke")]
        [ReadOnly(false)]
        [Description("Dicke der Zulage")]
        [DefaultValue(0)]
        public double Thickness { get { return thickness; } set { thickness = value; } }
        #endregion

        /// <summary>
        /// Für Datagrid
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Used as the row text in a data grid. It returns null while Bezeichnung has not been
            // set.
            return Bezeichnung;
        }

        /// <summary>
        /// Takes the crossing's own Rechts, Hoch and Hoehe as a 3D point and lets the pipe project
        /// it to a station. Station is overwritten before any check, so the warning below never
        /// restores an earlier value.
        /// </summary>
        public void RefreshStation(GarvotorHaltung pipe)
        {
            GeometrieManager.GeoPoint3D locCrossingPoint = new GeometrieManager.GeoPoint3D(Rechts, Hoch, Hoehe);
            this.Station = pipe.GetStationBySidePoint(locCrossingPoint);

            // A result below 0.001 is ambiguous: the point may truly sit at the pipe start, or it
            // may lie off the line. Measuring the distance to Manhole1's centre tells these apart.
            // Only a gap above 0.01 shows the message, which asks the user to check the station by
            // hand. Processing does not stop.
            if (this.Station < 0.001)
            {
                var locTool = GeometrieManager.GeoTool.Get();
                if (locTool.PointDistance(locCrossingPoint, pipe.Manhole1.Schachtmitte) > 0.01)
                {
                    garvotorMessageBox.ShowMessage("Die Querung " + bezeichnung + " liegt nicht auf der Leitungslinie! Obwohl der Abstand größer als 0.01m ist," +
                                               " ist die Querung somit im inneren des Rohres und hat damit eine Station von 0.0m.",
                        "Station manuell überprüfen!", null);
                }
            }
        }

        /// <summary>
        /// Requires the QUERUNG table and its columns from GarvotorQuerungTool.createSaveTable. The
        /// column names written here must match those exactly. Each call appends one new row, so
        /// saving the same crossing twice stores it twice.
        /// </summary>
        public void saveDataToTable(ref DataSet dsSave)
        {

            DataRow dr = dsSave.Tables["QUERUNG"].NewRow();

            dr["HALTUNG"] = Haltung;
            dr["BEZEICHNUNG"] = Bezeichnung;
            dr["RECHTS"] = Rechts;
            dr["HOCH"] = Hoch;
            dr["HOEHE"] = Hoehe;
            dr["STATION"] = Station;
            dr["WINKEL"] = Winkel;
            dr["DURCHMESSER"] = Durchmesser;
            dr["TEXTPOINTX"] = TextPoint.X;
            dr["TEXTPOINTY"] = TextPoint.Y;
            dr["TEXTANGLE"] = TextAngle;
            dr["OZ"] = Oz;
            dr["COMMENT"] = comment;
            dr["WIDTH"] = width;
            dr["LENGTH"] = length;
            dr["THICKNESS"] = thickness;

            dsSave.Tables["QUERUNG"].Rows.Add(dr);
        }
    }

    /// <summary>
    /// Holds the schema and the loading code for the QUERUNG table that
    /// GarvotorQuerung.saveDataToTable fills.
    /// </summary>
    public static class GarvotorQuerungTool
    {
        /// <summary>
        /// de-DE uses a comma as its decimal separator, which is why the loader turns points into
        /// commas before parsing.
        /// </summary>
        private static readonly CultureInfo loadCulture = CultureInfo.GetCultureInfo("de-DE");
        /// <summary>
        /// Adds the QUERUNG table with 16 columns in the order that saveDataToTable fills them.
        /// DataTableCollection.Add throws a DuplicateNameException if the set already holds a table
        /// with that name, so this runs once per DataSet.
        /// </summary>
        public static void createSaveTable(ref DataSet dsSave)
        {
            dsSave.Tables.Add("QUERUNG");
            DataColumn dcHaltung = dsSave.Tables["QUERUNG"].Columns.Add("HALTUNG", typeof(string));
            dsSave.Tables["QUERUNG"].Columns.Add("BEZEICHNUNG", typeof(string));


            DataColumn dcRechts = dsSave.Tables["QUERUNG"].Columns.Add("RECHTS", typeof(double));
            dsSave.Tables["QUERUNG"].Columns.Add("HOCH", typeof(double));
            DataColumn dcHoch = dsSave.Tables["QUERUNG"].Columns.Add("HOEHE", typeof(double));

            DataColumn dcHoehe = dsSave.Tables["QUERUNG"].Columns.Add("STATION", typeof(double));
            dsSave.Tables["QUERUNG"].Columns.Add("WINKEL", typeof(double));


            DataColumn dcStation = dsSave.Tables["QUERUNG"].Columns.Add("DURCHMESSER", typeof(double));
            DataColumn dcDurchmesser = dsSave.Tables["QUERUNG"].Columns.Add("TEXTPOINTX", typeof(double));
            DataColumn dcWinkel = dsSave.Tables["QUERUNG"].Columns.Add("TEXTPOINTY", typeof(double));
            //neu------
            dsSave.Tables["QUERUNG"].Columns.Add("TEXTANGLE", typeof(double));
            dsSave.Tables["QUERUNG"].Columns.Add("OZ", typeof(string));
            //---------
            DataColumn dcOz = dsSave.Tables["QUERUNG"].Columns.Add("COMMENT", typeof(string));

            //added 01.08.2022
            DataColumn wType = dsSave.Tables["QUERUNG"].Columns.Add("WIDTH", typeof(double));
            DataColumn lType = dsSave.Tables["QUERUNG"].Columns.Add("LENGTH", typeof(double));
            DataColumn tType = dsSave.Tables["QUERUNG"].Columns.Add("THICKNESS", typeof(double));
        }

        /// <summary>
        /// Rebuilds the crossings of one pipe and appends them to its ListeQuerungen without
        /// clearing that list first. If the table is missing nothing happens. Stored stations are
        /// taken as they are and are not recomputed.
        /// </summary>
        public static void createCrossingFromDataTable(DataSet dsLoad, GarvotorHaltung locHaltung)
        {
            //changed 02.06.2020
            //neu laden, dann status hinzufuegen
            if (dsLoad.Tables.IndexOf("QUERUNG") > -1)
            {
                //neu5 7 2020
                bool coordPointsExist = false;
                // Only TEXTPOINTX is checked, yet its presence also gates reading TEXTPOINTY and
                // TEXTANGLE, since all three were written together.
                if (dsLoad.Tables["QUERUNG"].Columns.IndexOf("TEXTPOINTX") > -1)
                {
                    coordPointsExist = true;

                }

                //---------------------

                DataRow[] drHalt = dsLoad.Tables["QUERUNG"].Select("HALTUNG = '" + (locHaltung.Nummer ?? "").Replace("'", "''") + "'");
                // drHalt holds just the rows whose HALTUNG equals the pipe number. Single quotes
                // in the number are doubled so the Select filter stays a valid string literal, and
                // a null number matches rows with an empty HALTUNG.
                foreach (DataRow dr in drHalt)
                {
                    GarvotorQuerung crossing = new GarvotorQuerung();


                    // The pipe reference comes from the owning pipe, not the row. Both are equal
                    // anyway because of the filter.
                    crossing.Haltung = locHaltung.Nummer;
                    crossing.Bezeichnung = dr["BEZEICHNUNG"].ToString();
                    // Points are turned into commas and the text is parsed with a culture that
                    // uses a comma as its decimal separator. An empty cell throws a
                    // FormatException.
                    crossing.Rechts = double.Parse(dr["RECHTS"].ToString().Replace(".", ","), loadCulture); //B28 03.07.2020
                    crossing.Hoch = double.Parse(dr["HOCH"].ToString().Replace(".", ","), loadCulture);
                    crossing.Hoehe = double.Parse(dr["HOEHE"].ToString().Replace(".", ","), loadCulture);
                    crossing.Station = double.Parse(dr["STATION"].ToString().Replace(".", ","), loadCulture);
                    crossing.Winkel = double.Parse(dr["WINKEL"].ToString().Replace(".", ","), loadCulture);
                    crossing.Durchmesser = double.Parse(dr["DURCHMESSER"].ToString().Replace(".", ","), loadCulture);
                    if (coordPointsExist)
                    {
                        // Sets the coordinates on the GeoPoint created by the field initializer,
                        // reached through the TextPoint getter.
                        crossing.TextPoint.X = double.Parse(dr["TEXTPOINTX"].ToString().Replace(".", ","), loadCulture);
                        crossing.TextPoint.Y = double.Parse(dr["TEXTPOINTY"].ToString().Replace(".", ","), loadCulture);
                        crossing.TextAngle = double.Parse(dr["TEXTANGLE"].ToString().Replace(".", ","), loadCulture);
                    }

                    // OZ and COMMENT are each checked on their own, so a table without them leaves
                    // the defaults of empty strings.
                    if (dsLoad.Tables["QUERUNG"].Columns.IndexOf("OZ") > -1)
                    {
                        crossing.Oz = dr["OZ"].ToString();
                    }
                    // WIDTH serves as the marker for WIDTH, LENGTH and THICKNESS, which were
                    // added together.
                    if (dsLoad.Tables["QUERUNG"].Columns.IndexOf("COMMENT") > -1)
                    {
                        crossing.Comment = dr["COMMENT"].ToString();
                    }
                    // Older tables without these columns leave all three sizes at 0, which makes
                    // mType report Stck.
                    if (dsLoad.Tables["QUERUNG"].Columns.IndexOf("WIDTH") > -1)
                    {
                        crossing.Width = double.Parse(dr["WIDTH"].ToString().Replace(".", ","), loadCulture);
                        crossing.Length = double.Parse(dr["LENGTH"].ToString().Replace(".", ","), loadCulture);
                        crossing.Thickness = double.Parse(dr["THICKNESS"].ToString().Replace(".", ","), loadCulture);

                    }


                    // The crossing is added only after all fields are parsed. A FormatException
                    // partway through leaves earlier rows already in the list and drops the
                    // failing one.
                    locHaltung.ListeQuerungen.Add(crossing);
                }
            }
        }

    }
}
