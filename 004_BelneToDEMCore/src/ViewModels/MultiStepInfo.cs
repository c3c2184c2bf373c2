using System;
using BelneTo.DEM.Core.Pages;

namespace BelneTo.DEM.Core.ViewModels
{
    /// <summary>
    /// The pages of a multi-page view model: their types, the pages created so far and the one
    /// shown now.
    /// </summary>
    public class MultiStepInfo
    {
        /// <summary>
        /// Starts at pageType within pageTypes.
        /// </summary>
        public MultiStepInfo(Type pageType, Type[] pageTypes)
        {
            this.PageTypes = pageTypes;
            this.Pages = new IUsecasePage[pageTypes.Length];
            this.CurrentPageIndex = Array.IndexOf(pageTypes, pageType);
        }

        public Type[] PageTypes { get; }

        /// <summary>
        /// One slot per page type; null until the page is created.
        /// </summary>
        public IUsecasePage[] Pages { get; }

        public int CurrentPageIndex { get; set; }

        public int PageCount => this.PageTypes.Length;
    }
}
