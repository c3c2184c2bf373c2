using System;
using System.Threading.Tasks;
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.ViewModels;
using Xamarin.Forms;

namespace BelneTo.DEM.Foundation.Usecases.PinChangeManagement
{
    /// <summary>
    /// Implement View Model behavior for Page.
    /// </summary>
    public class PinChangeManagementViewModel : PageViewModel
    {
        /// <summary>
        /// The user settings
        /// </summary>
        protected readonly IUserSettings userSettings;

        /// <inheritdoc />
        protected override string PageTitleKey => "foundation_pin_change";

        /// <summary>
        /// The m token wrapper
        /// </summary>
        protected readonly IMTokenWrapper mTokenWrapper;

        /// <summary>
        /// Initializes a new instance of the <see cref="PinChangeManagementViewModel"/> class.
        /// </summary>
        public PinChangeManagementViewModel()
        {
            // Services are resolved in the constructor, so the app's service container and the
            // current session must already exist when this view model is created.
            var userSettingsProvider = this.App.ResolveService<IUserSettingsProvider>();
            this.mTokenWrapper = this.App.ResolveService<IMTokenWrapper>();
            // Settings are looked up per application and per session user.
            this.userSettings = userSettingsProvider.Get(this.App.ApplicationId, this.App.Session.UserId);
        }

        /// <inheritdoc />
        protected override void InitiateCommands()
        {
            base.InitiateCommands();
            // The cast throws if the factory returns anything other than Command<object>.
            ChangePinCommand = (Command<object>)this.CreateDelegateCommand<object>(this.ChangePinAsync);
        }

        /// <summary>
        /// Gets the change pin command.
        /// </summary>
        public Command ChangePinCommand { get; protected set; }

        /// <summary>
        /// Validates the asynchronous.
        /// </summary>
        /// <param name="parametar">The parametar.</param>
        /// <returns></returns>
        protected virtual async Task<bool> ValidateAsync(object parametar)
        {
            if (String.IsNullOrWhiteSpace(NewPin) && String.IsNullOrWhiteSpace(OldPin))
            {
                await this.App.Device.DisplayMessageAsync(this.App.Translation.Translate("accountdata_incorrect_input"), null, null);
                return false;
            }
            else
            {
                // With no token wrapper, the result falls back to false, so the PIN is reported as
                // not strong and the change is never attempted.
                var result = this.mTokenWrapper?.CheckIsPinStrong(NewPin) ?? false;
                if (result == false)
                    await this.App.Device.DisplayMessageAsync(this.App.Translation.Translate("foundation_pin_is_not_strong"),
                        this.App.Translation.Translate("core_error"), null);
                return result;
            }
        }

        /// <summary>
        /// Changes the pin asynchronous.
        /// </summary>
        /// <param name="parametar">The parametar.</param>
        /// <returns></returns>
        protected virtual async Task<bool> ChangePinAsync(object parametar)
        {
            // A failed validation has already shown its own message, so this path only returns
            // false.
            if (await this.ValidateAsync(parametar))
            {
                // The old PIN is passed first, then the new one. A missing wrapper counts as a
                // failed change.
                var result = this.mTokenWrapper?.ChangePin(OldPin, NewPin) ?? false; ;

                // The user sees a message in both outcomes, and the same boolean is returned to
                // the command.
                if (result == false) 
                    await this.App.Device.DisplayMessageAsync(this.App.Translation.Translate("foundation_pin_is_not_changed"), 
                        this.App.Translation.Translate("core_error"), null);
                else 
                    await this.App.Device.DisplayMessageAsync(this.App.Translation.Translate("foundation_pin_is_changed"), 
                        this.App.Translation.Translate("core_info"), null);

                return result;
            }
            else
                return false;
        }

        /// <summary>
        /// Gets or sets the new pin.
        /// </summary>
        /// <value>
        /// The new pin.
        /// </value>
        public string NewPin
        {
            get => GetValue<string>(nameof(NewPin));
            set => SetValue(value, nameof(NewPin));
        }

        /// <summary>
        /// Gets or sets the old pin.
        /// </summary>
        /// <value>
        /// The old pin.
        /// </value>
        public string OldPin
        {
            get => GetValue<string>(nameof(OldPin));
            set => SetValue(value, nameof(OldPin));
        }
    }
}
