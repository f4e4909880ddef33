using System;

namespace Alrinor.Spider.DataDispatcher.Abstractions
{
    /// <summary>
    /// A single dispatched message carrying routing fields plus either a raw payload, an
    /// IPersistData payload or a serialized IStreamObject.
    /// </summary>
    public interface IDDTransfer : IDisposable
    {
        /// <summary>
        /// Specifies the event mask when dispatching objects. See IDDClient
        /// </summary>
        UInt32 EventId { get; set; }

        /// <summary>
        /// Specifies the target site id when dispatching objects. See IDDClient
        /// </summary>
        int SiteId { get; set; }

        /// <summary>
        /// 32bit mask used for filtering by server application.
        /// </summary>
        UInt32 StationId { get; set; }

        /// <summary>
        /// Timestamp when received create by network provider. 
        /// See GetObjectTickCount on Alrinor.Spider.Utility
        /// </summary>
        double Timestamp { get; set; }

        /// <summary>
        /// When true the object is send due to disconnect otherwise normal.
        /// </summary>
        bool SendDisconnected { get; set; }

        /// <summary>
        /// The total number of bytes of payload data + number bytes of serialized IStreamObject
        /// </summary>
        int DataLength { get; }

        /// <summary>
        /// When send stream object should be retreived.
        /// </summary>
        bool SaveObject(IStreamObject streamObject);

        /// <summary>
        /// Tries to load the streamed object.
        /// </summary>
        bool LoadObject(IStreamObject streamObject);

        /// <summary>
        /// When send use this data as payload
        /// </summary>
        bool SaveData(byte[] buffer);

        /// <summary>
        /// Tries to load the data from IDataDispacherTransfer object
        /// </summary>
        /// <param name="buffer"></param>
        /// <returns></returns>
        bool LoadData(out byte[] buffer);

        /// <summary>
        /// Saver variant of SaveData
        /// </summary>
        /// <param name="persistable"></param>
        void SaveData(IPersistData persistable);

        /// <summary>
        /// Safer variant of LoadData
        /// </summary>
        /// <param name="persistable"></param>
        /// <returns></returns>
        bool LoadData(IPersistData persistable);
    }
}
