/*
 * Drives a modal authorization dialog that produces an AuthorizeDialogResult for one authorization
 * kind. InitializeAsync reads the kind and an input string from navigation parameters. StartAsync
 * then prepares the dialog: for "sms-otp" it obtains a code, and for the two "sxs-" kinds it
 * checks the token and closes with an error if it is not ready. ConfirmCommand runs
 * ConfirmImplemntationAsync, which builds the value from the code or the token, stores the result
 * and closes the modal.
 */
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.ViewModels;
using BelneTo.Rest.AuthorizationAPI;
using BelneTo.Rest.AuthorizationAPI.DataContracts.Models;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.Common.Problems;
using BusinessProblem = BelneTo.Rest.Common.Problems.BusinessProblem;
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace BelneTo.DEM.Foundation.Dialogs.AuthorizeDialog
{
  public class AuthorizeDialogViewModel : PageViewModel<AuthorizeDialogPage>
  {
    public AuthorizeDialogViewModel()
    {
      // The default kind comes from configuration; InitializeAsync may replace it with the "Type"
      // navigation parameter.
      Kind = App.Config.FactoryConfig_Authorization_Type;
    }

    #region Public Properties

    public Command ConfirmCommand { get; protected set; }

    public bool IsTokenReady
    {
      get => GetValue<bool>();
      set => SetValue(value);
    }

    public string Kind
    {
      get => GetValue<string>();
      set => SetValue(value);
    }

    public string OtpCode
    {
      get => GetValue<string>();
      set => SetValue(value);
    }

    public string PinCode
    {
      get => GetValue<string>();
      set => SetValue(value);
    }

    public string UserErrorMessage
    {
      get => GetValue<string>();
      set => SetValue(value);
    }

    #endregion Public Properties

    #region Protected Methods

    protected override void InitiateCommands()
    {
      base.InitiateCommands();

      // The object parameter is passed through but never read by the handler.
      ConfirmCommand = CreateDelegateCommand<object>(ConfirmImplemntationAsync);
    }

    #endregion Protected Methods

    #region Overriden Methods

    protected virtual async Task<bool> ConfirmImplemntationAsync(object parametar)
    {
      AuthorizeDialogResult result = new AuthorizeDialogResult(Kind);

      // retVal starts as OtpCode, so for every kind other than the two token kinds, or when the
      // PIN fails to load the token, the code entered or fetched becomes the value.
      string retVal = OtpCode;
      // Stays null unless a token kind ran the check, which keeps the not-ready message below from
      // firing for other kinds.
      bool? tokenReady = null;
      if (Kind == "sxs-sms-otp")
      {
        tokenReady = await CheckIsTokenReadyAsync();

        if (tokenReady.HasValue && tokenReady.Value)
        {
          var mToken = App.ResolveService<IMTokenWrapper>();

          if (mToken.Load(PinCode))
          {
            retVal = mToken.CalculateOtp();
          }
        }
      }
      else if (Kind == "sxs-mac")
      {
        tokenReady = await CheckIsTokenReadyAsync();

        if (tokenReady.HasValue && tokenReady.Value)
        {
          var mToken = App.ResolveService<IMTokenWrapper>();

          if (mToken.Load(PinCode))
          {
            var signature = GetSignature();

            retVal = mToken.CalculateSignature(signature);
            // The value is the signature input and the token's signature joined by '#', for
            // example "12345000#" followed by the token output.
            retVal = signature + "#" + retVal;
          }
        }
      }

      if (tokenReady.HasValue && !tokenReady.Value)
      {
        UserErrorMessage = "Token do not exsist, please create and activate!";
        
        await Device.DisplayMessageAsync("Token do not exsist, please create and activate!", App.Translation.Translate("core_error"));
      }

      // HasError picks up any message set earlier, including one set by GetOtpCode during
      // StartAsync.
      result.HasError = !string.IsNullOrWhiteSpace(UserErrorMessage);
      result.ErrorMessage = UserErrorMessage;

      result.Value = retVal;
      // Success only requires a non-blank value, so HasError and IsSuccessfully can both be true.
      result.IsSuccessfully = !string.IsNullOrWhiteSpace(retVal);


      SetResult(result);

      await CloseModalAsync();

      // Returns true when the result was not successful.
      return !result.IsSuccessfully;
    }

    protected string GetSignature()
    {
      int count = App.Config.FactoryConfig_CreditorAccountForMACRequiredLength;

      // InputString must have been supplied through navigation parameters before this runs.
      string[] payments = InputString.Split('|');

      string onlyPeriod = payments[0];

      var digitsonly = new string(onlyPeriod.Where(c => char.IsDigit(c)).ToArray());

      // Keeps the digits of the first '|' segment, then truncates or zero-pads them to the
      // configured length; with length 8, "AB-12-345|rest" gives "12345" and then "12345000".
      return digitsonly.Substring(0, Math.Min(count, digitsonly.Length)).PadRight(count, '0');
    }

    protected string GetSignatures()
    {
      int count = App.Config.FactoryConfig_CreditorAccountForMACRequiredLength;
      using (SHA256Managed sha256 = new SHA256Managed())
      {
        // Hashes the whole input, keeps only the 0-9 characters of the hex form, and cuts or
        // zero-pads them to the configured length, as GetSignature does.
        var shaValue = sha256.ComputeHash(Encoding.UTF8.GetBytes(InputString));
        var signture = BitConverter.ToString(shaValue).Replace("-", "");
        var digitsonly = new string(signture.Where(c => char.IsDigit(c)).ToArray());

        return digitsonly.Substring(0, Math.Min(count, digitsonly.Length)).PadRight(count, '0');
      }
    }

    protected string InputString { get; set; }

    public override async Task<bool> InitializeAsync(NavigationParameters navigationParameters = null)
    {
      // Missing parameters or keys leave Kind at its configured default and InputString unset.
      if (navigationParameters != null)
      {
        if (navigationParameters.ContainsKey("Type"))
        {
          Kind = navigationParameters.GetValue<string>("Type");
        }
        if (navigationParameters.ContainsKey("InputString"))
        {
          InputString = navigationParameters.GetValue<string>("InputString");
        }
      }

      return await base.InitializeAsync(navigationParameters);
    }

    public override async Task<bool> StartAsync()
    {
      if (Kind == "sms-otp")
      {
        var ctx = App.ResolveService<IApiClient>().GetInvocationContext();
        // A code already on the API client's invocation context is reused; a new SMS is requested
        // only when it is blank.
        OtpCode = ctx.AuthenticationCode;

        if (string.IsNullOrWhiteSpace(OtpCode))
          OtpCode = await GetOtpCode();
      }

      if (Kind == "sxs-sms-otp" || Kind == "sxs-mac")
      {
        IsTokenReady = await CheckIsTokenReadyAsync();
        // The result is set and the modal is closed before the message appears, and
        // base.StartAsync still runs afterwards.
        if (!IsTokenReady)
        {
          var result = new AuthorizeDialogResult(Kind);
          result.HasError = true;
          result.ErrorMessage = "Token do not exsist, please create and activate!";
          SetResult(result);
          await CloseModalAsync();
          await Device.DisplayMessageAsync("Token do not exsist, please create and activate!", App.Translation.Translate("core_error"));
        }
      }

      return await base.StartAsync();
    }

    #endregion Overriden Methods

    #region Private Methods

    protected virtual async Task<bool> CheckIsTokenReadyAsync()
    {
      var mToken = App.ResolveService<IMTokenWrapper>();
      if (mToken == null)
        return false;

      // Returns false only when the token neither exists nor is ready; passing either check counts
      // as ready.
      if (!mToken.CheckTokenExists() && !mToken.CheckTokenIsReady())
        return false;

      return await Task.FromResult<bool>(true);
    }

    protected virtual async Task<string> GetOtpCode()
    {
      // Clearing the message first keeps an earlier error from marking the later result as failed.
      UserErrorMessage = string.Empty;

      var otp = new SendSmsOtpCommand()
      {
        PhoneNumber = App.Session?.User?.PhoneNumber
      };

      var smsOtp = await App.ResolveService<IApiClient>().PostAsync<CommandResult, SendSmsOtpCommand>(new RequestData<SendSmsOtpCommand>(
        "v1/authorization/otp/sms/send",
        otp));

      // The command result's Id becomes the OTP code. A business problem's title becomes the user
      // error, and any other failure returns an empty string with no message.
      if (smsOtp.HasData()) return smsOtp.Data.Id;

      if (smsOtp.HasApiResultError() && smsOtp.ApiResultError.Problem is BusinessProblem businessProblem) UserErrorMessage = businessProblem.Title;

      return string.Empty;
    }

    #endregion Private Methods
  }
}
