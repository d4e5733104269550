using selneVo;
using fennoNor;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace callator
{
    public class UserFormulaManager
    {
        protected IFormulaProvider _parentObject = null;

        protected PropertyDataManager _propertyManager = new PropertyDataManager();

        /// <summary>
        /// Initializes the class with the specified parent.
        /// </summary>
        /// <param name="parent">The parent object.</param>
        public UserFormulaManager(IFormulaProvider parent)
        {
            _parentObject = parent;
        }
        /// <summary>
        /// Gets the name of the module.
        /// </summary>
        /// <value>The name of the module.</value>
        public virtual string ModuleName
        {
            get { return string.Empty; }
        }
        /// <summary>
        /// Gets the module description.
        /// </summary>
        /// <value>The module description.</value>
        public virtual string ModuleDescription
        {
            get { return string.Empty; }
        }
        public bool TestFormula(string formula, out string errMssg)
        {
            IPropertyBasedUserFormula userFormula = CreateUserFormula(formula);
            return TestFormula(userFormula, out errMssg);
        }
        /// <summary>
        /// Tests the formula.
        /// </summary>
        /// <param name="userFormula">The user formula.</param>
        /// <param name="errMssg">The error mssg.</param>
        /// <returns>true if OK else false</returns>
        public virtual bool TestFormula(IPropertyBasedUserFormula userFormula, out string errMssg)
        {
          // The second argument is passed as true here, where a formula is only being tested.
          return userFormula.CalculateFormula(out errMssg, true);
        }
        /// <summary>
        /// Creates the user formula with the specified formula text.
        /// </summary>
        /// <param name="formula">The formula.</param>
        /// <returns>IPropertyBasedUserFormula.</returns>
        public virtual IPropertyBasedUserFormula CreateUserFormula(IPositionFormula formula)
        {
            return CreateUserFormula(formula.FormulaText);
        }
        public IPropertyBasedUserFormula CreateUserFormula(string formulaStrg)
        {
            var retVal = CreateUserFormula();
            retVal.FormulaText = formulaStrg;
            FillFormulaWithProperties(retVal);
            return retVal;
        }
        /// <summary>
        /// Define properties, filled with property values, from the parent object as user access properties.
        /// </summary>
        /// <param name="userFormula"></param>
        public void FillFormulaWithProperties(IPropertyBasedUserFormula userFormula)
        {
            if (userFormula == null)
            {
                return;
            }

            // Without a parent object, the formula gets the locally defined property list. That
            // list is empty unless this module and the object type are defined.
            if (_parentObject == null)
            {
                userFormula.FillPropertyContainer(GetPropertyList());
            }
            else
            {                
                userFormula.FillPropertyContainer(_parentObject);
            }
        }
        /// <summary>
        /// Creates the user formula.
        /// </summary>
        /// <returns>IPropertyBasedUserFormula.</returns>
        protected virtual IPropertyBasedUserFormula CreateUserFormula()
        {
            clsUserFormula retVal = new clsUserFormula();
            return retVal;
        }
        /// <summary>
        /// Definiert Properties
        /// </summary>
        public bool DefineProperties()
        {
            // Replaces the earlier definitions entirely, so all properties are defined again from
            // the parent object.
            _propertyManager = new selneVo.PropertyDataManager();
            string moduleComment = ModuleName;
            if (ModuleDescription != string.Empty)
            {
                moduleComment += $", {ModuleDescription}";
            }
            PropertyDataManager.ModuleDefinition.ObjectDefinition objDef = null;
            // This dereferences _parentObject, so the method needs a parent object, unlike
            // FillFormulaWithProperties.
            objDef = _propertyManager.DefineModuleByName(ModuleName, moduleComment).DefineObjectByName(_parentObject.ObjectType, ModuleName + ", property definitions of " + _parentObject.ObjectType, typeof(String));
            foreach (var prop in _parentObject.GetPropertyList().ListOfProperties)
            {
                objDef.DefinePropertyDouble(prop.Name, prop.FilterObj);
            }
            // The false argument skips the clearing step, since the property manager was just
            // created empty.
            DefinePositionsAsProperties(false);
            return SetAllPropertyValues();
        }
        /// <summary>
        /// Povides all (posisiton properties and regular properties) the values from the parent object.
        /// </summary>
        public bool SetAllPropertyValues()
        {
            // A non-short-circuit OR, so both steps always run. The result is true if either of
            // them succeeds.
            return (SetPropertyValues() | SetPositionPropertyValues());
        }
        /// <summary>
        /// Povides all regular properties the values from the parent object. 
        /// </summary>
        public bool SetPropertyValues()
        {
            return SetPropertyValues(_parentObject.CreatePropertyListWithValues());
        }
        /// <summary>
        /// Determines whether [is property manager valid].
        /// </summary>
        /// <returns><c>true</c> if [is property manager valid]; otherwise, <c>false</c>.</returns>
        private bool IsPropertyManagerValid()
        {
            if (((_propertyManager != null) && _propertyManager.ListOfModules.Contains(ModuleName)) && (_parentObject != null))
            {
                return _propertyManager.ListOfModules[ModuleName].ListOfObjects.Contains(_parentObject.ObjectType);
            }
            return false;
        }
        /// <summary>
        /// Gets the property list.
        /// </summary>
        /// <returns>PropertyList.</returns>
        public PropertyList GetPropertyList()
        {
            if (!IsPropertyManagerValid())
            {
                return new PropertyList();
            }
    
            return _propertyManager.ListOfModules[ModuleName].ListOfObjects[_parentObject.ObjectType].PropertyDefinitionList;
        }
        /// <summary>
        /// Sorts the properties.
        /// </summary>
        /// <param name="properties">The properties.</param>
        /// <returns>List&lt;PropertyBase&gt;.</returns>
        public static List<PropertyBase> SortProperties(IEnumerable<PropertyBase> properties)
        {
            var retVal = properties.ToList();
            retVal.Sort(new PropertyComparer());
            return retVal;
        }
        /// <summary>
        /// Gets the name of the position property.
        /// </summary>
        /// <param name="oz">The oz.</param>
        /// <returns>System.String.</returns>
        public static string GetPositionPropertyName(string oz)
        {
            // Builds a name like "[01.02 Menge]" when MENGE is "Menge". IsPositionProperty
            // recognises this shape, and Formula's pattern skips it.
            return $"[{oz} {Constants.Text.MENGE}]";
        }
        /// <summary>
        /// Determines whether the specified property name is position property.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns><c>true</c> if the specified property name is position property; otherwise, <c>false</c>.</returns>
        public static bool IsPositionProperty(string propertyName)
        {
            // Both checks must pass. A name in brackets without the quantity suffix is not treated
            // as a position property.
            if (propertyName.StartsWith($"["))
            {
                return propertyName.EndsWith($" {Constants.Text.MENGE}]");
            }
            return false;
        }
        /// <summary>
        /// Definiert aus der liste der Positionsformeln Positionproperties.
        /// </summary>
        public void DefinePositionsAsProperties(bool refreshAll = true)
        {
            if (refreshAll)
            {
                ClearAllPositionProperties();

            }
            foreach (var f in _parentObject.GetFullFormulaList(true))  // alle Formeln 
            {
                AddPositionAsProperty(f.OZ);
            }
        }
        public void ClearAllPositionProperties()
        {
            //Alle Positionsproperties löschen
            var propertylist = _parentObject.CreatePropertyListWithValues();
            // Keeps every property the parent object supplies and removes all others, which are
            // the position quantity properties.
            int delcount = GetPropertyList().ListOfProperties.RemoveWhere(property => !propertylist.ListOfProperties.Any(p => p.Name == property.Name));

        }
        /// <summary>
        /// Adds the position property of an oz if the oz doesn't already exists.
        /// </summary>
        /// <param name="oz"></param>
        public virtual void AddPositionAsProperty(string oz)
        {
            // Adds the property only once, so repeated OZs in the formula list create a single
            // property.
            if (GetPropertyList().GetByName(GetPositionPropertyName(oz)) == null)
            {
                _propertyManager.ListOfModules[ModuleName].ListOfObjects[_parentObject.ObjectType].DefinePropertyDouble(GetPositionPropertyName(oz), null);
            }
        }
        public virtual void RemovePositionAsProperty(string oz)
        {
            var lFormel = _parentObject.GetFullFormulaList(true);
            // The property is kept while any formula still uses this OZ.
            if (lFormel.Find(formula => formula.OZ == oz) == null)
            {
                GetPropertyList().deleteByName(GetPositionPropertyName(oz));
            }
        }
        /// <summary>
        /// Provides the properties with values.
        /// </summary>
        public bool SetPropertyValues(PropertyList propertylist)
        {
            if (propertylist == null || !IsPropertyManagerValid())
            {
                return false;
            }

            var propList = propertylist.ListOfProperties;
            foreach (var p in propList)
            {
                var prop = p as UserDefinedFormulaContainer.SingleFormula;
                if (prop != null)
                {
                    var name = prop.Name;
                    double doubleVal = 0;
                    // A value that cannot be parsed leaves doubleVal at 0, so it is stored as 0
                    // instead of being skipped.
                    bool ok = double.TryParse(prop.Value, out doubleVal);

                    doubleVal = Math.Round(doubleVal, 3, MidpointRounding.AwayFromZero);
                    var defPropList = _propertyManager.ListOfModules[ModuleName].ListOfObjects[_parentObject.ObjectType].PropertyDefinitionList;
                    // Only properties already defined for the parent object are set. Values with
                    // no definition are ignored.
                    if (defPropList.GetByName(name) != null)
                    {
                        defPropList.SetProperty(name, doubleVal, prop.Comment);
                    }

                }
            }          
            return true;
        }
        /// <summary>
        /// Provides the position properties with values.
        /// </summary>
        public bool SetPositionPropertyValues()
        {
            return SetPositionPropertyValues(_parentObject.GetFullFormulaList(false));
        }
        /// <summary>
        /// Provides the position properties with values using the formulalist.
        /// </summary>
        public bool SetPositionPropertyValues(List<IPositionFormula> formulaList)
        {
            return SetPositionPropertyValues(formulaList, null);
        }

        /// <summary>
        /// targetQuantityList is not used in this overload.
        /// </summary>
        public virtual bool SetPositionPropertyValues(List<IPositionFormula> formulaList, List<Datenart11> targetQuantityList)
        {
            Dictionary<string, FormulaGroup> formulaDict = CreateFormulaDictionary(formulaList);
            return PerformRecursiveCalculations(ref formulaDict);
        }

        /// <summary>
        /// Groups the formulas by their OZ.
        /// </summary>
        /// <param name="formulas"></param>
        private Dictionary<string, FormulaGroup> CreateFormulaDictionary(List<IPositionFormula> formulas)
        {
            // Formulas sharing an OZ form one group whose results are summed into a single
            // position quantity. Formulas for the same OZ keep the order they had in the list.
            return formulas.Select(f => new Formula(f)).GroupBy(f => f.InternalFormula.OZ).ToDictionary(g => g.Key, g => new FormulaGroup(g.ToList()));
        }

        public bool SetPositionPropertyValue(string oz, double dummyValue = 0)
        {
            double retVal = 0;
            // The passed-in value is used only when no quantity entries exist for this OZ. When
            // entries exist, their summed results take precedence over the formula total.
            if (!CalcMengenResult(oz, out retVal))
            {
                retVal = dummyValue;
            }
            // Three decimals with midpoint away from zero, for example 2.3455 becomes 2.346 and
            // -2.3455 becomes -2.346.
            retVal = Math.Round(retVal, 3, MidpointRounding.AwayFromZero);
            bool ok = false;
            // Only a quantity property that was already defined is set. A missing one returns
            // false and nothing new is added.
            if (GetPropertyList().GetByName(GetPositionPropertyName(oz)) != null)
            {
                GetPropertyList().SetProperty(GetPositionPropertyName(oz), retVal, "");
                ok = true;
            }
            return ok;
        }
        public bool CalcMengenResult(string oz, out double total)
        {
            total = 0;
            var items = _parentObject.GetFullMengenList().Where(q => q.position.oz == oz);
            foreach (var i in items)
            {
                total += i.Result;
            }
            // Returns false when nothing matches, even if the matching entries sum to zero. The
            // query runs a second time here.
            return items.Count() > 0;
        }

        private bool PerformRecursiveCalculations(ref Dictionary<string, FormulaGroup> formulaDict)
        {
            int calculatedGroupCount = 0;
            while (PerformSingleRecursiveCalculation(ref formulaDict))
            {
                calculatedGroupCount++;
            }

            // Returns true if at least one group was calculated, so an empty formula list yields
            // false.
            return calculatedGroupCount > 0;
        }

        /// <summary>
        /// Performs a single recursive calculation.
        /// </summary>
        /// <param name="formulaDict"></param>
        private bool PerformSingleRecursiveCalculation(ref  Dictionary<string, FormulaGroup> formulaDict)
        {
            // Picks any group not yet calculated. Each call flags at least that group, so the loop
            // runs at most once per OZ. An empty dictionary gives a default pair with a null value
            // and stops at once.
            var kvp = formulaDict.FirstOrDefault(f => f.Value.IsCalculated != true);
            if (kvp.Value == null)
            {
                return false;
            }

            PerformSingleRecursiveCalculation(kvp.Key, ref formulaDict);
            return true;
        }

        /// <summary>
        /// Performs a single recursive calculation.
        /// </summary>
        /// <param name="key"></param>
        /// <param name="formulaDict"></param>
        private void PerformSingleRecursiveCalculation(string key, ref Dictionary<string, FormulaGroup> formulaDict)
        {
            if (!formulaDict.ContainsKey(key))
                return;

            var formulaGroup = formulaDict[key];
            if (formulaGroup.IsCalculated)
                return;
            // The flag is set before the group is summed, so a cycle back to this group ends here.
            // It is also what ends the outer loop in PerformRecursiveCalculations, because a
            // calculated group is never picked again.
            formulaGroup.IsCalculated = true;

            double total = 0;
            foreach (var f in formulaGroup.Formulas)
            {
                // Referenced positions are calculated before this formula is evaluated, so their
                // quantity properties hold current values when it reads them. A position that
                // refers back to itself or to an ancestor is already flagged as calculated, so the
                // recursion stops for such a cycle.
                foreach (var p in f.ChildKeys) //recursively calculate positions in the formula
                {
                    PerformSingleRecursiveCalculation(p, ref formulaDict);
                }
                total += f.CalculateFormula(_parentObject);     //calculate the mengen
            }
            SetPositionPropertyValue(key, total);
        }
        

        public class FormulaGroup
        {
            private bool _isCalculated = false;

            private List<Formula> _formulas = new List<Formula>();

            public FormulaGroup(List<Formula> formulas)
            {
                _formulas = formulas;
            }
            public IReadOnlyList<Formula> Formulas
            {
                get { return _formulas.AsReadOnly(); }
            }
            public bool IsCalculated
            {
                get { return _isCalculated; }
                set { _isCalculated = value; }
            }
        }
        public class Formula
        {
            public Formula(IPositionFormula formula)
            {
                _internalFormula = formula;
                 // The lookahead rejects any match whose text inside the brackets contains
                 // "Menge", so position references like "[oz Menge]" do not become
                 // child keys. Other brackets on the same line are not affected.
                 var m = Regex.Matches(_internalFormula.FormulaText, @"\[(?<oz>(?![^\]]*Menge)[^\]]+)\]");
                _childKeys = m.Count == 0 ? new List<string>() :
                    m.Cast<Match>().Select(match => match.Groups["oz"].Value).ToList();
            }

            public IPositionFormula InternalFormula
            {
                get
                {
                    return _internalFormula;
                }
            }

            public IReadOnlyList<string> ChildKeys
            {
                get
                {
                    return _childKeys.AsReadOnly();
                }
            }
            public double CalculateFormula(IFormulaProvider parentObject)
            {
                if (_internalFormula.CalculateFormula(parentObject))
                {
                    return _internalFormula.Result;
                }

                // If the formula fails, the parent's own value is used instead, so a broken
                // formula still adds a number to the total.
                return parentObject.GetOwnValue();
            }
            IPositionFormula _internalFormula;
            List<string> _childKeys = new List<string>();
        }
        public class PropertyComparer : IComparer<PropertyBase>
        {
            const string OZ_PATTERN = @"^\[.+\]$";
            /// <summary>
            /// Compares the specified x.
            /// </summary>
            /// <param name="property1">The x.</param>
            /// <param name="property2">The y.</param>
            /// <returns>int.</returns>
            public int Compare(PropertyBase property1, PropertyBase property2)
            {
                bool x = Regex.IsMatch(property1.Name, OZ_PATTERN);
                bool y = Regex.IsMatch(property2.Name, OZ_PATTERN);
                // Names in brackets are sorted ordinally after all other names. Plain names
                // compare equal to each other, so List.Sort may reorder them.
                if (x && y)
                {
                    return property1.Name.CompareTo(property2.Name);
                }
                if (x && !y)
                {
                    return 1;
                }
                if (!x && y)
                {
                    return -1;
                }
                return 0;
            }
        }
    }
}
