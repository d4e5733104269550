/*
 * Carries the settings for a printout: the period, cost bearer, location, branch and quantity
 * filters, what to include, and the print date, which defaults to the moment of construction.
 */
using static sytaTec.Kostentraeger;
using System;
using sytaTec;
using dradaLin;

namespace brisaVia
{
    public class PrintOptions 
    {
        public buildingPeriod Period;
        public Traeger CostBearer;
        public Garvotor_Location Location;
        public bool isPart;
        public string Branch = "";
        public quantityFilter Filter = quantityFilter.all;
        public bool isQuantity = true;
        public bool isMeasurement = true;
        public bool createAllwaysVolumes;
        public DateTime printDate = DateTime.Now;

        public PrintOptions( )
        {

        }
    }

}
