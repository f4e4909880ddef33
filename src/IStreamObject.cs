namespace Alrinor.Spider.DataDispatcher.Abstractions
{
    /// <summary>
    /// Interface for objects that need to implement the interface at the sender if
    /// they do not derive from IPersistData
    /// </summary>
    public interface IStreamObject
    {
        /// <summary>
        /// Save object to a byte buffer
        /// </summary>
        /// <param name="buffer"></param>
        /// <returns></returns>
        bool SaveToBuffer(out byte[] buffer);

        /// <summary>
        /// Loads the object from a byte buffer.
        /// </summary>
        /// <param name="buffer"></param>
        /// <returns></returns>
        bool LoadFromBuffer(byte[] buffer);
    }
}
