/*
 * Models one depth station along a trench: its station, depths, pavement thicknesses, ground and
 * base heights, layer index, pit widths, and the source and reason of the entry. TotalDepthCut and
 * TotalDepthFill are derived from the stored heights. CutFormula, FillFormula, ElevationCut and
 * ElevationFill turn those values into display text through WeldeLin.F. Sorting uses SortStation,
 * which is separate from Station, so it must be set for a list to order correctly. createCopy
 * duplicates the measurement data but not the sort key, source or reason.
 */
using System;
using GeometrieManager;

using fennoNor;
using solvino;
using zendaZa;
using WeldeLin;

namespace WeldeLin{
    public class GarvotorDepthStation : IComparable<GarvotorDepthStation>{
        
        private double station 			= 0;
        private double sortStation 			= 0;
        private double depth 			= 0;
        private double depthCut 			= 0;
        private double depthShoring 			= 0;
        private double pavementThicknessOld 			= 0;
        private double pavementThicknessNew 			= 0;
        private double baseHight = 0;
        private double topHightNew = 0;

        private double groundHeight = 0;
        private double groundHeightNew = 0;
        private int layerIndex = 0;
        private WeldeLin.depthType locType;

        public bool ShowHorizontalMeasureLine { get; set; } = true;

        public String source 			= "";
        /// <summary>
        /// Never null on a new instance; only the PitWidths setter can replace it, and a null there
        /// makes totalWidth, ToString, StationInfo and createCopy throw.
        /// </summary>
        private WidthPair pitWidths = new WidthPair();
        private bool isVisible = true;
        
        /// <summary>
        /// Stays ReasonOfChange.other when the parameterless constructor is used.
        /// </summary>
        public ReasonOfChange reason = ReasonOfChange.other;

        public GarvotorDepthStation(){ //Konstruktor
        }

        /// <summary>
        /// Sets only source and reason; all measurements start at 0 and the type at
        /// default(depthType).
        /// </summary>
        public GarvotorDepthStation (String source, ReasonOfChange r) {
            this.source = source;
            reason = r;
        }

        /// <summary>
        /// Uses the parameterless constructor, so the copy has an empty source, reason other, and
        /// sortStation 0, because copyDataTo does not transfer those.
        /// </summary>
        public GarvotorDepthStation createCopy() {
            GarvotorDepthStation dtc = new GarvotorDepthStation();
            this.copyDataTo(dtc);
            return dtc;
        }

        /// <summary>
        /// pitWidths is taken through WidthPair.createCopy rather than assigned directly.
        /// </summary>
        private void copyDataTo(GarvotorDepthStation other) {
            other.baseHight = baseHight;
            other.depth = depth;
            other.depthCut = depthCut;
            other.depthShoring = depthShoring;
            other.pavementThicknessNew = pavementThicknessNew;
            other.pavementThicknessOld = pavementThicknessOld;
            other.layerIndex = layerIndex;
            other.station = station;
            other.topHightNew = topHightNew;

            other.groundHeight = groundHeight;
            other.groundHeightNew = groundHeightNew;
            other.pitWidths = pitWidths.createCopy();
            other.locType = locType;

            other.isVisible = isVisible;
            other.ShowHorizontalMeasureLine = ShowHorizontalMeasureLine;
        }

        /// <summary>
        /// Pushes a copy of this station's pit widths, and its layer index, onto lastStation; the
        /// depths and heights of lastStation are left unchanged.
        /// </summary>
        public void updateLastStation(GarvotorDepthStation lastStation) {
            lastStation.PitWidths = pitWidths.createCopy();
            lastStation.layerIndex = this.layerIndex;
        }

        public override string ToString(){
            return "Station=" + garvotorFormat.format(station, 3) + " DepthShoring=" + garvotorFormat.format(depthShoring, 3) + " DepthCut=" + garvotorFormat.format(depthCut, 3) 
                + " Depth=" + garvotorFormat.format(depth, 3) + " Breite=" + garvotorFormat.format(this.totalWidth, 3) + " Quelle=" + source;
        }

