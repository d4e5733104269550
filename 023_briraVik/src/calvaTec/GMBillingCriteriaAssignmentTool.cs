/*
 * Feeds the billing-criteria assignment base with the gm module's graphic connection and objects.
 */
using ixderen;
using ixderen.AssignmentFunctions;
using ixderen.FUNCTIONS;
using torvaRel;
using solsaBex;
using solvino;
using calvaTec.DataStructures;
using lorlaZa;
using caltaBex;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace calvaTec
{
    public class GMBillingCriteriaAssignmentTool : baseModuleBillingCriteriaAssignment
    {
        public override graphicDataSourceModule GI => gmModuleInterface._Instance.graphicConnection;

        public override List<BillingCriteriaTempContainer> GetModuleObjects()
        {
            // Keeps only group sub-objects implementing IBillingCriteriaContainer and wraps each
            // via CreateTempContainer; an empty group gives an empty list.
            return gmModuleInterface._Instance.GetGlobalObjectGroupData().GroupListNode.SubObjectList.OfType<IBillingCriteriaContainer>().Select(o => CreateTempContainer(o)).ToList();
        }
    }
}
