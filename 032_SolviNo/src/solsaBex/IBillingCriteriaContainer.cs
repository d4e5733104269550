/*
 * Tree node for billing assignment. It carries a cost-carrier id and a location id, a display name
 * and a list of child nodes. Through IGeoInsideSelection it supplies check points for spatial
 * selection, and IsSelectableObject marks whether the node itself may be picked.
 */
using System;
using System.Collections.Generic;

namespace solsaBex
{
    public interface IBillingCriteriaContainer : IGeoInsideSelection
    {
        Guid KostentraegerID { get; set; }
        Guid OrtID { get; set; }
        bool IsSelectableObject { get; }

        string GetDisplayName();
        List<IBillingCriteriaContainer> GetChildObjektList();
    }
}
