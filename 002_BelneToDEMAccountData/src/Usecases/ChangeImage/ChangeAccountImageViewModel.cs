/*
 * View model for the account image change page: it sets a translated title and passes command
 * setup, initialization and start unchanged to PageViewModel.
 */
using BelneTo.DEM.Core.Models;
using BelneTo.DEM.Core.ViewModels;
using System.Threading.Tasks;
using Xamarin.Forms;


namespace BelneTo.DEM.AccountData.Usecases.ChangeImage
{
    /// <summary>
    /// Page view model
    /// </summary>
    public class ChangeAccountImageViewModel : PageViewModel
    {
        /// <summary>
        /// Glavni podaci o korisniku
        /// </summary>
        public DataObject<BelneTo.Rest.AccountDataAPI.DataContracts.Models.Account> Data { get; set; }
        public ChangeAccountImageViewModel()
        {
            // The title comes from the app's translation table by key, once, when the view model
            // is created.
            PageTitle = App.Translation["accountdata_change_image"];
        }
        protected override void InitiateCommands()
        {
            base.InitiateCommands();

        }
        public override Task<bool> InitializeAsync(Core.NavigationParameters navigationParameters = null)
        {
            // Navigation parameters, which may be null, are forwarded as they are.
            return base.InitializeAsync(navigationParameters);
        }
        public override Task<bool> StartAsync()
        {
            return base.StartAsync();
        }
    }
}
