/*
 * Builds one ControlTemplate per product kind, stores it in this view's Resources under a string
 * key, and adds a DataTrigger that sets the view's ControlTemplate when the bound
 * CurrentProduct.Value.Kind equals that kind's string. InitializeFeatureTemplates creates all ten
 * templates first and then wires the ten triggers. Each template's factory builds a loader whose
 * parentValues holds this view and returns its LoadDataTemplate result. The term-loan factory
 * instead calls CreateFeaturesView.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Foundation.Usecases.ProductCatalog
{ 
	public partial class ProductFeaturesTemplate : ContentView
    { 
        /// <summary>
        /// Keys are added with Resources.Add, so a second call on the same instance throws on the
        /// first duplicate key. Templates are returned here so each trigger can reference its
        /// template object directly instead of looking it up by key.
        /// </summary>
        private void InitializeFeatureTemplates()
        {
            var creditFacilityProduct = AddFeatureTemplate("CreditFacilityProductFeaturesTemplate", CreateCreditFacilityProductFeaturesView);
            var cardAccessProduct = AddFeatureTemplate("CardAccessProductFeatureTemplate", CreateCardAccessProductFeatureView);
            var currentAccountProduct = AddFeatureTemplate("CurrentAccountProductFeatureTemplate", CreateCurrentAccountProductFeatureView);
            var electronicAccessProduct = AddFeatureTemplate("ElectronicAccessProductFeatureTemplate", CreateElectronicAccessProductFeatureView);
            var creditFacilityAccount = AddFeatureTemplate("CreditFacilityAccountActionTemplate", CreateCreditFacilityAccountActionView);
            var service = AddFeatureTemplate("ServiceFeatureTemplate", CreateServiceFeatureView);
            var demandDepositProduct = AddFeatureTemplate("DemandDepositProductFeatureTemplate", CreateDemandDepositProductFeatureView);
            var overdraftFacilityProduct = AddFeatureTemplate("OverdraftFacilityProductFeatureTemplate", CreateOverdraftFacilityProductFeatureView);
            var termLoanProduct = AddFeatureTemplate("TermLoanProductFeatureTemplate", CreateTermLoanProductFeatureView);
            var termDepositProduct = AddFeatureTemplate("TermDepositProductFeatureTemplate", CreateTermDepositProductFeatureView);

            AddFeatureTrigger("credit-facility-product", creditFacilityProduct);
            AddFeatureTrigger("card-access-product", cardAccessProduct);
            AddFeatureTrigger("current-account-product", currentAccountProduct);
            AddFeatureTrigger("demand-deposit-product", demandDepositProduct);
            AddFeatureTrigger("electronic-access-product", electronicAccessProduct);
            AddFeatureTrigger("credit-facility-account", creditFacilityAccount);
            AddFeatureTrigger("overdraft-facility-product", overdraftFacilityProduct);
            AddFeatureTrigger("term-loan-product", termLoanProduct);
            AddFeatureTrigger("term-deposit-product", termDepositProduct);
            AddFeatureTrigger("service", service);
        }

        /// <summary>
        /// ControlTemplate runs createContent each time the template is applied, so every
        /// application gets a new loader and view. The resource key is needed only for lookup by
        /// key.
        /// </summary>
        private ControlTemplate AddFeatureTemplate(string key, Func<object> createContent)
        {
            var template = new ControlTemplate(createContent);
            Resources.Add(key, template);
            return template;
        }

        private void AddFeatureTrigger(string kind, ControlTemplate template)
        {
            // The binding resolves against this view's BindingContext. If Kind is
            // "term-loan-product", only that trigger matches, and its setter applies
            // termLoanProduct. If Kind changes to a string with no trigger, the setter is removed
            // and ControlTemplate falls back to the value it had without a trigger.
            var trigger = new DataTrigger(typeof(ContentView))
            {
                Binding = new Binding("CurrentProduct.Value.Kind"),
                Value = kind
            };
            // The setter targets TemplatedView.ControlTemplateProperty, which ContentView
            // inherits. This is why the trigger can be declared for ContentView.
            trigger.Setters.Add(new Setter { Property = TemplatedView.ControlTemplateProperty, Value = template });
            Triggers.Add(trigger);
        }

        /// <summary>
        /// Passing this as the only parent lets the loader resolve resources defined on this view.
        /// </summary>
        private object CreateCreditFacilityProductFeaturesView() => new CreditFacilityFeaturesLoader { parentValues = new object[] { this } }.LoadDataTemplate();

        private object CreateCardAccessProductFeatureView() => new CardAccessFeaturesLoader { parentValues = new object[] { this } }.LoadDataTemplate();

        /// <summary>
        /// The current-account, electronic-access, credit-facility-account, service and
        /// demand-deposit factories all use AmountRangeFeaturesLoader. These five kinds share one
        /// layout but get separate template objects.
        /// </summary>
        private object CreateCurrentAccountProductFeatureView() => new AmountRangeFeaturesLoader { parentValues = new object[] { this } }.LoadDataTemplate();

        private object CreateElectronicAccessProductFeatureView() => new AmountRangeFeaturesLoader { parentValues = new object[] { this } }.LoadDataTemplate();

        private object CreateCreditFacilityAccountActionView() => new AmountRangeFeaturesLoader { parentValues = new object[] { this } }.LoadDataTemplate();

        private object CreateServiceFeatureView() => new AmountRangeFeaturesLoader { parentValues = new object[] { this } }.LoadDataTemplate();

        private object CreateDemandDepositProductFeatureView() => new AmountRangeFeaturesLoader { parentValues = new object[] { this } }.LoadDataTemplate();

        private object CreateOverdraftFacilityProductFeatureView() => new OverdraftFacilityFeaturesLoader { parentValues = new object[] { this } }.LoadDataTemplate();

        /// <summary>
        /// Term loans use CreateFeaturesView rather than a loader with parentValues.
        /// </summary>
        private object CreateTermLoanProductFeatureView() => CreateFeaturesView();

        private object CreateTermDepositProductFeatureView() => new TermDepositFeaturesLoader { parentValues = new object[] { this } }.LoadDataTemplate();

        // The loaders look up resources along parentValues, nearest first.
        private sealed partial class CreditFacilityFeaturesLoader { internal object[] parentValues; }

        private sealed partial class CardAccessFeaturesLoader { internal object[] parentValues; }

        private sealed partial class AmountRangeFeaturesLoader { internal object[] parentValues; }

        private sealed partial class OverdraftFacilityFeaturesLoader { internal object[] parentValues; }

        private sealed partial class TermDepositFeaturesLoader { internal object[] parentValues; }
    } 
}
