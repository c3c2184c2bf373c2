using System;
using BelneTo.DEM.AccountData;
using BelneTo.DEM.AccountData.Themes;
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Module;
using BelneTo.DEM.Foundation;
using BelneTo.DEM.Payment;
using BelneTo.DEM.Payment.Themes;
using Xamarin.Forms;

namespace BelneTo.DEM.App
{
    /// <summary>
    /// The application a phone head hands to Xamarin.Forms: the parts' modules and the settings
    /// of settings.json.
    /// </summary>
    public class App : DEMApplication
    {
        public App(IPlatformInitializer initializer = null) : base(initializer)
        {
            this.ApplicationName = "BelneTo";
            this.ApplicationId = "BelneTo.DEM";
            this.ApplicationGuid = new Guid("5b3c2f0e-4d1a-4c8e-9f6b-2a7d9e1c0b84");
        }

        protected override void ConfigureModuleCatalog(IModuleCatalog moduleCatalog)
        {
            moduleCatalog.AddModule(new ApplicationModuleInfo(1, typeof(FoundationModule)))
                .AddModule(new ApplicationModuleInfo(2, typeof(AccountsDataModule)))
                .AddModule(new ApplicationModuleInfo(3, typeof(PaymentModule)));
        }

        protected override void RegisterTypes(ITypeCatalog typeCatalog)
        {
            typeCatalog.Add(new AppServiceInfoBuilder<SettingsConfigurationProvider, IInitialConfigurationProvider>()
                .RegisterAsSingle().RegisterWithPriority(20).RegisterByName(null).Build());
        }

        /// <summary>
        /// The item and control templates of the account-data and payment pages, which the theme
        /// of the foundation part can't hold: they belong to the parts that use them.
        /// </summary>
        public override void ThemeLoading(ResourceDictionary resources)
        {
            base.ThemeLoading(resources);
            resources.MergedDictionaries.Add(new AccountDataTemplates());
            resources.MergedDictionaries.Add(new PaymentDataTemplates());
        }
    }
}
