/*
 * Property validator that passes any non-null value without looking at its content, so an empty
 * string passes.
 */
using BelneTo.DEM.Core;

namespace BelneTo.DEM.Core.Validations
{
    public class IsNotNullValidator : PropertyValidator, IIsNotNullValidator
    {
        public IsNotNullValidator(ITranslation translation) : base(translation)
        {
        }

        public override bool IsValid(object propValue)
        {
            return propValue != null;
        }
    }
}
