using Xamarin.Essentials;
using Xamarin.Forms;

namespace BelneTo.DEM.Core
{
    using System;

    /// <summary>
    /// QR payment plugin wrapper; Initalize must run with the key before use.
    /// </summary>
    public interface IInstantPaymentWrapper : IApplicationService
    {
        void Initalize(string key);

        /// <summary>
        /// Null when the permission status is not yet known.
        /// </summary>
        bool? CheckCameraPermission();

        /// <summary>
        /// Capture QR code image
        /// </summary>
        /// <param name="onCancel"></param>
        void CaptureQRCode(Action onCancel = null);

        /// <summary>
        /// May return null ofter async plugin call, Thus be carefull wit sequenice of calls.
        /// </summary>
        /// <param name="transaction"></param>
        /// <returns></returns>
        ImageSource GenerateQrCode(TransactionWrapper transaction, int width = 200, int height = 200);
        /// <summary>
        /// Converts a transaction to and from its QR text form.
        /// </summary>
        string StringFromTransaction(TransactionWrapper transaction);
        TransactionWrapper TransactionFromString(string transactionString);
      
        /// <summary>
        /// Raised when a scan completes; RaiseOnScanResult fires it from the plugin side.
        /// </summary>
        event EventHandler<ScanResultEventArgs> OnScanResult;

             
        /// <summary>
        /// Available on plugin
        /// </summary>
        /// <param name="transaction"></param>
        void RaiseOnScanResult(TransactionWrapper transaction);
    }

}
