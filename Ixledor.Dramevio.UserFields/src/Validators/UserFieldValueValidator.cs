/*
 * Validates a stored user field value for a record. The constructor registers declarative rules:
 * UserFieldId and RecordId are required, and TableId and DataType must not be Unknown.
 * ValidateGroup then requires the typed value property that matches DataType. Unlike list values,
 * it makes no duplicate check and no manager call.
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

  public class UserFieldValueValidator : BaseDataValidator<IUserFieldValue>
  {
    #region Public

    #region Methods
    public UserFieldValueValidator(IUserFieldValueManager manager) : base(manager)
    {
      // Base
      this.Add(new RequiredValidator("UserFieldId", null, ValidationAction.Both, false, false));
      this.Add(new RequiredValidator("RecordId", null, ValidationAction.Both, false, true));
      this.Add(new EqualsValidator("TableId", null, ValidationAction.Both, EqualValidationOption.NotEqual, DramevioTableId.Unknown));

      // Other

      this.Add(new EqualsValidator("DataType", null, ValidationAction.Both, EqualValidationOption.NotEqual, DramevioDataType.Unknown));
    }

    #endregion

    #endregion

    #region Protected

    #region Methods

    protected override bool ValidateGroup(IUserFieldValue item, WorkspaceAction mode, bool validateAllErrors, bool isCommit)
    {
      var valid = true;
      // On top of the declarative DataType rule, this records a Required message on DataType.
      // Unknown then matches no case below, so no value property is checked.
      if (item.DataType == DramevioDataType.Unknown)
      {
        this.AddCustomExceptionMessage("DataType", ValidationType.Required);
        valid = false;
      }

      // Only the property matching DataType is checked, and the others may be null. Types without
      // a case, such as Lookup, need no value here.
      switch (item.DataType)
      {
        case DramevioDataType.Boolean:
          if (!item.BoolValue.HasValue)
          {
            this.AddCustomExceptionMessage("BoolValue", ValidationType.Required);
            valid = false;
          }
          break;

        case DramevioDataType.String:
        // String and Enum both store their value in StringValue, and an empty string counts as
        // missing. Example: an Enum value with StringValue "" fails with Required on StringValue.
        case DramevioDataType.Enum:
          if (string.IsNullOrEmpty(item.StringValue))
          {
            this.AddCustomExceptionMessage("StringValue", ValidationType.Required);
            valid = false;
          }
          break;

        case DramevioDataType.DateTime:
          if (!item.DateTimeValue.HasValue)
          {
            this.AddCustomExceptionMessage("DateTimeValue", ValidationType.Required);
            valid = false;
          }
          break;

        case DramevioDataType.Decimal:
          if (!item.DecimalValue.HasValue)
          {
            this.AddCustomExceptionMessage("DecimalValue", ValidationType.Required);
            valid = false;
          }
          break;

        case DramevioDataType.Integer:
          if (!item.IntegerValue.HasValue)
          {
            this.AddCustomExceptionMessage("IntegerValue", ValidationType.Required);
            valid = false;
          }
          break;
        case DramevioDataType.Time:
          if (!item.TimeValue.HasValue)
          {
            this.AddCustomExceptionMessage("TimeValue", ValidationType.Required);
            valid = false;
          }
          break;
        case DramevioDataType.Date:
          if (!item.DateValue.HasValue)
          {
            this.AddCustomExceptionMessage("DateValue", ValidationType.Required);
            valid = false;
          }
          break;
      }
      // False means the DataType check or the single value check recorded a message.
      return valid;
    }

    #endregion

    #endregion
  }
}
