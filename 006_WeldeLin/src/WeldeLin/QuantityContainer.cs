/*
 * Holds one quantity entry as two Datenart11 rows, a comment row with text and a value row with
 * the formula, and builds a formula string and a parallel prose text while keeping a running
 * numeric result. Values come either from evaluating the value row lazily in MengeValue or from
 * setters such as SetFirstResult, AddSingleQuantity and FromFormattableFunc, which mark the result
 * as already calculated. Help values and an optional additional quantity hang off a container and
 * some methods transform them with it. SwitchQuantityPDForD11 finally writes help values, the
 * additional quantity and the container itself, in that order, to a print container or to a
 * quantity list.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using callator;
using solvino;
using fennoNor;

namespace WeldeLin
{
    public class QuantityContainer : getMengenWert
    {
        private string mengeProsa = "";
        private double firstResult;
        private double secondResult;
        private double mengeTiefe;
        public double maxDepth;
        public double midWdth;
        public double diameter;
        public bool isUserFormula;
        /// <summary>
        /// Used only by the copy methods; field initializers have already created both rows, so
        /// their flags can be set here.
        /// </summary>
        private QuantityContainer() {
            D11CommentRow.flag = Datenart11.Kennzeichen.zero;
            D11valueRow.flag = Datenart11.Kennzeichen.Z;
            D11valueRow.formula = Datenart11.AKTIVEFORMEL.ZEILE;
        }

        /// <summary>
        /// Both rows receive the same calculation link; the description becomes the comment text,
        /// and OZ and unit are resolved through SetOzAndUnit.
        /// </summary>
        public QuantityContainer(string OZ,
            Einheiten.Einheit defaultUnit,
            string qtoDescription,
            QtoTypes quantityType,
            clsCalculationLink cLink,
            bool isPrivate = false) {
            qtoType = quantityType;
            MengePosText = qtoDescription;
            D11CommentRow.SetCaculationlink(cLink);
            D11valueRow.SetCaculationlink(cLink);
            D11CommentRow.flag = Datenart11.Kennzeichen.zero;
            D11valueRow.flag = Datenart11.Kennzeichen.Z;
            D11valueRow.formula = Datenart11.AKTIVEFORMEL.ZEILE;

            SetOzAndUnit(OZ, defaultUnit);
            IsPrivate = isPrivate;
        }

        public bool IsAlreadyCalculated { get; set; }
        
        public bool IsPrivate { get; set; }

        private QtoTypes qtoType = QtoTypes.unknown;
        
        public QtoTypes QtoType
        {
            get { return qtoType; }
        }

        public bool UsePositionText { get; set; }

        /// <summary>
        /// Setters write to both rows so they stay in step; getters read from the comment row only.
        /// </summary>
        public string ObjectName
        {
            get { return D11CommentRow.objectName; }
            set
            {
                D11CommentRow.objectName = value;
                D11valueRow.objectName = value;
            }
        }

        public string OrtName
        {
            set
            {
                D11CommentRow.ortName = value;
                D11valueRow.ortName = value;
            }
        }
        public string BrzOrtID
        {
            get
            {
                return D11CommentRow.brzOrtID;
            }
            set
            {
                D11CommentRow.brzOrtID = value;
                D11valueRow.brzOrtID = value;
            }
        }
        public Datenart11.Kennzeichen Da11Flag { set { D11valueRow.flag = value; } }
        public Datenart11 D11CommentRow = new Datenart11();
        public Datenart11 D11valueRow = new Datenart11();
        public string MengeKurzText { get { return D11CommentRow.position.ShortText; }}
        public string MengePosText
        {
            get { return  D11CommentRow.commentText; }
            set { D11CommentRow.commentText = (value); }
        }

        public string MengeFormula { get { return D11valueRow.strValue; }}

        /// <summary>
        /// Evaluates the value row at most once: the first read fills both results from GetResult
        /// and sets IsAlreadyCalculated, overwriting any firstResult built up by
        /// AppendFormulaParts. Later reads return firstResult when the active formula is ZEILE and
        /// secondResult otherwise.
        /// </summary>
        public double MengeValue
        {
            get
            {
                if (!IsAlreadyCalculated)
                {
                    bool tempIsFirst;
                    D11valueRow.GetResult(out firstResult, out secondResult, out tempIsFirst);
                    IsAlreadyCalculated = true;
                }

                if (D11valueRow.formula == Datenart11.AKTIVEFORMEL.ZEILE)
                    return firstResult;
                else
                    return secondResult;
            }
        }

        public Einheiten.Einheit MengeEinheit
        {
            get
            {
                Einheiten.Einheit einheit;

                // Parses the value row's unit string case-insensitively; an unknown unit throws
                // ArgumentException, so IsWeight and CreateBaseCopy can throw too.
                if (!Enum.TryParse(D11valueRow.Unit, true, out einheit))
                    throw (new ArgumentException("Die Einheit: " + D11valueRow.Unit + " ist ungültig"));

                return einheit;
            }
            // Writes the unit name onto the value row's position.
            set {D11valueRow.position.unit = value.ToString(); }
        }

        public double MengeTiefe {
            get { return mengeTiefe; }
            set { mengeTiefe = value; }
        }
        public string MengeOz {
            // Reads the comment row's OZ but writes the position OZ of both rows.
            get { return D11CommentRow.OZ; }
            set
            {
                D11CommentRow.position.oz = value;
                D11valueRow.position.oz = value;
            }
        }

        private int layerIndex;
        
        public int LayerIndex {
            get { return layerIndex; }
            set { layerIndex = value; }
        }

        public string FormulaProsa { get { return mengeProsa; }}

        public double FirstResult
        {
            get { return firstResult; }
        }

        private List<QuantityContainer> helpValues = new List<QuantityContainer>();
        /// <summary>
        /// Exposes a read-only wrapper; help values are added only through AddHelpValue.
        /// </summary>
        public ReadOnlyCollection<QuantityContainer> HelpValues { get { return helpValues.AsReadOnly(); } }
        
        public QuantityContainer AdditionalQuantity { get; set; }

        /// <summary>
        /// Starts at double.MinValue and is carried over by both copy methods.
        /// </summary>
        public double startStat = double.MinValue;

        public void SetQtoType(QtoTypes specialType) {
            qtoType = specialType;
        }

        /// <summary>
        /// Appends text only; the numeric result is not touched. Example: plus with "2.5" and
        /// "length" appends " + 2.5" to the formula and " + length" to the prose.
        /// </summary>
        public void AddFormulaPart(ArithmeticSymbols symbol, string valueStr, string prosaStr) {
            if (symbol != ArithmeticSymbols.no)
            {
                AddSymbol(symbol);
            }

            AddToFormualaAndProsa(valueStr, prosaStr);
        }

        private void AddToFormualaAndProsa(string valueStr, string prosaStr = "") {
            // An empty prose part falls back to the formula part, so operators appear in both
            // texts.
            if (prosaStr == string.Empty) {
                prosaStr = valueStr;
            }

            D11valueRow.strValue += valueStr;
            mengeProsa += prosaStr;
        }

        private void AddSymbol(ArithmeticSymbols symbol) {
            // Any other symbol, including no, appends nothing.
            switch (symbol) {
                case ArithmeticSymbols.plus:
                    AddToFormualaAndProsa(" + ");
                    break;
                case ArithmeticSymbols.minus:
                    AddToFormualaAndProsa(" - ");
                    break;
                case ArithmeticSymbols.multi:
                    AddToFormualaAndProsa(" * ");
                    break;
                case ArithmeticSymbols.divi:
                    AddToFormualaAndProsa(" / ");
                    break;
            }
        }

        public void OverrideProsa(string prosa) {
            mengeProsa = prosa;
        }

        public void SetFormulas(string prosa, string formula) {
            D11valueRow.strValue = formula;
            mengeProsa = prosa;
        }

        public string myParent = "";
        public int bodenklasse = 5;
		// Formula and Prosa is added here
        public void AppendFormulaParts(ArithmeticSymbols symbol, string prosaPart, double value)
        {
            // Unlike AddFormulaPart this also updates firstResult and formats the value with
            // WeldeLin.F. Example: firstResult 3, multi and value 2 give 6 and append " * " plus
            // the formatted 2.
            AddSymbol(symbol);
            mengeProsa += prosaPart;
            UpdateResult(symbol, value);
            D11valueRow.strValue += WeldeLin.F(value);
        }

        /// <summary>
        /// Applies the operator to firstResult only; secondResult stays as is. Any other symbol
        /// leaves the result unchanged, and division is plain double division, so a zero value
        /// yields infinity or NaN instead of an exception.
        /// </summary>
        private void UpdateResult(ArithmeticSymbols symbol, double value)
        {
            switch (symbol)
            {
                case ArithmeticSymbols.plus:
                    firstResult += value;
                    break;
                case ArithmeticSymbols.minus:
                    firstResult -= value;
                    break;
                case ArithmeticSymbols.multi:
                    firstResult *= value;
                    break;
                case ArithmeticSymbols.divi:
                    firstResult /= value;
                    break;
            }
        }
        /// <summary>
        /// Each help value takes this container's unit and the H flag before being stored.
        /// </summary>
        public void AddHelpValue(QuantityContainer helpValue, Einheiten.Einheit ownUnit) {
            helpValue.MengeEinheit = ownUnit;
            helpValue.Da11Flag = Datenart11.Kennzeichen.H;
            helpValues.Add(helpValue);
        }

        public void SetFirstResult(double newVal) {
            // Stored rounded to WeldeLin.Precision and marked as calculated, so MengeValue will not
            // overwrite it by re-evaluating the record.
            firstResult = Math.Round(newVal, WeldeLin.Precision);
            IsAlreadyCalculated = true;
        }
        public void AddToFirstResult(double newVal)
        {
            // Rounds only the added amount and leaves IsAlreadyCalculated as it is.
            firstResult += Math.Round(newVal, WeldeLin.Precision);
        }
        public void AddFactor(double factor) {
            // The text is wrapped so the factor applies to the whole existing formula. Example:
            // "a+b" with factor 2 becomes "((a+b)*(2))" in the form "(({0})*({1}))".
            D11valueRow.strValue = string.Format("(({0})*({1}))", MengeFormula, factor);
            // Both results are scaled as well, so texts and numbers stay in agreement.
            mengeProsa = string.Format("({0}*({1}))", mengeProsa, factor);
            firstResult = firstResult * factor;
            secondResult = secondResult * factor;
        }

        public void AddHalfFactor() {
            // Halves both results and wraps both texts with a leading 0.5 factor.
            D11valueRow.strValue = "0.5*(" + MengeFormula + ") ";
            mengeProsa = "0.5*" + mengeProsa + " ";
            firstResult = firstResult / 2;
            secondResult = secondResult / 2;
        }

        public void AddWHalfFactorAll() {
            // Applies to this container and each help value, but not to AdditionalQuantity.
            AddHalfFactor();
            foreach (var helpVal in helpValues) {
                helpVal.AddHalfFactor();
            }
        }

        public void AddNegativSign() {
            // The text is wrapped around the formula, and both results
            // are negated.
            D11valueRow.strValue = "(-1)*(" + MengeFormula + ") ";
            firstResult = firstResult * (-1);
            secondResult = secondResult * (-1);
        }

        public void AddWeightFactor() {
            // The weight is looked up by this container's OZ; zero logs an error and leaves
            // formula, prose and results untouched.
            double value = global::WeldeLin.WeldeLin.Get().GetWeigthByOZ(MengeOz);

            if (value == 0) {
                GARVOTOR_errorList._Instance.addError("OZ: " + MengeOz + " Wird nicht Gewichtet");
                return;
            }

            D11valueRow.strValue = "0.5*(" + MengeFormula + ") * " + WeldeLin.F(value);
            mengeProsa = "0.5*" + mengeProsa + ".";
            // Only firstResult is multiplied by the weight.
            firstResult *= value;
        }

        public void AddSingleQuantity(string qtDescription, double value) {
            // Replaces the whole formula with the single value, using an empty string if F returns
            // null.
            D11valueRow.strValue = WeldeLin.F(value) ?? "";
            mengeProsa = qtDescription;
            firstResult = value;
            IsAlreadyCalculated = true;
        }

        public void FromFormattableFunc<T1>(
            Expressions.FormattableFunc<T1, double> func, ValueTuple<string, T1> t1) {
            string prosa, formula;

            // Eval returns the value and fills the prose and formula texts; each argument comes as
            // a pair of a string and a value. The other overloads differ only in argument count.
            firstResult = func.Eval(out prosa, out formula, t1);

            SetFormulas(prosa, formula);
            IsAlreadyCalculated = true;
        }

        public void FromFormattableFunc<T1, T2>(
            Expressions.FormattableFunc<T1, T2, double> func, ValueTuple<string, T1> t1, ValueTuple<string, T2> t2) {
            string prosa, formula;

            firstResult = func.Eval(out prosa, out formula, t1, t2);

            SetFormulas(prosa, formula);
            IsAlreadyCalculated = true;
        }

        public void FromFormattableFunc<T1, T2, T3>(
            Expressions.FormattableFunc<T1, T2, T3, double> func, ValueTuple<string, T1> t1, ValueTuple<string, T2> t2, ValueTuple<string, T3> t3) {
            string prosa, formula;

            firstResult = func.Eval(out prosa, out formula, t1, t2, t3);

            SetFormulas(prosa, formula);
            IsAlreadyCalculated = true;
        }

        public void FromFormattableFunc<T1, T2, T3, T4>(
            Expressions.FormattableFunc<T1, T2, T3, T4, double> func, ValueTuple<string, T1> t1, ValueTuple<string, T2> t2, ValueTuple<string, T3> t3, ValueTuple<string, T4> t4) {
            string prosa, formula;

            firstResult = func.Eval(out prosa, out formula, t1, t2, t3, t4);

            SetFormulas(prosa, formula);
            IsAlreadyCalculated = true;
        }

        public void FromFormattableFunc<T1, T2, T3, T4, T5>(
            Expressions.FormattableFunc<T1, T2, T3, T4, T5, double> func, ValueTuple<string, T1> t1, ValueTuple<string, T2> t2, ValueTuple<string, T3> t3, ValueTuple<string, T4> t4, ValueTuple<string, T5> t5) {
            string prosa, formula;

            firstResult = func.Eval(out prosa, out formula, t1, t2, t3, t4, t5);

            SetFormulas(prosa, formula);
            IsAlreadyCalculated = true;
        }

        public void fillValues() {
            // Rebuilds the formula directly into the value row, terminates it with "!" and then
            // copies the position OZ to both rows through MengeOz.
            bool success = D11valueRow.getSimpleFormula(out D11valueRow.strValue);
            D11valueRow.strValue += "!";
            MengeOz = D11valueRow.position.OZ;
        }

        public void CopyBillingValues(QuantityContainer other, string newOz, string description, Einheiten.Einheit unit) {
            // Copies only the station, privacy flag and the value row's ktID and ortName, then
            // sets OZ, description and unit.
            startStat = other.startStat;
            IsPrivate = other.IsPrivate;
            D11valueRow.ktID = other.D11valueRow.ktID;
            D11valueRow.ortName = other.D11valueRow.ortName;
            MengeOz = newOz;
            MengePosText = description;
            MengeEinheit = unit;
        }
        public QuantityContainer CreateQuantityCopy(string newOZ, string description, Einheiten.Einheit unit) {
            QuantityContainer newQ = new QuantityContainer {
                IsPrivate = IsPrivate,
                startStat = startStat,
                myParent = myParent,
                qtoType = this.QtoType
            };

            // Both rows are copied with createCopy(true); help values and the additional quantity
            // are not copied. IsAlreadyCalculated stays false, so the copy's first MengeValue read
            // evaluates its row and replaces the copied firstResult.
            newQ.D11CommentRow = this.D11CommentRow.createCopy(true);

            newQ.D11valueRow = this.D11valueRow.createCopy(true);
            newQ.firstResult = this.firstResult;
            // SetFormulas sets the formula and prose again after the row copy.
            newQ.SetFormulas(this.mengeProsa, this.MengeFormula);
            newQ.MengeOz = newOZ;
            newQ.MengeEinheit = unit;
            newQ.MengePosText = description;

            return newQ;
        }

        public QuantityContainer CreateBaseCopy(QtoTypes newQtoType) {
            // The object initializer runs in order: OZ first, then the unit read from this
            // container, then the type. No formula or result is carried over.
            QuantityContainer newQ = new QuantityContainer {
                MengeOz = MengeOz,
                MengeEinheit = MengeEinheit,
                qtoType = newQtoType
            };

            newQ.D11CommentRow.ktID = this.D11CommentRow.ktID;
            newQ.D11CommentRow.ortName = this.D11CommentRow.ortName;

            newQ.D11valueRow.ktID = this.D11valueRow.ktID;
            newQ.D11valueRow.ortName = this.D11valueRow.ortName;
            // The value row's description is the description text of the new type.
            newQ.D11valueRow.description = ((Enum)newQtoType).GetDescription();

            return newQ;
        }

        public bool filterByrOZ(string filterOZ) {
            // An empty filter passes every container; otherwise the value row's position OZ must
            // match exactly.
            if (filterOZ == string.Empty) return true;
            if (D11valueRow.position.OZ != filterOZ) return false;

            return true;
        }

        public double getTotalvalue(string filterOZ) {
            if (filterByrOZ(filterOZ) == false) return 0;

            // Reading MengeValue can trigger the one-time evaluation of the value row.
            return MengeValue;
        }

        public double getTotalvalue(QtoTypes mTypExt, string filterOZ) {
            if (this.QtoType != mTypExt)
                return 0;

            if (filterByrOZ(filterOZ) == false) return 0;

            return MengeValue;
        }

        /// <summary>
        /// Returns an empty table with these four columns; no rows are added.
        /// </summary>
        public static DataTable getTableProgressReport() {
            DataTable dt = new DataTable();

            DataColumn col1 = dt.Columns.Add("REFOBJ", typeof(string));
            DataColumn col2 = dt.Columns.Add("NR", typeof(short));
            DataColumn col3 = dt.Columns.Add("WERT", typeof(double));
            DataColumn col4 = dt.Columns.Add("BEARBDATUM", typeof(DateTime));

            return dt;
        }

        public bool IsWeight() {
            if (MengeEinheit == Einheiten.Einheit.kg) {
                return true;
            }

            return false;
        }

        private string SetShortText(QuantityContainer quantity) {
            // The short text is looked up from this container's OZ and text and written onto the
            // given quantity; for help values that means the parent's OZ and text. When
            // UsePositionText is set or short texts are off, the text is used as it is.
            if (WeldeLin.Get().isShortText &&
                quantity.UsePositionText == false) {
                quantity.D11CommentRow.position.ShortText = WeldeLin.Get()
                    .GetShortTextByOZ(MengeOz, MengePosText);
            } else {
                quantity.D11CommentRow.position.ShortText = MengePosText;
            }

            return quantity.D11CommentRow.position.ShortText;
        }

        public void SwitchQuantityPDForD11(weldelinObjekt kO, bool isPDF) {
            if (kO == null) return;
            // The value formula is terminated with "!" once; help formulas not yet ending in "!"
            // get " + " appended. These edits happen before the empty-OZ check below, so they
            // apply even when nothing is output.
            if (!D11valueRow.strValue.Contains("!"))
                D11valueRow.strValue += "!";

            foreach (QuantityContainer helpVal in helpValues) {
                if (!helpVal.D11valueRow.strValue.Trim().EndsWith("!")) helpVal.D11valueRow.strValue += " + ";
            }
            if (isPDF)
            {
                string tempShortText = SetShortText(this);
                kO.TestPartialCalculationPDF(this);
                // Help values are passed indexes 0 to Count-1, the additional quantity Count and
                // this container Count+1; each help value takes this container's IsPrivate flag.
                for (int i = 0; i < helpValues.Count; i++)
                {
                    QuantityContainer quantity = helpValues[i];
                    if (quantity.startStat > double.MaxValue)
                        quantity.startStat -= (helpValues.Count - i) / 1000;
                    quantity.IsPrivate = IsPrivate;
                    SetShortText(quantity);
                    double newStat = kO.PrintContainer.AddQuantityRowByDa11(quantity, i);
                }
                if (AdditionalQuantity != null)
                {
                    string tempShortTextAdditionalQantity = AdditionalQuantity.SetShortText(AdditionalQuantity);
                    double newStatAdditionalQuanity = kO.PrintContainer.AddQuantityRowByDa11(AdditionalQuantity, helpValues.Count);
                }
                kO.PrintContainer.AddQuantityRowByDa11(this, helpValues.Count + 1);
            }
            else
            {
                // The D11 path outputs nothing for an empty OZ; otherwise help values, the
                // additional quantity and this container go to QuantityList in that order.
                if (MengeOz == "") return;
                kO.TestPartialD11(this);
                foreach (QuantityContainer quantity in helpValues)
                {
                    kO.AddObjectDataToDa11(quantity);
                    kO.QuantityList.Add(quantity.D11valueRow);
                }
                if (AdditionalQuantity != null)
                {
                    kO.AddObjectDataToDa11(AdditionalQuantity);
                    kO.QuantityList.Add(AdditionalQuantity.D11valueRow);
                }
                kO.AddObjectDataToDa11(this);
                kO.QuantityList.Add(this.D11valueRow);
            }
        }

        public void setOzanUnitByName(string name, weldelinObjekt kO) {
            Einheiten.Einheit unitExp;
            this.MengeOz = WeldeLin.Get().GetOzAndUnitByName(name, kO, out unitExp);
            MengeEinheit = unitExp;
        }
        
        public void SetOzAndUnit(string oz, Einheiten.Einheit defaultUnit)
        {
            // A blank OZ keeps the current one, but the unit is still looked up with the given
            // value and the default.
            if (!string.IsNullOrWhiteSpace(oz))
                MengeOz = oz;
            MengeEinheit = WeldeLin.Get().GetUnitFromLV(oz, defaultUnit);
        }
        
        public void SetUnit(bool isVerbau = false) {
            // Does nothing without an OZ; the fallback unit is m2 when isVerbau is set and m3
            // otherwise.
            if (this.MengeOz != string.Empty) {
                if (isVerbau) {
                    MengeEinheit = WeldeLin.Get().GetUnitFromLV(this.MengeOz, Einheiten.Einheit.m2);
                }
                else {
                    MengeEinheit = WeldeLin.Get().GetUnitFromLV(this.MengeOz, Einheiten.Einheit.m3);
                }
            }
        }
        
        public void setUnit(Einheiten.Einheit unit) {
            this.MengeEinheit = unit;
        }
    }
}
