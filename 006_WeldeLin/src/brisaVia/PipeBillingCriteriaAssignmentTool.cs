using ixderen.AssignmentFunctions;
using solsaBex;
using lorlaZa;
using gardeZo;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace brisaVia
{
  /// <summary>
  /// billing criteria assignment for supply pipes
  /// </summary>
  public class PipeBillingCriteriaAssignmentTool : baseModuleBillingCriteriaAssignment
  {
    /// <summary>
    /// new instance of <see cref="PipeBillingCriteriaAssignmentTool"/>
    /// </summary>
    public PipeBillingCriteriaAssignmentTool()
    { }

    /// <summary>
    /// returns graphic connection
    /// </summary>
    public override graphicDataSourceModule GI => SupplyPipeModuleInterface._Instance.graphicConnection;

    /// <summary>
    /// returns a list with all supply pipes of module
    /// </summary>
    /// <returns></returns>
    public override List<BillingCriteriaTempContainer> GetModuleObjects()
    {
      // Only pipes that implement IBillingCriteriaContainer are offered; each is wrapped in a
      // temporary container, so the list is a snapshot.
      return SupplyPipes._Instance.DictOfPipes.Values.OfType<IBillingCriteriaContainer>().Select(o => CreateTempContainer(o)).ToList();
    }
  }
}
