/*
 * Describes soil exchange entries at a station with a thickness, plus a holder that snapshots and
 * restores a list of them. createByOther appends copies of another list's items into the private
 * list. restoreOther appends copies of the private items back into a given list. Neither method
 * clears its target, so a list that already holds entries gains duplicates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace WeldeLin
{
    public class GARVOTOR_soilExchangeList {
        List<GARVOTOR_soilExchange> locList = new List<GARVOTOR_soilExchange>();
        public GARVOTOR_soilExchangeList() {
        }
        /// <summary>
        /// Calling this twice on one holder keeps both sets of copies in locList.
        /// </summary>
        public void createByOther(List<GARVOTOR_soilExchange> otherList) {
            foreach (GARVOTOR_soilExchange item in otherList) {
                GARVOTOR_soilExchange sExchangecopy = item.createCopy();
                locList.Add(sExchangecopy);
            }
        }
        /// <summary>
        /// New copies are made on every call, so the snapshot stays reusable, but restoring twice
        /// adds two sets to otherList.
        /// </summary>
        public void restoreOther(List<GARVOTOR_soilExchange> otherList) {
            foreach (GARVOTOR_soilExchange item in locList) {
                GARVOTOR_soilExchange sExchangecopy = item.createCopy();
                otherList.Add(sExchangecopy);
            }
        }
    }
    public class GARVOTOR_soilExchange : IComparable<GARVOTOR_soilExchange> {
        private string bezeichnung = null;
        double station;
        double thickness;

        public GARVOTOR_soilExchange() {
        }

        public GARVOTOR_soilExchange(string bezeichnung, double station, double thickness) {
            this.bezeichnung = bezeichnung;
            this.station = station;
            this.thickness = thickness;
        }

        public GARVOTOR_soilExchange createCopy() {
            return new GARVOTOR_soilExchange(bezeichnung, station, thickness);
        }
        
        /// <summary>
        /// Orders by station only; equal or NaN stations compare as 0, and a null argument throws.
        /// </summary>
        public int CompareTo(GARVOTOR_soilExchange otherStation) {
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
            // Uses double.ToString with the current culture, unlike the pipe support, which
            // formats through garvotorFormat.
            return "Station=" + station.ToString() + " Dicke=" + thickness.ToString();
        } 

	 #region Getter & Setter
        [Description("Station"), DefaultValue("Test")]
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
		             // The bezeichnung set by the constructor is not used here; the property
		             // returns the ToString text.
		             return this.ToString();
		             }
	        }

        #endregion

    }
} //WeldeLin
