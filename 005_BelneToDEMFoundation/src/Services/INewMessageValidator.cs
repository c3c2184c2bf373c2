using BelneTo.DEM.Core.Validations;

namespace BelneTo.DEM.Foundation.Services
{
  /// <summary>
  /// Field rules of a new message.
  /// </summary>
  public interface INewMessageValidator : IAbstractValidator
  {
  }
}
