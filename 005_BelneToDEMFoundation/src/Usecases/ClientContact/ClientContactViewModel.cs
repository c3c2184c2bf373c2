/*
 * Shows the bank's contact details. StartAsync loads them through the injected contact service and
 * publishes them to the page. Tapping a list item asks the service to open that item as a contact.
 */
using System.Threading.Tasks;
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;
using BelneTo.DEM.Core.ViewModels;
using BelneTo.Rest.DialogAPI.DataContracts.Models;
using Xamarin.Forms;

namespace BelneTo.DEM.Foundation.Usecases.ClientContact
{
    public class ClientContactViewModel : PageViewModel
    {
        protected override string PageTitleKey
        {
            get { return "foundation_contact"; }
        }

        protected readonly IClientContactService service;
        
        public ClientContactViewModel(IClientContactService service)
        {
            this.service = service;
            PageSubtitle = App.Config.FactoryConfig_Bank_Name;
        }

        public Command TappedOnClientContactItemCommand { get; protected set; }


        protected override void InitiateCommands()
        {
            base.InitiateCommands();

            // The command argument is cast with as, so anything other than ItemTappedEventArgs
            // arrives as null.
            TappedOnClientContactItemCommand =
                CreateAsyncCommand(arg => TappedOnClientContactItem(arg as ItemTappedEventArgs));
        }

        public virtual async Task TappedOnClientContactItem(ItemTappedEventArgs arg)
        {
            // A null argument, or an item that is not a Parametar, passes null to OpenContact; its
            // synchronous result is wrapped in a finished task and discarded.
            await Task.FromResult(service.OpenContact(arg?.Item as Parametar, false));
        }

        /// <summary>
        /// Nothing is read from the navigation parameters; loading happens in StartAsync.
        /// </summary>
        public override Task<bool> InitializeAsync(NavigationParameters navigationParameters = null)
        {
            return Task.FromResult(true);
        }

        public DataObject<Contact> ContactData
        {
            get => GetValue<DataObject<Contact>>();
            set => SetValue(value);
        }

        public bool HasContactData
        {
            get => GetValue<bool>();
            set => SetValue(value);
        }

        public override async Task<bool> StartAsync()
        {
            // ExecuteDataFuncAsync reports whether the load succeeded, and only then is
            // service.Data assigned to ContactData; a failed load leaves the previous value in
            // place and returns false.
            HasContactData = await ExecuteDataFuncAsync(() => service.GetDataAsync());

            if (HasContactData)
            {
                ContactData = service.Data;
            }

            return HasContactData;
        }
    }
}
