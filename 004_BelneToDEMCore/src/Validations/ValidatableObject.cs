/*
 * Holds a value together with the messages of its failed validation rules. Validate runs every
 * rule in the inherited Validations list against Value and stores the ValidationMessage of each
 * rule that fails. It then sets IsValid to whether none failed. Before Validate first runs, the
 * object starts valid with an empty error list.
 */
using System.Collections.Generic;
using System.Linq;

namespace BelneTo.DEM.Core.Validations
{
    public class ValidatableObject<T> : ValidatableObjectBase, IValidity
    {
        protected List<string> _errors;
        protected T _value;
        protected bool _isValid;

        public List<string> Errors
        {
            get
            {
                return _errors;
            }
            set
            {
                SetProperty(ref _errors, value);
            }
        }

        public T Value
        {
            get
            {
                return _value;
            }
            set
            {
                SetProperty(ref _value, value);
            }
        }

        public bool IsValid
        {
            get
            {
                return _isValid;
            }
            set
            {
                SetProperty(ref _isValid, value);
            }
        }

        public ValidatableObject()
        {
            _isValid = true;
            _errors = new List<string>();
            ValidatableObjectType = typeof(T).ToString();
        }

        public override bool Validate()
        {
            // Clearing empties the previous list object, so anyone still holding it sees it empty;
            // the next lines then assign a new list through the setter.
            Errors.Clear();

            // Rules run in list order and every rule runs; two failing rules with the same message
            // give two identical entries, and a null message is stored as null.
            var falseValidations = (from v in Validations where v.Check(Value) == false select v.ValidationMessage);

            Errors = falseValidations.ToList();
            IsValid = !Errors.Any();

            return IsValid;
        }
    }
}
