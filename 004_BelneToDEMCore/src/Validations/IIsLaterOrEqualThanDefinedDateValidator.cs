using System;

namespace BelneTo.DEM.Core.Validations
{
    /// <summary>
    /// IIsLaterOrEqualThanDefinedDateValidator interface.
    /// </summary>
    public interface IIsLaterOrEqualThanDefinedDateValidator : IPropertyValidator, IApplicationService
    {
        /// <summary>
        /// Gets or sets the defined date.
        /// </summary>
        /// <value>The defined date.</value>
        DateTime DefinedDate { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [check if input null or empty].
        /// </summary>
        /// <value><c>true</c> if [check if input null or empty]; otherwise, <c>false</c>.</value>
        bool CheckIfInputNullOrEmpty { get; set; }
    }
}
