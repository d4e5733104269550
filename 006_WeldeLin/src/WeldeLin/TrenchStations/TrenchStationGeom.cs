/*
 * Holds the geometry of one side of a trench station: fill, cut and shoring depths, old and new
 * pavement thickness, and base, new top and ground heights, all read-only. Its widths and layer
 * index stay settable. Total depths come from height differences rounded to three decimals and
 * feed the elevation texts and the cut and fill formula strings, which pick their variant by a
 * horizon index from 0 to 2. IsTrenchShoring compares the shoring depth with the threshold read
 * from WeldeLin.Get().verbauAbTiefe.
 */
using System;
using fennoNor;
using solvino;
using zendaZa;

namespace WeldeLin.TrenchStations
{
    public class TrenchStationGeom
    {
        /// <summary>
        /// Only DepthShoring is rounded on the way in, to three decimals; the other values are
        /// stored as given. LayerIndex is not a parameter, so it starts at 0.
        /// </summary>
        public TrenchStationGeom(double depthFill, double depthCut, double depthShoring, double pavementThicknesOld, double pavementThicknesNew, WidthPair trenchWidths, double baseHight,
            double topHightNew, double groundHeight)
        {
            DepthFill = depthFill;
            DepthCut = depthCut;
            DepthShoring = Math.Round(depthShoring, 3);
            TrenchWidths = trenchWidths;
            BaseHeight = baseHight;
            TopHeightNew = topHightNew;
            GroundHeight = groundHeight;
            PavementThicknessOld = pavementThicknesOld;
            PavementThicknessNew = pavementThicknesNew;
        }
        public double DepthFill { get; }
        public double DepthCut { get; }
        public double DepthShoring { get; }        
        public double PavementThicknessOld { get;  }
        public double PavementThicknessNew { get; }
        public WidthPair TrenchWidths { get; set; }        
        public double BaseHeight { get; }
        public double TopHeightNew { get; }        
        public double GroundHeight { get; }
        public int  LayerIndex { get; set; }




        /// <summary>
        /// Ground height minus base height, for example 101.25 - 98.40 = 2.85; the result is
        /// negative when the base lies above the ground.
        /// </summary>
        public double TotalDepthCut => Math.Round(GroundHeight - BaseHeight, 3);
        /// <summary>
        /// Uses the new top height instead of the ground, for example 101.40 - 98.40 = 3.00.
        /// </summary>
        public double TotalDepthFill => Math.Round(TopHeightNew- BaseHeight, 3);

        /// <summary>
        /// The widths are passed through createCopy and the scalars through the constructor.
        /// LayerIndex is not carried over, so the copy has 0, and DepthShoring is rounded again,
        /// which leaves an already rounded value unchanged.
        /// </summary>
        public TrenchStationGeom CreateCopy()
        {
            return new TrenchStationGeom(DepthFill, DepthCut, DepthShoring, PavementThicknessOld, PavementThicknessNew, TrenchWidths.createCopy(), BaseHeight, TopHeightNew, GroundHeight);
        }

        public override string ToString()
        {
            return $"VF {fennoNor.garvotorFormat.format(DepthShoring, 3)} mm Tc {fennoNor.garvotorFormat.format(DepthCut, 3)} m Tf {fennoNor.garvotorFormat.format(DepthFill, 3)} Breite {fennoNor.garvotorFormat.format(TrenchWidths.TotalWidth, 3)}";
        }

        public bool IsTrenchShoring()
        {
            // Strictly greater: a shoring depth equal to the threshold does not count as shored,
            // and the threshold is read on every call.
            if (DepthShoring > WeldeLin.Get().verbauAbTiefe)
                return true;
            return false;
        }

        /// <summary>
        /// Shows the ground height, base height and total cut depth, each formatted by WeldeLin.F,
        /// and ends in a carriage return.
        /// </summary>
        public string ElevationCut =>
            $" Gelände {WeldeLin.F(GroundHeight)}" +
            $" Sohle {WeldeLin.F(BaseHeight)} (miu NN)" +
            $" Dicke {WeldeLin.F(TotalDepthCut)}" + "\r";

        /// <summary>
        /// Uses the same layout for fill, with TopHeightNew shown as the ground.
        /// </summary>
        public string ElevationFill =>
                $" Gelände {WeldeLin.F(TopHeightNew)}" +
                $" Sohle {WeldeLin.F(BaseHeight)} (mü NN)" +
                $" Dicke {WeldeLin.F(TotalDepthFill)}" + "\r";