        /// <summary>
        /// DepthShoring is compared after rounding to WeldeLin.Precision. A depth exactly equal to
        /// verbauAbTiefe counts as no shoring.
        /// </summary>
        public bool IsTrenchShoring() {
            if(this.DepthShoring > WeldeLin.Get().verbauAbTiefe) {
                return true;
            }
            return false;
        }
        public string StationInfo(){
            return "Station=" + garvotorFormat.format(station, 3) + " PavementThicknessOld=" + garvotorFormat.format(pavementThicknessOld, 3) + " PavementThicknessNew=" + garvotorFormat.format(pavementThicknessNew, 3) 
                + " Breite=" + garvotorFormat.format(this.totalWidth, 3) + " Quelle=" + source;
        }

        public WeldeLin.depthType _DepthType {
            get {
                return locType;
            }
            set {
                locType = value;
            } 
        }

        public bool _IsVisible {
            get {
                return isVisible;
            }
            set {
                isVisible = value;
            }
        }

        public string PavementThicknesOldAsStr {
            get {
                return WeldeLin.F(pavementThicknessOld);
            }
        }
        public string PavementThicknesNewAsStr {
            get {
                return WeldeLin.F(pavementThicknessNew);
            }
        }
        /// <summary>
        /// Produces text of the form Ag=ground - Kanalsohle=base = depth m, using groundHeight and
        /// TotalDepthCut.
        /// </summary>
        public string ElevationCut {
            get {
                return "Ag=" + WeldeLin.F(groundHeight) + " - Kanalsohle=" + WeldeLin.F(baseHight) + " = " + WeldeLin.F(TotalDepthCut) + "m";
            }
        }
        public string ElevationFill {
            get {
                return "Ag=" + WeldeLin.F(groundHeightNew) + " - Kanalsohle=" + WeldeLin.F(baseHight) + " = " + WeldeLin.F(TotalDepthFill) + "m";
            }
        }
        /// <summary>
        /// Compares sortStation, not station, so two stations whose sortStation was never set (both
        /// 0) compare as equal.
        /// </summary>
        public int CompareTo(GarvotorDepthStation otherStation) {
            int c = 0;
            if (this.sortStation < otherStation.sortStation){
                c = -1;
            }
            else if (this.sortStation > otherStation.sortStation){
                c = 1;
            }
            return c;
        }

        /// <summary>
        /// Index 0 prints the total cut. Index 1 subtracts the old pavement when it is above 0.
        /// Index 2 subtracts the new pavement from TotalDepthFill when it is above 0, and otherwise
        /// falls back to the total cut. Any other index gives "-". Example: TotalDepthCut 2.5 and
        /// old pavement 0.3 with index 1 show 2.5 minus 0.3 equals 2.2, each number formatted
        /// through WeldeLin.F.
        /// </summary>
        public string CutFormula(int cutHorIndex) {
            if(cutHorIndex == 0) {
                return "(" + WeldeLin.F(TotalDepthCut) + ")";
            }
            else if (cutHorIndex == 1) {
                if(this.pavementThicknessOld > 0) {

                    return "(" + WeldeLin.F(TotalDepthCut) + "-" + this.PavementThicknesOldAsStr + "=" + WeldeLin.F((TotalDepthCut - this.pavementThicknessOld)) + ")";
                }
                else {
                    return "(" + WeldeLin.F(TotalDepthCut) + ")";
                }

            }
            else if (cutHorIndex == 2) {
                if (this.pavementThicknessNew > 0) {

                    return "(" + WeldeLin.F(TotalDepthFill) + "-" + this.PavementThicknesNewAsStr + "=" + WeldeLin.F((TotalDepthFill - this.pavementThicknessNew)) + ")";
                }
                else {
                    return "(" + WeldeLin.F(TotalDepthCut) + ")";
                }
            }
            return "-";
        }
        /// <summary>
        /// Uses the same index scheme as CutFormula but works from TotalDepthFill. For indices 1
        /// and 2 the value after = is the stored depth field; nothing here computes the shown
        /// difference, so the two agree only when depth was set to it.
        /// </summary>
        public string FillFormula(int fillHorIndex) {
            if (fillHorIndex == 0) {
                return "(" + WeldeLin.F(TotalDepthFill) + ")";
            }
            else if (fillHorIndex == 1) {
                if (this.pavementThicknessOld > 0) {

                    return "(" + WeldeLin.F(TotalDepthFill) + "-" + this.PavementThicknesOldAsStr + "=" + WeldeLin.F(depth) + ")";
                }
                else {
                    return "(" + WeldeLin.F(TotalDepthFill) + ")";
                }

            }
            else if (fillHorIndex == 2) {
                if (this.pavementThicknessNew > 0) {

                    return "(" + WeldeLin.F(TotalDepthFill) + "-" + this.PavementThicknesNewAsStr + "=" + WeldeLin.F(depth) + ")";
                }
                else {
                    return "(" + WeldeLin.F(TotalDepthFill) + ")";
                }
            }
            return "-";
        }


