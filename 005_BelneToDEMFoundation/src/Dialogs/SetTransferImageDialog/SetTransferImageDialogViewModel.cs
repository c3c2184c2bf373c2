/*
 * Lets the user pick a photo from the device and attach it to a payment transfer. InitializeAsync
 * takes TransferId from the navigation parameters. AddAttachmentCommand picks a photo and stores
 * it with its path. ConfirmCommand reads the photo's bytes, starts UpdatePictureAsync, sets the
 * dialog result and closes the modal. UpdatePictureAsync creates a temporary folder under the
 * user's path in the content API, uploads the bytes there, then PUTs the uploaded item's content
 * id as the transfer's image. A photo must be picked before Confirm, because Confirm needs both
 * the path and the picked file.
 */
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.ViewModels;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.ContentAPI.DataContracts.Models;
using BelneTo.Rest.PaymentAPI.DataContracts.Models;
using Plugin.Media;
using Plugin.Media.Abstractions;
using System;
using System.IO;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace BelneTo.DEM.Foundation.Dialogs.SetTransferImageDialog
{
    /// <summary>
    /// Set transfer image dialog view model
    /// </summary>
    public class SetTransferImageDialogViewModel : PageViewModel<SetTransferImageDialog>
    {
        /// <summary>
        /// Set from the picked file's path. Confirm requires it to be non-blank, and it is also the
        /// uploaded document's name.
        /// </summary>
        protected string _attachmentPath;
        /// <summary>
        /// Holds the picked photo between AddAttachment and Confirm. Confirm reads it and then
        /// disposes it.
        /// </summary>
        protected MediaFile _selectedFile;
        protected IApiClient Api;

        public string TransferId { get; set; }
        public System.IO.MemoryStream Stream { get; set; }

        /// <summary>
        /// View model constructor
        /// </summary>
        public SetTransferImageDialogViewModel()
        {
            // Resolved once from the app's services and used for all three REST calls in
            // UpdatePictureAsync.
            Api = App.ResolveService<IApiClient>();
        }

        public Command ConfirmCommand { get; protected set; }
        public Command AddAttachmentCommand { get; protected set; }

        public string AttachmentPath
        {
            get { return _attachmentPath; }
            set { SetProperty(ref _attachmentPath, value); }
        }

        public string TransferImagePath
        {
            get { return GetValue<string>(); }
            set { SetValue(value); }
        }

        public MediaFile SelectedFile
        {
            get
            {
                return this._selectedFile;
            }
            set
            {
                SetProperty(ref _selectedFile, value);
            }
        }

        /// <summary>
        /// Initiates commands
        /// </summary>
        protected override void InitiateCommands()
        {
            base.InitiateCommands();
            // Both commands route to the virtual implementations below, so subclasses can override
            // them.
            ConfirmCommand = CreateDelegateCommand<object>(ConfirmImplemntationAsync);
            AddAttachmentCommand = CreateDelegateCommand<object>(AddAttachmentPathImplementationAsync);
        }

        public override Task<bool> InitializeAsync(NavigationParameters navigationParameters = null)
        {
            if (navigationParameters != null)
            {
                // A missing key yields an empty string, which later makes Confirm's precondition
                // false.
                TransferId = navigationParameters.GetValue("TransferId", string.Empty);
            }

            return Task.FromResult(true);
        }

        /// <summary>
        /// Runs three calls in order: create folder, upload, set transfer image. It returns true
        /// only when the folder and upload responses both carry data. Any exception is logged and
        /// yields false.
        /// </summary>
        protected virtual async Task<bool> UpdatePictureAsync(string transferId, byte[] image)
        {
            try
            {
                // Request for folder with temporary upload context in content api.
                var resFolder = await this.Api.PostAsync<CommandResult, CreateFolderCommand>
                    (new RequestData<CreateFolderCommand>($"v1/content/{App.Config.FactoryConfig_Get_Content_Folder}/folders/", new CreateFolderCommand()
                    {
                        NewFolder = new Folder()
                        {
                            FolderPurpose = "customer-onboarding",
                            Path = "/" + this.App.Session.UserId + "/Public/Temporary/TempUpload/"
                        }
                    }));

                // When the folder request returns no data, nothing is uploaded and false is
                // returned.
                if (resFolder.HasData())
                {
                    using (MemoryStream stream = new MemoryStream(image))
                    {
                        var uploadedFileUrl = await this.Api.Upload<Document>($"v1/content/{App.Config.FactoryConfig_Get_Content_Folder}/folders/{resFolder.Data.Id}", new UploadDocumentCommand()
                        {
                            Name = AttachmentPath,
                            ContentStream = stream,
                            FilingPurpose = "",
                            FilingCaseNumber = ""
                        });

                        if (uploadedFileUrl.HasData())
                        {
                            var res = await Api.PutAsync<CommandResult, SetTransferImageUrlCommand>
                                (new RequestData<SetTransferImageUrlCommand>($"v1/payment/transfers/{transferId}/image",
                                new SetTransferImageUrlCommand()
                                {
                                    ImageUrl = uploadedFileUrl.Data.ContentItemId
                                }));

                            // Returned after the PUT without inspecting its CommandResult.
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                App.Logger.Log(ADebugLevel.EXCEPTION, "", ex);
            }

            return false;
        }

        protected virtual async Task AddAttachmentPathImplementationAsync(object arg)
        {
            // A cancelled pick gives null, which leaves AttachmentPath as it was.
            SelectedFile = await CrossMedia.Current.PickPhotoAsync(new PickMediaOptions());

            if (SelectedFile == null)
            {
                return;
            }

            AttachmentPath = SelectedFile.Path;

        }

        protected virtual async Task<bool> ConfirmImplemntationAsync(object parametar)
        {
            // True only when both a transfer id and an attachment path are present.
            bool result = (string.IsNullOrWhiteSpace(TransferId) || string.IsNullOrWhiteSpace(AttachmentPath)) ? false : true;

            if (result)
            {
                try
                {
                    byte[] fileByte = null;

                    using (var stream = SelectedFile.GetStream())
                    {
                        using (var br = new BinaryReader(stream))
                        {
                            // Reads the whole stream in one call, using its length cast to int.
                            fileByte = br.ReadBytes((int)stream.Length);
                        }
                    }

                    // StartNew with an async lambda returns a nested task. Awaiting it waits only
                    // until the lambda reaches its first await, so the upload can still be running
                    // when the dialog closes. Its true or false result does not reach this method.
                    await Task.Factory.StartNew(async () => await UpdatePictureAsync(TransferId, fileByte));

                    // Here result only means the file's bytes were read.
                    result = (fileByte != null);
                }
                catch (Exception)
                {
                    result = false;
                }
                finally
                {
                    // Runs even after a read failure. SelectedFile is non-null here because a
                    // non-blank AttachmentPath was set from it.
                    SelectedFile.Dispose();
                }
            }

            // The result is set and the modal closed on every path, including when the
            // precondition failed.
            SetResult(result);
            await CloseModalAsync();

            return result;
        }

        public bool HasContactData { get { return GetValue<bool>(); } set { SetValue(value); } }

        /// <summary>
        /// Starts this view model
        /// </summary>
        /// <returns>Task</returns>
        public override async Task<bool> StartAsync()
        {
            return await base.StartAsync();
        }
    }
}
