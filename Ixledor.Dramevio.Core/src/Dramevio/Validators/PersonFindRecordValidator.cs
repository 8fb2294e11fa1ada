namespace Ixledor.Dramevio.Validators
{
    using Ixledor.Common.BusinessObjects.Validators;
    using Ixledor.Dramevio.Interfaces.BusinessLogic;
    using Ixledor.Dramevio.Interfaces.BusinessObjects;

    /// <summary>
    /// Validator class for the business object class <see cref="Ixledor.Dramevio.Common.BusinessObjects.PersonFindRecord"/>.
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
