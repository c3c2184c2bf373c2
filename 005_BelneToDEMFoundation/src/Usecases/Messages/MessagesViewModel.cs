/*
 * Drives a mailbox screen for the correspondence API. It loads inbox, sent and archived message
 * lists through MessagesDataSource, shows the counters from the session's MailboxSummary, renders
 * a tapped message as HTML for a details page, and composes, sends, archives and marks messages as
 * read. Pages bind to the commands built in InitiateCommands. Most loads replace the shared
 * Options request, call ExecuteDataSourceAsync, then copy TotalCountNumber into one counter
 * string. The details and new-message pages are opened with this same instance, so MessageTitle
 * and MessageData carry over between them.
 */
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;
using BelneTo.DEM.Core.ViewModels;
using BelneTo.DEM.Foundation.Models;
using BelneTo.DEM.Foundation.Services;
using BelneTo.Rest.CorrespondenceAPI.DataContracts.Models;
using BelneTo.Rest.CorrespondenceAPI.DataContracts.UriParams;
using BelneTo.Rest.Common.DataContracts;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Plugin.Permissions.Abstractions;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using MenuItem = BelneTo.DEM.Core.Models.MenuItem;



namespace BelneTo.DEM.Foundation.Usecases.Messages
{
	/// <summary>
	/// Messages view model for Messages page.
	/// </summary>
	public class MessagesViewModel : PageListViewModel<MailboxMessage, MessagesDataOptions>, IRefreshable
	{
		/// <summary>
		/// Provides information for our Command to be executed for each item on the list.
		/// </summary>
		public Command TappedOnListItemCommand { get; protected set; }


		/// <summary>
		/// Bound to OpenDialog, which shows the archive, mark-as-read and reply popup for the list
		/// item passed as the command parameter.
		/// </summary>
		public Command OpenDialogCommandFromList { get; protected set; }

		/// <summary>
		/// Command for Answering message.
		/// </summary>
		public Command AnswerCommand { get; protected set; }

		/// <summary>
		/// Command for message on details page
		/// </summary>
		public Command ArchiveCommand { get; protected set; }

		/// <summary>
		/// Command for message on details page
		/// </summary>
		public Command ReplayCommand { get; protected set; }

		/// <summary>
		/// Clears the draft title and opens the new message page.
		/// </summary>
		public Command ComposeNewCommand { get; protected set; }

		/// <summary>
		/// Leaves the new message page by navigating back, without validating or posting anything.
		/// </summary>
		public Command CancleMessageCommand { get; protected set; }

		/// <summary>
		/// Command for sending new message
		/// </summary>
		public Command SendMessageCommand { get; protected set; }

		/// <summary>
		/// Command for changing status of message to read
		/// </summary>
		public Command MarkAsReadCommand { get; protected set; }

		/// <summary>
		/// Command for filtering messages
		/// </summary>
		public Command FilterCommand { get; protected set; }

		/// <summary>
		/// Command to add attcahemnt to email message
		/// </summary>
		/// <value>The add attachment command.</value>
		public Command AddAttachmentCommand { get; protected set; }

		/// <summary>
		/// Total number of messages.
		/// </summary>
		public string TotalMessagesNumber
        {
			get { return _totalMessagesNumber; }
			// SetMessagesNumbers fills this as total plus unread in parentheses, for example
			// "12(3)". AllMessagesSelected later overwrites it with the plain TotalCountNumber.
			set { SetProperty(ref _totalMessagesNumber, value); }
		}

		/// <summary>
		/// Number of unread messages.
		/// </summary>
		public string UnreadMessagesNumber
		{
			get { return _unreadMessagesNumber; }
			set { SetProperty(ref _unreadMessagesNumber, value); }
		}

		/// <summary>
		/// Number of sent messages.
		/// </summary>
		public string SentMessagesNumber
		{
			get { return _sentMessagesNumber; }
			set { SetProperty(ref _sentMessagesNumber, value); }
		}

