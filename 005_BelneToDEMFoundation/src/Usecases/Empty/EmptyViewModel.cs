using System;
using System.Threading.Tasks;
using BelneTo.DEM.Core;

namespace BelneTo.DEM.Foundation.Usecases.Empty
{
    /// <summary>
    /// Empty page viewModel
    /// </summary>
    public class EmptyViewModel : BelneTo.DEM.Core.ViewModels.PageViewModel
    {
        #region Props
        /// <summary>
        /// Gets or sets sample property
        /// </summary>
        public bool SampleProperty { get => GetValue<bool>(); set => SetValue<bool>(value); }
        #endregion

        #region CommandHandlers
        /// <summary>
        /// command handlers
        /// </summary>
        protected override void InitiateCommands()
        {
            base.InitiateCommands();
        }
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="EmptyViewModel"/> class.
        /// </summary>
        public EmptyViewModel() : base()
        {
            // Set here so that InitializeAsync reports true.
            this.SampleProperty = true;
        }

        /// <summary>
        /// Initializes the view model
        /// </summary>
        public override Task<bool> InitializeAsync(Core.NavigationParameters navigationParameters = null)
        {
            // The initialization result is the sample flag, which is true unless changed before
            // this call.
            return Task.FromResult(this.SampleProperty);
        }

        /// <summary>
        /// Actions the viewModel page title key value
        /// </summary>
        protected override string PageTitleKey => "emptyviewmodel";

        /// <summary>
        /// Actions for the view when page is loading
        /// </summary>
        public async override Task<bool> StartAsync()
        {
            return await base.StartAsync();
        }
    }
}
