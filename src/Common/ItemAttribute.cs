using System;

namespace PELDEBEX.ServerCluster.Common
{
    /// <summary>
    /// Marks a stored item class; Name is its table name, null when none is given.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ItemAttribute : Attribute
    {
        private readonly string m_Name;

        public ItemAttribute()
        {
        }

        public ItemAttribute(string name)
        {
            m_Name = name;
        }

        public string Name
        {
            get { return m_Name; }
        }
    }
}
