/*
 * Command result reporting whether the image dialog was cancelled, along with the image URL.
 */
using BelneTo.Rest.Common.DataContracts;

namespace BelneTo.DEM.Payment.Services
{
    public class SetTransferImageDilaogResult : CommandResult
    {
        public bool IsCancelled { get; set; }

        public string ImageUrl { get; set; }
    }
}
