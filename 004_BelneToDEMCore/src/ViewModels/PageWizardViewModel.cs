/*
 * Tracks a wizard view model's step position and step count, moving between steps through two
 * commands. When the navigation service implements INavigationServiceExtension, InitializeAsync
 * takes StepCount from its step info once, and every read of CurrentStep refreshes the cached
 * _CurrentStep from it. The step is saved as a string and parsed back on restore, so both sides
 * must keep that format.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BelneTo.DEM.Core.ViewModels
{
    public class PageWizardViewModel : MultiPageViewModel
    {
        public virtual string[] StepTitles { get => null; }
        public virtual int StepCount { get; protected set; }

        protected int _CurrentStep = 0;


        public virtual int CurrentStep 
        { 
            get
            {
                if (NavigationService is INavigationServiceExtension)
                {
                    MultiStepInfo stepinfo = (NavigationService as INavigationServiceExtension).GetCurrentStep(this);

                    // CurrentPageIndex counts from zero, so index 0 is shown as step 1; with no
                    // step info the last cached or restored value is returned.
                    if (stepinfo != null)
                        _CurrentStep = stepinfo.CurrentPageIndex + 1;
                }
                return _CurrentStep; 
            } 
            protected set
            {
                _CurrentStep = value;
            }
        }

        public override Task<bool> InitializeAsync(NavigationParameters navigationParameters = null)
        {
            if (NavigationService is INavigationServiceExtension)
            {
                MultiStepInfo stepinfo = (NavigationService as INavigationServiceExtension).GetCurrentStep(this);
                if (stepinfo != null)
                    StepCount = stepinfo.PageCount;
            }

            return base.InitializeAsync(navigationParameters);
        }

        public Xamarin.Forms.Command NextPageCommand { get; protected set; }
        public Xamarin.Forms.Command PreviousPageCommand { get; protected set; }

        protected override void InitiateCommands()
        {
            base.InitiateCommands();
            NextPageCommand = CreateDelegateCommand(NextPageAsync);
            PreviousPageCommand = CreateDelegateCommand(PreviousPageAsync);

        }

        protected virtual async Task NextPageAsync()
        {
            await NavigationService.NavigateForwardAsync(this);
        }

        protected virtual async Task PreviousPageAsync()
        {
            // The navigation service must implement the wizard interface for this cast; otherwise
            // it throws InvalidCastException.
            await ((INavigationServiceWizard<MultiPageViewModel>)NavigationService).NavigateBackAsync(this);
        }

        protected override Task<bool> SerializeCustomDataAsync(Dictionary<string, object> viewModelData)
        {
            // Dictionary.Add throws if a "CurrentStep" entry is already present.
            viewModelData.Add("CurrentStep", CurrentStep.ToString());
            return base.SerializeCustomDataAsync(viewModelData);
        }

        protected override Task<bool> DeserializeCustomDataAsync(Dictionary<string, object> viewModelData)
        {
            // int.Parse throws if the stored text is not a number; a later read can still replace
            // this value with the service's step info.
            CurrentStep = int.Parse((string)viewModelData["CurrentStep"]);
            return base.DeserializeCustomDataAsync(viewModelData);
        }
    }
}
