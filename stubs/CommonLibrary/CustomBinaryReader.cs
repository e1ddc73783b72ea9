// Stand-in for the maker's shared library (PELDEBEX.Library.CommonLibrary), which no registry serves.
using System;
using System.IO;

namespace PELDEBEX.Library.CommonLibrary
{
    /// <summary>
    /// Reads what CustomBinaryWriter writes, through the framework's BinaryReader.
    /// </summary>
    public class CustomBinaryReader
    {
        private readonly BinaryReader m_Reader;

        public CustomBinaryReader(Stream stream)
        {
            m_Reader = new BinaryReader(stream);
        }

        public Guid ReadGuid()
        {
            return new Guid(m_Reader.ReadBytes(16));
        }

        public UInt16 ReadUInt16()
        {
            return m_Reader.ReadUInt16();
        }

        public DateTime ReadDateTime()
        {
            return DateTime.FromBinary(m_Reader.ReadInt64());
        }

        public bool ReadBoolean()
        {
            return m_Reader.ReadBoolean();
        }

        public string ReadString()
        {
            return m_Reader.ReadBoolean() ? m_Reader.ReadString() : null;
        }

        public decimal ReadDecimal()
        {
            return m_Reader.ReadDecimal();
        }

        public int ReadInt32()
        {
            return m_Reader.ReadInt32();
        }
    }
}
