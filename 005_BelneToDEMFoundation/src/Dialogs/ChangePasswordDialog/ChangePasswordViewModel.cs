using System;
using System.Threading.Tasks;
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.ViewModels;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.IdentityAPI.DataContracts.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Foundation.Dialogs.ChangePasswordDialog
{
    /// <summary>
    /// Backs the change password page: the new password must be non-blank and typed the same twice
    /// before the old and new passwords go to the identity service.
    /// </summary>
    public class ChangePasswordViewModel : PageViewModel<ChangePasswordPage>
    {
        /// <summary>
        /// Reference to the Proxy to mobile domain microservice
        /// </summary>
        protected IApiClient Api;

        /// <summary>
        /// Command for confirming the password change
        /// </summary>
        public Command ConfirmCommand { get; protected set; }

        /// <summary>
        /// Old password binded with Old password entry.
        /// </summary>
        public string OldPassword { get; set; }

        /// <summary>
        /// New password binded with New password entry.
        /// </summary>
        public string NewPassword { get; set; }

        /// <summary>
        /// Retyped new password binded with Retype new password entry.
        /// </summary>
        public string RetypeNewPassword { get; set; }

        /// <summary>
        /// Error message shown when the password change fails
        /// </summary>
        public string ErrorNote {
            get => GetValue<string>();
            set => SetValue(value);
        }


        /// <summary>
        /// Constructor which initialize properties and fields.
        /// </summary>
        public ChangePasswordViewModel()
        {
            //Resolve the reference to API layer
            Api = App.ResolveService<IApiClient>();
        }

        /// <summary>
        /// Initiate all commands used on change password page.
        /// </summary>
        protected override void InitiateCommands()
        {
            base.InitiateCommands();

            //Initiate confirm command
            ConfirmCommand = CreateDelegateCommand<object>(ConfirmImplemntationAsync);
        }

        /// <summary>
        /// Implementation of change password process
        /// </summary>
        /// <param name="parametar">Command parameter</param>
        protected virtual async Task<bool> ConfirmImplemntationAsync(object parametar)
        {
            // Whitespace-only entries count as empty. Combined with the equality check below, the
            // request goes out only when both new-password fields hold the same non-blank text, so
            // null matching null never passes.
            bool allFieldsAreNotEmpty = !String.IsNullOrWhiteSpace(NewPassword) || !String.IsNullOrWhiteSpace(RetypeNewPassword);
            //check is new and retype password fields are idential.
            if (NewPassword == RetypeNewPassword && allFieldsAreNotEmpty)
            {
                //create request instance and set it with necessary values - Route param for change password is the user name
                var response = await Api.PutAsync<CommandResult, ChangePasswordCommand>(new RequestData<ChangePasswordCommand>("v1/identity/me/password", new ChangePasswordCommand { NewPassword = NewPassword, OldPassword = OldPassword }){
                    // The route parameter is taken from the signed-in user's name, so a session
                    // user must be present when the command runs.
                    RouteParams = App.Session.User.Name});
                //check if any problem occurred during service call.
                if (response.HasData())
                {
                    // The dialog closes only when the service returned data; on failure it stays
                    // open so the user can correct the entries.
                    await CloseModalAsync();
                }
                else
                {
                    // Shows the message reported by the service for the failed call.
                    ErrorNote = response.ApiResultError.Message;
                }
            }
            else{
                // Reached when the two new-password entries differ or both are blank.
                ErrorNote = "Error";
            }
            // The result reflects only the blank check, not whether the passwords matched or the
            // service call succeeded.
            return allFieldsAreNotEmpty;
        }

        /// <summary>
        /// Implement initialize async ViewModel.
        /// </summary>
        /// <param name="navigationParameters">Navigation parametars</param>
        /// <returns></returns>
        public override Task<bool> InitializeAsync(NavigationParameters navigationParameters = null)
        {
            return base.InitializeAsync(navigationParameters);
        }

        /// <summary>
        /// Implement start async ViewModel.
        /// </summary>
        /// <returns></returns>
        public override Task<bool> StartAsync()
        {
            return base.StartAsync();
        }
    }
}
