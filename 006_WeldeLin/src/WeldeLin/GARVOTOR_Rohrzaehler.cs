/*
 * Tally row for pipes holding material, width, height, profile, type, oz and summe; sortValuesOZ
 * orders rows by oz with a culture-sensitive string comparison.
 */
using System;


namespace WeldeLin
{
    public class GARVOTOR_Rohrzaehler{
	    public string rohrmaterial 	= "";
        public double rohrBreite;
	    public double rohrHöhe;
	    public string rohrProfil 	= "";
        public string rohrTyp 	= "";
	    public entwTypeList entwTyp ;
	    public string oz 	= "";
        public int summe;

        public static int sortValuesOZ(GARVOTOR_Rohrzaehler z1, GARVOTOR_Rohrzaehler z2) {
            return z1.oz.CompareTo(z2.oz);
        }

    }
}
