/*
 * Adapts the user formula manager for this module: the module name and description come from the
 * Options singleton, and the target quantity list passed to SetPositionPropertyValues is kept in a
 * field before the base class handles the formulas, so TargetQuantityList can expose it.
 */
using callator;
using System.Collections.Generic;

namespace brisaVia
{
    public class FormulaManagerVL : UserFormulaManager
    {
        protected List<Datenart11> _targetQuantityList; //is set only for the moment when formula parsing is done

        public FormulaManagerVL(ISupplyObject parent) : base(parent)
        {
            _parentObject = parent;
        }

        public override string ModuleName
        {
            get
            {
                return Options._Instance._ModuleName;
            }
        }

        public override string ModuleDescription
        {
            get
            {
                return Options._Instance._ModuleDescription;
            }
        }

        public List<Datenart11> TargetQuantityList
        {
            get { return _targetQuantityList; }
        }


        public override bool SetPositionPropertyValues(List<IPositionFormula> formulaList, List<Datenart11> targetQuantityList)
        {
            // Stored before the base call, so the list is already set while the base
            // implementation runs.
            _targetQuantityList = targetQuantityList;
            return base.SetPositionPropertyValues(formulaList, targetQuantityList);
        }
    }
}
