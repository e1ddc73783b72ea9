// Stand-in for the maker's shared library (PELDEBEX.Library.CommonLibrary), which no registry serves.
using System;

namespace PELDEBEX.Library.CommonLibrary
{
    /// <summary>
    /// Keeps the number that tags a class in the custom binary stream.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class BinaryClassTypeAttribute : Attribute
    {
        private readonly int m_ClassType;

        public BinaryClassTypeAttribute(int classType)
        {
            m_ClassType = classType;
        }

        public int ClassType
        {
            get { return m_ClassType; }
        }
    }
}
