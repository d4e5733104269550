/*
 * Formula manager for the Kanal module: it names the module after the current Kanal project, fills
 * user formulas with the module's properties before they are tested or returned, and registers
 * positions as Double properties. The base UserFormulaManager does the actual testing and
 * bookkeeping.
 */
using System.Windows.Forms;




using DevExpress.XtraVerticalGrid.Rows;
using torvaRel;

/// <summary>
/// Klasse fuer das FormelManagement der Kanalmodule
/// </summary>

namespace WeldeLin
{
	public class FormulaManagerKM : callator.UserFormulaManager
	{
		public FormulaManagerKM(callator.IFormulaProvider parent)
            : base(parent)
        {
			// Kept so AddPositionAsProperty can look up this provider's ObjectType.
			_parentObject = parent;
        }

		#region	 .... ModuleName / ModuleDescription 
		public override string ModuleName
		{
			get
			{
				// When there is no project root node, or it does not wrap a KanalProject, the
				// fixed fallback "Kanal" is returned.
				CommonDataObjectNode commonProjectNode = kanalModuleInterface._Instance.ProjectRootNode;
				if (commonProjectNode != null)
				{
					if (commonProjectNode.InternalObject is KanalProject kp)
					{
						return kp.GetNodeDisplayName();
					}
				}

				return "Kanal";
			}
		}

		public override string ModuleDescription
		{
			get
			{
				CommonDataObjectNode commonProjectNode = kanalModuleInterface._Instance.ProjectRootNode;
                if (commonProjectNode != null)
                {
                    if (commonProjectNode.InternalObject is KanalProject kp)
                    {
                        return kp.IF_GetNodeDisplayDescription();
                    }
                }
                // Falls back to an empty description for the same cases in which ModuleName
                // returns "Kanal".
                return "";
			}
		}
		 #endregion
		public override bool TestFormula(callator.IPropertyBasedUserFormula userFormula, out string errMssg)
		{
			// Properties must be filled in before the base test runs, since the base only
			// evaluates the formula.
			FillFormulaWithProperties(userFormula);
			return base.TestFormula(userFormula, out errMssg);
		}

		#region user formula  
		public override callator.IPropertyBasedUserFormula CreateUserFormula(callator.IPositionFormula formula)
		{
			// Formulas that already carry properties are filled and returned as the same object;
			// any other formula goes to the base.
			if (formula is callator.IPropertyBasedUserFormula pbf)
            {
				FillFormulaWithProperties(pbf);
				return pbf;
			}

			return base.CreateUserFormula(formula);
		}

		protected override callator.IPropertyBasedUserFormula CreateUserFormula()
		{
			// Factory hook the base calls for a fresh formula object.
			return new GARVOTOR_UserFormula();
		}

		public override void AddPositionAsProperty(string oz)
		{
			// The property is defined only if no property of that name exists yet, under the
			// module entry keyed by the current ModuleName and this provider's object type.
			string propname = callator.UserFormulaManager.GetPositionPropertyName(oz);
			//GARVOTOR properties
			if (GetPropertyList().GetByName(propname) == null)
			{
				//Kanalpart

				_propertyManager.ListOfModules[ModuleName].ListOfObjects[_parentObject.ObjectType].DefinePropertyDouble(propname, userVArType.mass);
			}
		}
		#endregion
	}
}
