// Stand-in for the ZXing.Net.Mobile.Forms package (not served here): a scanner view fed by the host instead of a camera.
using System.Windows.Input;
using Xamarin.Forms;

namespace ZXing.Net.Mobile.Forms
{
    public class ZXingScannerView : View
    {
        public static readonly BindableProperty IsScanningProperty = BindableProperty.Create(
            nameof(IsScanning), typeof(bool), typeof(ZXingScannerView), false);

        public static readonly BindableProperty IsAnalyzingProperty = BindableProperty.Create(
            nameof(IsAnalyzing), typeof(bool), typeof(ZXingScannerView), true);

        public static readonly BindableProperty ResultProperty = BindableProperty.Create(
            nameof(Result), typeof(Result), typeof(ZXingScannerView));

        public static readonly BindableProperty ScanResultCommandProperty = BindableProperty.Create(
            nameof(ScanResultCommand), typeof(ICommand), typeof(ZXingScannerView));

        /// <summary>
        /// Unlike ZXing.Net.Mobile, turning this on starts no camera; results come only through
        /// RaiseScanResult.
        /// </summary>
        public bool IsScanning
        {
            get => (bool)this.GetValue(IsScanningProperty);
            set => this.SetValue(IsScanningProperty, value);
        }

        public bool IsAnalyzing
        {
            get => (bool)this.GetValue(IsAnalyzingProperty);
            set => this.SetValue(IsAnalyzingProperty, value);
        }

        public Result Result
        {
            get => (Result)this.GetValue(ResultProperty);
            set => this.SetValue(ResultProperty, value);
        }

        public ICommand ScanResultCommand
        {
            get => (ICommand)this.GetValue(ScanResultCommandProperty);
            set => this.SetValue(ScanResultCommandProperty, value);
        }

        // The host's camera: delivers a scanned QR text. Ignored (false) while not analyzing.
        public bool RaiseScanResult(string text)
        {
            if (!this.IsAnalyzing)
            {
                return false;
            }
            // Every result is reported as a QR code with no raw bytes or result points, whatever
            // text the host passes.
            var result = new Result(text, null, null, BarcodeFormat.QR_CODE);
            this.Result = result;
            if (this.ScanResultCommand?.CanExecute(result) == true)
            {
                this.ScanResultCommand.Execute(result);
            }
            return true;
        }
    }
}
