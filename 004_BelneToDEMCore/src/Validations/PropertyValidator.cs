/*
 * Base for the property validators: keeps the ITranslation passed in, and its default IsValid
 * rejects every value, so a subclass must override it to accept anything.
 */
namespace BelneTo.DEM.Core.Validations
{
    public abstract class PropertyValidator
    {
        protected ITranslation translation;

        public PropertyValidator(ITranslation translation)
        {
            this.translation = translation;
        }

        public virtual bool IsValid(object propValue)
        {
            return false;
        }
    }
}
