/*
 * Base view model that keeps bindable property values in a dictionary keyed by name and shows
 * inline error or warning messages. It builds Xamarin.Forms commands that wrap async work with a
 * busy flag, a loading overlay and exception handling. The constructor takes the device and
 * navigation services from the current application, then calls the virtual InitiateCommands and
 * AddValidations. Properties written through SetValue all live in one dictionary, which
 * SerializeViewModelAsync and DeserializeViewModelAsync save and restore under a reserved key.
 * Page validation runs over the objects registered with AddValidation, filtered by page number.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace BelneTo.DEM.Core.ViewModels
{
    /// <summary>
    /// Base class for all usecase viewmodels. Do not directly subclass it but either SinglePageViewModel or MultiPageViewModel for pages.
    /// </summary>
    /// <remarks>
    /// This class extends the MVVM framework of Xamarin Forms with the concept of <see cref="Commands"/>
    /// </remarks>
    public abstract class ViewModel : ObservableObject, IDisposable
    {
        protected readonly INavigationService NavigationService;
        protected readonly IDeviceService Device;
        protected readonly IApplicationProvider applicationProvider;
        protected abstract void UnhookView();

        protected IApplication Current
        {
            get
            {
                return this.applicationProvider.Current;
            }
        }

        /// <summary>
        /// Takes the application provider from the running DEMApplication, so that application must
        /// exist before a view model is built with this constructor.
        /// </summary>
        public ViewModel() : this(DEMApplication.Current.ResolveService<IApplicationProvider>())
        {
        }

        /// <summary>
        /// Backing store for every property that uses GetValue and SetValue, keyed by member name.
        /// These field initializers run before the constructor body, so an AddValidations override
        /// can already use both collections.
        /// </summary>
        protected Dictionary<string, object> properties = new Dictionary<string, object>();
        protected List<Validations.ValidatableObjectBase> ValidatableObjects = new List<Validations.ValidatableObjectBase>();
        public ViewModel(IApplicationProvider applicationProvider)
        {
            this.applicationProvider = applicationProvider;
            Device = Guard.ArgumentNotNull(this.Current.Device, nameof(this.Device));
            NavigationService = Guard.ArgumentNotNull(this.Current.Navigation, nameof(NavigationService));
            // Both calls are virtual and made from this constructor, so an override runs before
            // the derived class's constructor body and cannot rely on state that body sets.
            InitiateCommands();
            AddValidations();
        }

        protected virtual void InitiateCommands()
        {
            this.OpenDeviceUriCommand = this.CreateCommand<Uri>(OpenDeviceUri);
            this.OpenDeviceUriStringCommand = this.CreateCommand<string>(OpenDeviceUriString);
            this.StartViewModelCommand = this.CreateDelegateCommand<string>(this.StartViewModelCommandImplementationAsync);
            RefereshConnectionCommand = CreateDelegateCommand<object>(RefereshConnection);
            // The can-execute predicate always returns false, so a control bound to
            // DisabledCommand stays disabled.
            DisabledCommand = new Command(() => { }, () => false);
        }

        public virtual Task<bool> InitializeAsync(NavigationParameters navigationParameters = null)
        {
            return Task.FromResult(true);
        }

        public IApplication App
        {
            get
            {
                return this.Current;
            }
        }
        public bool IsVisibleErrorMessage
        {
            get => GetValue<bool>();
            protected set => SetValue(value);
        }
        public bool ShowRefreshLinkInMessage
        {
            get => GetValue<bool>();
            protected set => SetValue(value);
        }

        public string ErrorMessage
        {
            get => GetValue<string>();
            protected set => SetValue(value);
        }

        public bool IsVisibleWarningMessage
        {
            get => GetValue<bool>();
            protected set => SetValue(value);
        }

        public string WarningMessage
        {
            get => GetValue<string>();
            protected set => SetValue(value);
        }

        public void CloseInlineMassage()
        {
            this.IsVisibleWarningMessage = this.IsVisibleErrorMessage = false;
        }
        /// <summary>
        /// Both banners are hidden first, so at most one is visible afterwards, and a null message
        /// or blank text leaves both hidden. The message's Action becomes RefreshInMessageCommand,
        /// and the refresh link shows only when that action is set. The Error type fills the error
        /// banner, and every other type is shown as a warning.
        /// </summary>
        public void ShowInlineMassage(Models.Message message)
        {
            this.IsVisibleWarningMessage = this.IsVisibleErrorMessage = false;
            if (message == null || string.IsNullOrWhiteSpace(message.Text))
            {
            }
            else
            {
                
                RefreshInMessageCommand = message.Action;
                ShowRefreshLinkInMessage = RefreshInMessageCommand != null;
                if (message.MessageType == MessageType.Error)
                {
                    ErrorMessage = message.Text;
                    IsVisibleErrorMessage = true;
                }
                else
                {
                    IsVisibleWarningMessage = true;
                    WarningMessage = message.Text;
                }
            }


        }


        /// <summary>
        /// Clears any inline message, then runs RefereshConnectionAsync under the device's loading
        /// indicator.
        /// </summary>
        protected virtual async Task RefereshConnection(object arg)
        {
            CloseInlineMassage();
            await Device.SetLoadingAsync(RefereshConnectionAsync);
        }
        protected virtual async Task<bool> RefereshConnectionAsync()
        {
            // After asking the connection to refresh, waits 1.5 seconds and then judges the result
            // by App.Connection.IsConnected, through CheckConnection(null).
            await App.Connection.RefreshAsync();
            await Task.Delay(1500);
            return CheckConnection(null);
            
        }

        /// <summary>
        /// An explicit argument decides first: true closes the message and returns true, and false
        /// shows the connection error and returns false. With null, the error appears only when
        /// App.Connection.IsConnected is known to be false, and an unknown state counts as
        /// connected. For example, CheckConnection(null) with IsConnected null closes messages and
        /// returns true.
        /// </summary>
        protected virtual bool CheckConnection(bool? isConnected)
        {
            if (isConnected.HasValue && isConnected.Value)
            {
                CloseInlineMassage();
                return true ;
            }
            else if ((isConnected.HasValue && isConnected.Value == false) || (App.Connection.IsConnected.HasValue && App.Connection.IsConnected.Value == false))
            {
                // The error carries RefereshConnectionCommand as its action, so the banner's
                // refresh link retries the connection.
                this.ShowInlineMassage(new Models.Message(MessageType.Error, "foundation_connection_error") {Action = RefereshConnectionCommand });
                return false;
            }
            CloseInlineMassage();
            return true;
        }

        
        

        /// <summary>
        /// The key defaults to the calling property's name through CallerMemberName. The first
        /// write for a name always stores the value and raises PropertyChanged, even when the value
        /// equals default(T). Later writes raise it only when EqualityComparer&lt;T&gt;.Default
        /// finds a difference.
        /// </summary>
        protected void SetValue<T>(T value, [System.Runtime.CompilerServices.CallerMemberName] string name = "")
        {
            if (!properties.ContainsKey(name))
            {
                properties.Add(name, value);
                OnPropertyChanged(name);
            }
            else
            {
                T currentValue = GetValue<T>(name);
                if (!EqualityComparer<T>.Default.Equals(currentValue, value))
                {
                    properties[name] = value;
                    OnPropertyChanged(name);
                }
            }
        }

        /// <summary>
        /// Returns default(T) for a name that was never written. A stored value is cast directly to
        /// T, so it must already be that type; for example, a boxed int read as long throws
        /// InvalidCastException.
        /// </summary>
        protected T GetValue<T>([System.Runtime.CompilerServices.CallerMemberName] string name = "")
        {
            if (properties.ContainsKey(name))
            {
                return (T) properties[name];
            }

            return default(T);
        }

        public string Campaignid { get; set; }

        public async Task<Dictionary<string, object>> SerializeViewModelAsync()
        {
            Dictionary<string, object> viewModelData = new Dictionary<string, object>();
            // Subclass data is collected first, so the reserved-key check below can reject a
            // subclass that wrote $propertyData.
            await SerializeCustomDataAsync(viewModelData);// Delegate custom data serialization to child viewmodel so framework can add properties also
            if (viewModelData.ContainsKey("$propertyData"))
            {
                throw new CoreException("Key $propertyData is used by the framework to store viewmodel properties, you cannot use it for your custom serialization!");
            }

            // All dictionary-backed properties are stored together as one serialized value under
            // the reserved key.
            viewModelData.Add("$propertyData", properties.SerializeObject());
            return viewModelData;
        }

        protected virtual Task<bool> SerializeCustomDataAsync(Dictionary<string, object> viewModelData)
        {
            return Task.FromResult(true);
        }

        public async Task<bool> DeserializeViewModelAsync(Dictionary<string, object> serializedData)
        {
            // Replaces the whole property dictionary without raising PropertyChanged. The
            // dictionary indexer throws KeyNotFoundException if the reserved key is missing.
            properties = serializedData["$propertyData"].ToString().DeserializeObject<Dictionary<string, object>>();
            // The reserved key is removed from the caller's dictionary, so the subclass receives
            // only its own entries.
            serializedData.Remove("$propertyData");
            return await DeserializeCustomDataAsync(serializedData);
        }

        protected virtual Task<bool> DeserializeCustomDataAsync(Dictionary<string, object> viewModelData)
        {
            return Task.FromResult(true);
        }

        protected virtual void AddValidations()
        {

        }
        /// <summary>
        /// Each call adds the rule to the object's Validations, so a rule added twice is kept
        /// twice, while the object itself is registered only once.
        /// </summary>
        protected void AddValidation(Validations.ValidatableObjectBase validatableObject, Validations.IValidationRule validationRule)
        {
            
            validatableObject.Validations.Add(validationRule);
            if (!ValidatableObjects.Contains(validatableObject))
            {
                ValidatableObjects.Add(validatableObject);
            }
            
        }
        /// <summary>
        /// Validates every registered object whose PageNumber matches, without stopping at the
        /// first failure. Returns false if any of them fails, and true when none fail or none
        /// match.
        /// </summary>
        protected bool Validate(int PageNumber)
        {
            bool isValid = true;
            foreach (Validations.ValidatableObjectBase validatableObject in ValidatableObjects)
            {
                if (validatableObject.PageNumber == PageNumber)
                {
                    if (!validatableObject.Validate())
                        isValid = false;
                }
            }
            return isValid;
        }


        public bool IsBusy
        {
            get
            {
                return GetValue<bool>();
            }
            set
            {
                SetValue(value);
            }
        }

        public virtual Command CreateAsyncCommand(Func<object, Task> execute)
        {
            return new AsyncCommand(execute);
        }

        /// <summary>
        /// With busy handling, CanExecute requires IsBusy to be false in addition to the caller's
        /// predicate.
        /// </summary>
        public virtual Command<T> CreateDelegateCommand<T>(Func<T, Task> execute, Func<T, bool>  canExecute = null,  CommandContext context = null)
        {
            // A null context is replaced by a default CommandContext, and its HandleBusyIndicator
            // chooses the branch.
            if (context == null) context = new CommandContext();
            if (context.HandleBusyIndicator)
            {
                // A null canExecute counts as true. The wrapped delegate sets IsBusy while it runs
                // and drops invocations made while the view model is busy.
                return new Command<T>(RunTask(execute, context.ExceptionHandler, context.LoadingText),
                    (x) => (canExecute?.Invoke(x) ?? true) && !IsBusy);
            }
            else
            {
                // Without busy handling, IsBusy is never checked before running, so invocations
                // can overlap.
                return new Command<T>(RunTask(execute, context.ExceptionHandler, context.LoadingText, false),
                    (x) =>  (canExecute?.Invoke(x) ?? true)  );
            }
        }

        

        public virtual Command CreateDelegateCommand(Func<Task> execute, CommandContext context = null)
        {
            if (context == null) context = new CommandContext();
            if (context.HandleBusyIndicator)
            {
                return new Command(RunTask(execute, context.ExceptionHandler, context.LoadingText), () => !IsBusy);
            }
            else
            {
                return new Command(RunTask(execute, context.ExceptionHandler, context.LoadingText, false));
            }
        }





        /// <summary>
        /// All three CreateCommand overloads ignore the context and wrap the action in a plain
        /// Command, with no busy or exception handling.
        /// </summary>
        public virtual Command CreateCommand(Action execute, CommandContext context = null)
        {
            return new Command(execute);
        }


        public virtual  Command CreateCommand(Action<object> execute, CommandContext context = null)
        {
            return new Command(execute);
        }
        public virtual Command<T> CreateCommand<T>(Action<T> execute, CommandContext context = null)
        {
            return new Command<T>(execute);
        }

        public virtual void RaiseCanExecuteChanged(Command command)
        {
            command?.ChangeCanExecute();
        }


        /// <summary>
        /// Returns an async void delegate suitable for Command. A cancelled token does nothing, and
        /// with busy handling so does a call made while IsBusy is true. The loading overlay is
        /// started without awaiting and waits on tcs, so it stays up until the finally block
        /// completes tcs after execute and any error handling finish.
        /// </summary>
        protected internal Action<T> RunTask<T>(Func<T, Task> execute, Func<Exception,Task> ExceptionHandler,
            string loadingText = null, bool handleBusyIndicator = true, System.Threading.CancellationTokenSource token = null)
        {
            return async (param) =>
            {
                if (token?.IsCancellationRequested ?? false) return;
                if (handleBusyIndicator && IsBusy) { return; }
                if (handleBusyIndicator) { IsBusy = true; }
                TaskCompletionSource<bool> tcs = new TaskCompletionSource<bool>();
                if (loadingText != null)
                {
                    _ = Device.SetLoadingAsync(() => tcs.Task, loadingText);
                }

                try
                {
                    try
                    {
                        await execute.Invoke(param);
                        IsBusy = false;
                    }
                    catch (Exception ex)
                    {
                        
                        // An exception from execute goes to the given handler or, when none is
                        // given, to the device handler, and it is not rethrown. An exception
                        // thrown by the handler itself leaves the delegate after the finally block
                        // has run.
                        if (ExceptionHandler != null)
                        {
                            await ExceptionHandler.Invoke(ex);
                        }
                        else
                        {
                            await HandleExceptionAsync(ex);
                        }
                    }
                }
                finally
                {
                    // Runs on every path, so IsBusy is cleared and the overlay released even when
                    // a handler throws.
                    if (handleBusyIndicator) { IsBusy = false; }
                    tcs.SetResult(true);
                }
            };

        }

        /// <summary>
        /// Same flow as the generic RunTask, for work without a parameter.
        /// </summary>
        protected internal Action RunTask(Func<Task> execute,  Func<Exception, Task> ErrorHandler, string loadingText = null, bool handleBusyIndicator = true, System.Threading.CancellationTokenSource token = null)
        {
            return async () =>
            {
                if (token?.IsCancellationRequested ?? false) return;
                if (handleBusyIndicator && IsBusy) return;
                if (handleBusyIndicator) { IsBusy = true; }
                TaskCompletionSource<bool> tcs = new TaskCompletionSource<bool>();
                if (loadingText != null)
                {
                    _ = Device.SetLoadingAsync(() => tcs.Task, loadingText);
                }
                try
                {
                    try
                    {
                        await execute.Invoke();
                    }
                    catch (Exception ex)
                    {
                        if (ErrorHandler != null)
                        {
                            await ErrorHandler.Invoke(ex);
                        }
                        else
                        {
                            await HandleExceptionAsync(ex);
                        }
                    }
                }
                finally
                {
                    if (handleBusyIndicator) { IsBusy = false; }
                    tcs.SetResult(true);
                }
            };

        }


        protected async Task HandleExceptionAsync(Exception ex)
        {
            await this.Device.HandleExceptionAsync(ex);
        }




        public Command<string> StartViewModelCommand { get; protected set; }
        public Command<Uri> OpenDeviceUriCommand { get; protected set; }
        public Command<string> OpenDeviceUriStringCommand { get; protected set; }

        public Command DisabledCommand { get; protected set; }

        public Command RefreshInMessageCommand
        {
            get => GetValue<Command>();
            protected set => SetValue(value);
        }
        public Command RefereshConnectionCommand { get; protected set; }

        protected virtual void OpenDeviceUriString(string uri)
        {
            // A string that is not a valid absolute URI is not opened.
            if (Uri.TryCreate(uri, UriKind.Absolute, out Uri parsed))
                OpenDeviceUri(parsed);
        }

        protected virtual void OpenDeviceUri(Uri uri)
        {
            Device?.OpenDeviceUri(uri);
        }

        /// <summary>
        /// A string that NavigationUriParser recognizes as a navigation URI is parsed and navigated
        /// to. Any other string is passed to NavigateToAsync unchanged.
        /// </summary>
        protected virtual async Task StartViewModelCommandImplementationAsync(string viewModel)
        {
            if (Services.NavigationUriParser.IsUri(viewModel))
            {
                await NavigationService.NavigateToAsync(Services.NavigationUriParser.Parse(viewModel));
            }
            else
            {
                await NavigationService.NavigateToAsync(viewModel);
            }
        }

        #region Lifecycle


        public virtual Task<bool> SuspendAsync()
        {
            return Task.FromResult(true);
        }

        public virtual Task<bool> ResumeAsync()
        {
            return Task.FromResult(true);
        }

        


        /// <summary>
        /// Derived classes should override this method if they need to perform initialization AFTER
        /// their page has been loaded.
        /// </summary>
        public virtual Task<bool> StartAsync()
        {
            return Task.FromResult(true);
        }

        #endregion


        /// <summary>
        /// The base object is disposed first, then UnhookView lets the derived class release its
        /// view.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            UnhookView();
        }








        /// <summary>
        /// Implement this method to do custom BINDING loads after the view has been loaded
        /// to prevent any issues with bindings occurring before the page is loaded.
        /// This doesn't apply to navigation parameter loads - only Property Bindings as those are 
        /// the ones that can break if done before rendering.
        /// </summary>
        public virtual void OnViewAppearing()
        {

        }


        /// <summary>
        /// Called when the View is closed.
        /// </summary>
        public virtual void OnViewDisappearing()
        {          
            
        }
    }


}
