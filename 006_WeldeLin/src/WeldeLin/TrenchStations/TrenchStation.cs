/*
 * A trench station marks one position along a line and holds up to two geometry records:
 * GeomBefore for the stretch leading up to it and GeomBehind for the stretch from it on. It also
 * holds a set of meaning flags and a description. Most getters prefer GeomBehind and fall back to
 * GeomBefore, throwing when both are missing, while the Previous and Following getters read one
 * side only. CompleteMe, the CopyFrom methods and AddGeometry fill or replace a side, and
 * CreateCopy clones both sides. Missing geometry is handled in three ways: some methods throw,
 * some log to GARVOTOR_errorList and return, and GetFollowingTrenchWidth shows a message box and
 * returns 0.
 */
using fennoNor.garvotor_Extensions.Generic;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using fennoNor;
using zendaZa;
using solvino;
using System.Windows.Forms;

namespace WeldeLin.TrenchStations
{
    public class TrenchStation
    {
        /// <summary>
        /// Only one side is set here, chosen by createGeomBehind; the other stays null until
        /// AddGeometry, CompleteMe or a CopyFrom method fills it.
        /// </summary>
        public TrenchStation(double stationVal, string description, TrenchStationGeom newGeometry, TrenchStationMeanings trenchStationMeaning, bool createGeomBehind)
        {
            StationValue = stationVal;
            Description = description;
            // TrenchStationMeaning starts at its default of zero, so this OR leaves it equal to
            // the given meaning.
            AddMeaning(trenchStationMeaning);
            //einer muss angelegt werden
            if (createGeomBehind == true)
                GeomBehind = newGeometry;
            else
                GeomBefore = newGeometry;

        }

        /// <summary>
        /// Used by CreateCopy to set both sides at once; either side may be null.
        /// </summary>
        private TrenchStation(double stationVal, string description, TrenchStationGeom geomBefore, TrenchStationGeom geomBehind, TrenchStationMeanings trenchStationMeaning)
        {
            StationValue = stationVal;
            Description = description;
            AddMeaning(trenchStationMeaning);
            GeomBefore = geomBefore;
            GeomBehind = geomBehind;
        }

        public double StationValue { get; set; }
        public string Description { get; }
        public TrenchStationGeom GeomBefore { get; set; }
        public TrenchStationGeom GeomBehind { get; set; }
        /// <summary>
        /// Treated as a flag set: HasFlag and a bitwise AND test it, and AddMeaning only ever ORs
        /// bits in.
        /// </summary>
        public TrenchStationMeanings TrenchStationMeaning { get; set; }

        public override string ToString()
        {
            //Bezeichnung
            const string separator = " ";
            // Joins with spaces the Description texts that GetFlagAttributes yields for the
            // current meaning flags.
            var meanings = string.Join(separator, TrenchStationMeaning.GetFlagAttributes<DescriptionAttribute>().Select(d => d.Description));
            var returnValue = $"Station : {StationValue} Bedeutung ({meanings}) Stationsbeschreibung: ";
            // Only one geometry is appended: GeomBehind when present, otherwise GeomBefore. With
            // neither, the text ends after the label.
            if (null != GeomBehind)
                return $"{returnValue}  \rGeometrie hinten  {GeomBehind}";
            if (null != GeomBefore)
                return $"{returnValue}  \rGeometrie hinten  {GeomBefore}";
            return returnValue;

        }
        /// <summary>
        /// Prüft, ob der Tiefeneinschnitt zwischen GeomBehind und GeomBefore sich ändert
        /// </summary>
        /// <returns></returns>
        public bool HasDepthChangeCut()
        {
            // A missing side counts as a change, and true is returned without comparing.
            if (GeomBehind == null || GeomBefore == null)
                return true;

            // With both sides set, GetSignificantDepthCut returns GeomBehind.DepthCut, so this
            // compares behind with before using a 0.001 tolerance. For example, 2.500 against
            // 2.5005 differs by 0.0005 and gives false, while 2.500 against 2.502 gives true.
            return (Math.Abs(GetSignificantDepthCut() - this.GeomBefore.DepthCut) > 0.001);
        }

        /// <summary>
        /// Prüft, ob der Dammschüttungstiefe zwischen GeomBehind und GeomBefore sich ändert
        /// </summary>
        /// <returns></returns>
        public bool HasDepthChangeFill()
        {
            if (GeomBehind == null || GeomBefore == null)
                return true;

            // Same tolerance rule for DepthFill, read directly from both sides.
            return (Math.Abs(GeomBehind.DepthFill - GeomBefore.DepthFill) > 0.001);
        }

