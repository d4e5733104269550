/*
 * Describes a pipe support at a station with a thickness. It sorts by station and shows in a
 * property grid under the Geometrie and Beschreibung categories. Its displayed name is built from
 * the values rather than taken from the stored name.
 */
using System;
using System.ComponentModel;
using fennoNor;
using solvino;

namespace WeldeLin
{
    public class GARVOTOR_pipeSupport : IComparable<GARVOTOR_pipeSupport> {
        private string bezeichnung = null;
        private double station;

        double thickness;

        public GARVOTOR_pipeSupport() {
        }

        public GARVOTOR_pipeSupport createCopy() {
            GARVOTOR_pipeSupport c = new GARVOTOR_pipeSupport();
	        c.bezeichnung = bezeichnung;
	        c.station = station;
	        c.thickness = thickness;
            return c;
        }
        
        /// <summary>
        /// Orders by station alone; equal stations, and any NaN station, give 0, and a null
        /// argument throws.
        /// </summary>
        public int CompareTo(GARVOTOR_pipeSupport otherStation) {
            int ret = 0;
            if (this.station < otherStation.station)
            {
                ret = -1;
            }
            else if (this.station > otherStation.station)
            {
                ret = 1;
            }
            return ret;
        }
        public override string ToString() {
            return "Station=" + garvotorFormat.format(station, 3) + " Dicke=" + garvotorFormat.format(thickness, 3);
        }
        #region Getter & Setter
        [Description("Ab Station"), DefaultValue("Test")]
	     [ReadOnly(false), Category("Geometrie")]
	        public double Station
	        {
	            get {
		             return station;
		             }
	            set {
		            station = value;
		            }
	        }	

	 [Description("Dicke"), DefaultValue("Test")]
	     [ReadOnly(false), Category("Geometrie")]
	        public double Dicke
	        {
	            get {
		             return thickness;
		             }
	            set {
		            thickness = value;
		            }
	        }	

	    [Browsable(true), DefaultValue("Test")]
         [ReadOnly(true)]
	     [Description("Name des Abschnitts"),Category("Beschreibung")]
	        public string Bezeichnung
	        {
	            get {
		             // The stored bezeichnung field is not read here; the shown name is always the
		             // ToString text, with station and thickness each passed through
		             // garvotorFormat.format with 3.
		             return this.ToString();
		             }
	        }

        #endregion
    }
}
