/*
 * Pairs an opportunity Guid with a user Guid as a separate record. Its Field names match
 * Constants.OpportunityAssigneeConstants.
 */
using PELDEBEX.ServerCluster.Common;
using System;

namespace PELDEBEX.ServerCluster.Opportunity
{
    [Serializable]
    [ItemAttribute("OpportunityAssignee")]
    public class OpportunityAssignee: ObjectBase<OpportunityAssignee>
    {
        private Guid m_OpportunityId;
        private Guid m_UserId;

        [Field("CVOpportunityId")]
        public Guid OpportunityId
        {
            get { return m_OpportunityId; }
            set { m_OpportunityId = value; }
        }

        [Field("CVuserId")]
        public Guid UserId
        {
            get { return m_UserId; }
            set { m_UserId = value; }
        }
    }
}
