/*
 * Holds a list of property rules for one business object type and runs them against an item,
 * recording each failure as a ValidationException. Validate resets IsCreatingDuplicate, runs the
 * per-property rules through ValidateItem, then runs ValidateGroup, which a derived class can
 * override to add cross-property checks through AddCustomExceptionMessage. Rules are read by
 * reflection, so each rule's PropertyName must match a public property of the item's runtime type.
 * Exceptions is cleared at the start of every run, so FailCount and the lookups describe only the
 * latest Validate call.
 */
using System;
using System.Collections.Generic;

using System.Reflection;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Interfaces.Validators;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Infrastructure.Logging;

namespace Ixledor.Common.BusinessObjects.Validators
{
    public abstract class BaseDataValidator<TInterface> : IBaseDataValidator<TInterface> where TInterface : class, ICommonBusinessObject
    {
        private const string WrongPropertyNameTemplate = "Validator '{0}' class contains a '{1}' rule with a wrong property name: '{2}'";

        protected BaseDataValidator(IBaseBusinessObjectManager<TInterface> manager)
        {
            Manager = manager;
            Items = new List<IBasePropertyValidatorItem>();
            Exceptions = new List<IValidationException>();
        }

        public int FailCount => Exceptions.Count;

        public IList<IBasePropertyValidatorItem> Items { get; }

        public bool RemoveByTag(object tag)
        {
            var removeAny = false;

            // Walks backwards so that RemoveAt does not shift the items still to be visited. Every
            // rule with an equal tag is removed, and a null tag matches each rule whose Tag is
            // null.
            for (var i = Items.Count - 1; i >= 0; i--)
            {
                if (!object.Equals(tag, Items[i].Tag)) continue;

                removeAny = true;
                Items.RemoveAt(i);
            }

            return removeAny;
        }

        public bool RemoveByPropertyName(string propertyName)
        {
            // Only the first rule with this exact name is removed, since GetValidatorByName stops
            // at the first match; other rules on the same property stay.
            var validatorItem = GetValidatorByName(propertyName);

            if (validatorItem == null) return false;

            Items.Remove(validatorItem);

            return true;
        }

        /// <summary>
        /// Reset to false at the start of each Validate, and only a derived class can set it again.
        /// </summary>
        public bool IsCreatingDuplicate { get; protected set; }

        /// <summary>
        ///     Returns the name of the property that has caused validation to fail, or NULL if all validation has succeeded
        /// </summary>
        public string FirstExceptionPropertyName()
        {
            // Exceptions from the latest run take priority. If there are none, the first active
            // rule whose IsValid is false is used; rules start with IsValid false, so before any
            // Validate call this returns the first active rule's name.
            if (Exceptions?.Count > 0) return Exceptions[0].PropertyName;

            foreach (var item in Items)
            {
                if (!item.IsActive || item.IsValid) continue;

                return item.PropertyName;
            }

            return null;
        }

        public IList<IValidationException> Exceptions { get; }

        protected IBaseBusinessObjectManager<TInterface> Manager { get; private set; }

        /// <summary>
        ///     A convenience method for derived classes to use to avoid repeating themselves
        /// </summary>
        protected ValidationException AddCustomExceptionMessage(string propertyName, ValidationType validationType = ValidationType.Custom)
        {
            // Added without checking the name against any rule, and the Type defaults to Custom.
            var exception = new ValidationException {Type = validationType, PropertyName = propertyName};
            Exceptions.Add(exception);

            return exception;
        }

