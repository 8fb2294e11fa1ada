/*
 * Validates a user field definition before it is saved. Constructor rules cover Name length and a
 * known DataType. ValidateGroup then checks merge field naming, range text, type-specific settings
 * and the default value against the range. Only when all of these pass does it ask the manager
 * about duplicate names and merge field names. Only the Lookup check records a property message;
 * the other failures just return false.
 */
namespace Ixledor.Dramevio.Validators
{
  #region Using Directives

  using Ixledor.Common.BusinessObjects.Validators;
  using Ixledor.Common.Lib.Enums;
  using Ixledor.Dramevio.Interfaces.UserFields.BusinessLogic;
  using Ixledor.Dramevio.Interfaces.UserFields.BusinessObjects;
  using Ixledor.Dramevio.Lib.Common;

  #endregion

  public class UserFieldValidator : BaseDataValidator<IUserField>
  {
    #region Public

    #region Methods
    public UserFieldValidator(IUserFieldManager manager)
      : base(manager)
    {
      this.Add(new StringLengthValidator("Name", ValidationAction.Insert | ValidationAction.Update, 2, 128, false));
      this.Add(new EqualsValidator("DataType", null, ValidationAction.Both, EqualValidationOption.NotEqual, DramevioDataType.Unknown));
    }

    #endregion

    #region Protected

    protected override bool ValidateGroup(IUserField item, WorkspaceAction mode, bool validateAllErrors, bool isCommit)
    {
      bool valid = true;

      // valid is still true at this point, so this sets it to whether a merge field has a
      // non-empty MergeFieldName.
      if (item.IsMergeField)
      {
        valid = !string.IsNullOrEmpty(item.MergeFieldName);
      }
      // Null range text means there is no range, while an empty string is rejected.
      if (item.MinimumRange != null && item.MinimumRange.Length == 0)
      {
        valid = false;
      }
      if (item.MaximumRange != null && item.MaximumRange.Length == 0)
      {
        valid = false;
      }

      switch (item.DataType)
      {
        case DramevioDataType.Boolean:
          // Both texts are required and must differ when compared ignoring case under the
          // invariant culture, so "Yes" and "YES" fail.
          valid = valid && !string.IsNullOrEmpty(item.BooleanTrueText) && !string.IsNullOrEmpty(item.BooleanFalseText);
          if (valid)
          {
            valid = string.Compare(item.BooleanFalseText, item.BooleanTrueText, System.StringComparison.InvariantCultureIgnoreCase) != 0;
          }
          break;

        case DramevioDataType.String:
          if (!string.IsNullOrEmpty(item.DefaultValue))
          {
            int stringLength = item.DefaultValue.Length;
            // A range that is missing or not an integer parses to 0, and a bound of 0 or below is
            // not enforced. Example: MinimumRange "3", MaximumRange "10" and default "ab" give a
            // length of 2, which is below 3, so the field fails.
            int.TryParse(item.MinimumRange, out var minValue);
            int.TryParse(item.MaximumRange, out var maxValue);
            if ((minValue > 0 && stringLength < minValue) || (maxValue > 0 && stringLength > maxValue))
            {
              valid = false;
            }
          }

          break;

        case DramevioDataType.Decimal:
          // A default that does not parse as a decimal skips the range check. Only positive bounds
          // are enforced, so a MinimumRange of "-5" sets no limit.
          if (!string.IsNullOrEmpty(item.DefaultValue) && decimal.TryParse(item.DefaultValue, out var decValue))
          {
            decimal.TryParse(item.MinimumRange, out var minimumValue);
            decimal.TryParse(item.MaximumRange, out var maximumValue);
            if ((minimumValue > 0 && decValue < minimumValue) || (maximumValue > 0 && decValue > maximumValue))
            {
              valid = false;
            }
          }

          break;
        case DramevioDataType.Integer:
          if (!string.IsNullOrEmpty(item.DefaultValue) && int.TryParse(item.DefaultValue, out var value))
          {
            int.TryParse(item.MinimumRange, out var minimumValue);
            int.TryParse(item.MaximumRange, out var maximumValue);
            if ((minimumValue > 0 && value < minimumValue) || (maximumValue > 0 && value > maximumValue))
            {
              valid = false;
            }
          }

          break;
        case DramevioDataType.Lookup:
              // A lookup must point at Invoice, Market or Expert. Any other table records a
              // Required message on AssociatedTableId.
              if (item.AssociatedTableId != DramevioTableId.Invoice && item.AssociatedTableId != DramevioTableId.Market && item.AssociatedTableId != DramevioTableId.Expert)
                    {
                        this.AddCustomExceptionMessage("AssociatedTableId", ValidationType.Required);
                        valid = false;
                    }
              break;
      }

      // The duplicate queries run only after every local check passes, name first. Either
      // duplicate returns false without adding a message here.
      if (valid)
      {
        if (((IUserFieldManager)this.Manager).IsDuplicateName(item, null))
        {
          return false;
        }

        if (((IUserFieldManager)this.Manager).CheckForDuplicateMergeFieldName(item))
        {
          return false;
        }
      }

      return valid;
    }

    #endregion

    #endregion
  }
}