		/// <summary>
		/// Number of archived messages.
		/// </summary>
		public string ArchivedMessagesNumber
		{
			get { return _archivedMessagesNumber; }
			set { SetProperty(ref _archivedMessagesNumber, value); }
		}

		/// <summary>
		/// Text for messages search.
		/// </summary>
		public string SearchText
		{
			get { return _searchText; }
			set { SetProperty(ref _searchText, value); }
		}

		/// <summary>
		/// Attachment path
		/// </summary>
		/// <value>The attachment path.</value>
		public string AttachmentPath
        {
			get { return _attachmentPath; }
			set { SetProperty(ref _attachmentPath, value); }
        }

		/// <summary>
		/// Title of message.
		/// </summary>
		public string MessageTitle
        {
			get { return _messageTitle; }
			set { SetProperty(ref _messageTitle, value); }
        }

		/// <summary>
		/// Retrieves selected message type.
		/// </summary>
		/// <value>The type of the selected message.</value>
		public string SelectedMessageType
        {
			get { return _selectedMessageType; }
			set { SetProperty(ref _selectedMessageType, value); }
        }

		/// <summary>
		/// Retrieves message type list
		/// </summary>
		/// <value>The type of the message.</value>
		public List<string> MessageTypeItems
        {
			get { return _messageTypeItems; }
			set { SetProperty(ref _messageTypeItems, value); }
        }

		/// <summary>
		/// Stores text to be used in WebView
		/// </summary>
		/// <value>The message html.</value>
		public HtmlWebViewSource MessageHtml
        {
			get { return _messageHtml; }
			set { SetProperty(ref _messageHtml, value); }
        }

		/// <summary>
		/// Selected tab on the projection container
		/// </summary>
		/// <value>The index of the selected projection item.</value>
		public int SelectedTabPosition
        {
			get { return _selectedTabPosition; }
			// Starts at 1 through the field initializer.
			set { SetProperty(ref _selectedTabPosition, value); }
		}

		/// <summary>
		/// Text for new message
		/// </summary>
		/// <value>The new message text.</value>
		public string NewMessageText
		{
			get { return _newMessageText; }
			set { SetProperty(ref _newMessageText, value); }
		}

		/// <summary>
		/// Holds the draft (title, body and selected type) that SendMessage validates and posts.
		/// ComposeNewMessageCommand and AnswerMessageCommand set its Title.
		/// </summary>
		public MessageTransferObject MessageData
		{
			get { return messageData; } set { SetProperty(ref messageData, value); }
		}

		/// <summary>
		/// Result of the last validation in SendMessage, kept through the base GetValue/SetValue
		/// store so the page can show why a send did not happen.
		/// </summary>
		public DataValidationObject ValidationData
		{
			get
			{
				return GetValue<DataValidationObject>();
			}
			protected set
			{
				SetValue(value);
			}
		}

		/// <summary>
		/// apiClient is required; Guard rejects null. DataSource and Transform are assigned before
		/// any load, and the counters are filled at once from whatever summary the session holds.
		/// </summary>
		public MessagesViewModel(IApiClient apiClient)
		{
			this.apiClient = Guard.ArgumentNotNull(apiClient, nameof(apiClient));
			this.permissions = App.ResolveService<IPermissionsService>();
			DataSource = new MessagesDataSource(apiClient);
			MessageData = new MessageTransferObject();
			Transform = TransformMailboxMessage;
			SetMessagesNumbers();

			// Each Parametar must match a branch in OnShowProjections: "a" archived, "m" inbox,
			// "s" sent. Any other code loads nothing there.
			ProjectionItems = new List<MenuItem>() { new MenuItem(){ Name="archived", TitleKey= "foundation_archived",Parametar="a"},
				new MenuItem(){ Name="allmessages" , TitleKey= "foundation_all_messages", Parametar="m"},
				new MenuItem(){ Name="messagessent", TitleKey= "foundation_messages_sent",Parametar="s"}};

		}

