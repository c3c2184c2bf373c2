using System;

namespace BelneTo.DEM.Foundation
{
    /// <summary>
    /// A maintenance notice of the bank: the text shown to users of one application type while the
    /// current time is between ValidFrom and ValidTo.
    /// </summary>
    public class MaintainanceInfo
    {
        public string ApplicationType { get; set; }

        public string Message { get; set; }

        public DateTime ValidFrom { get; set; }

        public DateTime ValidTo { get; set; }
    }
}
