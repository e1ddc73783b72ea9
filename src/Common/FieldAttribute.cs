using System;

namespace PELDEBEX.ServerCluster.Common
{
    /// <summary>
    /// Names the column a field or property is stored in.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class FieldAttribute : Attribute
    {
        private readonly string m_Name;

        public FieldAttribute(string name)
        {
            m_Name = name;
        }

        public string Name
        {
            get { return m_Name; }
        }
    }
}
