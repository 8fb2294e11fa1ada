/*
 * Requires an industry record link to reference an industry list item and a record, and to carry a
 * TableId other than DramevioTableId.Undefined, for both Save and Goto.
 */
namespace Ixledor.Dramevio.Validators
{
    using Ixledor.Common.BusinessObjects.Validators;
    using Ixledor.Common.Lib.Enums;
    using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
    using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
    using Ixledor.Dramevio.Lib.Common;

    public class IndustryRecordLinkValidator : BaseDataValidator<IIndustryRecordLink>
    {
        public IndustryRecordLinkValidator(IIndustryRecordLinkManager manager)
            : base(manager)
        {
            this.Add(new RequiredValidator("IndustryListItemId", null, ValidationAction.Save | ValidationAction.Goto));
            this.Add(new RequiredValidator("RecordId", null, ValidationAction.Save | ValidationAction.Goto));
			// With NotEquals, TableId must differ from Undefined.
			this.Add(new EqualsValidator(
				"TableId",
				null,
				ValidationAction.Save | ValidationAction.Goto,
				EqualValidationOption.NotEquals,
				DramevioTableId.Undefined));
		}
    }
}
