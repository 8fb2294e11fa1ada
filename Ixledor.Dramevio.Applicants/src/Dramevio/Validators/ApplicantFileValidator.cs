/*
 * Registers field rules for applicant files with the base validator, and each rule applies on both
 * Create and Update. The manager is passed to the base unchanged.
 */
using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Dramevio.Interfaces.Applicants.BusinessLogic;
using Ixledor.Dramevio.Interfaces.Applicants.BusinessObjects;
using System.Linq;

namespace Ixledor.Dramevio.Validators
{
    public class ApplicantFileValidator : BaseDataValidator<IApplicantFile>
    {
        #region Constructor

        public ApplicantFileValidator(IApplicantFileManager manager) : base(manager)
        {
            // The Create and Update flags are combined with bitwise OR, so a single rule instance
            // covers both actions instead of being registered twice.
            base.Add(new StringLengthValidator(nameof(IApplicantFile.ApplicantId), "ApplicantId is required to be 10 characters",
                Ixledor.Common.Lib.Enums.ValidationAction.Create | Ixledor.Common.Lib.Enums.ValidationAction.Update, 10, 10, false));
            // FileType and FileDateTime get presence checks only, with no range or format rule.
            base.Add(new RequiredValidator(nameof(IApplicantFile.FileType), "FileType requires a value",
                Common.Lib.Enums.ValidationAction.Create | Ixledor.Common.Lib.Enums.ValidationAction.Update, false, false));
            // FilePath must be 1 to 600 characters long, so an empty path or a 601-character path
            // is rejected on both create and update.
            base.Add(new StringLengthValidator(nameof(IApplicantFile.FilePath), "FileName is required to be from 1 - 600 characters",
                Ixledor.Common.Lib.Enums.ValidationAction.Create | Ixledor.Common.Lib.Enums.ValidationAction.Update, 1, 600, false));
            base.Add(new RequiredValidator(nameof(IApplicantFile.FileDateTime), "FileDate requires a value",
                Common.Lib.Enums.ValidationAction.Create | Ixledor.Common.Lib.Enums.ValidationAction.Update, false, false));
        }

        #endregion
    }
}
