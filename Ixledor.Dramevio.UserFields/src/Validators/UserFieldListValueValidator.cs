/*
 * Validates one allowed value in a user field's pick list. The constructor registers declarative
 * rules: UserFieldId is required on insert, and DataType must not be Unknown. ValidateGroup then
 * branches on DataType. For Decimal, Integer, DateTime, String, Date and Time items, it requires
 * the matching typed value, asks the manager whether that value already exists, and records a
 * custom message on the failing property.
 */
namespace Ixledor.Dramevio.Validators
{
    using Ixledor.Common.BusinessObjects.Validators;
    using Ixledor.Common.Lib.Enums;
    using Ixledor.Dramevio.Interfaces.UserFields.BusinessLogic;
    using Ixledor.Dramevio.Interfaces.UserFields.BusinessObjects;
    using Ixledor.Dramevio.Lib.Common;

    public class UserFieldListValueValidator : BaseDataValidator<IUserFieldListValue>
    {
      #region Public
      #region Methods
      /// <summary>
      /// The ValidationAction argument sets when each rule applies. UserFieldId is checked only on
      /// insert, while DataType is checked on both actions.
      /// </summary>
      public UserFieldListValueValidator(IUserFieldListValueManager manager)
        : base(manager)
      {
        this.Add(new RequiredValidator("UserFieldId", null, ValidationAction.Insert, false, true));
        this.Add(new EqualsValidator("DataType", null, ValidationAction.Both, EqualValidationOption.NotEqual, DramevioDataType.Unknown));
      }
      #endregion
      #region Protected
      #region Methods
      /// <summary>
      /// Only one case of the switch runs, so each call records at most one message. DataTypes
      /// without a case, such as Boolean or Unknown, pass with no check here. The mode,
      /// validateAllErrors and isCommit arguments are not read.
      /// </summary>
      protected override bool ValidateGroup(IUserFieldListValue item, WorkspaceAction mode, bool validateAllErrors, bool isCommit)
      {
        bool valid = true;
        // The cast relies on Manager holding the IUserFieldListValueManager passed to the
        // constructor, which is the only manager type the constructor accepts.
        IUserFieldListValueManager manager = (IUserFieldListValueManager)this.Manager;

        switch (item.DataType)
        {
          case DramevioDataType.Decimal:
            if (!item.DecimalValue.HasValue)
            {
              this.AddCustomExceptionMessage("DecimalValue", ValidationType.Required);
              valid = false;
            }
            else if (manager.IsDuplicateDecimalValue(item))
            {
              this.AddCustomExceptionMessage("DecimalValue", ValidationType.DuplicateValue);
              valid = false;
            }
            break;

          case DramevioDataType.Integer:
            // The duplicate query runs only once a value is present, so a missing value yields
            // Required and never DuplicateValue. Example: an Integer item whose IntegerValue 5 is
            // already in the list fails with DuplicateValue on IntegerValue.
            if (!item.IntegerValue.HasValue)
            {
              this.AddCustomExceptionMessage("IntegerValue", ValidationType.Required);
              valid = false;
            }
            else if (manager.IsDuplicateIntegerValue(item))
            {
              this.AddCustomExceptionMessage("IntegerValue", ValidationType.DuplicateValue);
              valid = false;
            }
            break;

          case DramevioDataType.DateTime:
            if (!item.DateTimeValue.HasValue)
            {
              this.AddCustomExceptionMessage("DateTimeValue", ValidationType.Required);
              valid = false;
            }
            else if (manager.IsDuplicateDateTimeValue(item))
            {
              this.AddCustomExceptionMessage("DateTimeValue", ValidationType.DuplicateValue);
              valid = false;
            }
            break;

          case DramevioDataType.String:
            // An empty string counts as missing, just as null does. Whitespace-only text passes
            // the required check and goes on to the duplicate query.
            if (string.IsNullOrEmpty(item.StringValue))
            {
              this.AddCustomExceptionMessage("StringValue", ValidationType.Required);
              valid = false;
            }
            else if (manager.IsDuplicateStringValue(item))
            {
              this.AddCustomExceptionMessage("StringValue", ValidationType.DuplicateValue);
              valid = false;
            }
            break;

          case DramevioDataType.Date:
            if (!item.DateValue.HasValue)
            {
              this.AddCustomExceptionMessage("DateValue", ValidationType.Required);
              valid = false;
            }
            else if (manager.IsDuplicateDateValue(item))
            {
              this.AddCustomExceptionMessage("DateValue", ValidationType.DuplicateValue);
              valid = false;
            }
            break;
          case DramevioDataType.Time:
            if (!item.TimeValue.HasValue)
            {
              this.AddCustomExceptionMessage("TimeValue", ValidationType.Required);
              valid = false;
            }
            else if (manager.IsDuplicateDateTimeValue(item))
            {
              this.AddCustomExceptionMessage("TimeValue", ValidationType.DuplicateValue);
              valid = false;
            }
            break;
        }

        // False means one of the branches above recorded a message.
        if (!valid)
        {
          return false;
        }

        return true;
      }
      #endregion
      #endregion
    #endregion
  }
}
