/*
 * Drives account activation. The user enters an identification code, an activation code and a new
 * PIN twice. ActivateCommand checks the PINs, registers through the session, and then navigates
 * on. GoToPinPageCommand opens the CreateNewPinPage sub-page and passes this view model to the
 * navigation service. Activation runs ValidateAsync first, then runs ActivateInnerAsync under a
 * loading indicator. A registration result below 1000 counts as success and is forwarded as a
 * navigation parameter to the configured next view model; any other result shows the session's
 * last error message.
 */
using System.Threading.Tasks;
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;
using BelneTo.DEM.Core.Services;
using BelneTo.DEM.Core.ViewModels;
using BelneTo.DEM.Foundation.Models;
using Xamarin.Forms;

namespace BelneTo.DEM.Foundation.Usecases.Activate
{
    public class ActivateViewModel : PageWizardViewModel
    {
        protected readonly IDeviceData deviceData;

        protected override string PageTitleKey => "foundation_register";

        public ActivateViewModel(IDeviceData deviceData)
        {
            this.deviceData = deviceData;
            // The subtitle comes from factory configuration rather than from a translation key.
            PageSubtitle = App.Config.FactoryConfig_Bank_Name;
        }


        public Command GoToPinPageCommand { get; protected set; }

        public Command ActivateCommand { get; protected set; }

        protected override void InitiateCommands()
        {
            base.InitiateCommands();

            GoToPinPageCommand = CreateDelegateCommand<object>(GoToPinPageAsync);
            ActivateCommand = CreateDelegateCommand<object>(ActivateAsync);
        }

        protected virtual async Task<bool> ValidateAsync(object parametar)
        {
            // The incorrect-input message appears only when both PIN fields are blank; if just one
            // is blank, the fields differ and the mismatch check below reports it instead.
            if (string.IsNullOrWhiteSpace(NewPin) & string.IsNullOrWhiteSpace(ReEnterPin))
            {
                await App.Device.DisplayMessageAsync(App.Translation.Translate("accountdata_incorrect_input"));
                return false;
            }
            // This is a plain string comparison with no trimming, so "1234" against "1234 " counts
            // as a mismatch.
            if (NewPin != ReEnterPin)
            {
                 await App.Device.DisplayMessageAsync(App.Translation.Translate("accountdata_pin_not_same"));
                 return false;
            }
            return true;
        }

        protected virtual async Task<bool> ActivateAsync(object parametar)
        {
            if (await ValidateAsync(parametar))
            { 
                // The activation code sent is the two entered parts joined, e.g. "AB" and "1234"
                // give "AB1234"; a null part adds nothing to the string.
                return await App.Device.SetLoadingAsync(() => ActivateInnerAsync(new RegisterData
                    {
                        UserPIN = NewPin,
                        ActivationCode = IdentificationCodeText + ActivationCodeText
                    }), "Activation"
                );
            }
            return false;
        }
        protected virtual async Task<bool> ActivateInnerAsync(object parametar)
        {
            int result =
                    await App.Session.RegisterAsync<object>(parametar);
            // Results below 1000 are success values; e.g. a result of 3 builds "<configured
            // target>?<activate parameter>=3", which the parser turns into navigation to the next
            // view model.
            if (result < 1000)
            {
                string uri = App.Config.FactoryConfig_Display_ViewModel_After_Activate +
                                 "?" + Global.NAVIGATION_PARAMETERS_ACTIVATE + "=" + result;
                await NavigationService.NavigateToAsync(NavigationUriParser.Parse(uri));
                return true;
            }
            else
            {
                // A null error message falls back to empty, so the text then reads just
                // "Activation failed! ".
                string msg = App.Session.LastErrorMessage ?? string.Empty;

                await Device.DisplayMessageAsync("Activation failed! " + msg);
                return false;
            }
        }

        protected virtual async Task<bool> GoToPinPageAsync(object parametar)
        {            
            // Titles are set before navigating so the sub-page opens with the activate title; the
            // navigation result's Success flag becomes the command's result.
            SetSubPageTitles("foundation_activate", null);
            var result = await NavigationService.NavigateToAsync(this, "CreateNewPinPage");
                                 
            return result.Success;
        }
        /// <summary>
        /// No navigation parameters are read here; the page needs no setup before it is shown.
        /// </summary>
        public override Task<bool> InitializeAsync(NavigationParameters navigationParameters = null)
        {
            return Task.FromResult(true);
        }

        #region View Model Properties

        public string IdentificationCodeText
        {
            get => GetValue<string>();
            set => SetValue(value);
        }

        public string ActivationCodeText
        {
            get => GetValue<string>();
            set => SetValue(value);
        }

        public string NewPin
        {
            get => GetValue<string>();
            set => SetValue(value);
        }

        public string ReEnterPin
        {
            get => GetValue<string>();
            set => SetValue(value);
        }

        #endregion
        public override async Task<bool> StartAsync()
        {
            return await base.StartAsync();
        }
    }
}
