/*
 * Tallies shaft components. A dated record holds a string-keyed dictionary of tallies. Each tally
 * turns its count and height into a quantity formula and result, depending on its unit.
 */
using System.Collections.Generic;

using solvino;
using talneRa;

namespace WeldeLin
{
    public class GARVOTOR_SchachtBauteilDatum{
        public string nummer;
        public System.DateTime datum;
	    public System.Collections.Generic.Dictionary<string, GARVOTOR_Schachtbauteilzaehler> partDict = new Dictionary<string, GARVOTOR_Schachtbauteilzaehler>();
    }

    public class GARVOTOR_Schachtbauteilzaehler {
        public string partName 	= "";
    	public string schachtnummer 	= "";
    	public entwTypeList typ ;
    	public string oz 	= "";
    	public int summe;
        public double height;
        public Einheiten.Einheit unit;

        /// <summary>
        /// Unit defaults to Stck, so the formula and the result stay the plain count until unit is
        /// set to m.
        /// </summary>
        public GARVOTOR_Schachtbauteilzaehler() {
            unit = Einheiten.Einheit.Stck;
        }

        /// <summary>
        /// Comparison delegates for List.Sort, ordering by partName or by oz; both use
        /// culture-sensitive string comparison.
        /// </summary>
        public static int sortValues(GARVOTOR_Schachtbauteilzaehler z1, GARVOTOR_Schachtbauteilzaehler z2) {
            return z1.partName.CompareTo(z2.partName);
        }
        public static int sortValuesOZ(GARVOTOR_Schachtbauteilzaehler z1, GARVOTOR_Schachtbauteilzaehler z2) {
            return z1.oz.CompareTo(z2.oz);
        }

        /// <summary>
        /// With Meter the formula reads count x height, for example "3x1.50m". For any other unit
        /// it prints only the count, without a unit suffix.
        /// </summary>
        public string getFormula() {
            if(unit == Einheiten.Einheit.m) {
                return formatTool.formatedStr(summe, 2) + "x" + formatTool.formatedStr(height, 2) + "m"; 
            }
            else {
                return formatTool.formatedStr(summe, 2); 
            }
        }


        /// <summary>
        /// With m the result is count times height, so summe 3 and height 1.5 give 4.5; any other
        /// unit returns the count as a double.
        /// </summary>
        public double getResult() {
            if(unit == Einheiten.Einheit.m) {
                return summe * height;
            }
            else {
                return summe;
            }
        }

    }
}
