using System;
using PELDEBEX.ServerCluster.Common;

namespace PELDEBEX.ServerCluster.Calendar
{
    /// <summary>
    /// The calendar's reminder item; Opportunity.ReminderId holds its Id.
    /// </summary>
    [Serializable]
    public class Reminder : ObjectBase<Reminder>
    {
    }
}
