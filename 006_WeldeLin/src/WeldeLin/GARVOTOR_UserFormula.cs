/*
 * Evaluates a user-defined formula whose operands are named properties of a sewer-network object.
 * FillPropertyContainer first builds a property container from a provider's property list, setting
 * mass-type properties from the current object. CalculateFormula then runs ReplaceVariables, which
 * splits the text on operators and replaces every non-numeric operand with its value from that
 * container, and passes the substituted string to a Datenart11 row for evaluation. The last
 * evaluated string is kept so that an unchanged substitution reuses the stored result. The
 * Contains overloads check whether this formula refers to another position formula, either
 * directly or through a chain of other formulas.
 */
using System;
using DevExpress.Utils.Extensions;
using callator;
using solvino;
using selneVo;
using static solvino.Einheiten;
using fennoNor;
using gardeZo;
using DevExpress.XtraEditors;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;

namespace WeldeLin {
    /// <summary>
    /// The formula keeps its substituted text and its result between calls, so ValueText and Result
    /// reflect only the most recent CalculateFormula run.
    /// </summary>
    public class GARVOTOR_UserFormula : IPropertyBasedUserFormula, IPositionFormula {
        /// <summary>
        /// The value leer marks the type as unset; getVarType replaces it with normal on first
        /// request.
        /// </summary>
        private varType _localType = varType.leer;
        private userVArType _userVarType;
        private weldelinObjekt _currentSewerObj;
        private int _id;
        private string _name = "";
        private string _oz = "";
        private string _filterOZ = "";
        private Einheit _unit;

        public double localDepth = 2.0;
        public double localWidth = 1.4;
        public double localLength = 10.0;
        private double _result;
        private FilterObjectTypes _objectType = FilterObjectTypes.Haltung;

        private string _formulaText = "";
        /// <summary>
        /// Holds the substituted expression followed by "=", plus the formatted result when one was
        /// computed.
        /// </summary>
        private string _valueText = "";
        /// <summary>
        /// The last substituted text that was evaluated successfully; if it matches the current
        /// text, evaluation is skipped and _result is reused.
        /// </summary>
        private string _oldValueText = "";
        private string _meaningText = "";
        private string _ktID = "";
        /// <summary>
        /// This row is reused for every evaluation of this formula instance.
        /// </summary>
        private callator.Datenart11 _d11valueRow = new Datenart11();

        private IFPropertyProvider _propertyContainer;
        private bool _isVirtual;

        /// <summary>
        /// Operands are the substrings between these characters, so "a*(b-2)" yields "a", "", "b",
        /// "2" and "". The blank pieces are skipped later.
        /// </summary>
        private static char[] _splitChar = { '+', '-', '*', '/', '(', ')', '=' };

        #region Constructor

        /// <summary>
        /// Picks an id one above the highest id in the global formula list. For ids 1, 4 and 2, _id
        /// becomes 2, then 5, and stays 5. With an empty list it stays 0.
        /// </summary>
        public GARVOTOR_UserFormula() {
            foreach (var item in WeldeLin.Get()._UserFormulas)
            {
                if (_id <= item._id)
                {
                    _id = item._id + 1;
                }
            }
        }

        /// <summary>
        /// The id is taken as given, with no check against existing formulas.
        /// </summary>
        public GARVOTOR_UserFormula(int id) {
            _id = id;
        }

        #endregion Constructor

        #region Properties

        [DisplayName("Variablentyp")]
        [Browsable(false)]
        public userVArType UserVarType {
            get { return _userVarType; }
            set { _userVarType = value; }
        }

        [DisplayName("Kostenträger-ID")]
        [Browsable(false)]
        public string KtID {
            get { return _ktID; }
            set { _ktID = value; }
        }

        [DisplayName("Typ der Variablen")]
        [Browsable(false)]
        public varType LocalType {
            get { return _localType; }
            set { _localType = value; }
        }

        [DisplayName("zugewiesenes Kanal-Objekt")]
        [Browsable(false)]
        public weldelinObjekt KanalObjekt {
            get { return _currentSewerObj; }
            set { _currentSewerObj = value; }
        }

        [DisplayName("OZ")]
        [Browsable(true)]
        public string OZ {
            get { return _oz; }
            set { _oz = value; }
        }