        private bool ValidateItem(ICommonBusinessObject item, WorkspaceAction mode, bool validateAllErrors, bool isCommittingToDatabase)
        {
            // Cleared first so exceptions never build up across calls; any
            // AddCustomExceptionMessage entries made before Validate are lost.
            Exceptions.Clear();

            Check.Argument.IsNotNull(item, "item cannot be null.");

            foreach (var validator in Items)
            {
                if (!validator.IsActive)
                {
                    continue;
                }

                // Reset before the skip checks, so a rule that is skipped for commit or action
                // reasons reads as valid afterwards.
                validator.SetAsValid();

                // For example, a new item validated with isCommittingToDatabase false skips a rule
                // built with ignoreUntilCommit true. The same rule runs once a commit passes true,
                // and it always runs for an existing item.
                if (item.IsNew && validator.IgnoreUntilCommit && !isCommittingToDatabase)
                {
                    continue;
                }

                var validationAction = validator.ValidationAction;

                // An All rule runs in every mode, an Insert rule only in New mode and an Update
                // rule only in Edit mode. Any other pairing, such as an Insert rule in Edit mode,
                // is skipped.
                if (validationAction != ValidationAction.All && !(mode == WorkspaceAction.New && validationAction == ValidationAction.Insert) && !(mode == WorkspaceAction.Edit && validationAction == ValidationAction.Update))
                {
                    continue;
                }

                // Looked up by exact, case-sensitive name on the item's runtime type, not on
                // TInterface.
                PropertyInfo propertyInfo = item.GetType().GetProperty(validator.PropertyName);

                if (propertyInfo == null)
                {
                    var message = string.Format(WrongPropertyNameTemplate, GetType().Name, validator.GetType().Name, validator.PropertyName);

                    Log.Warning(message);

                    // A misnamed rule is a setup error, so it is logged and thrown instead of
                    // being recorded as a validation failure.
                    throw new Exception(message);
                }

                object value = propertyInfo.GetValue(item, null);

                if (validator.Validate(value))
                {
                    continue;
                }

                var exception = new ValidationException
                {
                    PropertyName = validator.PropertyName,
                    ReferencePropertyName = validator.ReferencePropertyName
                };

                // Added before Type is set, so a rule type not matched below keeps the default
                // ValidationType.
                Exceptions.Add(exception);

                switch (validator)
                {
                    case RequiredValidator _:

                        exception.Type = ValidationType.Required;

                        break;

                    case EqualsValidator _:

                        exception.Type = ValidationType.Equals;

                        break;

                    case RangeValidator rangeValidator:

                        exception.Type = ValidationType.Range;
                        exception.MinimumValue = rangeValidator.LowerValue;
                        exception.MaximumValue = rangeValidator.UpperValue;
                        exception.NoMinimumValue = rangeValidator.NoLowerLimit;
                        exception.NoMaximumValue = rangeValidator.NoUpperLimit;

                        break;

                    case StringLengthValidator stringLengthValidator:

                    {
                        // A null string counts as length 0, as in StringLengthValidator. The
                        // length is stored on both the validator and the exception.
                        var actualLength = ((string) value ?? "").Length;

                        stringLengthValidator.ActualLength = actualLength;

                        exception.Type = ValidationType.StringLength;
                        exception.MinimumLength = stringLengthValidator.MinimumLength;
                        exception.MaximumLength = stringLengthValidator.MaximumLength;
                        exception.StringLength = actualLength;
                    }

                        break;

                    case FileExistsValidator fileValidator:

                        exception.Type = ValidationType.FileExists;
                        exception.StringLength = fileValidator.PathLength;

                        break;
                }

                // Without validateAllErrors the first failing rule ends the loop, so Exceptions
                // holds one entry and later rules are neither run nor reset.
                if (!validateAllErrors)
                {
                    return false;
                }
            }

            return Exceptions.Count == 0;
        }

        /// <summary>
        /// The base version adds no checks and just reports whether ValidateItem left any
        /// exceptions.
        /// </summary>
        protected virtual bool ValidateGroup(TInterface item, WorkspaceAction mode, bool validateAllErrors, bool isCommit)
        {
            return Exceptions.Count == 0;
        }

        public void Add(IBasePropertyValidatorItem item)
        {
            Items.Add(item);
        }

        public IBasePropertyValidatorItem GetValidatorByName(string propertyName)
        {
            foreach (var validator in Items)
            {
                // Ordinal, case-sensitive match, unlike GetExceptionByName, which ignores case.
                if (validator.PropertyName == propertyName) return validator;
            }

            return null;
        }

        public bool AssignReferenceName(string propertyName, string referenceName)
        {
            var validatorItem = GetValidatorByName(propertyName);

            if (validatorItem == null) return false;

            // The new name is copied into the exception's ReferencePropertyName whenever this rule
            // fails.
            validatorItem.ReferencePropertyName = referenceName;

            return true;
        }

        public bool Validate(IWorkspace<TInterface> workspace, bool validateAllErrors = false, bool isCommit = false)
        {
            return Validate(workspace.Item, workspace.Mode, validateAllErrors, isCommit);
        }

        public bool Validate(TInterface item, WorkspaceAction mode, bool validateAllErrors = false, bool isCommit = false)
        {
            IsCreatingDuplicate = false;

            var result = ValidateItem(item, mode, validateAllErrors, isCommit);

            // ValidateGroup is evaluated first, so it runs even when the per-property checks
            // failed and its errors join theirs.
            return ValidateGroup(item, mode, validateAllErrors, isCommit) && result;
        }

        /// <summary>
        ///     Returns the first exception whose property name matches the given name, ignoring case.
        /// </summary>
        /// <param name="propertyName">The name of the property</param>
        public IValidationException GetExceptionByName(string propertyName)
        {
            if (Exceptions.Count == 0) return null;

            foreach (var exception in Exceptions)
            {
                // Uses the current culture. When two exceptions name the same property, the
                // earlier one is returned.
                if (string.Equals(exception.PropertyName, propertyName, StringComparison.CurrentCultureIgnoreCase))
                {
                    return exception;
                }
            }

            return null;
        }

        public IValidationException GetExceptionByTag(object tag)
        {
            if (Exceptions.Count == 0) return null;

            foreach (var exception in Exceptions)
            {
                // object.Equals compares boxed values and strings by value, so a tag of 5 matches
                // another boxed 5.
                if (object.Equals(exception.Tag, tag))
                {
                    return exception;
                }
            }

            return null;
        }
    }
}
