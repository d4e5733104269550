/*
 * Minimal billing criterion: nothing but a settable Guid identity.
 */
using System;

namespace solsaBex
{
    public interface IBillingCriteria
    {
        Guid ID { get; set; }
    }
}