		[DisplayName("Einheit")]
		[Browsable(false)]
		public Einheit Unit
        {
            get { return _unit; }
            set { _unit = value; }
		}

        [DisplayName("ID")]
        [Browsable(false)]
        public int ID {
            get { return _id; }
            set { _id = value; }
        }

        [Browsable(true)]
        [DisplayName("Bezeichnung")]
        public string Name {
            get { return _name; }
            set { _name = value; }
        }

        [DisplayName("Formel")]
        [Browsable(true)]
        public string FormulaText {
            get { return _formulaText; }
            set { _formulaText = value; }
        }

        [DisplayName("Werte")]
        [Browsable(false)]
        public string ValueText {
            get { return _valueText; }
        }

        [Browsable(false)]
        [DisplayName("formulierte Formel")]
        public string MeaningText {
            get { return _meaningText; }
            set { _meaningText = value; }
        }

        [Browsable(false)]
        [DisplayName("Filter-OZ")]
        public string FilterOZ {
            get { return _filterOZ; }
            set { _filterOZ = value; }
        }

        [Browsable(false)]
        [DisplayName("Objekttyp")]
        public FilterObjectTypes ObjectType {
            get { return _objectType; }
            set { _objectType = value; }
        }

        [DisplayName("Property Container")]
        [Browsable(false)]
        public IFPropertyProvider PropertyContainer {
            get { return _propertyContainer; }
            set { _propertyContainer = value; }
        }

        [Browsable(false)]
        [DisplayName("Formelmenge")]
        public double Result {
            get { return _result; }
        }

        [Browsable(false)]
        [DisplayName("Virtuelle Formel")]
        public bool IsVirtual {
            get { return _isVirtual; }
        }
        #endregion Properties

        #region Standard-Funktionen

        public override string ToString()
        {
            return _name;
        }

        #endregion Standard-Funktionen

        #region Funktionen

        /// <summary>
        /// Copies all state except _localType, the local dimension fields and the evaluator row.
        /// The property container and the sewer object are copied by reference, so both formulas
        /// share the same instances.
        /// </summary>
        public void copyPropertys(GARVOTOR_UserFormula destination)
        {
            destination._name = _name;
            destination._id = _id;
            destination._oz = _oz;
            destination._filterOZ = _filterOZ;
            destination._userVarType = _userVarType;
            destination._unit = _unit;
            destination._currentSewerObj = _currentSewerObj;
            destination._formulaText = _formulaText;
            destination._valueText = _valueText;
            destination._oldValueText = _oldValueText;
            destination._meaningText = _meaningText;
            destination._ktID = _ktID;
            destination._objectType = _objectType;
            destination._result = _result;
            destination._isVirtual = _isVirtual;

            destination._propertyContainer = _propertyContainer;
        }

        /// <summary>
        /// The default constructor computes a fresh id, but copyPropertys then overwrites it. The
        /// copy therefore carries the same id as this formula.
        /// </summary>
        public GARVOTOR_UserFormula createCopy()
        {
            var dest = new GARVOTOR_UserFormula();
            copyPropertys(dest);
            return dest;
        }

        /// <summary>
        /// Does not fill the property container itself, so _propertyContainer must already be set.
        /// On failure it adds an error for kO with the formula name and the message. On success it
        /// removes every kanal error for kO whose message mentions any property name in the current
        /// container.
        /// </summary>
        public bool CalculateFormula(weldelinObjekt kO, bool withResult)
        {
            //Formel in einen Kotenberechnung-Error rein schmieren
            if (!this.CalculateFormula(out var messg, withResult))
            {
                GARVOTOR_errorList._Instance._Errors.Add(new GARVOTOR_ErrorKanal(kO, this.ToString() + " " + messg, ISL_ErrorTyp.Fehler));
                return false;
            }
            else
            {
                //Gelöste Formeln wieder entfernen
                var count = GARVOTOR_errorList._Instance._Errors.RemoveAll(e =>
                {
                    if (e is GARVOTOR_ErrorKanal)
                    {
                        if (((GARVOTOR_ErrorKanal)e).kanalObject.Equals(kO))
                        {
                            return _propertyContainer.GetPropertyList()
                                .Any(p => e.messg.Contains(p.Name));
                        }
                    }
                    return false;
                });
                return true;
            }
        }

