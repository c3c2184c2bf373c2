namespace BelneTo.DEM.Core.Validations
{
    /// <summary>
    /// IIBANValidator interface.
    /// </summary>
    public interface IIBANValidator : IApplicationService
    {
        /// <summary>
        /// Validates the specified account.
        /// </summary>
        /// <param name="account">Number of account which is going to be validated.</param>
        /// <returns>True if account is valid, otherwise false.</returns>
        bool Validate(string account);
    }
}
