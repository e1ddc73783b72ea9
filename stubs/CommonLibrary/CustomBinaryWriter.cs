// Stand-in for the maker's shared library (PELDEBEX.Library.CommonLibrary), which no registry serves.
using System;
using System.IO;

namespace PELDEBEX.Library.CommonLibrary
{
    /// <summary>
    /// Writes the custom binary stream through the framework's BinaryWriter.
    /// </summary>
    public class CustomBinaryWriter
    {
        private readonly BinaryWriter m_Writer;

        public CustomBinaryWriter(Stream stream)
        {
            m_Writer = new BinaryWriter(stream);
        }

        public void Write(Guid value)
        {
            m_Writer.Write(value.ToByteArray());
        }

        public void Write(UInt16 value)
        {
            m_Writer.Write(value);
        }

        /// <summary>
        /// Written with its Kind.
        /// </summary>
        public void Write(DateTime value)
        {
            m_Writer.Write(value.ToBinary());
        }

        public void Write(bool value)
        {
            m_Writer.Write(value);
        }

        /// <summary>
        /// A flag tells whether a string follows, so null comes back as null.
        /// </summary>
        public void Write(string value)
        {
            m_Writer.Write(value != null);
            if (value != null)
            {
                m_Writer.Write(value);
            }
        }

        public void Write(decimal value)
        {
            m_Writer.Write(value);
        }

        public void Write(int value)
        {
            m_Writer.Write(value);
        }
    }
}
