/*
 * Supplies a token name string, the kind of value IMTokenWrapper.SetTokenName accepts.
 */
namespace BelneTo.DEM.Core
{
    public interface ITokenNameProvider
    {
        string GetTokenName();
    }
}
