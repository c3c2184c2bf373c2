/*
 * Registers the standing-order rules in the constructor. The instructed amount is checked and
 * reported under the InstructedAmount label, ActiveFrom must be present, and Nickname is held to 1
 * to 105 characters. Each validator comes from the locator and is guarded and configured before
 * AddValidationRule binds it. No configuration values are read, since the constructor takes no
 * config.
 */
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Validations;
using BelneTo.DEM.Payment.Interfaces;
using StandingOrderBasicModel = BelneTo.DEM.Payment.Models.StandingOrderTransferObject;
using AmountWithCode = BelneTo.Rest.PaymentAPI.DataContracts.Models.Currency;

namespace BelneTo.DEM.Payment.Validators
{
    public class StandingOrderBasicValidate : AbstractValidator, IStandingOrderValidate
    {
      
        public StandingOrderBasicValidate(ITranslation translation, IPropertyValidatorServiceLocator locator  )
            : base(translation)
        {
          
            #region IsSmallerOrEqualThanDefinedValueValidator

            var isSmallerOrEqualThanDefinedValueValidator = locator.Get<IIsSmallerOrEqualThanDefinedValueValidator>();
            Guard.ArgumentNotNull(isSmallerOrEqualThanDefinedValueValidator, "IsSmallerOrEqualThanDefinedValueValidator");
            // This flag is true for the amount validator, while the length validator below sets it
            // to false.
            isSmallerOrEqualThanDefinedValueValidator.CheckIfInputNullOrEmpty = true;

            // The second path part comes from the Currency type through the AmountWithCode alias,
            // not from the model's property. nameof(AmountWithCode.Amount) yields "Amount", so the
            // path is "InstructedAmount.Amount".
            AddValidationRule(nameof(StandingOrderBasicModel.InstructedAmount) + "." + nameof(AmountWithCode.Amount),
                    isSmallerOrEqualThanDefinedValueValidator,
                    "payment_amount_can_not_be_less_or_equal_to_zero", 
                    bindingLable: nameof(StandingOrderBasicModel.InstructedAmount));

            #endregion

            #region IsNotNullValidator

            var IsNotNullValidator = locator.Get<IIsNotNullValidator>();
            Guard.ArgumentNotNull(IsNotNullValidator, nameof(IsNotNullValidator));

            // ActiveFrom's only rule in this class is this presence check.
            AddValidationRule(nameof(StandingOrderBasicModel.ActiveFrom), IsNotNullValidator, "payment_field_active_from_is_madatory");

            #endregion

            #region StringLengthCorrespondingToDefinedBoundariesValidator

            var stringLengthCorrespondingToDefinedBoundariesValidator = locator.Get<IIsStringLengthCorrespondingToDefinedBoundaries>();
            Guard.ArgumentNotNull(stringLengthCorrespondingToDefinedBoundariesValidator, "StringLengthCorrespondingToDefinedBoundariesValidator");

            // The flag is set to false, so the length check is skipped when Nickname is empty.
            stringLengthCorrespondingToDefinedBoundariesValidator.CheckIfInputNullOrEmpty = false;
            stringLengthCorrespondingToDefinedBoundariesValidator.MinLenght = 1;
            // The bounds 1 and 105 echo the "1_105" in the message key. That key is a fixed
            // string, so change the bounds and the key together.
            stringLengthCorrespondingToDefinedBoundariesValidator.MaxLenght = 105;

            AddValidationRule(
                    nameof(StandingOrderBasicModel.Nickname),
                    stringLengthCorrespondingToDefinedBoundariesValidator,
                    "payment_field_is_not_in_required_range_1_105");

            
            #endregion

            
        }
    }
}
