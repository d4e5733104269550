/*
 * Treats a point as a quantity whose value is its factor, with 0 replaced by 1, multiplied by a
 * position's user factor when that position has one. The three writers emit comments and then one
 * DA11 line per position with that value; writeFormula substitutes the user factor text when the
 * position holds its factor as a formula. Helpers find a position's value or formula by its oz.
 */
namespace callator {
    using System;
    using fennoNor;

    public class pointObject : mengenObj {
        public double rechtsWert;
        public double hochWert;
        public string punktnummer = "";

        /// <summary>
        /// getResult overwrites a factor of 0 with 1 on first use, so the field changes as a side
        /// effect of reading results.
        /// </summary>
        public double factor;
        public string pointType = "";
        public string pointOZ = "";
        public string pointShortText = "";

        public pointObject() : base() {
            objektType = da11Typ.gm;
        }

        public override bool writeResultSimple(lvPosition actPos) {
            // Additional comments from configline, user input
            writeAdditionalComments(actPos);

            string gart = "", result;

            gart = "PO:" + fullName;
            result = "";

            writeComment(actPos, gart);
            // SecondName is written as an extra comment only when it is not the empty string.
            if (SecondName != string.Empty) writeComment(actPos, SecondName);
            result = garvotorFormat.format(getResult(actPos), 3) + " ";
            writeFormula91(actPos, result, Datenart11.Kennzeichen.leer);
            return true;
        }


        public override bool writeResult() {
            Datenart11 pObj = null;
            foreach (lvPosition actPos in lvPosListDirect) {
                string gart = "PO:" + fullName;

                writeComment(actPos, gart);

                // Additional comments from configline, user input
                writeAdditionalComments(actPos);
                string result = resultString(actPos);
                pObj = new Datenart11(cLink);
                // Only OzOutput and oz are copied onto the line's own position object, not the
                // whole position, and the object name is prefixed with pointType.
                pObj.position.OzOutput = actPos.OzOutput;
                pObj.position.oz = actPos.oz;
                pObj.formula = exportD11.PLACEHOLDER_FOR_PAGENUMBER;
                pObj.strValue = result;
                pObj.flag = Datenart11.Kennzeichen.leer;
                pObj.objectName = pointType + "-" + fullName;
                pObj.createDA11Line(true);
            }
            return true;
        }

        public override bool writeFormula() {
            Datenart11 pObj = null;
            foreach (lvPosition actPos in lvPosListDirect) {
                writeComment(actPos, "PO:" + fullName);

                // Additional comments from configline, user input
                writeAdditionalComments(actPos);

                pObj = new Datenart11(cLink);
                pObj.position.OzOutput = actPos.OzOutput;
                pObj.position.oz = actPos.oz;
                pObj.formula = exportD11.PLACEHOLDER_FOR_PAGENUMBER;
                pObj.strValue = resultString(actPos);
                // When the position keeps its user factor as a formula, the factor's text replaces
                // the formatted number.
                if (actPos.hasUserFactorAsFormula())
                {
                    pObj.strValue = actPos.userFactor;
                }
                pObj.flag = Datenart11.Kennzeichen.leer;
                pObj.objectName = pointType + "-" + fullName;
                pObj.createDA11Line(true);
            }

            return true;
        }

        /// <summary>
        /// With no positions this returns the error text; an oz that matches no position gives 0
        /// formatted with d11Format.
        /// </summary>
        public string resultString(string OZ) {
            if (lvPosListDirect.Count > 0) {
                return string.Format(exportD11.d11Format, getResultByOZ(OZ));
            }
            return "Error resultString";
        }

        public string resultString(lvPosition pos) {
            return string.Format(exportD11.d11Format, getResult(pos));
        }

        /// <summary>
        /// The base value is ignored, because a point's result depends only on its factor and the
        /// position.
        /// </summary>
        public override double calcPosResult(lvPosition pos, double baseVal) {
            return getResult(pos);
        }

        /// <summary>
        /// With no positions this returns 1 without reading or changing factor.
        /// </summary>
        public double getResult() {
            if (lvPosListDirect.Count > 0) {
                return getResult(lvPosListDirect[0]);
            }
            return 1;
        }


        public double getResult(lvPosition pos) {
            // With factor 2.5 and a user factor of 4 the result is 10; factor 0 without a user
            // factor gives 1.
            if (factor == 0) factor = 1;
            double res = 0;
            if (pos.hasUserFactor()) {
                res = factor * pos.getUserFactorAsValue();
            } else {
                res = factor;
            }
            return res;
        }

        /// <summary>
        /// When several positions share the oz, the last match wins; no match gives 0.
        /// </summary>
        public double getResultByOZ(string oz) {
            double res = 0;
            foreach (lvPosition lvpos in lvPosListDirect) {
                if (lvpos.oz.Equals(oz)) {
                    res = getResult(lvpos);
                }
            }
            return res;
        }

        /// <summary>
        /// The first position with a matching oz decides; on no match the out value is a new
        /// lvPosition and the result is false.
        /// </summary>
        internal bool hasFactorAsFormulaByOZ(string oz, out lvPosition formulaPos) {
            foreach (var item in lvPosListDirect) {
                if (item.oz.Equals(oz)) {
                    formulaPos = item;
                    return item.hasUserFactorAsFormula();
                }
            }
            formulaPos = new lvPosition();
            return false;
        }

    }
}
