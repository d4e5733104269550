/*
 * Computes a representative depth below ground for a section between two stations, using the
 * ground elevation at each station minus the given pit elevation. The OZ variant either averages
 * the two end depths or takes the larger one, depending on a global setting, and then rounds. The
 * width variant always takes the larger, unrounded.
 */
namespace WeldeLin
{
    using System;
    using System.Data.SqlClient;
    using zendaZa;
    using zendaZa.Interactive;
    using fennoNor;
    using solvino.CalleVia;
    using System.Linq;
    using lorlaZa;

    /// <summary>
    /// Klasse für die Haltungen im Kanal.
    /// </summary>
    public partial class GarvotorHaltung : weldelinObjekt, lorlaZa.garvotor_interface_drawable, lorlaZa.garvotor_interface_grip, IComparable<GarvotorHaltung>, IRegenerateLocalGraphic, solvino.CalleVia.ICalleViaImportUpdatable, zendaZa.Interactive.IGuidingLines
    {

        /// <summary>
        /// wenn Assis aus der Mitte zurück kommen, dann wird
        /// immer die Differenz der OZ-Höhe an den Schächten der Haltung
        /// zu Geländehöhe verwendet
        /// </summary>
        public double getSignificantDepthOZ(double station1, double station2, double pitElevation1, double pitElevation2)
        {
            double significantDepthOZ = 0;

            // The global flag is read on every call.
            if (WeldeLin.Get().isCutFromMidDepth)
            {
               // Mean of both end depths: ground 105 and 104 over pits 102 and 100 gives (3+4)/2 =
               // 3.5.
               significantDepthOZ = ((this.getSignificantTopSoilElevation(station1) - pitElevation1) +
                    (this.getSignificantTopSoilElevation(station2) - pitElevation2)) / 2;
            }
            else
            {
                // The same example yields 4, the deeper end.
                significantDepthOZ = Math.Max(this.getSignificantTopSoilElevation(station1) - pitElevation1,
                   this.getSignificantTopSoilElevation(station2) - pitElevation2);
            }

            // Math.Round defaults to rounding half to even.
            return Math.Round(significantDepthOZ, 3);
        }

        /// <summary>
        /// Ignores the mid-depth setting and does not round.
        /// </summary>
        public double getSignificantDepthWidth(double station1, double station2, double pitElevation1, double pitElevation2)
        {
            return Math.Max(this.getSignificantTopSoilElevation(station1) - pitElevation1,
                this.getSignificantTopSoilElevation(station2) - pitElevation2);
        }



    }
}
