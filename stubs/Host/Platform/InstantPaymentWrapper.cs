// Stands in for the iOS/Android platform head, which can't run here: the instant-payment QR SDK that the head wraps. Its camera is the host's: the person at the terminal types the scanned QR's text (scan <text>). A payment QR's text is "TAG:value" fields joined by "|": R payee account, N payee name, A payee address, C payee city, I currency letters and amount (EUR100.50), PA payer address, PC payer city, SF payment code, S purpose, RO reference, TIC transaction identification code.
using System;
using System.Linq;
using BelneTo.DEM.Core;
using Xamarin.Forms;

namespace BelneTo.DEM.Host.Platform
{
    public class InstantPaymentWrapper : IInstantPaymentWrapper
    {
        private static readonly (string Tag, Func<TransactionWrapper, string> Get, Action<TransactionWrapper, string> Set)[] Fields =
        {
            ("R", t => t.PayeeAccountNumber, (t, v) => t.PayeeAccountNumber = v),
            ("N", t => t.PayeeName, (t, v) => t.PayeeName = v),
            ("A", t => t.PayeeAddress, (t, v) => t.PayeeAddress = v),
            ("C", t => t.PayeeCity, (t, v) => t.PayeeCity = v),
            ("I", t => t.AmountAndCurrency, (t, v) => t.AmountAndCurrency = v),
            ("PA", t => t.PayerAddress, (t, v) => t.PayerAddress = v),
            ("PC", t => t.PayerCity, (t, v) => t.PayerCity = v),
            ("SF", t => t.PaymentCode, (t, v) => t.PaymentCode = v),
            ("S", t => t.PaymentPurpose, (t, v) => t.PaymentPurpose = v),
            ("RO", t => t.Ro, (t, v) => t.Ro = v),
            ("TIC", t => t.TransactionIdentificationCode, (t, v) => t.TransactionIdentificationCode = v),
        };

        public event EventHandler<ScanResultEventArgs> OnScanResult;

        /// <summary>
        /// The SDK's licence key: nothing checks it here.
        /// </summary>
        public void Initalize(string key)
        {
        }

        public bool? CheckCameraPermission() => true;

        /// <summary>
        /// Opens the camera; a scanned payment QR raises OnScanResult, any other text is passed
        /// over and the camera keeps scanning; back cancels.
        /// </summary>
        public void CaptureQRCode(Action onCancel = null)
        {
            HeadlessHost.Current?.OpenCamera(text =>
            {
                TransactionWrapper transaction = this.TransactionFromString(text);
                if (transaction == null)
                {
                    HeadlessHost.Current.Note("not a payment QR code: " + text);
                    this.CaptureQRCode(onCancel);
                    return;
                }
                this.RaiseOnScanResult(transaction);
            }, onCancel);
        }

        /// <summary>
        /// No QR image is drawn here: null, as the SDK may return.
        /// </summary>
        public ImageSource GenerateQrCode(TransactionWrapper transaction, int width = 200, int height = 200) => null;

        public string StringFromTransaction(TransactionWrapper transaction)
        {
            return string.Join("|", Fields.Where(f => !string.IsNullOrEmpty(f.Get(transaction))).Select(f => f.Tag + ":" + f.Get(transaction)));
        }

        /// <summary>
        /// Null when the text has neither a payee account nor an amount.
        /// </summary>
        public TransactionWrapper TransactionFromString(string transactionString)
        {
            var transaction = new TransactionWrapper();
            foreach (string field in (transactionString ?? string.Empty).Split('|'))
            {
                int colon = field.IndexOf(':');
                var known = Fields.FirstOrDefault(f => colon > 0 && f.Tag == field.Substring(0, colon).Trim().ToUpperInvariant());
                known.Set?.Invoke(transaction, field.Substring(colon + 1).Trim());
            }
            return transaction.PayeeAccountNumber == null && transaction.AmountAndCurrency == null ? null : transaction;
        }

        public void RaiseOnScanResult(TransactionWrapper transaction)
        {
            this.OnScanResult?.Invoke(this, new ScanResultEventArgs { transaction = transaction });
        }
    }
}
