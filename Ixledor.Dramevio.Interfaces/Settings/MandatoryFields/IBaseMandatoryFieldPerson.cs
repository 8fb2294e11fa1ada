using System;

namespace Ixledor.Dramevio.Interfaces.Settings.MandatoryFields
{
    public interface IBaseMandatoryFieldPerson : IBaseMandatoryFields
    {
            bool IsTitleRequired { get; set; }
        /// <summary>
        /// Null means no minimum length is enforced for the first name.
        /// </summary>
        int? FirstNameMinimumLength { get; set; }
        /// <summary>
        /// Null means no minimum length is enforced for the last name.
        /// </summary>
        int? LastNameMinimumLength { get; set; }
}
}
