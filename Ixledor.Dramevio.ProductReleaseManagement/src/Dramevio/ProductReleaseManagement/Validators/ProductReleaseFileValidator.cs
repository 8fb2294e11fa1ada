/*
 * Registers three rules for release files with the base validator. ProductReleaseId and FileData
 * must be present, and FileName gets a length check applied on Save.
 */
using Ixledor.Common.BusinessObjects.Validators;
using Ixledor.Common.Interfaces.Managers;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Interfaces.ProductReleaseManagement.BusinessLogic;
using Ixledor.Dramevio.Interfaces.ProductReleaseManagement.BusinessObjects;

namespace Ixledor.Dramevio.ProductReleaseManagement.Validators
{
    public class ProductReleaseFileValidator : BaseDataValidator<IProductReleaseFile>
    {
        /// <summary>
        /// The manager is only passed on to the base class.
        /// </summary>
        public ProductReleaseFileValidator(IProductReleaseFileManager manager)
            : base(manager)
        {
            this.Add(new RequiredValidator("ProductReleaseId"));
            this.Add(new StringLengthValidator("FileName", ValidationAction.Save, 0x1, 0x12c));
            this.Add(new RequiredValidator("FileData"));
        }
    }
}
