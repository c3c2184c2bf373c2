/*
 * Shows an account's statements and lets the user save one as a PDF. The view model takes the
 * account from navigation parameters in InitializeAsync, then StartAsync (reused by RefreshAsync)
 * loads statements through the transaction service and attaches the download command to every
 * item. Downloading first makes sure storage permission is granted, then fetches the document
 * bytes behind a loading indicator and opens them under a generated file name. InitializeAsync
 * must run before StartAsync, because the statement query reads the account it sets.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Plugin.Permissions.Abstractions;
using BelneTo.DEM.Components.Controls;
using BelneTo.DEM.Components.Templates;
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Pages;
using BelneTo.DEM.Core.ViewModels;
using BelneTo.DEM.AccountData.Usecases.AccountDetails;
using BelneTo.Rest.AccountDataAPI.DataContracts.Models;
using BelneTo.DEM.Core.Models;

namespace BelneTo.DEM.AccountData.Usecases.Statements
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StatementsPage : UsecaseContentPage
    {
        public StatementsPage()
        {
            InitializeComponent();
        }
    }

    public class StatementsViewModel : PageViewModel, IRefreshable
    {
        #region Constants & Fields

        protected AccountDetailsNavigationParams navigationParams;

        protected readonly ITransactionService transactionService;
        protected readonly IApiClient apiClient;
        protected readonly IPermissionsService permissions;
        #endregion

        #region Constructors
        /// <summary>
        /// Only apiClient is checked for null; the transaction and permission services are resolved
        /// from the app rather than passed in.
        /// </summary>
        public StatementsViewModel(IApiClient apiClient) : base()
        {
            PageTitle = App.Translation["accountdata_statements"];

            this.transactionService = App.ResolveService<ITransactionService>();
            this.apiClient = Guard.ArgumentNotNull(apiClient, nameof(apiClient));
            permissions = App.ResolveService<IPermissionsService>();
        }
        #endregion

        #region Properties
        public DataObject<Account> Account
        {
            get { return GetValue<DataObject<Account>>("Account"); }
            set { SetValue<DataObject<Account>>(value, "Account"); }
        }

        public DataListObject<Statement> Statements
        {
            get { return GetValue<DataListObject<Statement>>("Statements"); }
            set { SetValue<DataListObject<Statement>>(value, "Statements"); }
        }

        public bool HasStatements
        {
            get { return GetValue<bool>("HasStatements"); }
            set { SetValue<bool>(value, "HasStatements"); }
        }

        public Command DownloadStatementAsPdfCommand { get; protected set; }
        #endregion

        #region Methods
        protected override void InitiateCommands()
        {
            base.InitiateCommands();
            // The explicit cast throws if the factory returns anything other than a
            // Command<object>.
            DownloadStatementAsPdfCommand = (Command<object>)this.CreateDelegateCommand<object>(this.DownloadStatementAsPdf);
        }

        public override Task<bool> InitializeAsync(NavigationParameters navigationParameters = null)
        {
            navigationParams = AccountDetailsNavigationParams.GetNavigationParameters(navigationParameters, App.Session);

            Account = navigationParams?.Data as DataObject<Account>;
            PageSubtitle = Account?.Value.AccountNumber;
            // Returns false when the navigation data is missing or is not a DataObject<Account>,
            // since the as cast then yields null.
            return Task.FromResult(Account != null);
        }

        public override async Task<bool> StartAsync()
        {
            HasStatements = await ExecuteDataFuncAsync(() => GetStatementsData());
            return HasStatements;
        }

        protected virtual async Task<bool> GetStatementsData()
        {
            // Statements is replaced with an empty collection before the request, so a refresh
            // drops old rows, and if the callback never runs the list stays empty rather than
            // stale.
            this.Statements = new DataListObject<Statement>()
            {
                CollectionData = new RangedObservableCollection<DataObject<Statement>>()
            };

            await this.transactionService.GetStatementsDataAsync(Account?.Value.AccountNumber, (statements) =>
            {
                foreach (DataObject<Statement> statement in statements)
                {
                    // Each item stores the command under the property's name, so every statement
                    // carries its own reference to the download action.
                    statement[nameof(DownloadStatementAsPdfCommand)] = this.DownloadStatementAsPdfCommand;
                }

                this.Statements.CollectionData = statements;
            });


            // A null collection from the callback counts as no statements, so HasStatements
            // becomes false.
            return this.Statements.CollectionData?.Any() ?? false;
        }

        protected virtual async Task<bool> DownloadStatementAsPdf(object parametar)
        {
            // Permission is requested only when the check does not report Granted; a second
            // refusal returns false with no message to the user.
            PermissionStatus permissionStatus = await permissions.CheckPermissionsAsync(Permission.Storage);
            if (permissionStatus != PermissionStatus.Granted)
            {
                permissionStatus = await permissions.RequestPermissionAsync(Permission.Storage);
                if (permissionStatus != PermissionStatus.Granted)
                {
                    return false;
                }
            }

            // A parameter that is not a DataObject<Statement> becomes null here, and the inner
            // method then returns false.
            return await App.Device.SetLoadingAsync(() => DownloadStatementAsPdfInner(parametar as DataObject<Statement>), "Exporting");
        }

        protected virtual async Task<bool> DownloadStatementAsPdfInner(DataObject<Statement> statement)
        {
            if (statement == null || statement.HasValue() == false)
            {
                return false;
            }

            var doument = await this.transactionService.GetStatementDocumentAsync(statement.Value.Document);
            if (doument == null)
            {
                await App.Device.DisplayMessageAsync(App.Translation.Translate("accountdata_invalid_statment_document"), App.Translation.Translate("core_alert"));
                return false;
            }

            // For user 7, account 123 and statement 45, the name is "DEM-7-123-Statement-45.pdf".
            return await this.OpenByteContentAsync(doument, "DEM-" + App.Session.UserId + "-" + statement.Value.AccountNumber + "-Statement-" + statement.Value.StatementId + ".pdf");
        }


        public virtual async Task<bool> RefreshAsync()
        {
            // A refresh repeats the full load, including resetting Statements and HasStatements.
            return await this.StartAsync();
        }
        #endregion
    }
}