		/// <summary>
		/// Reads the MailboxSummary from the session and takes its first "inbox" entry. For unread
		/// 3 and read 9 this gives Unread "3", Total "12(3)", and Archived from that entry's
		/// archived count. With no summary or no inbox entry, the values are "0", "0(0)" and "0".
		/// </summary>
		protected virtual void SetMessagesNumbers()
        {
			MailboxSummary inboxData = this.App.Session.GetData<MailboxSummary>();
			StatusCount inboxStateCount = inboxData?.Items?.Where(t => t.Direction == "inbox").FirstOrDefault();

			UnreadMessagesNumber = inboxStateCount?.UnreadMessagesCount.ToString() ?? "0";
			TotalMessagesNumber = ((inboxStateCount?.UnreadMessagesCount ?? 0) + (inboxStateCount?.ReadMessagesCount ?? 0)).ToString() + "(" + UnreadMessagesNumber + ")";
			ArchivedMessagesNumber = inboxStateCount?.ArchivedMessagesCount.ToString() ?? "0";

			// Reads the same session summary again, this time for the "outbox" entry. Its
			// TotalCount becomes the sent counter, or "0" when there is no such entry.
			MailboxSummary outputData = this.App.Session.GetData<MailboxSummary>();
			StatusCount outputStateCount = outputData?.Items?.Where(t => t.Direction == "outbox").FirstOrDefault();
			SentMessagesNumber = outputStateCount?.TotalCount.ToString() ?? "0";
		
		}


		/// <inheritdoc/>
		protected override void InitiateCommands()
		{
			// TappedOnListItem expects ItemTappedEventArgs. Any other argument becomes null before
			// it is passed on.
			TappedOnListItemCommand = this.CreateAsyncCommand(arg => TappedOnListItem(arg as ItemTappedEventArgs));
			OpenDialogCommandFromList = this.CreateCommand(OpenDialog);
			AnswerCommand = this.CreateDelegateCommand(AnswerMessageCommand);
			ComposeNewCommand = this.CreateDelegateCommand(async () => { await ComposeNewMessageCommand(); });
			ArchiveCommand = (Command<object>)this.CreateDelegateCommand<object>(Archive);
			MarkAsReadCommand = (Command<object>)this.CreateDelegateCommand<object>(MarkAsRead);
			ReplayCommand = (Command<object>)this.CreateDelegateCommand<object>(Replay);
			CancleMessageCommand = this.CreateDelegateCommand(CancelMessage);
			SendMessageCommand = this.CreateDelegateCommand(SendMessage);
			FilterCommand = (Command<object>)this.CreateDelegateCommand<object>(FilterMessagesAsync);
			AddAttachmentCommand = this.CreateCommand(AddAttachment);
			// The base class builds its own commands after these are in place.
			base.InitiateCommands();
		}


		/// <summary>
		/// Invoked when user presses Add Attachment button. Method will call API Picker to pick attachment from the Photo Library on your device.
		/// </summary>
		/// <param name="arg">Argument.</param>
		protected virtual async void AddAttachment(object arg)
        {
			// Storage permission is requested only when the check does not already report Granted.
			// Any outcome other than Granted ends the method quietly.
			if (await permissions.CheckPermissionsAsync(Permission.Storage) != PermissionStatus.Granted)
			{
				if (await permissions.RequestPermissionAsync(Permission.Storage) != PermissionStatus.Granted)
					return;
			}
			// PickPhotoAsync yields null when the user picks nothing, and the using block disposes
			// the picked file.
			using (var file = await CrossMedia.Current.PickPhotoAsync(new PickMediaOptions()))
            {

				if (file == null)
					return;

				using (Stream stream = file.GetStream())
				using (var br = new System.IO.BinaryReader(stream))
				{
					var data = br.ReadBytes((int)stream.Length);
					AttachmentPath = file.Path;
				}
			}
        }

		/// <summary>
		/// The request of the most recent list load. Every *Selected method replaces it, while
		/// FilterMessagesAsync edits it in place.
		/// </summary>
		protected MessagesDataOptions Options { get; set; }

