using System;

namespace PELDEBEX.ServerCluster.Opportunity
{
    /// <summary>
    /// Is this a lead or an opportunity
    /// </summary>
    [Serializable]
    public enum OpportunityClassification
    {
        /// <summary>
        /// Persisted by name, not value.
        /// </summary>
        Opportunity = 1,
        Lead = 2,
    }
}
