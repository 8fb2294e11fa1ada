namespace Ixledor.Itris.Validators
{
    using Ixledor.Common.BusinessObjects.Validators;
    using Ixledor.Itris.Interfaces.BusinessLogic;
    using Ixledor.Itris.Interfaces.BusinessObjects;

    /// <summary>
    /// Validator class for the business object class <see cref="Ixledor.Itris.Common.BusinessObjects.PersonFindRecord"/>.
    /// </summary>
    public class PersonFindRecordValidator : BaseDataValidator<IPersonFindRecord>
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="PersonFindRecordValidator"/> class.
        /// </summary>
        /// <param name="manager">The manager used for business object validation.</param>
        public PersonFindRecordValidator(IPersonFindRecordManager manager)
            : base(manager)
        {
        }
        #endregion
    }
}
