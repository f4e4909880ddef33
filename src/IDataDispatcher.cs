using System;
using System.Net;

namespace Alrinor.Spider.DataDispatcher.Abstractions
{
    /// <summary>
    /// Interface for IDataDispatcher server that provides method to startup
    /// and shutdown the server
    /// </summary>
    public interface IDataDispatcher : IDisposable
    {
        /// <summary>
        /// Starts listening for incoming connections
        /// </summary>
        /// <param name="serverPort"></param>
        /// <returns></returns>
        bool StartListen(UInt16 serverPort);

        /// <summary>
        /// Stop listening for incoming connections
        /// </summary>
        void StopListen();
    }

    /// <summary>
    /// Constants that are return as connect error results
    /// </summary>
    public enum ConnectErrorType
    {
        /// <summary>
        /// Reported through IDDClientCallback.OnConnectError when a connect attempt fails before
        /// connecting.
        /// </summary>
        SystemError,
        ServerNotFound,
        ServerNotListen,
        PasswordFailed,
        AlreadyConnected
    }

    /// <summary>
    /// Callback interface for IDataDispatcher. Receive information's about connection
    /// and disconnects.
    /// </summary>
    public interface IDataDispatcherCallback
    {
        /// <summary>
        /// Callback function that is called when a new tcp-ip client is connected. id
        /// is offered after a successful authentication were the client ip-address is known.
        /// </summary>
        /// <param name="id"></param>
        /// <param name="clientAddr"></param>
        /// <param name="port"></param>
        void OnSocketAccepted(int id, String clientAddr, UInt32 port);

        /// <summary>
        /// Notifies that the client has been not accepted by resolve id.
        /// </summary>
        /// <param name="clientAddress"></param>
        void OnSocketNotAccepted(SocketAddress clientAddress);

        /// <summary>
        /// Callback function that is called when a new memory client is connected. In difference
        /// to OnSocketAccepted a memory client is always accepted and id is immediately offered.
        /// </summary>
        /// <param name="id"></param>
        void OnMemoryClientAccepted(int id);

        /// <summary>
        /// Callback function that is called when a client has disconnected or the connection is lost.
        /// Check the client state before resending data.
        /// </summary>
        /// <param name="id"></param>
        void OnDisconnected(int id);

        /// <summary>
        /// Callback function that is called when a general error occurs on receiving data from the dispatcher
        /// </summary>
        /// <param name="error"></param>
        void OnDDError(String error);
    }
}
