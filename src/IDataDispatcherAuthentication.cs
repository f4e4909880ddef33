using System;

namespace Alrinor.Spider.DataDispatcher.Abstractions
{
    /// <summary>
    /// Callback enumeration for the IAccessManager interface
    /// </summary>
    public enum DataDispatcherAuthenticationResult
    {
        /// <summary>
        /// Returned by AllowAccess; any value other than Ok rejects the connecting client.
        /// </summary>
        Ok,
        InvalidPassword,
        RemoteAccessNotAllowed,
        /// <summary>
        /// Reported by the registry-based authentication when the configured password value cannot
        /// be read.
        /// </summary>
        ReadRegistryPasswordFailed
    }

    /// <summary>
    /// Interface for authentication at the server.
    /// </summary>
    public interface IDataDispatcherAuthentication : IDisposable
    {
        /// <summary>
        /// Invoked when the client requests a data dispatcher connection.
        /// </summary>
        /// <param name="clientInfo"></param>
        /// <returns></returns>
        DataDispatcherAuthenticationResult AllowAccess(IDDClientInfo clientInfo);
    }
}
