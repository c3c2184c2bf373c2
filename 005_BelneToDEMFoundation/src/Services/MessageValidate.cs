/*
 * Registers non-empty string rules for SelectedMessageType, Message and Title, each reporting the
 * "core_required_field" key. The value argument serves only nameof, so the rules bind to property
 * names and not to that instance.
 */
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Validations;
using BelneTo.DEM.Foundation.Models;

namespace BelneTo.DEM.Foundation.Services
{
  public class MessageValidate : AbstractValidator
  {
    public MessageValidate(MessageTransferObject value, ITranslation translation)
      : base(translation)
    {
      AddValidationRule(nameof(value.SelectedMessageType), new IsNotNullOrEmptyStringValidator(translation), "core_required_field");
      AddValidationRule(nameof(value.Message), new IsNotNullOrEmptyStringValidator(translation), "core_required_field");
      AddValidationRule(nameof(value.Title), new IsNotNullOrEmptyStringValidator(translation), "core_required_field");
    }
  }
}
