using Ixledor.Common.Interfaces.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects
{
    public interface IJobPerson : ICommonBusinessObject
    {
            /// <summary>
        /// Gets or sets the title of the person
        /// </summary>
        string Title { get; set; }
        /// <summary>
        /// Gets or sets the first name of the person
        /// </summary>
        string FirstName { get; set; }
        /// <summary>
        /// Gets or sets the middle name of the person
        /// </summary>
        string MiddleName { get; set; }
        /// <summary>
        /// Gets or sets the last name of the person
        /// </summary>
        string LastName { get; set; }
}
}
