// Stand-in for the XModemProtocol library's event data: a small replacement of our own,
// written from its callers (DensoScanner.ImageCommandSend uses e.Data of Completed).
using System;
using System.Collections.Generic;

namespace XModemProtocol.EventData
{
    /// <summary>Raised when the transfer ended with EOT: all received data, padding included.</summary>
    public class CompletedEventArgs : EventArgs
    {
        public List<byte> Data { get; set; }
    }

    /// <summary>Raised when the transfer was cancelled or failed.</summary>
    public class AbortedEventArgs : EventArgs
    {
    }
}
