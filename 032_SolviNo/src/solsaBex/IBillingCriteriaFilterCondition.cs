/*
 * Predicate over IBillingCriteriaContainer nodes: IsValid returns true for a node that passes the
 * condition.
 */
namespace solsaBex
{
    public interface IBillingCriteriaFilterCondition
    {
        bool IsValid(IBillingCriteriaContainer checkObject);
    }
}