        /// <summary>
        /// Index 0 gives TotalDepthCut alone. Index 1 subtracts PavementThicknessOld when it is
        /// positive, so a total of 2.85 and a thickness of 0.400 give F(2.85) - 0.400m = F(2.45).
        /// Index 2 subtracts PavementThicknessNew from TotalDepthFill when that thickness is
        /// positive. Any other index leaves the value empty.
        /// </summary>
        public string CutFormula(int cutHorIndex, bool withPrefixText)
        {
            string retValue = "";
            string tempText = "Durchmesser Haltung + ";
            {
                if (cutHorIndex == 0)
                {
                    tempText += "Breite zw. extr. Rohrwändungen)";
                    retValue = WeldeLin.F(TotalDepthCut) + "\r";
                }
                if (cutHorIndex == 1)
                {
                    if (PavementThicknessOld > 0)
                    {
                        tempText += " Breite zw. extr. Rohrwändungen + Oberbau)";
                        retValue = string.Format("{0} - {1:0.000}m = {2}\r", WeldeLin.F(TotalDepthCut), PavementThicknessOld, WeldeLin.F(TotalDepthCut - PavementThicknessOld));
                    }
                    else
                    {
                        tempText += "Breite zw. extr. Rohrwändungen)";
                        retValue = WeldeLin.F(TotalDepthCut) + "\r";
                    }
                }
                if (cutHorIndex == 2)
                {
                    if (PavementThicknessNew > 0)
                    {
                        tempText += " Breite zw. extr. Rohrwändungen)";
                        retValue = string.Format("{0} - {1:0.000}m = {2}\r", WeldeLin.F(TotalDepthFill), PavementThicknessNew, WeldeLin.F(TotalDepthFill - PavementThicknessNew));
                    }
                    else
                    {
                        tempText += "Breite zw. extr. Rohrwändungen)";
                        retValue = WeldeLin.F(TotalDepthCut) + "\r";
                    }
                }

             
            }
            // The prefix text is added only on request; TrenchStation asks for it on the
            // GeomBehind side only.
            if (withPrefixText)
                return tempText + retValue;
            return retValue;
        }

        /// <summary>
        /// Follows the same scheme as CutFormula, but every branch is based on TotalDepthFill:
        /// index 0 alone, index 1 minus PavementThicknessOld and index 2 minus
        /// PavementThicknessNew, each subtraction only when that thickness is positive. Example:
        /// TotalDepthFill 3.00 with PavementThicknessNew 0.60 under index 2 gives F(3.00) - 0.600m
        /// = F(2.40).
        /// </summary>
        public string FillFormula(int fillHorIndex, bool withPrefixText)
        {
            string retValue = "";
            string tempText = "Gradiente - ";

            if (fillHorIndex == 0)
            {
                tempText += "Breite zw. extr. Rohrwändungen)";
                retValue = WeldeLin.F(TotalDepthFill) + "\r";
            }
            if (fillHorIndex == 1)
            {
                if (PavementThicknessOld > 0)
                {
                    tempText += " Breite zw. extr. Rohrwändungen + Oberbau)";
                    retValue = string.Format("{0} - {1:0.000}m = {2}\r", WeldeLin.F(TotalDepthFill), PavementThicknessOld, WeldeLin.F(TotalDepthFill - PavementThicknessOld));
                }
                else
                {
                    tempText += "Breite zw. extr. Rohrwändungen)";
                    retValue = WeldeLin.F(TotalDepthFill) + "\r";
                }
            }
            if (fillHorIndex == 2)
            {
                if (PavementThicknessNew > 0)
                {
                    tempText += " Breite zw. extr. Rohrwändungen)";
                    retValue = string.Format("{0} - {1:0.000}m = {2}\r", WeldeLin.F(TotalDepthFill), PavementThicknessNew, WeldeLin.F(TotalDepthFill - PavementThicknessNew));
                }
                else
                {
                    tempText += "Breite zw. extr. Rohrwändungen)";
                    retValue = WeldeLin.F(TotalDepthFill) + "\r";
                }
            }
            // Without the prefix, only the value line is returned; an index outside 0 to 2 then
            // yields an empty string.
            if (withPrefixText)
                return tempText + retValue;
            return retValue;

        }
    }

}