		/// <summary>
		/// Filters the messages async.
		/// </summary>
		/// <returns>The async.</returns>
		/// <param name="parametar">Parametar.</param>
		protected virtual async Task<bool> FilterMessagesAsync(object parametar)
		{
			// A new request with only "received" status exists only when no list has been loaded
			// yet. Otherwise the filter keeps the previous request's direction, status and
			// archived settings.
			if (Options == null)
            {
				Options = new MessagesDataOptions();
				Options.Request.Statuses = new List<string> { "received" };
			}
			// Read and urgency are cleared first, so successive filters replace each other instead
			// of stacking.
			Options.Request.Readed = null;
			Options.Request.Urgent = null;
			// A null parameter becomes "all". "all", like any other unmatched value, leaves both
			// flags null and applies no read or urgency filter. For example, "unread" after
			// SentMessagesSelected requests unread, non-archived outbox messages.
			string filterBy = parametar?.ToString() ?? "all";
			if (filterBy == "urgent")
            {
				Options.Request.Urgent = true;
			}
			else if (filterBy == "unread")
			{
				Options.Request.Readed = false;
			}
			else if (filterBy == "read")
			{
				Options.Request.Readed = true;
			}

			return await ExecuteDataSourceAsync(Options);
		}

		/// <summary>
		/// The validator is resolved on each call. When the draft is invalid, ValidationData keeps
		/// the errors and nothing is posted.
		/// </summary>
		protected virtual async Task SendMessage()
        {
			INewMessageValidator messageValidation = this.App.ResolveService<INewMessageValidator>();
			ValidationData = messageValidation.Validate(MessageData);
			if(!ValidationData.IsValid)
            {
				return;
            }

			// The success message shows only when the server returned data.
			ResponseData<CommandResult, InitiatePreparedCommunicationCommand> res = await apiClient.PostAsync<CommandResult, InitiatePreparedCommunicationCommand>(
				new RequestData<InitiatePreparedCommunicationCommand>("v1/correspondence/communications/prepared", new InitiatePreparedCommunicationCommand() {
					Contact = new Contact()
					{
						Kind = "virtual-inbox",
						Details = MessageData.SelectedMessageType
					},
					CustomerNumber = "",
					Created = DateTime.Now,
					Status="pending",
					Message=new FormattedMessage()
					{
						Title=MessageData.Title,
						Body=new MessageBody()
						{
							Content= MessageData.Message
						}
					}
				})) ;
			// A null response and a response without data both show the error status. In either
			// case the code then navigates to the messages list.
			if (res != null && res.HasData())
            {
				await Device.DisplayMessageAsync("Status: " + App.Translation.Translate("foundation_message_sent"), App.Translation.Translate("foundationa_message_new"), App.Translation.Translate("foundation_ok"));
			} else
            {
				await Device.DisplayMessageAsync("Status: " + App.Translation.Translate("foundation_message_error"), App.Translation.Translate("foundationa_message_new"), App.Translation.Translate("foundation_ok"));
			}
			await this.NavigationService.NavigateToAsync<MessagesViewModel>();
        }

		protected virtual async Task CancelMessage()
        {
			await this.NavigationService.NavigateBackAsync();
         }

		/// <summary>
		/// Only the title is cleared; the body and selected type keep any earlier draft values.
		/// </summary>
		protected virtual async Task ComposeNewMessageCommand()
        {
			SetSubPageTitles("foundation_messages_new");
			this.MessageData.Title = "";
			await NavigationService.NavigateToAsync(this, "NewMessagePage");
		}


		/// <summary>
		/// MessageTitle comes from the last message opened in TappedOnListItem. A title "Invoice"
		/// becomes "RE: Invoice", and with none opened the result is "RE: ".
		/// </summary>
		protected virtual async Task AnswerMessageCommand()
        {
			SetSubPageTitles("foundation_messages_answer");
			this.MessageData.Title ="RE: "+MessageTitle;
			await NavigationService.NavigateToAsync(this, "NewMessagePage");
        }


		/// <summary>
		/// Wraps the archive call in the device loading indicator. A parameter that is not a string
		/// reaches ArchiveMessage as a null id.
		/// </summary>
		protected virtual async Task<bool> Archive(object parametar)
        {
			return await this.App.Device.SetLoadingAsync(() => ArchiveMessage(parametar as string));
		}

