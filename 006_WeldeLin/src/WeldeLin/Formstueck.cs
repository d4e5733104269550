/*
 * Defines the fitting data and moves user fittings between the application and a DataTable.
 * formstueckTool.getTableFromData reads the values of WeldeLin.Get().userFittings into a table
 * named userFittings, with one row per fitting. fillDataFromTable goes the other way: it builds a
 * new formstuecke from each row and hands it to WeldeLin.Get().addUserFitting. formstuecke carries
 * a fitting's name, material, diameter, station, oz and count, and derives a composite Key from
 * name, diameter and material. redStueck adds a second diameter.
 */
using System;
using System.Data;
using System.ComponentModel;

using fennoNor;
using GeometrieManager;

namespace WeldeLin
{
    /// <summary>
    /// Tally row for fittings; Key is the value sortValues orders by, and ktID stays Guid.Empty
    /// until something assigns it.
    /// </summary>
    public class garvotorFormstueckZaehler {
		public string name 		= "";
		public string manufactor 		= "";
        public string material 		= "";
        public string Key 		= "";
		public string oz 		= "";
		public int durchmesser =0;
		public int summe;
        public Guid ktID = Guid.Empty;

        /// <summary>
        /// Comparison for List.Sort that orders by Key with string.CompareTo, which is
        /// culture-sensitive; a null Key on z1 throws.
        /// </summary>
        public static int sortValues(garvotorFormstueckZaehler z1, garvotorFormstueckZaehler z2) {
            return z1.Key.CompareTo(z2.Key);
        }
    }
    /// <summary>
    /// Three corner points, each created up front so none is null on a new instance.
    /// </summary>
    public class kanalTriangle {
        public GeoPoint3D p1 = new GeoPoint3D();
        public GeoPoint3D p2 = new GeoPoint3D();
        public GeoPoint3D p3 = new GeoPoint3D();
    }
    public  static class formstueckTool {
        /// <summary>
        /// Builds a new table on every call. The GuId column is filled with the composite Key
        /// (name_diameter_material), not with a Guid, and Manufactor stays DBNull because nothing
        /// writes to it.
        /// </summary>
        public static DataTable getTableFromData() {
            DataTable table = new DataTable();
            DataColumn colId = table.Columns.Add("GuId", typeof(String));
            DataColumn colName = table.Columns.Add("Bezeichnung", typeof(String));
            DataColumn colMaterial = table.Columns.Add("Material", typeof(String));
            DataColumn colManufactor = table.Columns.Add("Manufactor", typeof(String));
            DataColumn colDia = table.Columns.Add("Durchmesser", typeof(int));
            table.TableName = "userFittings";

            DataRow dr;
            foreach (formstuecke fitting in WeldeLin.Get().userFittings.Values) {
                dr = table.NewRow();
                dr["GuId"] = fitting.Key;
                dr["Bezeichnung"] = fitting.Bezeichnung;
                dr["Material"] = fitting.Material;
                dr["Durchmesser"] = fitting.Durchmesser;
                table.Rows.Add(dr);
            }
            return table;
        }
        /// <summary>
        /// Each row becomes a new fitting passed to addUserFitting; the GuId and Manufactor cells
        /// are not read, so only Bezeichnung, Material and Durchmesser carry over.
        /// </summary>
        public static void fillDataFromTable(DataTable dt) {
            foreach (DataRow row in dt.Rows) {
                formstuecke fit = new formstuecke();
                fit.Bezeichnung = row["Bezeichnung"].ToString();
                fit.Material = row["Material"].ToString();
                // This is an unboxing cast, so the cell must hold an int; DBNull or any other
                // numeric type throws InvalidCastException.
                fit.Durchmesser = (int)row["Durchmesser"];
                WeldeLin.Get().addUserFitting(fit);
            }
        }

    }
    public class formstuecke
    {
        public GeoPoint gp = new GeoPoint();

        private int id = 0;

        private string bezeichnung 			= "";
        private string material 			= "";
        private int durchmesser 			= 0;
        private double station  		= 0;
        private string oz 			= "";
        public bool isUserFitting = false;
        private int anzahl;

        /// <summary>
        /// Browsable(false) hides these properties from a PropertyGrid.
        /// </summary>
        [Browsable(false)]
        public int ID {
            get {
                return id;
            }
            set {
                id = value;
            }
        }
        [Browsable(false)]
        public string Bezeichnung {
            get {
                return bezeichnung;
            }
            set {
                bezeichnung = value;
            }
        }
        [Browsable(false)]
        public string Material {
            get {
                return material;
            }
            set {
                material = value;
            }
        }
        [Browsable(false)]
        public int Durchmesser {
            get {
                return durchmesser;
            }
            set {
                durchmesser = value;
            }
        }
        [Browsable(false)]
        public double Station {
            get {
                return station;
            }
            set {
                station = value;
            }
        }
        [Browsable(false)]
        public string OZ {
            get {
                return oz;
            }
            set {
                oz = value;
            }
        }
        [Browsable(false)]
        public int Anzahl {
            get {
                return anzahl;
            }
            set {
                anzahl = value;
            }
        }
        /// <summary>
        /// Field-by-field copy that includes ID and isUserFitting; gp is taken through
        /// GeoPoint.createCopy rather than assigned directly.
        /// </summary>
        public formstuecke createCopy() {
            formstuecke copy = new formstuecke();
            copy.ID = this.ID;
            copy.bezeichnung = this.bezeichnung;
            copy.material = this.material;
            copy.durchmesser = this.durchmesser;
            copy.station = this.station;
            copy.oz = this.oz;
            copy.anzahl = this.anzahl;
            copy.isUserFitting = this.isUserFitting;
            copy.gp = this.gp.createCopy();
            return copy;
        }
        [Browsable(false)]
        public string Key {
            get {
               // Example: Bogen, 200 and PVC give "Bogen_200_PVC". Station, oz and count are not
               // part of the key, so fittings that differ only in those share it.
               return this.bezeichnung + "_" + this.durchmesser.ToString() + "_" + this.material ;
            }

        }
        public override string ToString() {
            // Any station above -1, including 0, is printed; -1 or below leaves the station out,
            // giving for example "Bogen Anzahl=3x".
            if(this.station > -1) {
                return this.bezeichnung + " Station=" + this.station.ToString() + " Anzahl=" + this.anzahl.ToString() + "x";
            }
            return this.bezeichnung + " Anzahl=" + this.anzahl.ToString() + "x";
        }
    }


    public class redStueck : formstuecke
    {
        public int durchmesser2;
        /// <summary>
        /// This method hides the base createCopy with new, so a call through a formstuecke
        /// reference runs the base version and loses durchmesser2. ID, isUserFitting and gp are not
        /// copied here and keep their defaults in the copy.
        /// </summary>
        public new redStueck createCopy() {
            redStueck copy = new redStueck();

            copy.Bezeichnung = this.Bezeichnung;
            copy.Material = this.Material;
            copy.Durchmesser = this.Durchmesser;
            copy.Station = this.Station;
            copy.OZ = this.OZ;
            copy.Anzahl = this.Anzahl;

            copy.durchmesser2 = this.durchmesser2;
            return copy;
        }
    }
}