        /// <summary>
        /// The container is rebuilt from the provider before evaluating, so the result always uses
        /// the provider's current property values.
        /// </summary>
        public bool CalculateFormula(callator.IFormulaProvider parentObject)
        {
            FillPropertyContainer(parentObject);
            var kO = parentObject as weldelinObjekt;
            var erg = CalculateFormula(out var msg, true);
            if (erg)
            {
                // A quantity is created only on success, and only when the provider is a
                // weldelinObjekt.
                kO?.CreateUserFormulaQuantity(this);
            }
            return erg;
        }

        /// <summary>
        /// With withResult false, only substitution happens, and _valueText ends in "=" with no
        /// number after it. Decimal commas are turned into dots before evaluation.
        /// </summary>
        public bool CalculateFormula(out string messg, bool withResult = true) {
            messg = ""; //error Message fallback

            if (!ReplaceVariables(out messg)) {
                return false; //Fehler aufgetreten bei der Berechnung
            }
            _valueText += "=";

            if (withResult) {
                //D11-ValueRow-Object zweckentfremden zur Berechnung einer Formel
                if (_valueText != _oldValueText) {
                    _d11valueRow.strValue =
                        _valueText.Replace(",", ".");
                    _d11valueRow.formula = "6";

                    // If evaluation fails, _oldValueText is not updated, so the next call
                    // evaluates again instead of reusing a stale result.
                    if (!_d11valueRow.getResult(out _result)) {
                        messg = "Die Formelauflösung ist fehlgeschlagen, z.B. durch ungültige Variablen im Text oder ein ungültiges Resultat";
                        return false;
                    }
                    _oldValueText = _valueText;
                }
                // The result is appended after "=", formatted with the export display precision.
                // For example, "2*5=" becomes "2*5=10" at zero decimals.
                _valueText += garvotorFormat.format(_result,
                    exportD11._Instance.intDisplayPrecision);
            }
            return true;
        }

        /// <summary>
        /// Returns the part before the first "=" with dots as decimal separators. For example, a
        /// value text of "2,5*4=10" gives "2.5*4".
        /// </summary>
        public string GetDissolvedFormulaText()
        {
            return _valueText.Split('=')[0].Replace(",", ".");
        }

        /// <summary>
        /// Works on a copy of the formula text with all "=" removed, leaving _formulaText
        /// unchanged.
        /// </summary>
        private bool ReplaceVariables(out string messg) {
            messg = "";
            if (_formulaText.Length < 1) {
                messg = "Formeltext zu kurz";
                return false;
            }

            _valueText =
                _formulaText.Replace("=", "").Trim(); //Eine Kopie wird verändert und zurückgeworfen

            double val = 0.0;

            var formulaElemente = _valueText.Split(_splitChar);
            // A blank last operand means the text ends with an operator. This is accepted only if
            // the last character is ")". For example, "a+b*" fails here with an empty message.
            if (string.IsNullOrWhiteSpace(formulaElemente.Last()))
            {
                if (!(_valueText.Substring(_valueText.Length - 1) == ")"))
                {
                    return false;
                }
            }
            foreach (var formulaElement in formulaElemente) 
            {
                if (string.IsNullOrWhiteSpace(formulaElement)) continue;
                // Tokens that parse as numbers are left in place; only names are looked up.
                if (!double.TryParse(formulaElement, out val)) { // Zahlen sollen sofort übersprungen werden
                    var elemName = formulaElement.Trim();
                    string erg =
                        _propertyContainer.GetPropertyValueAsString(elemName).Replace(",",".");
                    // The container returns an empty string for an unknown name. The substituted
                    // text is cleared so that no partial result remains.
                    if (erg == "") {
                        messg = "Variable » " + elemName + " « nicht gefunden";
                        _valueText = ""; 
                        return false;
                    }
                    // Every occurrence of the name as a whole operand is replaced, not only the
                    // token currently being checked.
                    _valueText = ComponentQTO_Tools.ReplaceOperand(_valueText, elemName, erg);
                    // This check runs after the replacement, so on this failure _valueText keeps
                    // the partly substituted text.
                    if (erg == "0" && UserFormulaManager.IsPositionProperty(elemName))
                    {
                        messg = "Die Property » " + elemName + " « dieser zugewiesenen Positionsformel ist 0. Dies kann zum Programmabsturz führen. Die Zuweisung ist deswegen verboten.";
                        return false;
                    }
                }
            }
            

            return true;
        }

