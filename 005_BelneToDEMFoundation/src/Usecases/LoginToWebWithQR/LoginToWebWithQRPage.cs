/*
 * Reads a scanned QR code and uses the JSON web token inside it to log the user in on the web
 * through a resolved IMTokenWrapper service. The page only loads its compiled XAML. The view model
 * keeps the scanner state as bindable values: the raw Result, its ResultText, and the IsAnalyzing
 * and IsScanning flags. QRScanResultCommand runs QRScanResult, which stops the scanner and then
 * parses the text into WebLoginQrCode. It shows a message when the text is blank, the token is
 * missing, no service resolves, or the login succeeds.
 */
using System;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Pages;
using BelneTo.DEM.Core.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZXing;

namespace BelneTo.DEM.Foundation.Usecases.LoginToWebWithQR
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoginToWebWithQRPage : UsecaseContentPage
    {
        public LoginToWebWithQRPage()
        {
            this.InitializeComponent();
        }
    }

    /// <summary>
    /// DataModel view model for displaying login to web with QR
    /// </summary>
    public class LoginToWebWithQRViewModel : PageViewModel
    {
        protected override string PageTitleKey => "foundation_login_to_web_with_qr";

        public LoginToWebWithQRViewModel()
        {
            // Both flags start true, so the scanner is active as soon as the view model is
            // created.
            IsAnalyzing = true;
            IsScanning = true;
        }

        public Command QRScanResultCommand { get; protected set; }

        protected override void InitiateCommands()
        {
            base.InitiateCommands();

            QRScanResultCommand = CreateCommand(async () =>
            {
                await QRScanResult();
            });
        }

        protected virtual async Task QRScanResult()
        {
            // Both flags are cleared before the result is read, so scanning stops while this
            // result is handled. No path in this method sets them back to true.
            IsAnalyzing = false;
            IsScanning = false;
            ResultText = Result.Text;
            if (string.IsNullOrWhiteSpace(ResultText))
            {
                await Device.DisplayMessageAsync("Invalid QR code! Please try again later! Code:223452", null, null);
                return;
            }

            try
            {
                App.Logger.LogAlways("Log2Web QR Scan received", null, "Info");
                // The text must be JSON whose "jsonWebToken" key fills JsonWebToken. Any exception
                // from here to the end of the try block is only logged and shows no message.
                var qrObject = ResultText.DeserializeObject<WebLoginQrCode>();
                if (qrObject == null || string.IsNullOrWhiteSpace(qrObject.JsonWebToken))
                {
                    await Device.DisplayMessageAsync("Invalid code! Please try again later! Code:223454", null, null);
                    return;
                }
                var mTokenService = App.ResolveService<IMTokenWrapper>();
                if (mTokenService == null)
                {
                    await Device.DisplayMessageAsync("There is no service for login!", null, null);
                    return;
                }
                var loginResult = mTokenService.LoginToWebWithQR(qrObject.JsonWebToken);

                // When the login returns false, no message is shown.
                if (loginResult)
                {
                    await Device.DisplayMessageAsync("Successful login on the web. Please check site in your favorite web browser!", null, null);
                }
            }
            catch (Exception ex)
            {
                App.Logger.LogAlways(ex);
            }
        }

        /// <inheritdoc />
        public override Task<bool> InitializeAsync(NavigationParameters navigationParameters = null)
        {
            // This view model needs no setup work, so it always reports success.
            return Task.FromResult(true);
        }

        public ZXing.Result Result
        {
            get => GetValue<Result>(nameof(Result));
            set => SetValue(value, nameof(Result));
        }

        public string ResultText
        {
            get => GetValue<string>(nameof(ResultText));
            set => SetValue(value, nameof(ResultText));
        }

        public bool IsAnalyzing
        {
            get => GetValue<bool>(nameof(IsAnalyzing));
            set => SetValue(value, nameof(IsAnalyzing));
        }

        public bool IsScanning
        {
            get => GetValue<bool>(nameof(IsScanning));
            set => SetValue(value, nameof(IsScanning));
        }

        /// <inheritdoc />
        public override async Task<bool> StartAsync()
        {
            return await base.StartAsync();
        }
    }

    /// <summary>
    /// The member names match the JSON keys in the QR payload. EmitDefaultValue false leaves null
    /// members out when the object is serialized.
    /// </summary>
    [DataContract]
    public class WebLoginQrCode
    {
        [DataMember(Name = "jsonWebToken", EmitDefaultValue = false)]
        public string JsonWebToken { get; set; }

        [DataMember(Name = "jwtType", EmitDefaultValue = false)]
        public string JwtType { get; set; }
    }
}
