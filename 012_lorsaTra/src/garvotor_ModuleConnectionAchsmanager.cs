/*
 * Connects the axis manager's Fachkonzept base to this module's interface. Refreshing axis data
 * also rebuilds the tree and ribbons of the shared xctrlEasyAMAchsen instance, and visibility
 * requests go to that same instance. The constant and axis-selection prompts open modal forms and
 * return the form's value once it closes.
 */
using AchsManager;
using System.Collections.Generic;
using System.Windows.Forms;
using torvaRel;

namespace lorsaTra
{
    class garvotor_ModuleConnectionAchsmanager : Fachkonzept
    {
        public garvotor_ModuleConnectionAchsmanager()
        {
           
        }

        public override void refreshAxesData()
        {
            base.refreshAxesData();
            xctrlEasyAMAchsen._Instance.refreshTreeView();
            xctrlEasyAMAchsen._Instance.callsetRibbons(null);
        }
        public override bool SetVisibilityOnExternalDataNode(garvotor_interface_commonnode_external_visibility visibilityObject)
        {
            return xctrlEasyAMAchsen._Instance.SetVisibilityOnExternalDataNode(visibilityObject);
        }
        public override double showAxisConstant()
        {
            xFormEasyAMAxesConstant axesConstant = new xFormEasyAMAxesConstant();
            axesConstant.ShowDialog();
            return axesConstant.ConstantValue;
        }
        /// <summary>
        /// The list is read after ShowDialog returns, however the form was closed.
        /// </summary>
        public override List<string> showAxisSelect(List<string> axesList)
        {
            xFormEasyAMSelectAxes selectAxes = new xFormEasyAMSelectAxes(axesList);
            selectAxes.ShowDialog();
            return selectAxes.SelectAxesList;
        }

    }
}
