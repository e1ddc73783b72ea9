using System;

namespace PELDEBEX.ServerCluster.Common
{
    /// <summary>
    /// An item that keeps a row in the index.
    /// </summary>
    public interface IIndexItem
    {
        string UID { get; }
        string BinaryFileFriendlyName { get; }
        DateTime ItemTimestamp { get; }
        Guid ItemId { get; }
        Guid CommentId { get; set; }
        bool IsKnown { get; }
        DBIndexUpdateMethod IndexUpdate { get; set; }
    }
}
