/*
 * Defines three serializable data types: volume cut definitions between two horizons, wrappers for
 * selected objects, and free cut lines. Every type saves and loads through one
 * DefineSerializationData method that passes each field to a SerializationCallback and assigns the
 * returned value back, so one field sequence serves both writing and reading. Each version branch
 * has its own fixed field order. dgmCutDefinition holds two input horizons, calculation and output
 * options, eight stored result values and four separate result horizons, which isCalculated and
 * getBaseLevel inspect. dgmFreeCutDefinition keeps a polyline cut line and a list of
 * dgmSelectionBase entries, draws the line with direction arrows, and lets grips edit it,
 * notifying an optional receiver when an edit is clicked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using lorlaZa;
using GeometrieManager;
using galnono;
using caldero;
using dalbetia;
using solvino;

using solsaBex;
using fennoNor;
using zalroRia;

namespace bridaVik.DataStructures
{
    /// <summary>
    /// Describes one volume cut between HorizonOne and HorizonTwo: options, results split into
    /// Auftrag and Abtrag values, and four separate result horizons. Only the fields named in
    /// DefineSerializationData are persisted; all other fields keep whatever value the instance
    /// already has when data is read.
    /// </summary>
    public class dgmCutDefinition : SerializationInterface
    {
        /// <summary>
        /// Persisted only from serialization version 6 onward; older data leaves it at the empty
        /// default.
        /// </summary>
        public string CalculationName = string.Empty;
        /// <summary>
        /// Backing fields for HorizonOne and HorizonTwo; they are the first two entries in every
        /// serialization version, stored as object references.
        /// </summary>
        private dgmHorizon horizonOne;
        private dgmHorizon horizonTwo;
        /// <summary>
        /// Plain integer with no range check here; persisted from version 2 onward, after the two
        /// position strings.
        /// </summary>
        public int ResultMode = 0;
        public bool CreateResultHorizons = false;
        public bool CreateModifiedOriginalHorizons = false;
        /// <summary>
        /// Not part of DefineSerializationData in any version, so a loaded definition keeps its
        /// default false.
        /// </summary>
        public bool OriginalHorizonKennziffer = false;
        /// <summary>
        /// This flag and RemoveSmallHullsPercentValue are persisted only in version 8, as the last
        /// two entries; older data keeps true and 1.0.
        /// </summary>
        public bool RemoveSmallHulls = true;
        public double RemoveSmallHullsPercentValue = 1.0;
        /// <summary>
        /// Both position strings are persisted from version 2 onward, with PositionAbtrag written
        /// before PositionAuftrag.
        /// </summary>
        public string PositionAuftrag = "";
        public string PositionAbtrag = "";
        /// <summary>
        /// Neither calculation horizon is written by DefineSerializationData, so they stay null
        /// after loading unless code sets them.
        /// </summary>
        public dgmHorizon CalculationHorizonONE = null;
        public dgmHorizon CalculationHorizonTWO = null;
        /// <summary>
        /// Persisted only in version 8, after CreateModifiedOriginalHorizons; older data keeps the
        /// default true.
        /// </summary>
        public bool DisplayResultViewer3D = true;


        /// <summary>
        /// Stored through AddEnum as its integer value, so the numeric values 0 to 2 must stay
        /// unchanged for saved data to load into the same member.
        /// </summary>
        public enum CutPerformModeDef
        {
            CutPerformModeComplete = 0,
            CutPerformModeHullOnly = 1,
            CutPerformModeNothing = 2
        };
        public CutPerformModeDef CutPerformMode = CutPerformModeDef.CutPerformModeComplete;

        /// <summary>
        /// Also stored as an integer via AddEnum directly after CutPerformMode, so these numbers
        /// are part of the saved format too.
        /// </summary>
        public enum CutCalculationModeDef
        {
            CalculationComplete = 0,
            CalculationOnlyAuftrag = 1,
            CalculationOnlyAbtrag = 2
        };
        public CutCalculationModeDef CalculationMode = CutCalculationModeDef.CalculationComplete;

        /************************************
         *** CUT-RESULTATE
         ***********************************/
        public double CutValue_AreaAuftrag;
        /// <summary>
        /// The eight CutValue fields are stored in every version, all four Auftrag values first and
        /// then all four Abtrag values, in the declared order.
        /// </summary>
        public double CutValue_AreaMainAuftrag;
        public double CutValue_SurfaceAreaAuftrag;
        public double CutValue_ResultAuftrag;

        public double CutValue_AreaAbtrag;
        public double CutValue_AreaMainAbtrag;
        public double CutValue_SurfaceAreaAbtrag;
        public double CutValue_ResultAbtrag;

        /************************************
         *** PRINT OPTIONS
         ***********************************/
        public bool PRINT_Prismenliste_Punkthoehen = false;
        /// <summary>
        /// The three PRINT flags are persisted from version 3 onward, in the declared order.
        /// </summary>
        public bool PRINT_Prismenliste_Punktnummern = false;
        public bool PRINT_Punktliste = false;


        /************************************
         *** EXPORT OPTIONS
         ***********************************/
        public bool EXPORT_REBFiles = false;
        /// <summary>
        /// Only EXPORT_REBFiles is persisted, from version 5 onward; EXPORT_OKSTRA is not part of
        /// any serialization version.
        /// </summary>
        public bool EXPORT_OKSTRA = false;

        /// <summary>
        /// The four separate result horizons are not serialized. isCalculated checks each for null,
        /// while getBaseLevel uses all four without a check.
        /// </summary>
        public dgmHorizon SeparateHorizonAbtragDeckel;
        public dgmHorizon SeparateHorizonAbtragTopf;

        public dgmHorizon SeparateHorizonAuftragDeckel;
        public dgmHorizon SeparateHorizonAuftragTopf;

        // Interface-Dokumentation : binary-serialisierung dgmCutDefinition
        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            // Declares 8 as the newest layout; the branches below pick the field set by
            // cb.SerializationVersion. A new field means raising this number and adding a new top
            // branch, while older branches stay unchanged so existing data still reads in its
            // original order.
            cb.HandleVersion(8);
            // Version 8 equals version 7 plus DisplayResultViewer3D, RemoveSmallHulls and
            // RemoveSmallHullsPercentValue appended at the end.
            if (cb.SerializationVersion == 8)
            {
                // Horizons are stored as references to objects serialized elsewhere, and the cast
                // restores the concrete type when reading.
                this.horizonOne = (dgmHorizon)cb.AddObjectReference(this.horizonOne, false);
                this.horizonTwo = (dgmHorizon)cb.AddObjectReference(this.horizonTwo, false);
                this.CutPerformMode = (CutPerformModeDef)cb.AddEnum((int)this.CutPerformMode);
                this.CalculationMode = (CutCalculationModeDef)cb.AddEnum((int)this.CalculationMode);
                this.CutValue_AreaAuftrag = cb.AddDouble(this.CutValue_AreaAuftrag);
                this.CutValue_AreaMainAuftrag = cb.AddDouble(this.CutValue_AreaMainAuftrag);
                this.CutValue_SurfaceAreaAuftrag = cb.AddDouble(this.CutValue_SurfaceAreaAuftrag);
                this.CutValue_ResultAuftrag = cb.AddDouble(this.CutValue_ResultAuftrag);
                this.CutValue_AreaAbtrag = cb.AddDouble(this.CutValue_AreaAbtrag);
                this.CutValue_AreaMainAbtrag = cb.AddDouble(this.CutValue_AreaMainAbtrag);
                this.CutValue_SurfaceAreaAbtrag = cb.AddDouble(this.CutValue_SurfaceAreaAbtrag);
                this.CutValue_ResultAbtrag = cb.AddDouble(this.CutValue_ResultAbtrag);
                // CalculationName sits between the result values and the position strings from
                // version 6 on, so it cannot be moved without breaking those versions.
                this.CalculationName = cb.AddString(this.CalculationName);
                this.PositionAbtrag = cb.AddString(this.PositionAbtrag);
                this.PositionAuftrag = cb.AddString(this.PositionAuftrag);
                this.ResultMode = cb.AddInt(this.ResultMode);
                this.PRINT_Prismenliste_Punkthoehen = cb.AddBool(this.PRINT_Prismenliste_Punkthoehen);
                this.PRINT_Prismenliste_Punktnummern = cb.AddBool(this.PRINT_Prismenliste_Punktnummern);
                this.PRINT_Punktliste = cb.AddBool(this.PRINT_Punktliste);
                this.CreateResultHorizons = cb.AddBool(this.CreateResultHorizons);
                this.EXPORT_REBFiles = cb.AddBool(this.EXPORT_REBFiles);
                this.CreateModifiedOriginalHorizons = cb.AddBool(this.CreateModifiedOriginalHorizons);
                this.DisplayResultViewer3D = cb.AddBool(this.DisplayResultViewer3D);

                this.RemoveSmallHulls = cb.AddBool(this.RemoveSmallHulls);
                this.RemoveSmallHullsPercentValue = cb.AddDouble(this.RemoveSmallHullsPercentValue);

            }
            else if (cb.SerializationVersion == 7)
            {
                // Version 7 equals version 6 plus CreateModifiedOriginalHorizons at the end.
                this.horizonOne = (dgmHorizon)cb.AddObjectReference(this.horizonOne, false);
                this.horizonTwo = (dgmHorizon)cb.AddObjectReference(this.horizonTwo, false);
                this.CutPerformMode = (CutPerformModeDef)cb.AddEnum((int)this.CutPerformMode);
                this.CalculationMode = (CutCalculationModeDef)cb.AddEnum((int)this.CalculationMode);
                this.CutValue_AreaAuftrag = cb.AddDouble(this.CutValue_AreaAuftrag);
                this.CutValue_AreaMainAuftrag = cb.AddDouble(this.CutValue_AreaMainAuftrag);
                this.CutValue_SurfaceAreaAuftrag = cb.AddDouble(this.CutValue_SurfaceAreaAuftrag);
                this.CutValue_ResultAuftrag = cb.AddDouble(this.CutValue_ResultAuftrag);
                this.CutValue_AreaAbtrag = cb.AddDouble(this.CutValue_AreaAbtrag);
                this.CutValue_AreaMainAbtrag = cb.AddDouble(this.CutValue_AreaMainAbtrag);
                this.CutValue_SurfaceAreaAbtrag = cb.AddDouble(this.CutValue_SurfaceAreaAbtrag);
                this.CutValue_ResultAbtrag = cb.AddDouble(this.CutValue_ResultAbtrag);
                this.CalculationName = cb.AddString(this.CalculationName);
                this.PositionAbtrag = cb.AddString(this.PositionAbtrag);
                this.PositionAuftrag = cb.AddString(this.PositionAuftrag);
                this.ResultMode = cb.AddInt(this.ResultMode);
                this.PRINT_Prismenliste_Punkthoehen = cb.AddBool(this.PRINT_Prismenliste_Punkthoehen);
                this.PRINT_Prismenliste_Punktnummern = cb.AddBool(this.PRINT_Prismenliste_Punktnummern);
                this.PRINT_Punktliste = cb.AddBool(this.PRINT_Punktliste);
                this.CreateResultHorizons = cb.AddBool(this.CreateResultHorizons);
                this.EXPORT_REBFiles = cb.AddBool(this.EXPORT_REBFiles);
                this.CreateModifiedOriginalHorizons = cb.AddBool(this.CreateModifiedOriginalHorizons);
            }
            else if (cb.SerializationVersion == 6)
            {
                // Version 6 equals version 5 with CalculationName inserted before PositionAbtrag.
                this.horizonOne = (dgmHorizon)cb.AddObjectReference(this.horizonOne, false);
                this.horizonTwo = (dgmHorizon)cb.AddObjectReference(this.horizonTwo, false);
                this.CutPerformMode = (CutPerformModeDef)cb.AddEnum((int)this.CutPerformMode);
                this.CalculationMode = (CutCalculationModeDef)cb.AddEnum((int)this.CalculationMode);
                this.CutValue_AreaAuftrag = cb.AddDouble(this.CutValue_AreaAuftrag);
                this.CutValue_AreaMainAuftrag = cb.AddDouble(this.CutValue_AreaMainAuftrag);
                this.CutValue_SurfaceAreaAuftrag = cb.AddDouble(this.CutValue_SurfaceAreaAuftrag);
                this.CutValue_ResultAuftrag = cb.AddDouble(this.CutValue_ResultAuftrag);
                this.CutValue_AreaAbtrag = cb.AddDouble(this.CutValue_AreaAbtrag);
                this.CutValue_AreaMainAbtrag = cb.AddDouble(this.CutValue_AreaMainAbtrag);
                this.CutValue_SurfaceAreaAbtrag = cb.AddDouble(this.CutValue_SurfaceAreaAbtrag);
                this.CutValue_ResultAbtrag = cb.AddDouble(this.CutValue_ResultAbtrag);
                this.CalculationName = cb.AddString(this.CalculationName);
                this.PositionAbtrag = cb.AddString(this.PositionAbtrag);
                this.PositionAuftrag = cb.AddString(this.PositionAuftrag);
                this.ResultMode = cb.AddInt(this.ResultMode);
                this.PRINT_Prismenliste_Punkthoehen = cb.AddBool(this.PRINT_Prismenliste_Punkthoehen);
                this.PRINT_Prismenliste_Punktnummern = cb.AddBool(this.PRINT_Prismenliste_Punktnummern);
                this.PRINT_Punktliste = cb.AddBool(this.PRINT_Punktliste);
                this.CreateResultHorizons = cb.AddBool(this.CreateResultHorizons);
                this.EXPORT_REBFiles = cb.AddBool(this.EXPORT_REBFiles);
            }
            else if (cb.SerializationVersion == 5)
            {
                // Version 5 equals version 4 plus EXPORT_REBFiles at the end.
                this.horizonOne = (dgmHorizon)cb.AddObjectReference(this.horizonOne, false);
                this.horizonTwo = (dgmHorizon)cb.AddObjectReference(this.horizonTwo, false);
                this.CutPerformMode = (CutPerformModeDef)cb.AddEnum((int)this.CutPerformMode);
                this.CalculationMode = (CutCalculationModeDef)cb.AddEnum((int)this.CalculationMode);
                this.CutValue_AreaAuftrag = cb.AddDouble(this.CutValue_AreaAuftrag);
                this.CutValue_AreaMainAuftrag = cb.AddDouble(this.CutValue_AreaMainAuftrag);
                this.CutValue_SurfaceAreaAuftrag = cb.AddDouble(this.CutValue_SurfaceAreaAuftrag);
                this.CutValue_ResultAuftrag = cb.AddDouble(this.CutValue_ResultAuftrag);
                this.CutValue_AreaAbtrag = cb.AddDouble(this.CutValue_AreaAbtrag);
                this.CutValue_AreaMainAbtrag = cb.AddDouble(this.CutValue_AreaMainAbtrag);
                this.CutValue_SurfaceAreaAbtrag = cb.AddDouble(this.CutValue_SurfaceAreaAbtrag);
                this.CutValue_ResultAbtrag = cb.AddDouble(this.CutValue_ResultAbtrag);
                this.PositionAbtrag = cb.AddString(this.PositionAbtrag);
                this.PositionAuftrag = cb.AddString(this.PositionAuftrag);
                this.ResultMode = cb.AddInt(this.ResultMode);
                this.PRINT_Prismenliste_Punkthoehen = cb.AddBool(this.PRINT_Prismenliste_Punkthoehen);
                this.PRINT_Prismenliste_Punktnummern = cb.AddBool(this.PRINT_Prismenliste_Punktnummern);
                this.PRINT_Punktliste = cb.AddBool(this.PRINT_Punktliste);
                this.CreateResultHorizons = cb.AddBool(this.CreateResultHorizons);
                this.EXPORT_REBFiles = cb.AddBool(this.EXPORT_REBFiles);
            }
            else if (cb.SerializationVersion == 4)
            {
                // Version 4 equals version 3 plus CreateResultHorizons at the end.
                this.horizonOne = (dgmHorizon)cb.AddObjectReference(this.horizonOne, false);
                this.horizonTwo = (dgmHorizon)cb.AddObjectReference(this.horizonTwo, false);
                this.CutPerformMode = (CutPerformModeDef)cb.AddEnum((int)this.CutPerformMode);
                this.CalculationMode = (CutCalculationModeDef)cb.AddEnum((int)this.CalculationMode);
                this.CutValue_AreaAuftrag = cb.AddDouble(this.CutValue_AreaAuftrag);
                this.CutValue_AreaMainAuftrag = cb.AddDouble(this.CutValue_AreaMainAuftrag);
                this.CutValue_SurfaceAreaAuftrag = cb.AddDouble(this.CutValue_SurfaceAreaAuftrag);
                this.CutValue_ResultAuftrag = cb.AddDouble(this.CutValue_ResultAuftrag);
                this.CutValue_AreaAbtrag = cb.AddDouble(this.CutValue_AreaAbtrag);
                this.CutValue_AreaMainAbtrag = cb.AddDouble(this.CutValue_AreaMainAbtrag);
                this.CutValue_SurfaceAreaAbtrag = cb.AddDouble(this.CutValue_SurfaceAreaAbtrag);
                this.CutValue_ResultAbtrag = cb.AddDouble(this.CutValue_ResultAbtrag);
                this.PositionAbtrag = cb.AddString(this.PositionAbtrag);
                this.PositionAuftrag = cb.AddString(this.PositionAuftrag);
                this.ResultMode = cb.AddInt(this.ResultMode);
                this.PRINT_Prismenliste_Punkthoehen = cb.AddBool(this.PRINT_Prismenliste_Punkthoehen);
                this.PRINT_Prismenliste_Punktnummern = cb.AddBool(this.PRINT_Prismenliste_Punktnummern);
                this.PRINT_Punktliste = cb.AddBool(this.PRINT_Punktliste);
                this.CreateResultHorizons = cb.AddBool(this.CreateResultHorizons);
            }
            else if (cb.SerializationVersion == 3)
            {
                // Version 3 equals version 2 plus the three PRINT flags.
                this.horizonOne = (dgmHorizon)cb.AddObjectReference(this.horizonOne, false);
                this.horizonTwo = (dgmHorizon)cb.AddObjectReference(this.horizonTwo, false);
                this.CutPerformMode = (CutPerformModeDef)cb.AddEnum((int)this.CutPerformMode);
                this.CalculationMode = (CutCalculationModeDef)cb.AddEnum((int)this.CalculationMode);
                this.CutValue_AreaAuftrag = cb.AddDouble(this.CutValue_AreaAuftrag);
                this.CutValue_AreaMainAuftrag = cb.AddDouble(this.CutValue_AreaMainAuftrag);
                this.CutValue_SurfaceAreaAuftrag = cb.AddDouble(this.CutValue_SurfaceAreaAuftrag);
                this.CutValue_ResultAuftrag = cb.AddDouble(this.CutValue_ResultAuftrag);
                this.CutValue_AreaAbtrag = cb.AddDouble(this.CutValue_AreaAbtrag);
                this.CutValue_AreaMainAbtrag = cb.AddDouble(this.CutValue_AreaMainAbtrag);
                this.CutValue_SurfaceAreaAbtrag = cb.AddDouble(this.CutValue_SurfaceAreaAbtrag);
                this.CutValue_ResultAbtrag = cb.AddDouble(this.CutValue_ResultAbtrag);
                this.PositionAbtrag = cb.AddString(this.PositionAbtrag);
                this.PositionAuftrag = cb.AddString(this.PositionAuftrag);
                this.ResultMode = cb.AddInt(this.ResultMode);
                this.PRINT_Prismenliste_Punkthoehen = cb.AddBool(this.PRINT_Prismenliste_Punkthoehen);
                this.PRINT_Prismenliste_Punktnummern = cb.AddBool(this.PRINT_Prismenliste_Punktnummern);
                this.PRINT_Punktliste = cb.AddBool(this.PRINT_Punktliste);
            }
            else if (cb.SerializationVersion == 2)
            {
                // Version 2 equals the base layout plus PositionAbtrag, PositionAuftrag and
                // ResultMode.
                this.horizonOne = (dgmHorizon)cb.AddObjectReference(this.horizonOne, false);
                this.horizonTwo = (dgmHorizon)cb.AddObjectReference(this.horizonTwo, false);
                this.CutPerformMode = (CutPerformModeDef)cb.AddEnum((int)this.CutPerformMode);
                this.CalculationMode = (CutCalculationModeDef)cb.AddEnum((int)this.CalculationMode);
                this.CutValue_AreaAuftrag = cb.AddDouble(this.CutValue_AreaAuftrag);
                this.CutValue_AreaMainAuftrag = cb.AddDouble(this.CutValue_AreaMainAuftrag);
                this.CutValue_SurfaceAreaAuftrag = cb.AddDouble(this.CutValue_SurfaceAreaAuftrag);
                this.CutValue_ResultAuftrag = cb.AddDouble(this.CutValue_ResultAuftrag);
                this.CutValue_AreaAbtrag = cb.AddDouble(this.CutValue_AreaAbtrag);
                this.CutValue_AreaMainAbtrag = cb.AddDouble(this.CutValue_AreaMainAbtrag);
                this.CutValue_SurfaceAreaAbtrag = cb.AddDouble(this.CutValue_SurfaceAreaAbtrag);
                this.CutValue_ResultAbtrag = cb.AddDouble(this.CutValue_ResultAbtrag);
                this.PositionAbtrag = cb.AddString(this.PositionAbtrag);
                this.PositionAuftrag = cb.AddString(this.PositionAuftrag);
                this.ResultMode = cb.AddInt(this.ResultMode);
            }
            else
            {
                // Any other version number reaches this base layout: two horizon references, two
                // modes and the eight result values. All later fields keep their current values.
                this.horizonOne = (dgmHorizon)cb.AddObjectReference(this.horizonOne, false);
                this.horizonTwo = (dgmHorizon)cb.AddObjectReference(this.horizonTwo, false);
                this.CutPerformMode = (CutPerformModeDef)cb.AddEnum((int)this.CutPerformMode);
                this.CalculationMode = (CutCalculationModeDef)cb.AddEnum((int)this.CalculationMode);
                this.CutValue_AreaAuftrag = cb.AddDouble(this.CutValue_AreaAuftrag);
                this.CutValue_AreaMainAuftrag = cb.AddDouble(this.CutValue_AreaMainAuftrag);
                this.CutValue_SurfaceAreaAuftrag = cb.AddDouble(this.CutValue_SurfaceAreaAuftrag);
                this.CutValue_ResultAuftrag = cb.AddDouble(this.CutValue_ResultAuftrag);
                this.CutValue_AreaAbtrag = cb.AddDouble(this.CutValue_AreaAbtrag);
                this.CutValue_AreaMainAbtrag = cb.AddDouble(this.CutValue_AreaMainAbtrag);
                this.CutValue_SurfaceAreaAbtrag = cb.AddDouble(this.CutValue_SurfaceAreaAbtrag);
                this.CutValue_ResultAbtrag = cb.AddDouble(this.CutValue_ResultAbtrag);
            }

        }


        /// <summary>
        /// Plain accessors over the serialized backing fields; setting a horizon does not reset
        /// results or the separate result horizons.
        /// </summary>
        public dgmHorizon HorizonOne
        {
            get
            {
                return this.horizonOne;
            }
            set
            {
                this.horizonOne = value;
            }
        }

        public dgmHorizon HorizonTwo
        {
            get
            {
                return this.horizonTwo;
            }
            set
            {
                this.horizonTwo = value;
            }
        }


        /// <summary>
        /// Returns the lowest minimum Z over the used triangles of all four separate horizons,
        /// floored to a whole number. For example, minima of 12.7 and 10.3 give Floor(Min(MaxValue,
        /// 12.7)) = 12, then Floor(Min(12, 10.3)) = 10. If no triangulation reports a range,
        /// double.MaxValue is returned. All four SeparateHorizon fields must be non-null, because
        /// each is dereferenced directly.
        /// </summary>
        public double getBaseLevel()
        {
            double smallestValue = double.MaxValue;
            double a0, a1;
            // A false return skips that horizon. a0 is used as the low end of the range and a1 is
            // not used.
            if (this.SeparateHorizonAuftragTopf.InternalTriangulation.GetUsedTriangleZRange(out a0, out a1))
            {
                // Flooring after each step gives the same result as flooring once at the end,
                // because Floor never raises a value and the running minimum only falls.
                smallestValue =Math.Floor( Math.Min(smallestValue, a0));
            }
            if (this.SeparateHorizonAuftragDeckel.InternalTriangulation.GetUsedTriangleZRange(out a0, out a1))
            {
                smallestValue = Math.Floor(Math.Min(smallestValue, a0));
            }

            if (this.SeparateHorizonAbtragTopf.InternalTriangulation.GetUsedTriangleZRange(out a0, out a1))
            {
                smallestValue = Math.Floor(Math.Min(smallestValue, a0));
            }
            if (this.SeparateHorizonAbtragDeckel.InternalTriangulation.GetUsedTriangleZRange(out a0, out a1))
            {
                smallestValue = Math.Floor(Math.Min(smallestValue, a0));
            }

            return smallestValue;
        }

        /// <summary>
        /// Builds "vol_" + first display name + "_to_" + second display name; horizons "A" and "B"
        /// give "vol_A_to_B". With only the second horizon set it gives "vol__to_B", and with
        /// neither set just "vol_".
        /// </summary>
        public string GetDirectoryName()
        {
            StringBuilder output = new StringBuilder();

            output.Append("vol_");

            if(this.HorizonOne != null)
            {
                output.Append(this.HorizonOne.GetDisplayName());
            }
            if (this.HorizonTwo != null)
            {
                // The separator is appended together with the second name, so a missing second
                // horizon leaves no dangling "_to_".
                StringBuilder b = output.Append("_to_" + this.HorizonTwo.GetDisplayName());
            }

            return output.ToString();
        }

        // Interface-Dokumentation : calculate information to disolay in tree
        public string GetDisplayName()
        {
            // Same pattern as GetDirectoryName without the prefix: "A / B" for two horizons, "A"
            // for one, and an empty string if both are null.
            StringBuilder output = new StringBuilder();

            if (this.HorizonOne != null)
            {
                output.Append(this.HorizonOne.GetDisplayName());
            }
            if (this.HorizonTwo != null)
            {
                StringBuilder b = output.Append(" / " + this.HorizonTwo.GetDisplayName());
            }
            
            return output.ToString();
        }

        /// <summary>
        /// Lists and tree views that call ToString show the same text as GetDisplayName.
        /// </summary>
        public override string ToString()
        {
            return GetDisplayName();
        }

        /// <summary>
        /// True if at least one separate result horizon exists and its triangulation has more than
        /// zero triangles. All four are checked without stopping early, and null horizons count as
        /// not calculated. With all four null or empty the result is false.
        /// </summary>
        public bool isCalculated()
        {
            bool result = false;
            
            if(this.SeparateHorizonAbtragDeckel != null)
            {
                if(SeparateHorizonAbtragDeckel.InternalTriangulation.Groups.CompleteTriangleCount > 0)
                {
                    result = true;
                }
            }

            if (this.SeparateHorizonAbtragTopf != null)
            {
                if (SeparateHorizonAbtragTopf.InternalTriangulation.Groups.CompleteTriangleCount > 0)
                {
                    result = true;
                }
            }

            if (this.SeparateHorizonAuftragDeckel != null)
            {
                if (SeparateHorizonAuftragDeckel.InternalTriangulation.Groups.CompleteTriangleCount > 0)
                {
                    result = true;
                }
            }

            if (this.SeparateHorizonAuftragTopf != null)
            {
                if (SeparateHorizonAuftragTopf.InternalTriangulation.Groups.CompleteTriangleCount > 0)
                {
                    result = true;
                }
            }

            return result;
        }
    }




    /// <summary>
    /// Wraps one selected object, a horizon or a cut definition in the typed helpers below, so it
    /// can be stored in cut object lists and serialized by reference.
    /// </summary>
    public class dgmSelectionBase : SerializationInterface
    {

        /// <summary>
        /// Not serialized, so it is true again after loading whatever it was when saved.
        /// </summary>
        public bool IsSelectedByUser = true;

        private object selectedObject = null;

        /// <summary>
        /// Leaves SelectedObject null until a value is assigned or read by DefineSerializationData.
        /// </summary>
        public dgmSelectionBase()
        {
        }

        // Interface-Dokumentation : constructor
        public dgmSelectionBase(object obj)
        {
            this.selectedObject = obj;
        }

        // Interface-Dokumentation : Binärserialisierung
        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            // Only the wrapped object reference is persisted, in version 1; the object itself must
            // be serialized elsewhere for the reference to resolve.
            cb.HandleVersion(1);
            this.selectedObject = cb.AddObjectReference(this.selectedObject, false);
        }



        public object SelectedObject
        {
            get
            {
                return this.selectedObject;
            }
            set
            {
                this.selectedObject = value;
            }
        }

        // Interface-Dokumentation : check if this is a horizon
        public bool IsHorizon()
        {
            // A type test only; a null selection returns false.
            if (this.selectedObject is dgmHorizon)
            {
                return true;
            }

            return false;
        }

        // Interface-Dokumentation : returns horizon object or null
        public dgmHorizon GetHorizon()
        {
            // The as cast yields null for any non-horizon or null selection, so callers need no
            // separate IsHorizon check.
            dgmHorizon horizon = this.selectedObject as dgmHorizon;
            if (horizon != null)
            {
                return horizon;
            }

            return null;
        }

        // Interface-Dokumentation : check if this is a volumeCutDef
        public bool IsVolumeCutDef()
        {
            if (this.selectedObject is dgmCutDefinition)
            {
                return true;
            }

            return false;
        }

        // Interface-Dokumentation : returns volumeCutDef-Object oder null
        public dgmCutDefinition GetVolumeCutDef()
        {
            // Returns the selection cast to dgmCutDefinition, or null when it holds another type
            // or nothing.
            dgmCutDefinition cutDef = this.selectedObject as dgmCutDefinition;
            if (cutDef != null)
            {
                return cutDef;
            }

            return null;
        }

        // Interface-Dokumentation
        public override string ToString()
        {
            // Calls ToString on the wrapped object directly, so SelectedObject must be non-null
            // before this is used.
            return this.selectedObject.ToString();
        }
    }




    /// <summary>
    /// A free cut along a polyline. It stores a name, the selected objects to cut, the line
    /// geometry, an optional axis point and flags. It serializes in five versions, draws itself
    /// with direction arrows, exposes grips for interactive editing and applies transformations to
    /// the line only.
    /// </summary>
    public class dgmFreeCutDefinition : SerializationInterface, lorlaZa.garvotor_interface_drawable, lorlaZa.garvotor_interface_grip, IDGMFreeCutDefinition, garvotor_interface_transformable
    {
        private string name = string.Empty;
        /// <summary>
        /// Created once and never replaced here; serialization and the clear methods work on this
        /// same list instance.
        /// </summary>
        private List<dgmSelectionBase> cutObjectList = new List<dgmSelectionBase>();
        /// <summary>
        /// Starts empty; GetLinePoints and the two-vertex grip mode index PL[0] and PL[1], so at
        /// least two vertices must exist before those are used.
        /// </summary>
        private GeoObjectPolyline cutLine = new GeoObjectPolyline();
        /// <summary>
        /// May be null; it is serialized through AddObjectNullable from version 3 on.
        /// </summary>
        private GeoPoint axisPoint = null;
        private bool cutOnEdges = false;


        /// <summary>
        /// Both flags are persisted only in version 5; older data leaves them false.
        /// </summary>
        public bool IsControlCut = false;
        public bool IsSelectionCut = false;

        /// <summary>
        /// Receiver notified by GripFunction after a grip change made with a mouse click; null
        /// means nobody is told.
        /// </summary>
        public dalbetia.dalbetia_object_interface CallOnChange = null;

        public dgmFreeCutDefinition()
        {
        }

        // Interface-Dokumentation : Change-Notification für externen Aufruf setzen
        public void SetChangeNotification(dalbetia.dalbetia_object_interface receiver)
        {
            this.CallOnChange = receiver;
        }

        /// <summary>
        /// Clears the same list as ClearCutObjectList.
        /// </summary>
        public void ClearObjectList()
        {
            this.cutObjectList.Clear();
        }

        /// <summary>
        /// Copies only X and Y of the first two vertices into pa and pe, leaving any other
        /// coordinates of those points untouched and ignoring vertices after the second.
        /// </summary>
        public void GetLinePoints(InterfacePointBase pa, InterfacePointBase pe)
        {
            pa.X = this.cutLine.PL[0].X;
            pa.Y = this.cutLine.PL[0].Y;
            pe.X = this.cutLine.PL[1].X;
            pe.Y = this.cutLine.PL[1].Y;
        }

        public bool GetIsSelectionCut()
        {
            return this.IsSelectionCut;
        }

        // Interface-Dokumentation : Binärserialisierung dgmFreeCutDefinition
        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            // Version 5 is current. Versions 1 to 3 stored the line as two loose points, which are
            // turned into a two-vertex polyline when read.
            cb.HandleVersion(5);  // Versionsabfrage

            if (cb.SerializationVersion == 5)
            {
                this.name = cb.AddString(this.name);
                // The list is filled in place, so its reference never changes during reading.
                cb.AddGenericObjectList(this.cutObjectList);
                // The returned object is not assigned back, so this.cutLine keeps its existing
                // instance.
                SerializationInterface cutLineObj = cb.AddObject(this.cutLine);

                // Version 5 stores cutOnEdges into the field, unlike older versions, which read it
                // into a local and leave the field unchanged.
                this.cutOnEdges = cb.AddBool(this.cutOnEdges);

                this.IsControlCut = cb.AddBool(this.IsControlCut);
                this.IsSelectionCut = cb.AddBool(this.IsSelectionCut);
                this.axisPoint = cb.AddObjectNullable<GeoPoint>(this.axisPoint);
            }
            else if (cb.SerializationVersion == 4)
            {
                this.name = cb.AddString(this.name);
                cb.AddGenericObjectList(this.cutObjectList);
                SerializationInterface cutLineObj = cb.AddObject(this.cutLine);
                // The flag from version 4 data goes into a local, so CutOnEdges keeps its current
                // value after loading.
                bool dummy = cb.AddBool(this.cutOnEdges);
                this.axisPoint = cb.AddObjectNullable<GeoPoint>(this.axisPoint);
            }
            else
            {
                // Temporary points that receive the start and end points of the older two-point
                // layouts.
                GeoPoint pa = new GeoPoint();
                GeoPoint pe = new GeoPoint();

                if (cb.SerializationVersion == 3)
                {
                    this.name = cb.AddString(this.name);
                    cb.AddGenericObjectList(this.cutObjectList);
                    SerializationInterface dummy1 = cb.AddObject(pa);
                    SerializationInterface dummy2 = cb.AddObject(pe);
                    // As in version 4, the stored cutOnEdges value is read but not applied to the
                    // field.
                    bool dummy3 = cb.AddBool(this.cutOnEdges);
                    // The axis point first appears in version 3; versions 1 and 2 leave it
                    // unchanged.
                    this.axisPoint = cb.AddObjectNullable<GeoPoint>(this.axisPoint);
                }
                else if (cb.SerializationVersion == 2)
                {
                    this.name = cb.AddString(this.name);
                    cb.AddGenericObjectList(this.cutObjectList);
                    SerializationInterface dummy1 = cb.AddObject(pa);
                    SerializationInterface dummy2 = cb.AddObject(pe);
                    bool dummy3 = cb.AddBool(this.cutOnEdges);
                }
                else
                {
                    this.name = cb.AddString(this.name);
                    cb.AddGenericObjectList(this.cutObjectList);
                    SerializationInterface dummy1 = cb.AddObject(pa);
                    SerializationInterface dummy2 = cb.AddObject(pe);
                }

                // Only on reading is the line rebuilt from the two loaded points, replacing any
                // vertices it had.
                if (cb.IsReadMode() == true)
                {
                    this.cutLine.Clear();
                    this.cutLine.AddPointCopy(pa);
                    this.cutLine.AddPointCopy(pe);
                }
            }
        }





        // Interface-Dokumentation : Name
        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }

        // Interface-Dokumentation : liste der verwendeten Objekte
        public List<dgmSelectionBase> CutObjectList
        {
            // Returns the live list, so callers that add or remove entries change this definition
            // directly.
            get
            {
                return this.cutObjectList;
            }
        }

        // Interface-Dokumentation : leert die Liste der verwendeten Objekte
        public void ClearCutObjectList()
        {
            this.cutObjectList.Clear();
        }

        // Interface-Dokumentation : Zugriff auf die Linie
        public GeoObjectPolyline CutLine
        {
            // The setter replaces the instance, while SetCutLine overloads keep the instance and
            // replace its vertices.
            get
            {
                return this.cutLine;
            }
            set
            {
                this.cutLine = value;
            }
        }

        /// <summary>
        /// Replaces all vertices with copies of the two given points, leaving a single-segment
        /// line.
        /// </summary>
        public void SetCutLine(InterfacePointBase cutpa, InterfacePointBase cutpe)
        {
            this.cutLine.Clear();
            this.cutLine.AddPointCopy(cutpa);
            this.cutLine.AddPointCopy(cutpe);
        }

        // Interface-Dokumentation : initialisiert einen Startpunkt fuer die Segmentbildung
        public void CreateEmptyCutLine()
        {
            // Gives the line two vertices at (0, 0), one zero-length segment, so code that indexes
            // the first two vertices works before real points are set.
            this.cutLine.Clear();
            GeoPoint dummy1 = this.cutLine.AddPoint(0.0, 0.0);
            GeoPoint dummy2 = this.cutLine.AddPoint(0.0, 0.0);
        }

        // Interface-Dokumentation : setzt die cutLine
        public void SetCutLine(GeoObjectPolyline pline)
        {
            // Clears first, then adds each vertex through AddPointCopy instead of keeping pline
            // itself; an empty pline leaves an empty cut line.
            this.cutLine.Clear();

            foreach (GeoPoint gp in pline.PL)
            {
                this.cutLine.AddPointCopy(gp);
            }
        }


        // Interface-Dokumentation :  gib den ersten verwendeten Punkt zurueck
        public GeoPoint GetStartPoint()
        {
            // First and Last throw on an empty point list, so the line needs at least one vertex.
            return this.cutLine.PL.First();
        }

        // Interface-Dokumentation :  gib den letzten verwendeten Punkt zurueck
        public GeoPoint GetEndPoint()
        {
            return this.cutLine.PL.Last();
        }

        // Interface-Dokumentation : fragt die Anzahl der Schnitt-Segmente ab
        public int GetSegmentCount()
        {
            // Segment index ranges from 0 to this count minus one for GetSegmentVertices and
            // GetSegmentLength.
            return this.cutLine.GetSegCount();
        }

        // Interface-Dokumentation : fragt die Geradengrenzpunkte ab
        public double GetSegmentVertices(int segindex, GeoPoint segpa, GeoPoint segpe)
        {
            // Copies vertices segindex and segindex + 1 into the caller's points, so segindex must
            // be below the vertex count minus one. It returns the station where that segment
            // starts.
            segpa.set(this.cutLine.PL[segindex]);
            segpe.set(this.cutLine.PL[segindex + 1]);
            return this.GetSegmentStartStation(segindex);
        }

        // Interface-Dokumentation : gibt den Anfangswert an
        public double GetSegmentStartStation(int segindex)
        {
            // Sums the lengths of all earlier segments. Each GetSegmentLength call goes back
            // through GetSegmentVertices and this method, recursing down to segment 0, where the
            // loop is empty. For vertices (0,0), (3,4), (3,10), segment 1 starts at station 5.
            double station = 0.0;
            for (int index = 0; index < (int)segindex; ++index)
            {
                station += this.GetSegmentLength(index);
            }
            return station;
        }

        // Interface-Dokumentation : fragt die Segmentlaengen ab
        public double GetSegmentLength(int segindex)
        {
            // Scratch points filled by GetSegmentVertices; the station it returns is not needed
            // for the length.
            GeoPoint pa = new GeoPoint();
            GeoPoint pe = new GeoPoint();

            // Segment-Abschnitt-Definition holen
            double station = this.GetSegmentVertices(segindex, pa, pe);

            // Laenge direkt aus der xy-Geometrie berechnen
            return GeoTool.Get().PointDistance(pa, pe);
        }

        // Interface-Dokumentation : gibt die Koordinaten für den 0-Punkt in der Visualisierung an
        public GeoPoint AxisPoint
        {
            // Visualization uses this point as the zero position; it may be null and is not
            // changed by Transform.
            get
            {
                return this.axisPoint;
            }
            set
            {
                this.axisPoint = value;
            }
        }

        public bool CutOnEdges
        {
            // Plain accessor; note that only version 5 serialization restores this flag.
            get
            {
                return this.cutOnEdges;
            }
            set
            {
                this.cutOnEdges = value;
            }
        }

        // Interface-Dokumentation : Das Objekt zeichnen
        public bool drawObject(localDisplayList GL)
        {
            // Draws the line in cyan at width 2 inside a group tied to this object, then adds
            // direction arrows. Each segment gets an arrow at its midpoint, and the first vertex
            // and last vertex get one more each. A single-segment line shows three arrows, and a
            // line with fewer than two vertices shows none.
            drawDirectToCanvasDirectionArrow dArrow = null;

            // The group opened here is closed by StopGroup at the end, so every element added
            // between belongs to this object.
            displayObjectGroup dl = GL.StartGroup(this);

            // Adaptive modes are switched on only around the line, so the arrows are added after
            // they are switched off again.
            GL.AddAdaptiveModesOn();

            GL.AddColorDef(System.Drawing.Color.Cyan);
            GL.AddLineWidth(2.0);
            GL.AddBorderFillModes(true, false);
            GL.AddPolyline2D(this.CutLine);
            GL.AddAdaptiveModesOff();

            /* Richtung jedes Teilsegmentes bestimmen */
            for (int i = 1; i < this.cutLine.PL.Count; ++i)
            {
                GeoPoint pa = this.cutLine.PL[i - 1];
                GeoPoint pe = this.cutLine.PL[i];

                // mittelpunkt bestimmen
                GeoPoint mp = new GeoPoint();
                // The success flag of the midpoint calculation is not checked, so mp is used as
                // computed.
                bool dummy = GeoTool.Get().CalculateMidPoint(pa, pe, ref mp);

                // Winkel des Segmentes bestimmen
                double angle = GeoTool.Get().PointDirection(pa, pe) - Math.PI / 2;

                // Pfeil erzeugen ..
                double lengthOfArrow = 15.0;
                // Start arrow only for the first segment, placed on its first vertex with that
                // segment's angle.
                if (i == 1)
                {
                    dArrow = new drawDirectToCanvasDirectionArrow();
                    dArrow.SetData(pa.X, pa.Y, lengthOfArrow, angle);
                    dArrow.ArrowMode = drawDirectToCanvasDirectionArrow.ArrowModeDef.MidPoint;
                    GL.AddDrawDirectToCanvas(dArrow);
                }

                dArrow = new drawDirectToCanvasDirectionArrow();
                dArrow.SetData(mp.X, mp.Y, lengthOfArrow, angle);
                dArrow.ArrowMode = drawDirectToCanvasDirectionArrow.ArrowModeDef.MidPoint;
                GL.AddDrawDirectToCanvas(dArrow);

                // End arrow only for the last segment, on its end vertex; with one segment both
                // this and the start arrow are added.
                if (i == this.cutLine.PL.Count - 1)
                {
                    dArrow = new drawDirectToCanvasDirectionArrow();
                    dArrow.SetData(pe.X, pe.Y, lengthOfArrow, angle);
                    dArrow.ArrowMode = drawDirectToCanvasDirectionArrow.ArrowModeDef.MidPoint;
                    GL.AddDrawDirectToCanvas(dArrow);
                }
            }

            GL.StopGroup();
            return true;
        }

        // Interface-Dokumentation : Das Objekt mit Griffen versehen und verwalten
        public virtual void GripFunction(graphicInteractiveGripTool.GripDataObject grip)
        {
            // In the query phase a two-vertex line gets three grips: index 0 for the start, 1 for
            // moving the whole line and 2 for the end. Longer lines get one grip per vertex, with
            // the grip index equal to the vertex index. The change branch below relies on exactly
            // these indexes.
            if (grip.gripTool.currentFunction == graphicInteractiveGripTool.CurrentFunctionDef.GetObjectGripData) // Gripfunktionen definieren  
            {
                if (this.cutLine.IFGetVertexCount() == 2)
                {
                    grip.AddGripPoint(this.cutLine.PL[0], 0);
                    grip.AddGripPointMoveOffset(this.cutLine.PL[0], this.cutLine.PL[1], 1);
                    grip.AddGripPoint(this.cutLine.PL[1], 2);
                }
                else
                {
                    for (int i = 0; i < this.cutLine.PL.Count; ++i)
                    {
                        grip.AddGripPoint(this.cutLine.PL[i], i);
                    }
                }
            }
            else if (grip.gripTool.currentFunction == graphicInteractiveGripTool.CurrentFunctionDef.ChangeObjectByGrip) // Gripfunktionen bearbeiten
            {
                // Applies every changed grip. In two-vertex mode, index 2 maps to vertex 1, while
                // in the other mode the grip index is the vertex index directly.
                foreach (graphicInteractiveGripTool.GripPoint gp in grip.ChangedGrippoints)
                {
                    if (this.cutLine.IFGetVertexCount() == 2)
                    {
                        if (gp.index == 0)
                        {
                            this.cutLine.PL[0].set(gp);
                        }
                        else if (gp.index == 1)
                        {
                            // Verschieben des Gerade: obere gripPosition um den Anderungsdelta verschieben (Offset bestimmen)
                            double offsetX = 0.0, offsetY = 0.0;
                            gp.GetOffsetValues(out offsetX, out offsetY);
                            // Both vertices move by the same offset, so the line shifts without
                            // changing length or direction.
                            this.cutLine.PL[0].AddOffsets(offsetX, offsetY);
                            this.cutLine.PL[1].AddOffsets(offsetX, offsetY);
                            // Resetting clears the offset already applied, so it is not added
                            // again when the grip reports another change.
                            gp.ResetOffsetValues();
                        }
                        else if (gp.index == 2)
                        {
                            this.cutLine.PL[1].set(gp);
                        }
                    }
                    else
                    {
                        // Punkt nur verschieben
                        this.cutLine.PL[gp.index].set(gp);
                    }
                }

                // Die Geometrie hat sich geändert -> Benachrichtigung an andere Objekte
                if (grip.CurrentMouseMode == graphicInteractiveGripTool.GripDataObject.MouseModeDefinition.MouseClicked)
                {
                    // Only a change with mouse mode MouseClicked notifies CallOnChange; other
                    // mouse modes change the geometry without notification.
                    if (this.CallOnChange != null)
                    {
                        this.CallOnChange.CallObjectOnNotification(null);
                    }
                }
            }
        }




        // Interface-Dokumentation : Das Objekt Transformieren
        public void Transform(transformationDefinitionBase transformation)
        {
            // Only the cut line is transformed; AxisPoint and the selected objects keep their
            // coordinates.
            this.cutLine.Transform(transformation);
        }

        // Interface-Dokumentation : das gemeinte Objekt aufgrund der gemeldeten Projektions-Parameter transformieren
        public void TransformProject(transformationDefinitionBase transformation)
        {
            // As with Transform, only the cut line takes part in the projection transform.
            this.cutLine.TransformProject(transformation);
        }
    }
}
