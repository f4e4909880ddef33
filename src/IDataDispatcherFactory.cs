using System;

namespace Alrinor.Spider.DataDispatcher.Abstractions
{
    /// <summary>
    /// Provides factory methods for the DataDispatcher
    /// </summary>
    public interface IDataDispatcherFactory
    {
        /// <summary>
        /// Creates a new instance of IDataDispatcher server that opens a TCP-IP socket
        /// and offers data to connected TCP-IP clients.
        /// </summary>
        /// <param name="serverName">The name of the server that may be send to clients</param>
        /// <param name="serverUniqueId">An specific unique id of the server</param>
        /// <param name="authentication">Specifies the type of authentication or null for no authentication</param>
        /// <param name="callback">Clients callback for notifications </param>
        /// <returns></returns>
        IDataDispatcher CreateServer(string serverName, Guid serverUniqueId, IDataDispatcherAuthentication authentication, IDataDispatcherCallback callback = null);

        /// <summary>
        /// Creates a new instance of IDataDispatcher client that initiates a connection to a IDataDispatcher server
        /// </summary>
        /// <param name="clientCallback">Callback method for receiving data and notifications</param>
        /// <param name="useAutoConnect">When true an autoconnect thread tries to auto-connect to configured servers.</param>
        /// <returns></returns>
        IDDClient CreateClient(IDDClientCallback clientCallback, bool useAutoConnect);

        /// <summary>
        /// Creates an instance of IDataDispatcherAuthentication that simply allows all connection without checking passwords
        /// </summary>
        /// <returns>IDataDispatcherAuthentication interface that allows all connections to the sender</returns>
        IDataDispatcherAuthentication CreateNoAuthentication();

        /// <summary>
        /// Creates an instance of IDataDispatcherAuthentication that checks against the defined password
        /// </summary>
        /// <param name="password">The password that is compared against the password of the connecting client</param>
        /// <returns></returns>
        IDataDispatcherAuthentication CreatePasswordAuthentication(String password);

        /// <summary>
        /// Creates an instance of IDataDispatcherAuthentication that checks the defined registry at HKLM/regKey/regValue
        /// for the password and if the registry value "allowRemoteAccess" is false rejects the connection.
        /// </summary>
        /// <param name="regKey">The registry key for reading configuration</param>
        /// <param name="regValue">The registry value where the password is stored</param>
        /// <returns></returns>
        IDataDispatcherAuthentication CreateRegistryAuthentication(String regKey, String regValue);

        /// <summary>
        /// Creates an instance of IDDTransfer that may be used to transfer data
        /// </summary>
        /// <param name="eventId">Specifies the event id of the new transfer object</param>
        /// <param name="streamObject">Specifies a IStreamObject to be included in the IDDTransfer</param>
        /// <returns></returns>
        IDDTransfer CreateTransfer(UInt32 eventId = 0, IStreamObject streamObject = null);

        /// <summary>
        /// Create an instance that manages the information needed when adding filters to the server
        /// </summary>
        /// <returns></returns>
        IDDFilterData CreateFilterData();

        /// <summary>
        /// Creates an instance of IDDClientInfo that manages the information needed when connect to a server
        /// </summary>
        /// <param name="clientName">The name of this client</param>
        /// <param name="clientId">An specific unique id that must be known by the server or Guid.Empty if not used</param>
        /// <param name="password">The password to use when connecting to the server or string.Empty if using no password</param>
        /// <returns></returns>
        IDDClientInfo CreateClientInfo(String clientName, Guid clientId, String password);

        /// <summary>
        /// Starts the auto connector. The connector process will try to connect to all
        /// servers found in the registry under the AutoConnect key (Ip:Port).
        /// 
        /// A server that does not exist anymore will be automatically removed per default, by setting the 
        /// value autoRemove = '0' you can suppress that behavior.
        /// 
        /// If the serverName is of format {srvname}@{ip}:{port} the server will be connected with autoRemove = '0' enabled. 
        /// </summary>
        void StartAutoConnector();

        /// <summary>
        /// Stops the auto connector
        /// </summary>
        void StopAutoConnector();
    }
}
