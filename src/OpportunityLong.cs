/*
 * Bundles an Opportunity with its related Currency, stage and type records, the list of assigned
 * user Ids, a reminder and a reminder to delete. Setting Type, Stage or Currency also copies that
 * record's Id into the wrapped Opportunity, or Guid.Empty when null. For that reason Opportunity
 * must be assigned before any of them.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Common;

namespace PELDEBEX.ServerCluster.Opportunity
{
    [Serializable]
    public class OpportunityLong : CloneableItem<OpportunityLong>
    {
        //Master areas within the item
        private Currency m_currency;
        private OpportunityProperty m_stage;
        private OpportunityProperty m_type;
        private Opportunity m_Opportunity;
        private List<Guid> m_AssignedToUsers;

        public OpportunityLong()
        {
            // Starts with an empty list so callers can add user Ids without a null check. The list
            // cannot be replaced from outside.
            AssignedToUsers = new List<Guid>();
            ReminderToDelete = null;
        }

        public Opportunity Opportunity
        {
            get { return m_Opportunity; }
            set { m_Opportunity = value; }
        }

        public OpportunityProperty Type
        {
            get { return m_type; }
            set
            {
                m_type = value;
                // Throws NullReferenceException if Opportunity has not been set yet. Setting Type
                // to null stores Guid.Empty as TypeId.
                Opportunity.TypeId = m_type == null ? Guid.Empty : m_type.Id;
            }
        }

        public OpportunityProperty Stage
        {
            get { return m_stage; }
            set
            {
                m_stage = value;
                // Keeps Opportunity.StageId in step with the assigned stage record.
                Opportunity.StageId = m_stage == null ? Guid.Empty : m_stage.Id;
            }
        }

        public Currency Currency
        {
            get { return m_currency; }
            set
            {
                m_currency = value;
                // Keeps Opportunity.CurrencyId in step with the assigned currency record.
                Opportunity.CurrencyId = m_currency == null ? Guid.Empty : m_currency.Id;
            }
        }

        public List<Guid> AssignedToUsers
        {
            get { return m_AssignedToUsers; }
            private set { m_AssignedToUsers = value; }
        }

        public ServerCluster.Calendar.Reminder Reminder { get; set; }
        public ServerCluster.Calendar.Reminder ReminderToDelete { get; set; }
    }
}
