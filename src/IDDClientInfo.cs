/*
 * Identifies a connecting client by name and Guid, which AllowAccess checks.
 */
using System;

namespace Alrinor.Spider.DataDispatcher.Abstractions
{
    public interface IDDClientInfo : IDisposable
    {
        String ClientName { get; }
        Guid ClientUniqueId { get; }
    }

}
