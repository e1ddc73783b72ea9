/*
 * Represents a sales opportunity or lead as a record of fields, each tagged with a Field name
 * matching Constants.OpportunityConstants. It also exposes the index-item members UID, ItemId,
 * ItemTimestamp, IndexUpdate and the fixed CommentId and IsKnown. Classification and IndexUpdate
 * are kept as strings and converted to enums on every read. WriteDataTo and SetDataFrom move the
 * same fields through a custom binary stream in one fixed order, which must stay identical in both
 * methods.
 */
using PELDEBEX.ServerCluster.Common;
using System;

namespace PELDEBEX.ServerCluster.Opportunity
{
    [Serializable]
    [PELDEBEX.Library.CommonLibrary.BinaryClassType(13)]
    [ItemAttribute("Opportunity")]
    public class Opportunity : ObjectBase<Opportunity>, IEquatable<Opportunity>, IIndexItem, IGenericItem, PELDEBEX.Library.CommonLibrary.ICustomBinarySerializable
    {
        /// <summary>
        /// The Field attributes sit on these private strings rather than on properties, so the
        /// stored values are enum names as text, for example "Lead" or an IndexUpdate name.
        /// </summary>
        [Field("CVclassification")] private string m_classification;
        [Field("CVindexUpdate")] private string m_indexUpdate;
        private string m_Name;
        private DateTime m_ExpiryDate;
        private Guid m_StageId;
        private Guid m_TypeId;
        private Guid m_OwnerId;
        /// <summary>
        /// Kept as float but written to the binary stream as Decimal; see WriteDataTo.
        /// </summary>
        private float m_SaleAmount;
        private Guid m_CurrencyId;
        private Guid m_CampaignId;
        private string m_Comment;
        private int m_Probability;
        private Guid m_ReminderId;
        private string m_Invoice;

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
            // Parses the stored text on every get. The setter stores the enum name, so
            // Classification = Lead stores "Lead".
            get { return Utilities.ParseEnum<OpportunityClassification>(m_classification); }
            set { m_classification = value.ToString(); }
        }

        [Field("CVreminderId")]
        public Guid ReminderId
        {
            get { return m_ReminderId; }
            set { m_ReminderId = value; }
        }

        [Field("CVinvoice")]
        public string Invoice
        {
            get { return m_Invoice; }
            set { m_Invoice = value; }
        }

        #region IIndexItem Members
        public bool Equals(Opportunity other)
        {
            if (ReferenceEquals(null, other)) return false;
            if (ReferenceEquals(this, other)) return true;
            // Equality requires both Name and Id to match.
            return Equals(other.Name, Name) && Equals(other.Id, Id);
        }

        public string UID
        {
            // Id rendered with the default Guid format, so two objects with the same Id give the
            // same UID.
            get { return Id.ToString(); }
        }

        public string BinaryFileFriendlyName
        {
            get { return Name; }
        }

        public DateTime ItemTimestamp
        {
            get { return Timestamp; }
        }

        public Guid ItemId
        {
            get { return Id; }
        }

        /// <summary>
        /// Always Guid.Empty; the setter discards the value it is given.
        /// </summary>
        public Guid CommentId
        {
            get { return Guid.Empty; }
            set { return; }
        }

        public bool IsKnown
        {
            // Always true for opportunities.
            get { return true; }
        }

        public DBIndexUpdateMethod IndexUpdate
        {
            // Enum.Parse throws ArgumentNullException when m_indexUpdate is null and
            // ArgumentException when it holds text that is not a DBIndexUpdateMethod name. Reading
            // IndexUpdate therefore needs a valid value to have been set or loaded first.
            get { return (DBIndexUpdateMethod)Enum.Parse(typeof(DBIndexUpdateMethod), m_indexUpdate); }
            set { m_indexUpdate = value.ToString(); }
        }

        #endregion

        #region ICustomBinarySerializable Members

        /// <summary>
        /// The new modifier hides any inherited WriteDataTo. Because the class lists
        /// ICustomBinarySerializable itself, calls through that interface reach this method. The
        /// field order below is the stream format: SetDataFrom reads the same fields in the same
        /// order. Any added field must go at the same position in both methods.
        /// </summary>
        public new void WriteDataTo(PELDEBEX.Library.CommonLibrary.CustomBinaryWriter writer)
        {
            writer.Write(Id);
            // Version is narrowed to UInt16 to match ReadUInt16 in SetDataFrom.
            writer.Write((UInt16)Version);
            writer.Write(Timestamp);
            writer.Write(IsRemoved);
            writer.Write(m_classification);
            writer.Write(m_indexUpdate);
            writer.Write(Name);
            writer.Write(ExpiryDate);
            writer.Write(StageId);
            writer.Write(TypeId);
            writer.Write(OwnerId);
            // Converting float to Decimal throws OverflowException for NaN, infinity or values
            // beyond Decimal's range, and keeps about seven significant digits. For example,
            // 1234.5f is written as 1234.5m.
            writer.Write((Decimal)SaleAmount);
            writer.Write(CurrencyId);
            writer.Write(CampaignId);
            writer.Write(Comment);
            writer.Write(ReminderId);
            writer.Write(Invoice);
            // Probability is last in the stream, after Invoice, even though it is declared earlier
            // among the properties.
            writer.Write(Probability);
        }

        /// <summary>
        /// Reads fields in exactly the WriteDataTo order. A stream written with a different order
        /// or field count misassigns every later value.
        /// </summary>
        public new void SetDataFrom(PELDEBEX.Library.CommonLibrary.CustomBinaryReader reader)
        {
            Id = reader.ReadGuid();
            Version = reader.ReadUInt16();
            Timestamp = reader.ReadDateTime();
            IsRemoved = reader.ReadBoolean();
            m_classification = reader.ReadString();
            m_indexUpdate = reader.ReadString();
            Name = reader.ReadString();
            ExpiryDate = reader.ReadDateTime();
            StageId = reader.ReadGuid();
            TypeId = reader.ReadGuid();
            OwnerId = reader.ReadGuid();
            // Decimal back to Single, reversing the conversion made in WriteDataTo.
            SaleAmount = (Single)reader.ReadDecimal();
            CurrencyId = reader.ReadGuid();
            CampaignId = reader.ReadGuid();
            Comment = reader.ReadString();
            ReminderId = reader.ReadGuid();
            Invoice = reader.ReadString();
            Probability = reader.ReadInt32();
        }

        #endregion
    }
}
