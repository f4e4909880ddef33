using System.IO;

namespace Alrinor.Spider.DataDispatcher.Abstractions
{
    /// <summary>
    /// Interface for loading and saving data function helper methods are:
    ///   - WriteSpiderString/ReadSpiderString are serializing a null-terminated ANSI string
    ///   - WriteStruct/TryReadStruct serializes/deserializes a struct object
    /// </summary>
    public interface IPersistData
    {
        /// <summary>
        /// Saves payload data to the specified writer
        /// </summary>
        /// <param name="writer"></param>
        void SaveData(BinaryWriter writer);

        /// <summary>
        /// Loads payload data from the specified reader
        /// </summary>
        /// <param name="reader"></param>
        /// <returns>Returns false when reading failed due to data inconsistency</returns>
        bool LoadData(BinaryReader reader);
    }
}
