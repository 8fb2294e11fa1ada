namespace Ixledor.Dramevio.Validators
{
    using Ixledor.Common.BusinessObjects.Validators;
    using Ixledor.Common.Lib.Enums;
    using Ixledor.Dramevio.Interfaces.Common.BusinessLogic;
    using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;

    /// <summary>
    /// Validator class for the business object class <see cref="Ixledor.Dramevio.BusinessObjects.Nationality"/>.
    /// </summary>
    public class NationalityValidator : BaseDataValidator<INationality>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="NationalityValidator"/> class.
        /// </summary>
        /// <param name="manager">The manager used for business object validation.</param>
        public NationalityValidator(INationalityManager manager)
            : base(manager)
        {
            // Name must be between 2 and 200 characters on both create and update, so a one-letter
            // name fails just as an over-long one does.
            this.Add(new StringLengthValidator("Name", ValidationAction.ValidateBoth, 2, 200));
        }
        #endregion
    }
}
