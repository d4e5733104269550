/*
 * Exposes a static slot for the BG module interface, which stays null until a caller assigns it.
 * It also defines the per-polyline bundle that the list overload takes. All three
 * InterfaceModuleBG methods throw NotImplementedException.
 */
using System;
using System.Collections.Generic;
using solvino;

namespace solsaBex
{ 
    public class InterfaceModuleBG : garvotor_interface_moduleBG
    {
        private static garvotor_interface_moduleBG _instance;
        public InterfaceModuleBG()
        {

        }
        public static garvotor_interface_moduleBG _Instance
        {
            get
            {
                return _instance;
            }
            set
            {
                _instance = value;
            }
        }

        public void IF_RegisterModule()
        {
            throw new NotImplementedException();
        }

        #region Basis
        /// <summary>
        /// Optional values are compiled into each call site, so a changed default reaches callers
        /// only after they are recompiled. The trailing parameters match the
        /// BGPolylineWithInformation constructor, with the same defaults of 0, 60, "grad" and 0.
        /// </summary>
        public void IF_CreateBGObjektExternalCall(
            string kzHorizont,
            isl_interface_commonDataNamedLine polyline,
            isl_interface_dgmHorizon dgmCutHorizon,
            double hoeheNN,
            string bgName = "easyRB-Baugrube",
            double neigungAuftrag = 1.5,
            string neigungAuftragEinheit = "1:n",
            double hoehenVersatz = 0,
            double standardneigung = 60,
            string standardneigungEinheit = "grad",
            double breiteArbeitsbereich = 0)
        {
            throw new NotImplementedException();
        }


        /// <summary>
        /// Takes one BGPolylineWithInformation per polyline instead of the single set of height,
        /// offset, slope and width values, while bgName and neigungAuftrag appear once per call.
        /// </summary>
        public void IF_CreateBGObjektExternalCall(
            string kzHorizont,
            List<BGPolylineWithInformation> bgPolylineList,
            isl_interface_dgmHorizon dgmCutHorizon,
            string bgName = "easyRB-Baugrube",
            double neigungAuftrag = 1.5,
            string neigungAuftragEinheit = "1:n")
        {
            throw new NotImplementedException();
        }


        #endregion
    }

    /// <summary>
    /// Bundles a polyline with its height, elevation offset, default slope, slope unit and
    /// work-area width. Every property is get-only and set by the constructor.
    /// </summary>
    public class BGPolylineWithInformation
    {
        public double DefaultSlope { get; } = 60;
        public string DefaultSlopeUnit { get; } = A.cd10fb48a1c5f7c531fc7542c542d8740.c46c92f20195decacad3f1b9a4ae0ad12(51191);

        public BGPolylineWithInformation(
            isl_interface_commonDataNamedLine polyline,
            double hoeheNN,
            double hoehenVersatz = 0, 
            double standardneigung = 60, 
            string standardneigungEinheit = "grad", 
            double breiteArbeitsbereich = 0)
        {
            InternalLine = polyline;
            Height = hoeheNN;
            ElevationOffset = hoehenVersatz;
            DefaultSlope = standardneigung;
            DefaultSlopeUnit = standardneigungEinheit;
            WorkAreaWidth = breiteArbeitsbereich;
        }

        public isl_interface_commonDataNamedLine InternalLine { get; }
        public double Height { get; }
        public double ElevationOffset { get; }
        public double WorkAreaWidth { get; }
        /// <summary>
        /// The wrapped line is asked on every read, so the constructor needs a non-null polyline.
        /// </summary>
        public bool IsClosed { get { return InternalLine.IsClosed(); }  }
    }
}
