/*
 * Backs a change-username dialog. Its confirm command checks that both entries match and are 5 to
 * 50 characters long, sends the new name to the identity API with a PUT, then closes the modal.
 * When the check fails, it sets a translated validation message in ErrorNote instead.
 */
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.ViewModels;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.IdentityAPI.DataContracts.Models;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace BelneTo.DEM.Foundation.Dialogs.ChangeUserNameDialog
{
   public class ChangeUsernameViewModel : PageViewModel<ChangeUsernamePage>
   {
      protected IApiClient Api;
      public Command ConfirmCommand { get; protected set; }

      public string NewUsername { get; set; }
      public string RepeatUsername { get; set; }

      public string ErrorNote { get => GetValue<string>(); set => SetValue(value); }

      public ChangeUsernameViewModel()
      {
         Api = this.App.ResolveService<IApiClient>();
      }

      protected override void InitiateCommands()
      {
         base.InitiateCommands();

         ConfirmCommand = this.CreateDelegateCommand<object>(ConfirmImplemntationAsync);
      }

      protected virtual async Task<bool> ConfirmImplemntationAsync(object parametar)
      {
         // True when either field has non-whitespace text, so a null NewUsername can pass here.
         // The equality test then short-circuits before NewUsername.Length is read.
         var isEnoughCharacters = !String.IsNullOrWhiteSpace(NewUsername) || !String.IsNullOrWhiteSpace(RepeatUsername);

         // Example: "alice" in both fields has length 5 and is sent. "abcd" in both fails the
         // length check and falls to the last branch.
         if (isEnoughCharacters && NewUsername == RepeatUsername && NewUsername.Length >= 5 && NewUsername.Length <= 50)
         {
            var res = await Api.PutAsync<CommandResult, ChangeUsernameCommand>(
new RequestData<ChangeUsernameCommand>($"v1/identity/me/username",
new ChangeUsernameCommand { NewUsername = NewUsername }));
            await this.CloseModalAsync();
         }
         else if (!isEnoughCharacters)
         {
            ErrorNote = App.Translation["foundation_username_validation"];
         }
         else
         {
            ErrorNote = App.Translation["foundation_username_validation"];
         }

         // Reflects only the whitespace check, so a mismatched or out-of-range name still returns
         // true.
         return isEnoughCharacters;

      }

      public override Task<bool> InitializeAsync(NavigationParameters navigationParameters = null)
      {
         return base.InitializeAsync(navigationParameters);
      }

      public override Task<bool> StartAsync()
      {
         return base.StartAsync();
      }
   }
}
