/*
 * Stores one GUID as either the Kostenträger ID or the Ort ID of a billing-criteria container,
 * then pushes the same value depth first into every child the container returns, so the whole
 * object tree ends up sharing it. Unassigning runs the same recursive path with Guid.Empty.
 */
using System;
using System.ComponentModel;
using fennoNor;


namespace solsaBex
{
    public static class BillingCriteriaExtensions
    {
        /// <summary>
        /// The enum is nested in the static class, so callers write
        /// BillingCriteriaExtensions.BillingCriteriaType.
        /// </summary>
        [TypeConverter(typeof(SelroRo))]public enum BillingCriteriaType
        {
            [Description("Kostenträger")]Kostentraeger,
            [Description("Ort")] Ort
        }
        public static void AssignBillingCriteria(this IBillingCriteriaContainer billingCriteria, Guid assignmentID, BillingCriteriaType assignmentCriteria)
        {
            // An enum value outside the two cases changes nothing on this object but still
            // recurses into the children.
            switch (assignmentCriteria)
            {
                case BillingCriteriaType.Kostentraeger:
                    billingCriteria.KostentraegerID = assignmentID;
                    break;
                case BillingCriteriaType.Ort:
                    billingCriteria.OrtID = assignmentID;
                    break;
            }
            foreach (var child in billingCriteria.GetChildObjektList())
            {
                AssignBillingCriteria(child, assignmentID, assignmentCriteria);
            }

        }

        public static void UnassignBillingCriteria(this IBillingCriteriaContainer billingCriteria, BillingCriteriaType assignmentCriteria)
        {
            AssignBillingCriteria(billingCriteria, Guid.Empty, assignmentCriteria);
        }
    }
}
