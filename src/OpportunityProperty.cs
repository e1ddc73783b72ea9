/*
 * One record type serves both opportunity stages and opportunity types, told apart by
 * PropertyType. That value is stored as enum text in the CVType field. Each record also carries a
 * name, a default flag, won and lost completion flags and an integer Order. Equality compares Name
 * and Id, and ToString substitutes an empty string for a missing name.
 */
using System;
using PELDEBEX.ServerCluster.Common;

namespace PELDEBEX.ServerCluster.Opportunity
{
    [Serializable]
    [ItemAttribute("OpportunityProperty")]
    public class OpportunityProperty: ObjectBase<OpportunityProperty>, IEquatable<OpportunityProperty>
    {
        /// <summary>
        /// The Field attribute is on this string, so "Stage" or "Type" is what is stored.
        /// </summary>
        [Field("CVType")] private string m_type;
        private string m_Name;
        private bool m_IsDefault;
        private bool m_IsCompletedWon;
        private bool m_IsCompletedLost;
        private int m_Order;

        [Field("CVName")]
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        [Field("CVIsDefault")]
        public bool IsDefault
        {
            get { return m_IsDefault; }
            set { m_IsDefault = value; }
        }

        [Field("CVIsCompletedWon")]
        public bool IsCompletedWon
        {
            get { return m_IsCompletedWon; }
            set { m_IsCompletedWon = value; }
        }

        [Field("CVIsCompletedLost")]
        public bool IsCompletedLost
        {
            get { return m_IsCompletedLost; }
            set { m_IsCompletedLost = value; }
        }

        [Field("CVorder")]
        public int Order
        {
            get { return m_Order; }
            set { m_Order = value; }
        }

        public OpportunityPropertyType PropertyType
        {
            // Parsed on every get. Setting OpportunityPropertyType.Type stores "Type".
            get { return Utilities.ParseEnum<OpportunityPropertyType>(m_type); }
            set { m_type = value.ToString(); }
        }

        public bool Equals(OpportunityProperty other)
        {
            if (ReferenceEquals(null, other)) return false;
            if (ReferenceEquals(this, other)) return true;
            // Both Name and Id must match for two properties to be equal.
            return Equals(other.Name, Name) && Equals(other.Id, Id);
        }

        public override string ToString()
        {
            // Returns an empty string rather than null when Name is unset.
            return String.Format("{0}", string.IsNullOrEmpty(Name) ? "" : Name);
        }
    }
}