        /// <summary>
        /// Decides from this.GeomBehind and secondStation.GeomBefore whether the stretch between
        /// the two stations counts as shored. If this station is DepthStep125, the second's
        /// GeomBefore must be shored; if the second is DepthStep125, this GeomBehind must be;
        /// otherwise at least one of the two must be shored. Two DepthStep125 stations always give
        /// false. Example: neither station is a step, this GeomBehind is shored and the second's
        /// GeomBefore is not, so the result is true. Expects both geometries to be set, since they
        /// are dereferenced without null checks.
        /// </summary>
        public bool IsShoringSection(TrenchStation secondStation)
        {
            if (this.HasMeaning(TrenchStationMeanings.DepthStep125))
            {
                if (secondStation.GeomBefore.IsTrenchShoring() == false)
                    return false;
            }

            if (secondStation.HasMeaning(TrenchStationMeanings.DepthStep125))
            {
                if (this.GeomBehind.IsTrenchShoring() == false)
                    return false;
            }
            if (!secondStation.GeomBefore.IsTrenchShoring())
            {
                if (!GeomBehind.IsTrenchShoring())
                {
                    return false;
                }
            }
            if (this.HasMeaning(TrenchStationMeanings.DepthStep125))
            {
                if (secondStation.HasMeaning(TrenchStationMeanings.DepthStep125))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// HasFlag is true only when every bit of the argument is set, whereas HasAnyMeaning needs
        /// just one shared bit. For a combined argument A|B with only A set, HasMeaning is false
        /// and HasAnyMeaning is true; with a zero argument, HasFlag returns true and HasAnyMeaning
        /// returns false.
        /// </summary>
        public bool HasMeaning(TrenchStationMeanings stationMeaning) =>
            TrenchStationMeaning.HasFlag(stationMeaning);
        public bool HasAnyMeaning(TrenchStationMeanings stationMeaning) =>
            (this.TrenchStationMeaning & stationMeaning) != 0;

        /// <summary>
        /// Uses exact equality, so any flag set besides the given one makes this false.
        /// </summary>
        public bool IsOnlyMeaning(TrenchStationMeanings stationMeaning) =>
            TrenchStationMeaning == stationMeaning;


        /// <summary>
        /// Bits are only added, never cleared, and adding a flag that is already present changes
        /// nothing.
        /// </summary>
        public void AddMeaning(TrenchStationMeanings stationMeaning)
        {
            this.TrenchStationMeaning |= stationMeaning;
        }

        /// <summary>
        /// Overwrites widths and layer of this GeomBefore with other's GeomBehind. Logs and
        /// returns when this GeomBefore or other.GeomBehind is missing.
        /// </summary>
        public void CopyWidthAndLayerFromBehind(TrenchStation other)
        {
            if (this.GeomBefore == null || other.GeomBehind == null)
            {
                GARVOTOR_errorList._Instance.addError($"Trench Geom Behind war nicht definiert für Station {other}");
                return;
            }
            // Only the widths and LayerIndex change; the depths and heights of GeomBefore stay as
            // they were.
            this.GeomBefore.TrenchWidths = other.GeomBehind.TrenchWidths;
            this.GeomBefore.LayerIndex = other.GeomBehind.LayerIndex;
        }

        /// <summary>
        /// When exactly one side is set, the missing side becomes a copy of it; with both or
        /// neither set, nothing happens. Copies come from TrenchStationGeom.CreateCopy, so the new
        /// side has LayerIndex 0.
        /// </summary>
        public void CompleteMe()
        {


            if (this.GeomBehind != null)
            {
                if (this.GeomBefore == null)
                {
                    this.GeomBefore = GeomBehind.CreateCopy();
                }
            }

            if (this.GeomBehind == null)
            {
                if (this.GeomBefore != null)
                {
                    this.GeomBehind = GeomBefore.CreateCopy();
                }
            }
        }

        /// <summary>
        /// Returns null when neither side is set, unlike the GetSignificant getters, which throw.
        /// </summary>
        public TrenchStationGeom GetBeforeOrBehind()
        {
            if (this.GeomBehind != null)
                return GeomBehind;
            return GeomBefore;
        }

        /// <summary>
        /// Liefert Geometry
        /// </summary>
        /// <param name="other"></param>
        /// <param name="goBackeward"> True, wenn geomBehind</param>
        /// <returns></returns>
        public static TrenchStationGeom CopyFromOther(TrenchStation other, bool goBackeward)
        {

            // goBackeward true copies other.GeomBehind and false copies other.GeomBefore; there is
            // no fallback to the other side.
            if (goBackeward)
            {
                if (other.GeomBehind != null)
                {
                    return other.GeomBehind.CreateCopy();
                }

            }

            if (!goBackeward)
            {
                if (other.GeomBefore != null)
                {
                    return other.GeomBefore.CreateCopy();
                }
            }

            // Reached only when the requested side of other is null.
            throw new Exception("Geometrie ist nich defininert ");
        }

        /// <summary>
        /// Replaces any existing GeomBehind with a copy of GeomBefore; if GeomBefore is missing,
        /// the error is logged and GeomBehind is left untouched.
        /// </summary>
        public void CopyFromBefore()
        {
            if (GeomBefore == null)
            {
                GARVOTOR_errorList._Instance.addError("Geometry Before wurde nicht definiert für Station " + this.ToString() + " Kopie nicht möglich " );
                return;
            }
            GeomBehind = GeomBefore.CreateCopy();
        }
        /// <summary>
        /// Mirror of CopyFromBefore: GeomBefore is replaced by a copy of GeomBehind, or the error
        /// is logged when GeomBehind is missing.
        /// </summary>
        public void CopyFromBehind()
        {
            if (GeomBehind == null)
            {
                GARVOTOR_errorList._Instance.addError("Geometry Before wurde nicht definiert für Station " + this.ToString() + " Kopie  nicht möglich");
                return;
            }
            GeomBefore = GeomBehind.CreateCopy();
        }

        public TrenchStation CreateCopy()
        {
            // Each present side is copied through TrenchStationGeom.CreateCopy, and null sides
            // stay null; the station value, description and meaning flags carry over.
            return new TrenchStation(StationValue, Description, GeomBefore?.CreateCopy(), GeomBehind?.CreateCopy(), TrenchStationMeaning);
        }

        /// <summary>
        /// Replaces the chosen side outright but merges the meaning into the existing flags instead
        /// of replacing them.
        /// </summary>
        public void AddGeometry(TrenchStationGeom newGeometry, TrenchStationMeanings trenchStationMeaning, bool isBehind)
        {
            if (isBehind)
            {
                GeomBehind = newGeometry;
            }
            else
            {
                GeomBefore = newGeometry;
            }
            AddMeaning(trenchStationMeaning);

        }

        /// <summary>
        /// Liefert Informationen über die verwendete Geometrie. Dabei werden die dahinterliegenden Geometrien bevorzugt. 
        /// Soll geprüft werden, ob es einen Tiefenwechsel gibt, sollte vor dem Aufruf GeomBehind == null abgefragt werden.
        /// </summary>
        /// <param name="isBehind">Gibt an, ob Geometrie verwendet werden soll, die in Fließrichtung hinter dem Stationseintrag liegt</param>
        /// <param name="offSet"></param>
        /// <returns></returns>
        public quantityObjAtStation GetQuantityAtStation(bool isBehind, double offSet)
        {

            // Picks GeomBehind when isBehind is true and GeomBefore otherwise, with no fallback; a
            // missing side throws.
            var trenchStationGeom = this.GeomBehind;
            if (!isBehind)
            {
                trenchStationGeom = GeomBefore;
            }
            if (trenchStationGeom == null)
            {
                throw new Exception(this.ToString() + " Kein GeomBehind definiert");
            }

            // The quantity object's station is shifted by offSet, so StationValue 12.5 with offSet
            // 100 gives 112.5. The meaning flags pass unchanged, and PitWidth receives createCopy
            // of the widths.
            return new quantityObjAtStation((StationValue + offSet), trenchStationGeom.BaseHeight, this.TrenchStationMeaning)
            {
                TopElevation = trenchStationGeom.TopHeightNew,
                PitWidth = trenchStationGeom.TrenchWidths.createCopy(),
                soilElevation = trenchStationGeom.GroundHeight
            };
        }

        /// <summary>
        /// Liefert die Grabenbreite, die zuvor an diese station herangeführt wird.
        /// </summary>
        /// <returns></returns>
        public double GetPreviousTrenchWidth()
        {
            // Reads GeomBefore only and throws when it is missing.
            if (GeomBefore == null)
            {
                throw new Exception(ToString() + "Keine Grabenbreite definiert");
            }

            return GeomBefore.TrenchWidths.TotalWidth;
        }

        /// <summary>
        /// Liefert die Grabenbreite die ab dieser Station verwendet wird. 
        /// </summary>
        /// <returns></returns>
        public double GetFollowingTrenchWidth()
        {
            // Unlike the other width getters, this does not throw: it shows a message naming the
            // station and returns 0, which the caller receives as the width.
            if (GeomBehind == null)
            {
                DialogResult ret =garvotorMessageBox.ShowMessage("Keine Grabenbreite nach Station : " + fennoNor.garvotorFormat.format(StationValue, 3), "Hinweis", null);
                return 0;
                
            }


            return GeomBehind.TrenchWidths.TotalWidth;
        }

        /// <summary>
        /// Liefert die Grabenbreite die ab dieser Station verwendet wird. 
        /// </summary>
        /// <returns></returns>
        public WidthPair GetFollowingTrenchWidthPair()
        {
            // Reads the same side as GetFollowingTrenchWidth but throws when GeomBehind is
            // missing.
            if (GeomBehind == null)
            {
                throw new Exception(this.ToString() + "Keine Grabenbreite definiert");
            }


            return GeomBehind.TrenchWidths;
        }
        /// <summary>
        /// hinten dran entspricht der Sprung auf die angegebene Station
        /// </summary>
        /// <returns></returns>
        public WidthPair GetSignificantTrechWidth()
        {
            // Throws only when both sides are missing; otherwise GeomBehind wins and GeomBefore is
            // the fallback.
            if (GeomBehind == null)
            {
                if (GeomBefore == null)
                {
                    throw new Exception(this.ToString() + "Keine Geometrie der Station definiert");
                }
            }

            if (GeomBehind != null)
            {
                return GeomBehind.TrenchWidths;
            }

            if (GeomBefore != null)
            {
                return GeomBefore.TrenchWidths;
            }

            return null;
        }


        /// <summary>
        /// Reads GeomBefore only and throws when it is missing.
        /// </summary>
        public double GetPreviousDepthCut()
        {
            if (GeomBefore == null)
            {
                throw new Exception(this.ToString() + "Keine Grabenbreite definiert");
            }

            return GeomBefore.DepthCut;
        }

        /// <summary>
        /// Uses the same selection as GetSignificantTrechWidth: GeomBehind first, then GeomBefore,
        /// and an exception when both are missing.
        /// </summary>
        public double GetSignificantDepthCut()
        {
            if (GeomBehind == null)
            {
                if (GeomBefore == null)
                {
                    throw new Exception(this.ToString() + "Keine Geometrie der Station definiert");
                }
            }

            if (GeomBehind != null)
            {
                return GeomBehind.DepthCut;
            }

            if (GeomBefore != null)
            {
                return GeomBefore.DepthCut;
            }

            return 0;
        }


        /// <summary>
        /// Returns the ground height with the same behind-first selection and exception rule.
        /// </summary>
        public double GetSignificantGroundHeight()
        {
            if (GeomBehind == null)
            {
                if (GeomBefore == null)
                {
                    throw new Exception(this.ToString() + "Keine Geometrie der Station definiert");

                }
            }

            if (GeomBehind != null)
            {
                return GeomBehind.GroundHeight;
            }

            if (GeomBefore != null)
            {
                return GeomBefore.GroundHeight;
            }

            return 0;
        }

        /// <summary>
        /// Returns the base height with the same behind-first selection and exception rule.
        /// </summary>
        public double GetSignificantBaseHeight()
        {
            if (GeomBehind == null)
            {
                if (GeomBefore == null)
                {
                    throw new Exception(this.ToString() + "Keine Geometrie der Station definiert");
                }
            }

            if (GeomBehind != null)
            {
                return GeomBehind.BaseHeight;
            }

            if (GeomBefore != null)
            {
                return GeomBefore.BaseHeight;
            }

            return 0;
        }

        /// <summary>
        /// Builds a one-line summary from the preferred side: the station, old and new pavement
        /// thickness, total trench width and the meaning flags as enum text, with the numbers
        /// passed to garvotorFormat.format. Throws when both sides are missing.
        /// </summary>
        public string StationInfo()
        {
            if (GeomBehind == null)
            {
                if (GeomBefore == null)
                {
                    throw new Exception(this.ToString() + "Keine Geometrie der Station definiert");
                }
            }


            if (GeomBehind != null)
            {
                return "Station : " + fennoNor.garvotorFormat.format(StationValue, 3)
                + " Pavement : " + fennoNor.garvotorFormat.format(GeomBehind.PavementThicknessOld, 3)
                + " mm -> " + string.Format("{0} mm VF: {1} m [{2}]", fennoNor.garvotorFormat.format(GeomBehind.PavementThicknessNew, 3),
                fennoNor.garvotorFormat.format(GeomBehind.TrenchWidths.TotalWidth, 3), this.TrenchStationMeaning);
            }
            else
            {
                return "Station : " + fennoNor.garvotorFormat.format(StationValue, 3)
                + " Pavement : " + fennoNor.garvotorFormat.format(GeomBefore.PavementThicknessOld, 3)
                + " mm -> " + string.Format("{0} mm VF: {1} m [{2}]", fennoNor.garvotorFormat.format(GeomBefore.PavementThicknessNew, 3),
                fennoNor.garvotorFormat.format(GeomBefore.TrenchWidths.TotalWidth, 3), TrenchStationMeaning);
            }

           
        }

        /// <summary>
        /// Returns up to two entries, GeomBehind first and then GeomBefore, each prefixed with the
        /// station; the list is empty when neither side is set.
        /// </summary>
        public List<string> ElevationCut()
        {
            List<string> retValue = new List<string>();
            if (GeomBehind != null)
            {
                retValue.Add("Station" + WeldeLin.F(StationValue) + "\r" +
                    GeomBehind.ElevationCut);
            }

            if (GeomBefore != null)
            {
                retValue.Add("Station" + WeldeLin.F(StationValue) + "\r" +
                    GeomBefore.ElevationCut);
            }

            return retValue;
        }



        /// <summary>
        /// Uses the same layout as ElevationCut, with each side's ElevationFill text.
        /// </summary>
        public List<string> ElevationFill()
        {
            List<string> retValue = new List<string>();
           if (GeomBehind != null)
            {
                retValue.Add("Station" + WeldeLin.F(StationValue) + "\r" +
                    GeomBehind.ElevationFill);
            }

            if (GeomBefore != null)
            {
                retValue.Add("Station" + WeldeLin.F(StationValue) + "\r" +
                    GeomBefore.ElevationFill);
            }

            return retValue;
        }

        /// <summary>
        /// Returns the first CutFormula entry, which belongs to GeomBehind when it exists, or an
        /// empty string when the list is empty; the list is built twice.
        /// </summary>
        public string FirstCutFormula(int fillHorizonIndex)
        {
            if (CutFormula(fillHorizonIndex).Count == 0)
                return "";
            return CutFormula(fillHorizonIndex)[0];
        }
        /// <summary>
        /// Only the GeomBehind entry gets the explanatory prefix text, because it is requested with
        /// withPrefixText true and GeomBefore with false.
        /// </summary>
        public List<string> CutFormula(int cutHorIndex)
        {
            List<string> retValue = new List<string>();
            if (GeomBehind != null)
            {
                retValue.Add("Station" + WeldeLin.F(StationValue) + "\r" + GeomBehind.CutFormula(cutHorIndex, true));
            }

            if (GeomBefore != null)
            {
                retValue.Add("Station" + WeldeLin.F(StationValue) + "\r" + GeomBefore.CutFormula(cutHorIndex, false));
            }

            return retValue;
        }

        /// <summary>
        /// Works like FirstCutFormula, but over FillFormula.
        /// </summary>
        public string FirstFillFormula(int fillHorizonIndex)
        {
            if (FillFormula(fillHorizonIndex).Count == 0)
                return "";
            return FillFormula(fillHorizonIndex)[0];

        }
        /// <summary>
        /// Uses the same layout as CutFormula, with prefix text only on the GeomBehind entry.
        /// </summary>
        public List<string> FillFormula(int fillHorizonIndex)
        {
            List<string> retValue = new List<string>();
            if (GeomBehind != null)
            {
                retValue.Add("Station" + WeldeLin.F(StationValue) + "\r" + GeomBehind.FillFormula(fillHorizonIndex, true));
            }

            if (GeomBefore != null)
            {
                retValue.Add("Station" + WeldeLin.F(StationValue) + "\r" + GeomBefore.FillFormula(fillHorizonIndex, false));
            }

            return retValue;



        }

        /// <summary>
        /// True when this station lies between the two stations (in either order); inclusive counts the
        /// two stations themselves.
        /// </summary>
        public bool IsStationBetweenStations(double station1, double station2, bool inclusive)
        {
            // Sorting the bounds first makes the argument order irrelevant: with station1 20,
            // station2 10 and StationValue 10, inclusive gives true and exclusive gives false.
            double low = Math.Min(station1, station2);
            double high = Math.Max(station1, station2);
            return inclusive ? StationValue >= low && StationValue <= high : StationValue > low && StationValue < high;
        }
    }
}
