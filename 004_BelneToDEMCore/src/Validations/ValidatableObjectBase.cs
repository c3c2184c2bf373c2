/*
 * Base for validatable values: Validations returns the same mutable list each time, so rules are
 * added to it directly, and ValidatableObjectType can only be set by derived types.
 */
using System.Collections.Generic;

namespace BelneTo.DEM.Core.Validations
{
    public abstract class ValidatableObjectBase : ObservableObject
    {
        public abstract bool Validate();
        public List<IValidationRule> Validations => _validations;
        protected readonly List<IValidationRule> _validations = new List<IValidationRule>();
        public int PageNumber { get; set; }
        public string ValidatableObjectType { get; protected set; }
    }
}
