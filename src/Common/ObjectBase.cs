/*
 * Holds the key, version number, time of last change and removed flag that Reminder and other
 * items inherit, each as a plain field behind a property with no checks. OpportunityTests expects
 * all four to survive an Opportunity's binary round trip.
 */
using System;

namespace PELDEBEX.ServerCluster.Common
{
    /// <summary>
    /// Base of every stored item: its key, version, last change and removed flag.
    /// </summary>
    [Serializable]
    public abstract class ObjectBase<T>
    {
        private Guid m_Id;
        private int m_Version;
        private DateTime m_Timestamp;
        private bool m_IsRemoved;

        public Guid Id
        {
            get { return m_Id; }
            set { m_Id = value; }
        }

        public int Version
        {
            get { return m_Version; }
            set { m_Version = value; }
        }

        public DateTime Timestamp
        {
            get { return m_Timestamp; }
            set { m_Timestamp = value; }
        }

        public bool IsRemoved
        {
            get { return m_IsRemoved; }
            set { m_IsRemoved = value; }
        }
    }
}
