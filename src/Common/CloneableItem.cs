using System;
using System.IO;
using System.Runtime.Serialization;

namespace PELDEBEX.ServerCluster.Common
{
    /// <summary>
    /// Base of items that hand out independent copies of themselves.
    /// </summary>
    [Serializable]
    public abstract class CloneableItem<T>
    {
        /// <summary>
        /// Writes the item out and reads it back, so the copy shares no object with the original.
        /// </summary>
        public T Clone()
        {
            DataContractSerializer serializer = new DataContractSerializer(typeof(T));
            using (MemoryStream stream = new MemoryStream())
            {
                serializer.WriteObject(stream, this);
                stream.Position = 0;
                return (T)serializer.ReadObject(stream);
            }
        }
    }
}
