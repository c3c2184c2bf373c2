/*
 * View model for the PIN login page. The constructor fills page titles from the bank name,
 * preloads demo login data, the registration state and the user image, and subscribes to
 * connection changes. InitializeAsync may store an activation code from the navigation parameters,
 * and StartAsync later reads it to show a toast. StartAsync also restores the last username saved
 * for the current user index. A successful LogIn writes that name back, and UnhookView removes the
 * connection handler.
 */
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.ViewModels;
using BelneTo.DEM.Foundation.Models;
using System;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace BelneTo.DEM.Foundation.Usecases.PinInput
{
    public class PinInputViewModel : PageViewModel
    {
        protected override string PageTitleKey
        {
            get => "core_login";
        }

        public string Username
        {
            get => GetValue<string>(nameof(Username));
            set => SetValue(value, nameof(Username));
        }

        public bool? UserIsRegistered
        {
            get => GetValue<bool?>(nameof(UserIsRegistered));
            set => SetValue(value, nameof(UserIsRegistered));
        }

        public bool? UserIsLoggedIn
        {
            get => GetValue<bool?>(nameof(UserIsLoggedIn));
            set => SetValue(value, nameof(UserIsLoggedIn));
        }

        public ImageSource UserImageSource
        {
            get => GetValue<ImageSource>(nameof(UserImageSource));
            set => SetValue(value, nameof(UserImageSource));
        }

        public LoginData LoginData
        {
            get => GetValue<LoginData>(nameof(LoginData));
            set => SetValue(value, nameof(LoginData));
        }

        /// <summary>
        /// Stays null unless InitializeAsync finds an int under the activate key; StartAsync reads
        /// it.
        /// </summary>
        protected int? ActivateCode = default;

        public PinInputViewModel()
        {
            PageSubtitle = App.Config.FactoryConfig_Bank_Name;
            SetSubPageTitles(App.Config.FactoryConfig_Bank_Name);
            LoginData = LoginData.GetDemo(App.Config.FactoryConfig_Test_User, App.Config.FactoryConfig_Test_Pawd);
            UserIsRegistered = App.Session.UserIsRegistered;
            UserImageSource = App.GetActivatedUserImage();
            // Removing before adding keeps this instance's handler subscribed at most once; it
            // stays attached until UnhookView.
            App.Connection.ConnectionChanged -= Connection_ConnectionChanged;
            App.Connection.ConnectionChanged += Connection_ConnectionChanged;
        }

        protected virtual void Connection_ConnectionChanged(object sender, ConnectionChangedEventArgs e)
        {
            CheckConnection(e.IsConnected);
        }

        public Command LogInCommand { get; protected set; }

        /// <summary>
        /// Init the commands to be use in this page, child classes can use this to create commands.
        /// </summary>
        protected override void InitiateCommands()
        {
            base.InitiateCommands();

            // LogIn receives the command parameter as its argument.
            LogInCommand = (Command<object>)CreateDelegateCommand<object>(LogIn);
        }

        public override Task<bool> InitializeAsync(NavigationParameters navigationParameters = null)
        {
            // The base task is returned unawaited, so the activation code below is read
            // synchronously before the caller awaits it.
            var ret = base.InitializeAsync(navigationParameters);

            // Comparing with true treats null parameters like a missing key.
            if (navigationParameters?.ContainsKey(Global.NAVIGATION_PARAMETERS_ACTIVATE) == true)
            {
                if (navigationParameters.TryGetValue(Global.NAVIGATION_PARAMETERS_ACTIVATE, out int intCode))
                {
                    ActivateCode = intCode;
                }
            }

            return ret;
        }

        /// <summary>
        /// This method is used to login with the given username and password.
        /// </summary>
        /// <param name="arg">Login data object.</param>
        protected virtual async Task LogIn(object arg)
        {
            try
            {
                // Only LoginData arguments are validated; any other argument goes to App.RunAsync
                // unchecked. An invalid one throws code 1800, which the catch below hands to
                // HandleExceptionAsync, leaving UserIsLoggedIn unchanged.
                if (arg is LoginData data && !data.IsValid())
                {
                    throw new CoreException()
                    {
                        Code = 1800,
                        UserMessage = App.Translation.Translate("core_1800")
                    };
                }

                UserIsLoggedIn = await App.RunAsync(arg);

                if (UserIsLoggedIn == true)
                {
                    // The key carries the user index, so with index 2 the name is stored under
                    // "user-name2", the same key StartAsync reads.
                    Preferences.Set("user-name" + App.Session.UserIndex, App.Session.User.GetFullName());
                }
            }
            catch (Exception ex)
            {
                await Device.HandleExceptionAsync(ex);
            }
        }

        public override async Task<bool> StartAsync()
        {
            // A code of 500 shows the toast, while null or 1000 and above shows nothing.
            if (ActivateCode != null && ActivateCode < 1000)
            {
                await Device.DisplayToastAsync("Your mobile app has been activated successfully." +
                    "You can now login!", 3);
            }

            // Falls back to an empty string when no name was saved for this index.
            Username = Preferences.Get("user-name" + App.Session.UserIndex, string.Empty);

            return await base.StartAsync();
        }

        protected override void UnhookView()
        {
            base.UnhookView();

            // Pairs with the subscription made in the constructor.
            App.Connection.ConnectionChanged -= Connection_ConnectionChanged;
        }
    }
}
