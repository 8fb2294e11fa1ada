/*
 * Limits an education institute's Name to length bounds of 2 and 255 on Save and Goto, using the
 * StringLengthValidator overload that takes no message argument.
 */
namespace Ixledor.Dramevio.Validators
{
	using Ixledor.Common.BusinessObjects.Validators;
	using Ixledor.Common.Lib.Enums;
    using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
    using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;


    public class EducationInstituteValidator : BaseDataValidator<IEducationInstitute>
    {
        public EducationInstituteValidator(IEducationInstituteManager manager)
			: base(manager)
		{
			this.Add(new StringLengthValidator("Name", ValidationAction.Save | ValidationAction.Goto, 2, 255));
		}
	}
}
