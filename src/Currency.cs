/*
 * Holds a currency record made of a name and a default flag. Each property carries a Field name
 * that matches Constants.CurrencyConstants.
 */
using System;
using PELDEBEX.ServerCluster.Common;

namespace PELDEBEX.ServerCluster.Opportunity
{
    [Serializable]
    [ItemAttribute("Currency")]
    public class Currency: ObjectBase<Currency>, IEquatable<Currency>
    {
        private string m_Name;
        private bool m_IsDefault;

        [Field("CVName")]
        public string Name
        {
            get
            {
                return m_Name;
            }
            set
            {
                m_Name = value;
            }
        }

        [Field("CVIsDefault")]
        public bool IsDefault
        {
            get
            {
                return m_IsDefault;
            }
            set
            {
                m_IsDefault = value;
            }
        }

        public bool Equals(Currency other)
        {
            if (ReferenceEquals(null, other)) return false;
            if (ReferenceEquals(this, other)) return true;
            // Two currencies are equal only when both Name and the inherited Id match. A different
            // Id with the same Name is not equal.
            return Equals(other.Name, Name) && Equals(other.Id, Id);
        }

        public override string ToString()
        {
            // Substitutes an empty string when Name is null or empty, so ToString never returns
            // null here.
            return String.Format("{0}", string.IsNullOrEmpty(Name) ? "" : Name);
        }
    }
}
