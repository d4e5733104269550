/*
 * Keeps the export filter for quantity types. It caches a list with one entry per QtoTypes value
 * the filter shows and one per user formula, each carrying an isExport flag that starts true.
 * getQuantityTypeList builds the list on first use, and IsExport and isExport look up a type or
 * formula in it to decide whether its quantities are output. Calling iniQuantityTypelist rebuilds
 * the entries, so any flags changed on the old entries are lost.
 */
using fennoNor;
using System.Collections.Generic;

namespace WeldeLin
{
    public static class clsQuantityFilterTool
    {
        private static List<quantityType> quantityTypeList = new List<quantityType>();

        public static void iniQuantityTypelist()
        {
            quantityTypeList.Clear();

            quantityTypeList.AddRange(GetFilterList(true));

        }

        /// <summary>
        /// Creates fresh entries on each call, in the enum's value order, followed by the user
        /// formulas in their stored order. With doFilter false, the hidden types are included too.
        /// </summary>
        public static List<quantityType> GetFilterList(bool doFilter)
        {
            List<quantityType> locList = new List<quantityType>();
            quantityType locType = null;

            foreach (QtoTypes quantityType in System.Enum.GetValues(typeof(QtoTypes)))
            {
                // special switch - display
                if (doFilter)
                {
                    if (!IsDisplayedType(quantityType))
                    {
                        continue;
                    }
                }

                locType = new standardExportTypeQT(quantityType);
                locList.Add(locType);
            }

            foreach (GARVOTOR_UserFormula formula in WeldeLin.Get()._UserFormulas)
            {
                locType = new userFormulaTypeQT(formula);
                locList.Add(locType);
            }

            return locList;
        }

        /// <summary>
        /// Types listed here are left out of the filter list, and IsExport answers for them through
        /// its fallback.
        /// </summary>
        private static bool IsDisplayedType(QtoTypes locType)
        {
            switch (locType)
            {
                case QtoTypes.AushubUser:
                case QtoTypes.AuflagerM:
                case QtoTypes.Rohrabzug:
                case QtoTypes.UmmantelungM:
                case QtoTypes.VerfuellungErsatz:
                case QtoTypes.BodenaustauschEinbau:
                case QtoTypes.Formel:
                case QtoTypes.unknown:
                    return false;
            }

            return true;

        }

        /// <summary>
        /// Hardcoded booleans for manholes that a type must not be
        /// </summary>
        /// <param name="locType"></param>
        /// <returns></returns>
        public static bool isManholeType(QtoTypes locType)
        {
            switch (locType)
            {
                case QtoTypes.AushubUser:
                case QtoTypes.Wasserhaltung:
                case QtoTypes.AuflagerM:
                case QtoTypes.Rohr:
                case QtoTypes.Rohrabzug:
                case QtoTypes.Ummantelung:
                case QtoTypes.UmmantelungM:
                case QtoTypes.Leitungszone:
                case QtoTypes.BodenaustauschEinbau:
                case QtoTypes.Formel:
                case QtoTypes.unknown:
                    return false;
            }

            return true;
        }

        public static List<quantityType> getQuantityTypeList()
        {
            // The list is built only while it is empty.
            if (quantityTypeList.Count == 0) { iniQuantityTypelist(); }
            return quantityTypeList;
        }

        /// <summary>
        /// returns the export flag of the given quantityType
        /// </summary>
        /// <param name="quantityType"></param>
        /// <returns></returns>
        public static bool IsExport(QtoTypes quantityType)
        {

            // VerfuellungErsatz is hidden from the filter list and takes the flag of Verfuellung
            // instead.
            if (quantityType == QtoTypes.VerfuellungErsatz)
            {
                quantityType = QtoTypes.Verfuellung;
            }

            // Goes through getQuantityTypeList, so the list is built first if needed.
            foreach (quantityType locType in getQuantityTypeList())
            {
                if (locType is standardExportTypeQT)
                {
                    if (quantityType.Equals(((standardExportTypeQT)locType).myType))
                    {
                        return locType.isExport;
                    }
                }
            }
            // types not offered in the filter list keep their default export flag
            return System.Enum.IsDefined(typeof(QtoTypes), quantityType);
        }

        /// <summary>
        /// Searches quantityTypeList directly without building it, so before the list is
        /// initialized every formula reports false. Matching uses the formula's Equals.
        /// </summary>
        public static bool isExport(GARVOTOR_UserFormula userFormula)
        {
            foreach (quantityType locType in quantityTypeList)
            {
                if (locType is userFormulaTypeQT)
                {
                    if (userFormula.Equals(((userFormulaTypeQT)locType).userFormula))
                    {
                        return locType.isExport;
                    }
                }
            }
            return false;
        }

    }

    /// <summary>
    /// Struktur zum filtern der einzelnen mengen/positionen, ob diese
    /// überhaupt ausgegeben werden sollen
    /// </summary>
    public class quantityType
    {
        /// <summary>
        /// Defaults to true, so every entry is exported until its flag is cleared.
        /// </summary>
        public bool isExport = true;
    }

    public class standardExportTypeQT : quantityType
    {
        public QtoTypes myType = QtoTypes.unknown;

        public standardExportTypeQT(QtoTypes newType)
        {
            myType = newType;
        }

        public override string ToString()
        {
            return myType.GetDescriptionFromEnumVal();
        }

    }

    public class userFormulaTypeQT : quantityType
    {

        public GARVOTOR_UserFormula userFormula;

        public userFormulaTypeQT(GARVOTOR_UserFormula newUserFormula)
        {
            userFormula = newUserFormula;
        }

        public override string ToString()
        {
            return "Vom Anwender: " + userFormula.Name;
        }


    }


}
