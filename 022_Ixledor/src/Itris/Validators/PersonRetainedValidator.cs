namespace Ixledor.Itris.Validators
{
    using Ixledor.Common.BusinessObjects.Validators;
    using Ixledor.Itris.Interfaces.People.BusinessLogic;
    using Ixledor.Itris.Interfaces.People.BusinessObjects;

    /// <summary>
    /// Validator class for the business object class <see cref="Ixledor.Itris.BusinessObjects.PersonRetained"/>.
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
