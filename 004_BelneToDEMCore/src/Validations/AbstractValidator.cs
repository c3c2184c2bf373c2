using System;
using System.Collections.Generic;
using System.Linq;
using BelneTo.DEM.Core.Models;
using Xamarin.Forms;

namespace BelneTo.DEM.Core.Validations
{
    internal class PropertyValidationRule
    {
        public PropertyValidationRule(string propName, IPropertyValidator propertyValidator, string validationMessage, int order, ValidationScope validationScope, string bindingLable)
        {
            if (validationScope == ValidationScope.PropertyScope)
                Guard.ArgumentNotNullOrWhiteSpace(propName, nameof(propName));
            Guard.ArgumentNotNullOrWhiteSpace(validationMessage, nameof(validationMessage));
            Guard.ArgumentNotNull(propertyValidator, nameof(propertyValidator));
            // Order must already be resolved to a value of 1 or more; AddValidationRule turns 0
            // into the next free slot before it gets here.
            if (order <= 0) throw new ArgumentException("Value of parameter Order cannot be less than zero!");

            this.PropertyName = propName;
            this.PropertyValidator = propertyValidator;
            this.ValidationMessage = validationMessage;
            this.Order = order;
            this.ValidationScope = validationScope;
            this.BindingLable = bindingLable;
        }

        internal string PropertyName { get; private set; }

        internal IPropertyValidator PropertyValidator { get; private set; }

        internal string ValidationMessage { get; private set; }
        internal ValidationScope ValidationScope { get; set; }
        internal int Order { get; private set; }
        internal string BindingLable { get; set; }
    }
    /// <summary>
    /// Class that provides a functionality of validation of the business Models, but not data Models (View Models).
    /// Validation of Foundation library Models is supported through usage of this class.
    /// </summary>
    public abstract class AbstractValidator : IAbstractValidator, IApplicationService
    {
        private List<PropertyValidationRule> ruleCollection;
        protected readonly ITranslation translation;

        public AbstractValidator(ITranslation translation)
        {
            this.translation = translation;
            ruleCollection = new List<PropertyValidationRule>();
        }

        /// <summary>
        /// Rules run in ascending Order, so a lower order wins when two rules write to the same
        /// key. The result holds at most one message per key.
        /// </summary>
        public DataValidationObject Validate(object instanceToValidate)
        {
            var result = new DataValidationObject(translation);

            //For listed validation rules...
            foreach (var propValidationRule in ruleCollection.OrderBy(x => x.Order))
            {
                switch (propValidationRule.ValidationScope)
                {
                    case ValidationScope.PropertyScope:
                        ValidateProperty(propValidationRule, result, instanceToValidate);
                        break;
                    case ValidationScope.ClassScope:
                        ValidateClass(propValidationRule, result, instanceToValidate);
                        break;
                    default:
                        //Nothing to validate
                        break;
                }
            }
            return result;
        }

        private void ValidateProperty(PropertyValidationRule rule, DataValidationObject validationResult, object instanceToValidate)
        {
            if (string.IsNullOrWhiteSpace(rule.BindingLable))
            {
                // The label defaults to the property path without dots, for example
                // "Address.Street" becomes "AddressStreet". The default is written back to the
                // rule, so it is computed only once.
                rule.BindingLable = rule.PropertyName.Replace(".", "");
            }

            // Only the first failing rule per label is recorded; later rules for the same label
            // are skipped.
            if (validationResult.ValidationContainsKey(rule.BindingLable))
            {
                return; // there is already an error message from a previous validation, return;
            }

            object propValue = instanceToValidate.EvalBinding(rule.PropertyName);

            if (!rule.PropertyValidator.IsValid(propValue))
            {
                validationResult[rule.BindingLable] = rule.ValidationMessage;
            }

        }

        private void ValidateClass(PropertyValidationRule rule, DataValidationObject validationResult, object instanceToValidate)
        {
            // Class rules without a property name share the "ForClass" key and skip the duplicate
            // check, so a later failing rule overwrites an earlier message.
            var classLevelKey = "ForClass";

            if (!string.IsNullOrWhiteSpace(rule.PropertyName))
            {
                classLevelKey = rule.PropertyName;
                if (validationResult.ValidationContainsKey(classLevelKey))
                {
                    return; // there is already an error message from a previous validation, return
                }
            }

            // The class-scope validator receives the whole instance, not a property value.
            if (!rule.PropertyValidator.IsValid(instanceToValidate))
            {
                validationResult[classLevelKey] = rule.ValidationMessage;
            }
        }

        /// <summary>
        /// Method to add validation rule for the property.
        /// </summary>
        /// <param name="propName">Property name for validation</param>
        /// <param name="propertyValidator">PropertyValidator</param>
        /// <param name="validationMessage">Validation message that will be shown if validation did not pass for the given property</param>
        /// <param name="order">Order id of validation in the validation rule list. Default value is 0 providing that validation will be added at the end of validation rule list.
        /// User need to manually enter higher value in order for validation to be added in some certain place in the validation rule list. </param>
        /// <param name="validationScope">Validation scope for validation defined by this rule.
        /// ValidationScope.PropertyScope validates property value through validation rule in the property scope.
        /// ValidationScope.ClassScope validates property value through validation rule in the class scope defined by provided class/interface.
        /// Default value is ValidationScope.PropertyScope.</param>
        /// <param name="bindingLable">Property alias that will be shown to a user.</param>
        protected void AddValidationRule(string propName, IPropertyValidator propertyValidator, string validationMessage,
            int order = 0, ValidationScope validationScope = ValidationScope.PropertyScope,string bindingLable="")
        {
            // Only property-scope rules require a property name; class-scope rules may omit it and
            // report under "ForClass".
            Guard.ArgumentNotNull(ruleCollection, nameof(ruleCollection));
            if (validationScope == ValidationScope.PropertyScope)
                Guard.ArgumentNotNullOrWhiteSpace(propName, nameof(propName));
            Guard.ArgumentNotNull(propertyValidator, nameof(propertyValidator));
            Guard.ArgumentNotNullOrWhiteSpace(validationMessage, nameof(validationMessage));
            if (order < 0)
            {
                throw new ArgumentException("Value of parameter Order cannot be less than zero!");
            }

            // if order is not provided, add the new validation rule at the end of the validation rule collection .
            if (order == 0)
            {
                // Order 0 means append: it becomes 1 for the first rule, otherwise highest
                // existing order plus 1, for example orders {1, 5} give 6. Explicit orders may
                // repeat, and OrderBy keeps equal orders in the order they were added.
                order = ruleCollection.Count == 0 ? 1 : ruleCollection.Max(x => x.Order) + 1;
            }

            ruleCollection.Add(new PropertyValidationRule(propName, propertyValidator, validationMessage, order, validationScope, bindingLable));
        }
    }
}
