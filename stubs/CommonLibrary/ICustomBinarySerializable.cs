// Stand-in for the maker's shared library (PELDEBEX.Library.CommonLibrary), which no registry serves.
namespace PELDEBEX.Library.CommonLibrary
{
    /// <summary>
    /// An item that writes itself to and reads itself from the custom binary stream.
    /// </summary>
    public interface ICustomBinarySerializable
    {
        void WriteDataTo(CustomBinaryWriter writer);
        void SetDataFrom(CustomBinaryReader reader);
    }
}