		/// <summary>
		/// Archives the message.
		/// </summary>
		/// <returns>The message.</returns>
		/// <param name="id">Identifier.</param>
		public virtual async Task<bool> ArchiveMessage(string id)
        {

			// The post's result is not inspected. The list is reloaded and true is returned
			// whatever the server answered.
			ResponseData<CommandResult, ArchiveMessagesCommand> result = await apiClient.PostAsync<CommandResult, ArchiveMessagesCommand>(
				new RequestData<ArchiveMessagesCommand>("v1/correspondence/me/messages/archive", new ArchiveMessagesCommand()
				{
					MessageIds = new List<string>() { id }
				}));
			// Clearing and reloading the inbox run on the main thread and are not awaited, so this
			// method returns before the list is refreshed.
			Xamarin.Forms.Device.BeginInvokeOnMainThread(async () =>
			{
				CollectionData.Clear();
				await AllMessagesSelected();
			});

			return true;
		}

		/// <summary>
		/// Gets the type of the message.
		/// </summary>
		/// <returns>The message type.</returns>
		public virtual async Task<bool> GetMessageType()
        {
			// Groups with blank names are dropped and the rest are shown by their translated
			// names. When the response has no data, MessageTypeItems keeps its previous value.
			var response = await apiClient.GetAsync<List<NotificationGroup>>("v1/correspondence/notification-groups", false);
			if (response.HasData())
            {
				var list = response.Data
					.Where(x => !string.IsNullOrWhiteSpace(x.GroupName))
					.Select(x => App.Translation.Translate(x.GroupName))
					.AsEnumerable();

				if (list != null && list.Any())
				{
					MessageTypeItems = new List<string>(list);
				}
				else
				{
					MessageTypeItems = new List<string>();
				}
			}
			// True only when at least one type is available for the new message picker.
			return MessageTypeItems != null && MessageTypeItems.Any();
		}

		/// <summary>
		/// Selecteds the messages.
		/// </summary>
		/// <returns>The messages selected.</returns>
		protected virtual async Task<bool> ArchivedMessagesSelected()
		{
			// Replaces the request with one that sets only the archived flag. The loaded total
			// then replaces the archived counter taken from the session summary.
			Options = new MessagesDataOptions();
			Options.Request.Archived = true;

			bool output = await ExecuteDataSourceAsync(Options);
			ArchivedMessagesNumber = this.TotalCountNumber;
			return output;
		}

		/// <summary>
		/// Built once, on the first call to OpenDialog, and reused for every later popup.
		/// </summary>
		protected List<MenuItem> popUpMenuItems;

		public virtual List<MenuItem> PopUpMenuItems
        {
			get
            {
				return popUpMenuItems;
            }
        }

		/// <summary>
		/// The parameter is not used. The reply title comes from MessageTitle, which the last
		/// opened details page set.
		/// </summary>
		protected virtual async Task<bool> Replay(object parametar)
        {
			SetSubPageTitles("foundation_messages_answer");
			this.MessageData.Title = "RE: " + MessageTitle;
			await NavigationService.NavigateToAsync(this, "NewMessagePage");
			return true;
		}
		/// <summary>
		/// Id of the item the popup was last opened for. The menu actions read this field when they
		/// run, so the menu built once still acts on the current item.
		/// </summary>
		protected string OpenDialogParam = string.Empty;

		public virtual void OpenDialog(object parametar)
        {
			OpenDialogParam = parametar?.ToString() ?? string.Empty;
			if (popUpMenuItems == null)
            {
				popUpMenuItems = new List<MenuItem>() { new MenuItem() { TitleKey= "foundation_archive", Action = async () => { await ArchiveMessage(OpenDialogParam); } },
				new MenuItem() { TitleKey= "foundation_mark_as_read", Action = async () => { await  SetStatusToRead(OpenDialogParam); } },
				new MenuItem() { TitleKey = "foundation_reply_to_message", Action = async () => { await Replay(OpenDialogParam); } } };

			}

			App.Device.DisplayMenu(PopUpMenuItems);
        }

