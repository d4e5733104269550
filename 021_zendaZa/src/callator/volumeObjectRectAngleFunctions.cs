using System;

namespace callator
{
    /// <summary>
    /// Quantities and DA11 lines of a volume made of an inner and an outer element area (or a
    /// container of such volumes): the areas less their openings, the volume as mean area times
    /// thickness, and the lines written for each position.
    /// </summary>
    public static class volumeObjectRectAngleFunctions
    {
        public static string GetMeterLengthText(garvotor_interface_volumeObjectRectAngle volume)
        {
            return volume.IF_GetMainArea()?.MeterLengthText ?? "";
        }

        public static double GetTotalInnerAreaWithSub(garvotor_interface_volumeObjectRectAngle volume, bool isAreaPos)
        {
            return subtractOpenings(volume, volume.IF_GetTotalInnerArea(), isAreaPos);
        }

        public static double GetTotalOuterAreaWithSub(garvotor_interface_volumeObjectRectAngle volume, bool isAreaPos)
        {
            return subtractOpenings(volume, volume.IF_GetTotalOuterArea(), isAreaPos);
        }

        /// <summary>
        /// Openings that count as deductions for the kind of position are taken off the area, as
        /// elementArea.getTotalAreaWithSub does.
        /// </summary>
        private static double subtractOpenings(garvotor_interface_volumeObjectRectAngle volume, double total, bool isAreaPos)
        {
            foreach (subtractArea opening in volume.IF_GetSAreaList())
            {
                opening.isAreaPos = isAreaPos;
                if (opening.isSubstract())
                    total -= opening.area;
            }
            return Math.Round(total, 3);
        }

        /// <summary>
        /// Area positions get the inner area, metre positions the metre length, piece positions 1;
        /// every other unit the mean of inner and outer area times the thickness (times the
        /// specific weight for weights).
        /// </summary>
        public static double GetTotalValue(garvotor_interface_volumeObjectRectAngle volume, lvPosition pos)
        {
            string unit = pos.unit.ToLower();
            if (unit == Datenart11.tQuadratmeter || unit == "m²")
                return GetTotalInnerAreaWithSub(volume, true);
            if (unit == Datenart11.tLaufmeter)
                return volume.IF_GetMainArea()?.MeterLength ?? 0;
            if (unit == Datenart11.tStueck.ToLower())
                return 1;
            double value = (GetTotalInnerAreaWithSub(volume, false) + GetTotalOuterAreaWithSub(volume, false)) / 2 * volume.IF_GetThickness();
            if (unit == _Unit.kg || unit == "t")
                value *= pos.specificWeight;
            return Math.Round(value, 3);
        }

        public static string GetFormula(garvotor_interface_volumeObjectRectAngle volume, lvPosition pos)
        {
            return pos.getDA11Formula91(GetTotalValue(volume, pos), false, true);
        }

        /// <summary>
        /// With both area lines written, the volume refers to them: (inner + outer) / 2 * thickness.
        /// </summary>
        public static string GetFormula(garvotor_interface_volumeObjectRectAngle volume, lvPosition pos, string mainInnerRefPageNumber, string mainOuterRefPageNumber)
        {
            if (string.IsNullOrEmpty(mainInnerRefPageNumber) || string.IsNullOrEmpty(mainOuterRefPageNumber))
                return GetFormula(volume, pos);
            string formula = "(" + mainInnerRefPageNumber + "+" + mainOuterRefPageNumber + ")/2*" + String.Format(exportD11.d11Format, volume.IF_GetThickness());
            if (pos.unit.ToLower() == _Unit.kg)
                formula += _Constants.SYMBOL_MULT + String.Format(exportD11.d11Format, pos.specificWeight);
            return formula + _Constants.SYMBOL_SEMICOLON;
        }

        /// <summary>
        /// One result line per position.
        /// </summary>
        public static bool WriteResult(garvotor_interface_volumeObjectRectAngle volume)
        {
            mengenObj quantity = (mengenObj)volume;
            foreach (lvPosition pos in volume.IF_GetLVPosList())
                quantity.writeResultSimple(pos);
            return true;
        }

        /// <summary>
        /// Per position the inner and the outer area lines with their openings; volume positions
        /// then get the volume line that refers to both.
        /// </summary>
        public static bool WriteFormula(garvotor_interface_volumeObjectRectAngle volume)
        {
            mengenObj quantity = (mengenObj)volume;
            bool isFollowingPos = false;
            foreach (lvPosition pos in volume.IF_GetLVPosList())
            {
                quantity.writeAdditionalComments(pos);
                quantity.writeComment(pos, Functions.N_Kubatur + " " + volume.IF_GetFullName());
                string innerRef = "";
                string outerRef = "";
                volume.IF_WriteFormulaByPos(pos, ref innerRef, isFollowingPos, true);
                volume.IF_WriteFormulaByPos(pos, ref outerRef, isFollowingPos, false);
                string unit = pos.unit.ToLower();
                if (unit != Datenart11.tQuadratmeter && unit != "m²" && unit != Datenart11.tLaufmeter && unit != Datenart11.tStueck.ToLower())
                    quantity.writeFormula91(pos, GetFormula(volume, pos, innerRef, outerRef));
                isFollowingPos = true;
            }
            return true;
        }

        /// <summary>
        /// The openings of the main area are written once, for the first position.
        /// </summary>
        public static void SubstractArea(elementArea mainArea, lvPosition currentPos, ref string mainRefPageNumber, bool isFollwingPos)
        {
            if (mainArea == null || isFollwingPos || mainArea.SArea.Count == 0)
                return;
            string refPageNumber = mainRefPageNumber;
            mainArea.substractArea(ref refPageNumber, currentPos, Datenart11.Kennzeichen.leer);
            mainRefPageNumber = refPageNumber;
        }
    }
}
