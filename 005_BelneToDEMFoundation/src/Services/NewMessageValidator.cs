/*
 * Registers the same three required fields as MessageValidate, but resolves the validators from
 * the locator and reports "core_field_is_mandatory". The names are string literals, so renaming
 * model properties does not update them.
 */
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Validations;

namespace BelneTo.DEM.Foundation.Services
{
  public class NewMessageValidator : AbstractValidator, INewMessageValidator
  {
    public NewMessageValidator(ITranslation translation, IPropertyValidatorServiceLocator locator)
      : base(translation)
    {
      AddValidationRule("SelectedMessageType", locator.Get<IIsNotNullOrEmptyStringValidator>(), "core_field_is_mandatory");
      AddValidationRule("Title", locator.Get<IIsNotNullOrEmptyStringValidator>(), "core_field_is_mandatory");
      AddValidationRule("Message", locator.Get<IIsNotNullOrEmptyStringValidator>(), "core_field_is_mandatory");
    }
  }
}
