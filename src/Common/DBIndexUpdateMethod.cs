using System;

namespace PELDEBEX.ServerCluster.Common
{
    /// <summary>
    /// How an item's index row is kept; persisted by name in Opportunity.
    /// </summary>
    [Serializable]
    public enum DBIndexUpdateMethod
    {
        Insert,
        Update,
        Delete
    }
}
