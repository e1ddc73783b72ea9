/*
 * Describes a quote tied to an opportunity through OpportunityId, with an expiry date, comment,
 * document name, user Guid and a BinaryFileId referring to a stored file. TempLoc is the only
 * property without a Field name; it holds a save-location string on the object.
 */
using System;
using PELDEBEX.ServerCluster.Common;

namespace PELDEBEX.ServerCluster.Opportunity
{
    [Serializable]
    [ItemAttribute("Quote")]
    public class Quote : ObjectBase<Quote>
    {
        /// <summary>
        /// Backs the Name property even though the field name differs.
        /// </summary>
        private string m_sClientName;
        private DateTime m_dtExpiryDate;
        private Guid m_gOpportunityId;
        private Guid m_gBinaryFileId;
        private string m_sComment;
        private string m_sDocumentName;
        private Guid m_UserId;
        private string m_sSaveLocation;

        public Quote()
        {
            // Sets the same value Guid's default already gives, so a quote without a file always
            // has BinaryFileId equal to Guid.Empty.
            BinaryFileId = Guid.Empty;
        }

        [Field("CVName")]
        public string Name
        {
            get { return m_sClientName; }
            set { m_sClientName = value; }
        }

        [Field("CVExpiryDate")]
        public DateTime ExpiryDate
        {
            get { return m_dtExpiryDate; }
            set { m_dtExpiryDate = value; }
        }

        [Field("CVOpportunityId")]
        public Guid OpportunityId
        {
            get { return m_gOpportunityId; }
            set { m_gOpportunityId = value; }
        }

        /// <summary>
        /// Guid.Empty here means no file is attached, as set by the constructor.
        /// </summary>
        [Field("CVbinaryFileId")]
        public Guid BinaryFileId
        {
            get { return m_gBinaryFileId; }
            set { m_gBinaryFileId = value; }
        }

        [Field("CVcomment")]
        public string Comment
        {
            get { return m_sComment; }
            set { m_sComment = value; }
        }

        [Field("CVdocumentName")]
        public string DocumentName
        {
            get { return m_sDocumentName; }
            set { m_sDocumentName = value; }
        }

        [Field("CVuserId")]
        public Guid UserId
        {
            get { return m_UserId; }
            set { m_UserId = value; }
        }

        /// <summary>
        /// Has no Field attribute, unlike every other Quote property.
        /// </summary>
        public string TempLoc
        {
            get { return m_sSaveLocation; }
            set { m_sSaveLocation = value; }
        }

        public override string ToString()
        {
            // Returns Name as is, so ToString can return null. Currency and OpportunityProperty
            // substitute an empty string instead.
            return Name;
        }
    }
}
