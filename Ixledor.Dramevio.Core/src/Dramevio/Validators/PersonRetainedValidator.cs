namespace Ixledor.Dramevio.Validators
{
    using Ixledor.Common.BusinessObjects.Validators;
    using Ixledor.Dramevio.Interfaces.People.BusinessLogic;
    using Ixledor.Dramevio.Interfaces.People.BusinessObjects;

    /// <summary>
    /// Validator class for the business object class <see cref="Ixledor.Dramevio.BusinessObjects.PersonRetained"/>.
    /// </summary>
    public class PersonRetainedValidator : BaseDataValidator<IPersonRetained>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="PersonRetainedValidator"/> class.
        /// </summary>
        /// <param name="manager">The manager used for business object validation.</param>
        public PersonRetainedValidator(IPersonRetainedManager manager)
            : base(manager)
        {
        }
        #endregion
    }
}
