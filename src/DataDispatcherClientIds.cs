/*
 * Fixed name and Guid pair that identifies the logging server client, in the form CreateClientInfo
 * takes as clientName and clientId.
 */
using System;

namespace Alrinor.Spider.DataDispatcher.Abstractions
{
    public static class DataDispatcherClientIds
    {
        public static readonly String LoggingServerClientName = "LoggingServer";
        public static readonly Guid LoggingServerClientGuid = Guid.Parse("4EBBCCF0-36DF-4A49-9EF9-559FDBF76D9A");
    }
}
