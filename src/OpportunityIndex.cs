/*
 * Carries a flat copy of an opportunity's descriptive fields, built on CloneableItem rather than
 * ObjectBase. It declares its own Id field tagged "CVid". It has no ReminderId, timestamp, version
 * or index-update members. Its other Field names match those on Opportunity, and classification
 * again lives in a private string that is parsed on each read.
 */
using PELDEBEX.ServerCluster.Common;
using System;

namespace PELDEBEX.ServerCluster.Opportunity
{
    [Serializable]
    [ItemAttribute]
    public class OpportunityIndex: CloneableItem<OpportunityIndex>
    {
        /// <summary>
        /// The Field attribute is on the private string, so the stored value is the enum name as
        /// text.
        /// </summary>
        [Field("CVclassification")] private string m_classification;
        private Guid m_Id;
        private string m_Name;
        private DateTime m_ExpiryDate;
        private Guid m_StageId;
        private Guid m_TypeId;
        private Guid m_OwnerId;
        private float m_SaleAmount;
        private Guid m_CurrencyId;
        private Guid m_CampaignId;
        private string m_Comment;
        private int m_Probability;
        private string m_Invoice;

        /// <summary>
        /// Id is declared here with its own Field name, unlike Opportunity, where Id comes from
        /// ObjectBase.
        /// </summary>
        [Field("CVid")]
        public Guid Id
        {
            get { return m_Id; }
            set { m_Id = value; }
        }

        [Field("CVname")]
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        [Field("CVexpiryDate")]
        public DateTime ExpiryDate
        {
            get { return m_ExpiryDate; }
            set { m_ExpiryDate = value; }
        }

        [Field("CVstage")]
        public Guid StageId
        {
            get { return m_StageId; }
            set { m_StageId = value; }
        }

        [Field("CVtype")]
        public Guid TypeId
        {
            get { return m_TypeId; }
            set { m_TypeId = value; }
        }

        [Field("CVownerId")]
        public Guid OwnerId
        {
            get { return m_OwnerId; }
            set { m_OwnerId = value; }
        }

        /// <summary>
        /// Stored as float, the same type as Opportunity.SaleAmount.
        /// </summary>
        [Field("CVsaleAmount")]
        public float SaleAmount
        {
            get { return m_SaleAmount; }
            set { m_SaleAmount = value; }
        }

        [Field("CVcurrency")]
        public Guid CurrencyId
        {
            get { return m_CurrencyId; }
            set { m_CurrencyId = value; }
        }

        [Field("CVcampaignId")]
        public Guid CampaignId
        {
            get { return m_CampaignId; }
            set { m_CampaignId = value; }
        }

        [Field("CVcomment")]
        public string Comment
        {
            get { return m_Comment; }
            set { m_Comment = value; }
        }

        [Field("CVprobability")]
        public int Probability
        {
            get { return m_Probability; }
            set { m_Probability = value; }
        }

        public OpportunityClassification Classification
        {
            // Converted with Utilities.ParseEnum on every get. Setting Opportunity stores the text
            // "Opportunity".
            get { return Utilities.ParseEnum<OpportunityClassification>(m_classification); }
            set { m_classification = value.ToString(); }
        }

        [Field("CVinvoice")]
        public string Invoice
        {
            get { return m_Invoice; }
            set { m_Invoice = value; }
        }
    }
}
