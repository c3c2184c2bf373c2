using System.Threading.Tasks;

using Xamarin.Forms;

namespace BelneTo.DEM.Core.ViewModels
{
    /// <summary>
    ///     Page View-Model that supports generic typed page for their creation.
    /// </summary>
    /// <typeparam name="TPage">The type of the page to be created.</typeparam>
    public abstract class PageViewModel<TPage> : PageViewModel, IPageViewmModel
        where TPage : Page, new()
    {
        #region Fields

        protected TPage Page;

        #endregion Fields

        #region Methods

        /// <summary>
        /// Creates the page once and binds it to this view model. Later calls return the same
        /// instance.
        /// </summary>
        public Page GetPage()
        {
            if (Page == null)
            {
                Page = new TPage
                {
                    BindingContext = this
                };
            }

            return Page;
        }

        /// <summary>
        /// Returns false by default. Subclasses override it to load data.
        /// </summary>
        public virtual async Task<bool> LoadAsync()
        {
            return await Task.FromResult(false);
        }

        #endregion Methods
    }
}
