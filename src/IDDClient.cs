using System;

namespace Alrinor.Spider.DataDispatcher.Abstractions
{
    /// <summary>
    /// Interface for a IDataDispacher client
    /// </summary>
    public interface IDDClient : IDisposable
    {
        /// <summary>
        /// Returns the info of the server that modifiy after successfully connecting
        /// to a server
        /// </summary>
        IDataDispatcherInfo ServerInfo { get; }

        /// <summary>
        /// Sends IDataDispatcherTransfer to the server
        /// </summary>
        /// <param name="transfer"></param>
        /// <returns></returns>
        bool Send(IDDTransfer transfer);

        /// <summary>
        /// Connects to the DataDispatcher server
        /// </summary>
        /// <param name="address"></param>
        /// <param name="port"></param>
        /// <param name="clientInfo"></param>
        /// <param name="filter"></param>
        /// <param name="forceTcpIp">Forces the use of TCP-IP even if server is localhost. This may be necessary
        /// when not capturing on all interfaces</param>
        void Connect(String address, UInt16 port, IDDClientInfo clientInfo, IDDFilterData filter, bool forceTcpIp);

        /// <summary>
        /// Disconnects from the connected server
        /// </summary>
        void Disconnect();
    }

    /// <summary>
    /// Callback interface from a IDataDispatcher client
    /// </summary>
    public interface IDDClientCallback
    {
        /// <summary>
        /// Callback method called when an object/data is received on connection
        /// </summary>
        /// <param name="transfer"></param>
        void OnReceive(IDDTransfer transfer);

        /// <summary>
        /// Callback method that is called due to asynchronous connection by connection thread
        /// </summary>
        /// <param name="reconnected">True means connection has been reestablished</param>
        void OnConnected(bool reconnected);


        /// <summary>
        /// Callbacks error when client connect has been called and the failure was detected
        /// before actually connect is called. 
        /// </summary>
        /// <param name="errorType"></param>
        /// <param name="errorMessage"></param>
        void OnConnectError(ConnectErrorType errorType, String errorMessage);

        /// <summary>
        /// Called when connection on internal to client is lost
        /// </summary>
        void OnConnectionLost();

        /// <summary>
        /// Called when the client actually disconnects from the server or the connection has been lost
        /// after connection has been established and if the connection has been established an OnConnectionLost
        /// is called first.
        /// </summary>
        /// <param name="byServer">true if the server disconnected the client, false if client itself disconnects</param>
        void OnDisconnected(bool byServer);
    }

}