		/// <summary>
		/// Maps the projection codes set in the constructor to loads. parametar must not be null,
		/// and an unknown code returns false without loading.
		/// </summary>
		public override async Task<bool> OnShowProjections(string parametar)
        {
			bool output = false;
			if (parametar.Equals("a"))
            {
				output = await this.ArchivedMessagesSelected();
			} else if(parametar.Equals("m"))
            {
				output = await this.AllMessagesSelected();
			} else if (parametar.Equals("s"))
            {
				output = await this.SentMessagesSelected();
			}
			return output;
		}

		/// <summary>
		/// Marks as read.
		/// </summary>
		/// <returns>The as read.</returns>
		/// <param name="parametar">Parametar.</param>
		protected virtual async Task<bool> MarkAsRead(object parametar)
        {
			// A null parameter becomes an empty id, which matches no local item, so the post still
			// goes out.
			return await SetStatusToRead(parametar?.ToString() ?? string.Empty);

		}

		/// <summary>
		/// Looks up the message in the loaded list. A message already marked read locally returns
		/// true without calling the API.
		/// </summary>
		protected virtual async Task<bool> SetStatusToRead(string param)
        {
			// SingleOrDefault throws if two list entries share the same MessageId, and returns
			// null when none matches, in which case the local status is not used.
			DataObject<MailboxMessage> msg = CollectionData.Where(t => t.Value.MessageId == param).SingleOrDefault();
			//check status
			if(msg != null && msg.Value.IsRead.HasValue && msg.Value.IsRead.Value)
            {
				return true;
            }
			ResponseData<CommandResult, MarkAsReadCommand> result = await apiClient.PostAsync<CommandResult, MarkAsReadCommand>(
				new RequestData<MarkAsReadCommand>("v1/correspondence/me/messages/{message-id}/mark-as-read", new MarkAsReadCommand
				{
					StatusCode = "read",
					StatusDescription = "This message status is being changed to read"
				})
				{
					// Fills the {message-id} placeholder in the route with the given id.
					RouteParams = new MailboxMessagesMarkAsReadUriParams()
					{
						MessageId = param
					}
				}
				);
			// The local item changes only when it was found and the server returned data. The
			// change notifications let bound cells update before the reload replaces them.
			if(msg != null && result.HasData())
            {
				msg.Value.IsRead = true;
				msg.RaisePropertyChanged("IsRead");
				msg.RaisePropertyChanged("ReadedFontAttributes");
			} 

			// As in ArchiveMessage, the inbox is cleared and reloaded on the main thread without
			// being awaited. True is returned regardless of the post's outcome.
			Xamarin.Forms.Device.BeginInvokeOnMainThread(async () =>
			{
				CollectionData.Clear();
				await AllMessagesSelected();
			});

			return true;
		}

		/// <summary>
		/// Loads received, unread, non-archived inbox messages and stores their total as the unread
		/// counter.
		/// </summary>
		protected virtual async Task<bool> UnreadedMessagesSelected()
        {
			Options = new MessagesDataOptions();
			Options.Request.Statuses = new List<string> { "received" };
			Options.Request.Direction = new List<string> { "inbox" } ;
			Options.Request.Readed = false;
			Options.Request.Archived = false;
			
			bool output = await ExecuteDataSourceAsync(Options);
			UnreadMessagesNumber = this.TotalCountNumber;
			return output;
		}


		/// <summary>
		/// Selecteds the messages.
		/// </summary>
		/// <returns>The messages selected.</returns>
		protected virtual async Task<bool> SentMessagesSelected()
        {
			// Loads non-archived outbox messages with no status filter, and stores their total as
			// the sent counter.
			Options = new MessagesDataOptions();
			Options.Request.Direction = (new List<string> { "outbox" });
			Options.Request.Archived = false;

			bool output = await ExecuteDataSourceAsync(Options);
			SentMessagesNumber = this.TotalCountNumber;
			return output;
		}

