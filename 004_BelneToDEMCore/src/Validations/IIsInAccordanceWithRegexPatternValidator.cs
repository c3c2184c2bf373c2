namespace BelneTo.DEM.Core.Validations
{
    /// <summary>
    /// IIsInAccordanceWithRegexPatternValidator interface.
    /// </summary>
    public interface IIsInAccordanceWithRegexPatternValidator : IPropertyValidator, IApplicationService
    {
        /// <summary>
        /// Gets or sets the regex pattern.
        /// </summary>
        /// <value>The regex pattern.</value>
        string RegexPattern { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [check if input null or empty].
        /// </summary>
        /// <value><c>true</c> if [check if input null or empty]; otherwise, <c>false</c>.</value>
        bool CheckIfInputNullOrEmpty { get; set; }
    }
}
