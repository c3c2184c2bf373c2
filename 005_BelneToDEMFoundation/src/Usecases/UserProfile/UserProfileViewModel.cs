/*
 * Backs a user profile screen with bindable properties and commands. The constructor fills the
 * image, full name and last-login text from the session. StartAsync takes the postal address from
 * the session party. GenerateMenuListAsync turns session user fields into grouped, display-only
 * rows. Email, phone and address changes first ask for an SMS one-time code, then send one API
 * request and show any API errors. Changing the picture runs in order: permission check, photo
 * pick, folder creation, upload, profile-picture update, then the on-screen image and cache are
 * refreshed.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Plugin.Media.Abstractions;
using System.IO;
using Plugin.Permissions.Abstractions;
using BelneTo.Rest.PartyAPI.DataContracts.Models;
using Xamarin.Forms;
using Plugin.Media;
using BelneTo.Rest;
using BelneTo.DEM.Core.ViewModels;
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;
using Xamarin.Essentials;
using System.Collections.Generic;
using BelneTo.Rest.ContentAPI.DataContracts;
using BelneTo.Rest.ContentAPI.DataContracts.Models;
using BelneTo.Rest.ContentAPI.DataContracts.UriParams;
using BelneTo.Rest.IdentityAPI.DataContracts.Models;
using BelneTo.Rest.PartyAPI.DataContracts.UriParams;
using BelneTo.Rest.Common.Context;
using Address = BelneTo.Rest.PartyAPI.DataContracts.Models.Address;
using MenuItem = BelneTo.DEM.Core.Models.MenuItem;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.DEM.Core.Services;

namespace BelneTo.DEM.Foundation.Usecases.UserProfile
{
	/// <summary>
	/// The rows come from the GenerateMenuListAsync override below. The properties and commands
	/// here supply the rest of the screen's bindings.
	/// </summary>
	public class UserProfileViewModel : SubMenuPageViewModel
    {
        public Command ChangeImageCommand { get; protected set; }
        public Command EditUserProfileCommand { get; protected set; }
        public Command SavePhoneNumberCommand { get; protected set; }
        public Command SaveAddressCommand { get; protected set; }
        public Command ChangeEmailCommand { get; protected set; }
        public Command ChangeUserNameCommand { get; protected set; }
        public Command ChnagePasswordComand { get; protected set; }
        public Command AddAuthorizedPersonCommand { get; protected set; }
        /// <summary>
        /// StartAsync sets this from the session party, and SaveNewAddress sends whatever values
        /// the object holds when that command runs.
        /// </summary>
        public PostalAddress Address { get => GetValue<PostalAddress>(); set => SetValue(value);  }
        protected readonly IPermissionsService permissions;
        /// <summary>
        /// Holds a copy of the last picked photo's bytes, which serves as the upload content stream
        /// in ChangeImage.
        /// </summary>
        protected MemoryStream MStream { get; set; }
        /// <summary>
        /// Reassigned on every picker run, so a cancelled pick leaves it null.
        /// </summary>
        public MediaFile SelectedFile { get; set; }
        public ImageSource UserImageSource { get => GetValue<ImageSource>(); set => SetValue(value);  }
        public string UserName { get => GetValue<string>(); set => SetValue(value);  }
        public string LastLogin { get => GetValue<string>(); set => SetValue(value);  }
        protected readonly IApiClient Api;
        protected readonly IConfiguration configuration;
        /// <summary>
        /// Each command calls a protected virtual method, so a subclass can change one action
        /// without rewiring the commands. The base commands are set up after these.
        /// </summary>
        protected override void InitiateCommands()
        {
            ChangeImageCommand = CreateDelegateCommand<object>(ChangeImage);
            EditUserProfileCommand = CreateCommand(OpenUserDataEditiView);
            SaveAddressCommand = CreateCommand(SaveNewAddress);
            SavePhoneNumberCommand = CreateCommand(SaveNewPhoneNumber);
            ChangeEmailCommand = CreateCommand(ChnageEmail);
            ChangeUserNameCommand = CreateCommand(ChangeUserName);
            ChnagePasswordComand = CreateCommand(ChangePassword);
            AddAuthorizedPersonCommand = CreateCommand(AddAuthorizedPerson);
            base.InitiateCommands();
        }

        /// <summary>
        /// Does nothing here; a subclass can override it to supply the action.
        /// </summary>
        protected virtual void AddAuthorizedPerson()
        {
        }

        /// <summary>
        /// The modal is found by its view model route, and its string result is discarded.
        /// </summary>
        protected virtual async void ChangePassword()
        {
            await App.Device.DisplayModalAsync<string>(NavigationUriParser.Parse("/ChangePasswordViewModel"));
        }

        protected virtual async void ChangeUserName()
        {
            await App.Device.DisplayModalAsync<string>(NavigationUriParser.Parse("/ChangeUsernameViewModel"));
        }

        /// <summary>
        /// Confirms the email already stored in the session user, not a newly typed one. The OTP
        /// code goes in the request body together with that email and the username.
        /// </summary>
        protected virtual async void ChnageEmail()
        {
            // A cancelled dialog gives null and a failed check gives IsSuccessfully false; both
            // end the method before any request is sent.
            var code = await App.Device.DisplayAuthorizeDialogAsync("sms-otp");

            if (code == null || !code.IsSuccessfully)
                return;

            var res = await Api.PutAsync<CommandResult, ConfirmEmailCommand>(new RequestData<ConfirmEmailCommand>("v1/identity/me/email/confirm", new ConfirmEmailCommand
            {
                ConfirmationCode = code.Value,
                Email = App.Session.User.Email,
                Username = App.Session.User.Name
            }));
            // Only errors are surfaced; a successful confirmation changes no local state.
            if (res.HasApiResultError())
                await App.Device.DisplayApiErrorsAsync(res.ApiResultError);
        }

        /// <summary>
        /// Follows the same shape as ChnageEmail, but confirms the session user's current phone
        /// number.
        /// </summary>
        protected virtual async void SaveNewPhoneNumber()
        {
            var code = await App.Device.DisplayAuthorizeDialogAsync("sms-otp");

            if (code == null || !code.IsSuccessfully)
                return;

            var res = await Api.PutAsync<CommandResult, ConfirmPhoneNumberCommand>(new RequestData<ConfirmPhoneNumberCommand>("v1/identity/me/phone-number/confirm", new ConfirmPhoneNumberCommand
            {
                ConfirmationCode = code.Value,
                PhoneNumber = App.Session.User.PhoneNumber,
                Username = App.Session.User.Name
            }));
            if (res.HasApiResultError())
                await App.Device.DisplayApiErrorsAsync(res.ApiResultError);
        }

        /// <summary>
        /// Sets Address before the base start runs, so it is already filled once the base start
        /// logic executes.
        /// </summary>
        public override Task<bool> StartAsync()
        {
            var party = App.Session.GetData<Rest.PartyAPI.DataContracts.Models.Party>();
            // The address comes only from the first contact point whose Method contains "postal",
            // and only when it is a PostalAddress; any other kind, or no party or contact points,
            // leaves Address null.
            Address = party?.ContactPoints?.Where(contact => contact?.Method?.Contains("postal") == true).FirstOrDefault()?.Address as PostalAddress ;
            return base.StartAsync();
        }

        /// <summary>
        /// Does nothing, without prompting, unless there is a session party and it has a non-blank
        /// id on its first contact point whose Method contains "postal". The OTP dialog is shown
        /// only after that check passes.
        /// </summary>
        protected virtual async void SaveNewAddress()
        {
            var party = App.Session.GetData<Rest.PartyAPI.DataContracts.Models.Party>();
            var contactPointId = party?.ContactPoints?.Where(contact=>contact.Method.Contains("postal")).FirstOrDefault()?.Id;

            if (party != null && !string.IsNullOrWhiteSpace(contactPointId))
            {
                var code = await App.Device.DisplayAuthorizeDialogAsync("sms-otp");
                if (code == null || !code.IsSuccessfully)
                    return;

                // Unlike the email and phone confirmations, the OTP code travels in the invocation
                // context rather than in the body. That context is attached to this request
                // through Context below.
                var req = Api.GetInvocationContext();
                req.AuthorizationType = "sms-otp";
                req.AuthenticationCode = code.Value;

                // Sends the current Address for the existing contact point. Method is fixed to
                // "postal" and Usage to "default". The {party-number} and {id} placeholders in the
                // route are filled from RouteParams.
                var res = await Api.PatchAsync<CommandResult, ModifyContactPointCommand>(new RequestData<ModifyContactPointCommand>("v1/party/parties/{party-number}/contact-points/{id}", new ModifyContactPointCommand
                {
                    ContactPoint = new Rest.PartyAPI.DataContracts.Models.ContactPoint()
                    {
                     Address = Address,
                     Id = contactPointId,
                     Method = "postal",
                     Usage = "default"
                    },
                    
                })
                {
                   RouteParams = new PartiesModifyContactPointUriParams
                   {
                       PartyNumber = party?.PartyNumber,
                       Id = contactPointId,
                   },
                   Context= req
                });
                if (res.HasApiResultError())
                    await App.Device.DisplayApiErrorsAsync(res.ApiResultError);
            }
        }

        /// <summary>
        /// Goes to the settings sub-menu by view model name rather than opening an editor directly.
        /// </summary>
        protected virtual async void OpenUserDataEditiView()
        {
            await NavigationService.NavigateToAsync("SettingsSubMenuViewModel");
        }

        /// <summary>
        /// Storage permission is requested only when the check does not report Granted. A denied
        /// request ends the method before the picker opens.
        /// </summary>
        protected virtual async Task ChangeImage(object arg)
        {
            var status = await permissions.CheckPermissionsAsync(Permission.Storage);
            if (status != PermissionStatus.Granted)
            {
                if (await permissions.RequestPermissionAsync(Permission.Storage) != PermissionStatus.Granted)
                {
                    return;
                }
            }
            {
                // A default PickMediaOptions is passed, so no size or quality options are set for
                // the pick.
                SelectedFile = await CrossMedia.Current.PickPhotoAsync(new PickMediaOptions());

                if (SelectedFile != null)
                {
                    var stream = SelectedFile.GetStream();
                    var br = new BinaryReader(stream);
                    // Reads the whole file into memory in one call. The length is cast to int, so
                    // the byte count must fit in an int.
                    byte[] newImage = br.ReadBytes((int)stream.Length);
                    // The same newImage array later feeds the displayed image and the cache entry.
                    MStream = new MemoryStream(newImage);

                    // Creates a temporary folder in the "mchub" repository under the user's id.
                    // For example, UserId 42 gives the path "/42/Public/Temporary/TempUpload/".
                    // The returned folder Data.Id becomes the upload target.
                    var folder = await Api.PostAsync<CommandResult, CreateFolderCommand>(new RequestData<CreateFolderCommand>("v1/content/{repo}/folders/",
                        new CreateFolderCommand
                        {
                            NewFolder = new Folder
                            {
                                FolderPurpose = "customer-onboarding",
                                Path = "/" + DEMApplication.Current.Session.UserId + "/Public/Temporary/TempUpload/"
                            }
                        })
                    {
                        RouteParams = "mchub"
                    });

                    // FilingCaseNumber is sent empty, and the album path of the picked file is
                    // used as the document name.
                    var document = new UploadDocumentCommand
                    {
                        FilingPurpose = "customer-onboarding",
                        FilingCaseNumber = "",
                        Name = SelectedFile.AlbumPath,
                        ContentStream = MStream,
                    };

                    // Targets the content folder named in configuration, with the created folder's
                    // id appended. The ContentItemId returned by the upload becomes the picture
                    // Url in the next request.
                    var uploadedFileUrl = await Api.Upload<Document>("v1/content/" + DEMApplication.Current.Config.FactoryConfig_Get_Content_Folder + "/folders/" + folder.Data.Id, document);
                    // The user segment of the route is the session user's Name.
                    var setImage = await Api.PutAsync<CommandResult, SetProfilePictureCommand>("v1/identity/users/" + App.Session.User.Name + "/profile-picture", new SetProfilePictureCommand { Url = uploadedFileUrl.Data.ContentItemId });

                    // The factory builds a fresh MemoryStream over the bytes on each read, so
                    // repeated image loads never reuse a stream that was already consumed.
                    UserImageSource = ImageSource.FromStream(() => new MemoryStream(newImage));
                    // The cache key is the profile-picture prefix followed by the session
                    // UserIndex; index 0 appends "0". The entry lasts thirty days.
                    DEMApplication.Current.Cache.AddOrUpdate(Global.CACHE_KEY_USER_PROFILE_PICTURE + App.Session.UserIndex.ToString(), newImage,TimeSpan.FromDays(30));
                }
            }
        }

        /// <summary>
        /// Services are resolved first, then the displayed values are read from App.Session.User,
        /// so a session user must exist when the view model is created.
        /// </summary>
        public UserProfileViewModel()
        {
            permissions = App.ResolveService<IPermissionsService>();
            Api = App.ResolveService<IApiClient>();
            configuration = App.ResolveService<IConfiguration>();
            UserImageSource = App.GetActivatedUserImage();
            UserName = App.Session.User.GetFullName();
            SetLastLogin();
        }

        /// <summary>
        /// A blank translation, or one equal to its own key, falls back to "dd.MM.yyyy. HH:mm",
        /// which gives day.month.year. and then 24-hour time. When LastLogin is null, the text ends
        /// after " : ".
        /// </summary>
        protected virtual void SetLastLogin()
        {
            var lastLoginFormat = App.Translation["foundation_last_login_format"];
            if (string.IsNullOrWhiteSpace(lastLoginFormat) || lastLoginFormat == "foundation_last_login_format")
            {
                lastLoginFormat = "dd.MM.yyyy. HH:mm";
            }

            LastLogin = App.Translation["foundation_last_login"] + " : " + App.Session.User.LastLogin?.ToString(lastLoginFormat);
        }

        /// <summary>
        /// Builds thirteen rows: three personal-data rows, four residential-address rows, four
        /// contact-address rows, one phone row and one email row. Both address groups show the same
        /// session fields. TitleKey receives already translated text and TooltipKey the raw session
        /// value. Parametar and Name stay empty, so no row carries a target.
        /// </summary>
        protected override Task<List<MenuItem>> GenerateMenuListAsync()
        {
            var list = new List<MenuItem>()
            {
                new MenuItem()
                {
                    GroupName= App.Translation["foundation_personal_data"],
                    Parametar="",
                    Name="",
                    TitleKey= App.Translation["foundation_name_surname"],
                    TooltipKey = App.Session.User.GetFullName()

                },
                new MenuItem()
                {
                    GroupName= App.Translation["foundation_personal_data"],
                    Parametar="",
                    Name="",
                    TitleKey= App.Translation["foundation_date_of_birth"],
                    TooltipKey = App.Session.User.DateOfBirth

                },
                new MenuItem()
                {
                    GroupName= App.Translation["foundation_personal_data"],
                    Parametar="",
                    Name="",
                    TitleKey=App.Translation["foundation_gender"],
                    TooltipKey = App.Session.User.Gender

                },
                new MenuItem()
                {
                    GroupName= App.Translation["foundation_residental_address"],
                    Parametar="",
                    Name="",
                    TitleKey= App.Translation["foundation_address"],
                    TooltipKey = App.Session.User.Address

                },
                new MenuItem()
                {
                    GroupName= App.Translation["foundation_residental_address"],
                    Parametar="",
                    Name="",
                    TitleKey=App.Translation["foundation_city"],
                    TooltipKey = App.Session.User.City

                },
                new MenuItem()
                {
                    GroupName= App.Translation["foundation_residental_address"],
                    Parametar="",
                    Name="",
                    TitleKey= App.Translation["foundation_postal_code"],
                    TooltipKey = App.Session.User.PostalCode

                },
                new MenuItem()
                {
                    GroupName= App.Translation["foundation_residental_address"],
                    Parametar="",
                    Name="",
                    TitleKey= App.Translation["foundation_country"],
                    TooltipKey = App.Session.User.Country

                },
                new MenuItem()
                {
                    GroupName= App.Translation["foundation_view_contact_address"],
                    Parametar="",
                    Name="",
                    TitleKey= App.Translation["foundation_address"],
                    TooltipKey = App.Session.User.Address

                },
                new MenuItem()
                {
                    GroupName= App.Translation["foundation_view_contact_address"],
                    Parametar="",
                    Name="",
                    TitleKey=App.Translation["foundation_city"],
                    TooltipKey = App.Session.User.City

                },
                new MenuItem()
                {
                    GroupName= App.Translation["foundation_view_contact_address"],
                    Parametar="",
                    Name="",
                    TitleKey= App.Translation["foundation_postal_code"],
                    TooltipKey = App.Session.User.PostalCode

                },
                new MenuItem()
                {
                    GroupName= App.Translation["foundation_view_contact_address"],
                    Parametar="",
                    Name="",
                    TitleKey= App.Translation["foundation_country"],
                    TooltipKey = App.Session.User.Country

                },
                new MenuItem()
                {
                    GroupName= App.Translation["foundation_phone_numbers"],
                    Parametar="",
                    Name="",
                    TitleKey= App.Translation["foundation_phone_number"],
                    TooltipKey = App.Session.User.PhoneNumber

                },
                new MenuItem()
                {
                    GroupName= App.Translation["foundation_email"],
                    Parametar="",
                    Name="",
                    TitleKey= App.Translation["foundation_email_address"],
                    TooltipKey = App.Session.User.Email

                },
            };

            // The list is built synchronously and wrapped in a completed task.
            return Task.FromResult(list);
        }
    }
}