        /// <summary>
        /// If the provider is not a weldelinObjekt, the previously assigned sewer object stays
        /// current and is used for mass lookups.
        /// </summary>
        public void FillPropertyContainer(callator.IFormulaProvider provider) {
            if (provider is weldelinObjekt kO) {
                _currentSewerObj = kO;
            }

            FillPropertyContainer(provider.FormulaManager.GetPropertyList());
        }

        /// <summary>
        /// Creates a new container on every call. The same property instances from the list are
        /// added, so SetValue changes the provider's own property objects.
        /// </summary>
        public void FillPropertyContainer(selneVo.PropertyList propertyList) {

            PropertyContainer container = new PropertyContainer();
            foreach (PropertyBase p in propertyList.ListOfProperties) {
                if (p.FilterObj is userVArType type) {
                    switch (type) {
                        case userVArType.mass:
                            // Only mass-type properties whose name parses as a QtoTypes value get
                            // a computed mass, filtered by _filterOZ. This requires
                            // _currentSewerObj to be set. All other properties are added
                            // unchanged.
                            if (Enum.TryParse(p.Name, out QtoTypes qtoType))
                            {
                                p.SetValue(_currentSewerObj.getMassByType(qtoType, _filterOZ));
                            }
                            break;
                    }
                }
                container.Get().ListOfProperties.Add(p);
            }

            PropertyContainer = container;
        }

        /// <summary>
        /// Unset types resolve lazily to normal and are stored, so later calls return the stored
        /// value.
        /// </summary>
        public varType getVarType() {
            if (_localType != varType.leer)
                return _localType;
            _localType = varType.normal;

            return _localType;
        }

        /// <summary>
        /// If kO is null, or its manager returns another formula type, a blank formula with a fresh
        /// id is returned and isVirtual is ignored.
        /// </summary>
        public static GARVOTOR_UserFormula CreateFormula(weldelinObjekt kO, string formula = "", bool isVirtual = false)
        {
            if (kO?.FormulaManager.CreateUserFormula(formula) is GARVOTOR_UserFormula userFormula)
            {
                userFormula._isVirtual = isVirtual;
                return userFormula;
            }
            return new GARVOTOR_UserFormula();
        }

        /// <summary>
        /// Casts the list and delegates to the IPositionFormula overload.
        /// </summary>
        public bool Contains(GARVOTOR_UserFormula otherFormula, List<GARVOTOR_UserFormula> referenceFormulaList)
        {
            return Contains(otherFormula, referenceFormulaList.Cast<IPositionFormula>().ToList());
        }

        /// <summary>
        /// Matching is a substring search for the position property name built from the OZ. If
        /// there is no direct reference, each listed formula that this one references is asked
        /// recursively, with itself removed from the list. The list therefore shrinks on every
        /// level, so cycles end. For example, if A references B and B references C, A.Contains(C,
        /// [B]) asks B.Contains(C, []), which finds C directly.
        /// </summary>
        public bool Contains(IPositionFormula otherFormula, List<IPositionFormula> referenceFormulaList)
        {
            if (otherFormula == null)
            {
                return false;
            }
            if (_formulaText.Contains(UserFormulaManager.GetPositionPropertyName(otherFormula.OZ)))
            {
                return true;
            }
            return referenceFormulaList.Any(formula =>
                            {
                                if (_formulaText.Contains(UserFormulaManager.GetPositionPropertyName(formula.OZ)))
                                {
                                    return formula.Contains(otherFormula, referenceFormulaList.Where(f => f != formula).ToList());
                                }
                                return false;
                            });
        }

		/// <summary>
		/// Checks only direct references, with no search through chains of other formulas.
		/// </summary>
		public bool Contains(List<IPositionFormula> otherFormulaList)
		{
            return otherFormulaList.Any(formula => _formulaText.Contains(UserFormulaManager.GetPositionPropertyName(formula.OZ)));
		}

		#endregion Funktionen
	}
}
