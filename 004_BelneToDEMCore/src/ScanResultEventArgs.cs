using System;

namespace BelneTo.DEM.Core
{
    /// <summary>
    /// Carries the transaction read from a scanned QR code.
    /// </summary>
    public class ScanResultEventArgs : EventArgs
    {
        public TransactionWrapper transaction { get; set; }
    }
}