        public double TopHightNew {
            get {
                return this.topHightNew;
            }
            set {
                this.topHightNew = value;
            }
        }

        public double GroundHeight {
            get {
                return groundHeight;
            }
            set {
                groundHeight = value;
            }
        }

        public double Station {
            get {
                return this.station;
            }
            set {
                this.station = value;
            }
        }

        /// <summary>
        /// This is the key used by CompareTo; it is independent of Station and createCopy does not
        /// carry it over.
        /// </summary>
        public double SortStation {
            get {
                return this.sortStation;
            }
            set {
                this.sortStation = value;
            }
        }

        public double Depth {
            get {
                return this.depth;
            }
            set {
                this.depth = value;
            }
        }

        public double DepthCut {
            get {
                return this.depthCut;
            }
            set {
                this.depthCut = value;
            }
        }

        /// <summary>
        /// Reads are rounded to WeldeLin.Precision while the raw value is stored. Reading a value
        /// back can therefore return something different from what was set.
        /// </summary>
        public double DepthShoring {
            get {
                return Math.Round(this.depthShoring, WeldeLin.Precision);
            }
            set {
                this.depthShoring = value;
            }
        }
        /// <summary>
        /// Ground height minus base height, rounded to 3 places with Math.Round's default to-even
        /// rule; for example 102.4567 minus 100.0 gives 2.457.
        /// </summary>
        public double TotalDepthCut {
            get {
                return Math.Round((groundHeight - baseHight), 3);
            }
        }
        /// <summary>
        /// Same as TotalDepthCut, but computed from groundHeightNew.
        /// </summary>
        public double TotalDepthFill {
            get {
                return Math.Round((groundHeightNew - baseHight), 3);
            }
        }

        /// <summary>
        /// Read from pitWidths on every access, so it follows any change made to that WidthPair
        /// instance.
        /// </summary>
        public double totalWidth { //Abgeleitete Eigenschaft
            get {
                return this.pitWidths.TotalWidth;
            }
        }

        /// <summary>
        /// The setter stores the given instance itself, so later changes made to it through another
        /// reference also show here.
        /// </summary>
        public WidthPair PitWidths {
            get {
                return this.pitWidths;
            }
            set {
                this.pitWidths = value;
            }
        }

        public double BaseHight {
            get {
                return this.baseHight;
            }
            set {
                this.baseHight = value;
            }
        }

        public int LayerIndex {
            get {
                return this.layerIndex;
            }
            set {
                this.layerIndex = value;
            }
        }

        public double PavementThicknessOld {
            get {
                return this.pavementThicknessOld;
            }
            set {
                this.pavementThicknessOld = value;
            }
        }
        public double PavementThicknessNew {
            get {
                return this.pavementThicknessNew;
            }
            set {
                this.pavementThicknessNew = value;
            }
        }

        public double GroundHeightNew {
            get {
                return groundHeightNew;
            }
            set {
                groundHeightNew = value;
            }
        }
    }
}
