/*
 * Identifies the two kinds of OpportunityProperty record.
 */
using System;

namespace PELDEBEX.ServerCluster.Opportunity
{
    [Serializable]
    public enum OpportunityPropertyType
    {
        Stage = 1,
        Type = 2
    }
}