		/// <summary>
		/// Selecteds the messages.
		/// </summary>
		/// <returns>The messages selected.</returns>
		protected virtual async Task<bool> AllMessagesSelected()
		{
			// Loads non-archived inbox messages with status received or read. It sets
			// TotalMessagesNumber to the plain total, without the "(unread)" suffix
			// SetMessagesNumbers adds.
			Options = new MessagesDataOptions();
			Options.Request.Statuses = new List<string> { "received", "read" };
			Options.Request.Direction = (new List<string> { "inbox" });
			Options.Request.Archived = false;

			bool output = await ExecuteDataSourceAsync(Options);
			TotalMessagesNumber = this.TotalCountNumber;
			return output;
		}

		/// <summary>
		/// Builds the details HTML: a style block with an embedded font, then the message body,
		/// which is skipped when missing. Every "cid:logobank" reference is replaced by a PNG data
		/// URI of the first attachment's bytes. Without attachments the data URI is empty.
		/// </summary>
		protected virtual async Task TappedOnListItem(ItemTappedEventArgs arg)
		{

			MailboxMessage item = (arg.Item as DataObject<MailboxMessage>).Value;
			string htmlString = "";
			htmlString += @"<style type=""text/css"">@font-face {font-family: Antenna;src: url('_DEM_SyvafenAntena.ttf')}body {font-family: Antenna;font-size: medium;text-align: justify;}</style>";
			htmlString += item.Message?.Body?.Content;
			htmlString = htmlString.Replace("cid:logobank", "data:image/png;base64,"+Convert.ToBase64String(item.Message?.Attachments?.FirstOrDefault()?.Content ?? new byte[] { }));
			
			MessageHtml = new HtmlWebViewSource { Html = htmlString};
			
			// item.Message must be non-null here. The title is stored before navigation so that a
			// later answer or reply can prefix it with "RE: ".
			SetSubPageTitles("foundation_message_details", item.Message.Title);
			MessageTitle = item.Message.Title;
			await NavigationService.NavigateToAsync(this, "MessageDetailsPage");
		}

		/// <inheritdoc/>
		public override async Task<bool> StartAsync()
        {
			// Loads the inbox before the message types. Both results are ignored and start always
			// reports success.
			await this.AllMessagesSelected();
			await this.GetMessageType();
			return true;
		}


		/// <inheritdoc/>
		public override Task CancelAsync()
		{
			// Has nothing to cancel and completes at once.
			return Task.FromResult(true);
		}

		/// <summary>
		/// Assigned to Transform in the constructor. A missing urgency becomes false, and the
		/// "Urgent" cell value is "!" or empty. A missing read state becomes false with normal
		/// font; read messages get normal font and unread ones bold.
		/// </summary>
		public virtual DataObject<MailboxMessage> TransformMailboxMessage(DataObject<MailboxMessage> data)
        {
			if (!data.Value.IsUrgent.HasValue)
			{
				data.Value.IsUrgent = false;
			}
			data["Urgent"] = data.Value.IsUrgent.Value ? "!" : string.Empty;

			if (!data.Value.IsRead.HasValue)
			{
				data.Value.IsRead = false;
				data["ReadedFontAttributes"] = FontAttributes.None;
			} else
            {
				data["ReadedFontAttributes"]= data.Value.IsRead.Value ? FontAttributes.None : FontAttributes.Bold;
			}
			return data;
		}

		protected readonly IApiClient apiClient;
		protected readonly IPermissionsService permissions;
		protected string _totalMessagesNumber;
		protected string _unreadMessagesNumber;
		protected string _sentMessagesNumber;
		protected string _archivedMessagesNumber;
		protected string _searchText;
		protected string _attachmentPath;
		protected string _messageTitle;
		protected string _selectedMessageType;
		protected List<string> _messageTypeItems;
		protected HtmlWebViewSource _messageHtml;
		protected int _selectedTabPosition = 1;
		protected string _newMessageText;
		protected MessageTransferObject messageData;
		public List<string> CaroselItems = new List<string>() {"test1", "test2","test3"
		};
	}
}
