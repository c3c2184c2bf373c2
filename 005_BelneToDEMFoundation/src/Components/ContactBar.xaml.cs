using BelneTo.DEM.Components.Controls;
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;
using System.Net.Http;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Foundation.Components
{
    /// <summary>
    /// This class provides the possibility to display a component on the screen that allows you to call, write or send an e-mail.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ContactBar : Grid
    {
        /// <summary>
        /// Stays null when no contact service is registered; BuildView then hides the bar instead
        /// of failing.
        /// </summary>
        protected readonly IClientContactService service;

        public ContactBar()
            : this(DEMApplication.Current.ResolveService<IClientContactService>())
        {

        }

        public ContactBar(IClientContactService service)
        {
            this.service = service;
            this.InitializeComponent();
            this.BuildView();
        }

        protected virtual void BuildView()
        {
            // The bar is shown only when a service exists and its BuildView returns true.
            IsVisible =  service?.BuildView(this, new Command(OpenContact)) ?? false;
            if (IsVisible)
            {
                BackgroundColor = Color.Transparent;
            }
        }

        public virtual void OpenContact(object parametar)
        {
            // A parameter that is not a Parametar reaches the service as null.
            service.OpenContact(parametar as Parametar, true);
        }
    }
}
