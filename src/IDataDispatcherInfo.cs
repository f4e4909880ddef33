using System;

namespace Alrinor.Spider.DataDispatcher.Abstractions
{
    /// <summary>
    /// Serialized in pseudo code:
    /// 
    /// servername     := &lt;UINT32 LEN&gt;*&lt;BYTE[LEN]&gt;
    /// serverid       := &lt;UINT32 LEN&gt;*&lt;BYTE[LEN]&gt;
    /// version        := &lt;UINT16 MAJOR&gt;_&lt;UINT16 MINOR&gt;_&lt;UINT16 REVISION&gt;_&lt;UINT16 BUILD&gt;
    /// machine name   := &lt;UINT32 LEN&gt;*&lt;BYTE[LEN]&gt;
    /// </summary>
    public interface IDataDispatcherInfo
    {
        /// <summary>
        /// The version of the data dispatcher
        /// </summary>
        Version Version { get; }
    }

}
