using System;

namespace Alrinor.Spider.DataDispatcher.Abstractions
{
    /// <summary>
    /// Collects the events a client wants the server to forward; both the event mask and the rough
    /// mask must match for a transfer to pass.
    /// </summary>
    public interface IDDFilterData : IDisposable
    {
        /// <summary>
        /// Adds a event for filtering. Only those events that match the event bit mask and
        /// the filter mask are transferred.
        /// </summary>
        /// <param name="siteId"></param>
        /// <param name="eventId"></param>
        /// <param name="divider"></param>
        bool AddEvent(int siteId, UInt32 eventId, int divider = 0);

        /// <summary>
        /// Adds a general roug mask filter for all siteids. In addition to addEvent(...)
        /// </summary>
        /// <param name="roughMask"></param>
        bool AddRoughMask(int siteId, UInt32 roughMask);

        /// <summary>
        /// Sets the connecting IClientInfo
        /// </summary>
        IDDClientInfo ClientInfo { set; }
    }
}
