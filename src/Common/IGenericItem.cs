namespace PELDEBEX.ServerCluster.Common
{
    /// <summary>
    /// Marks an item the cluster handles generically.
    /// </summary>
    public interface IGenericItem
    {
    }
}
