/*
 * Declares one string-to-string Format call as an application service.
 */
namespace BelneTo.DEM.Core
{
    public interface IAccountNumberFormatter : IApplicationService
    {
        string Format(string input);
    }
}
