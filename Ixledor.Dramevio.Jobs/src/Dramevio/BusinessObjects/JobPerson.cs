namespace Ixledor.Dramevio.BusinessObjects
{
    using Ixledor.Common.Lib.Attributes;
    using Ixledor.Common.Lib.Helpers;
    using Ixledor.Dramevio.DataTransferObjects;
    using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
    using Ixledor.Dramevio.Lib.Common;
    using Ixledor.Dramevio.Lib.Jobs;

    /// <summary>
    /// A class to represent Job People - used to contain the data to show the results of searches in the jobs tab
    /// </summary>
    public class JobPerson : Ixledor.Common.BusinessObjects.CommonBusinessObject, IJobPerson
    {
        #region IJobPerson

        /// <summary>
        /// Gets or sets the title of the person
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Gets or sets the first name of the person
        /// </summary>
        public string FirstName { get; set; }

        /// <summary>
        /// Gets or sets the middle name of the person
        /// </summary>
        public string MiddleName { get; set; }

        /// <summary>
        /// Gets or sets the last name of the person
        /// </summary>
        public string LastName { get; set; }

        /// <summary>
        /// Gets or sets the submission status colour
        /// </summary>
        public int? StatusColour { get; set; }

        /// <summary>
        /// Gets the Name of the person
        /// </summary>
        public string Name
        {
            // The display name uses first and last names only; Title and MiddleName are not
            // included.
            get { return PersonNameHelper.FullName(this.FirstName, this.LastName); }
        }

        /// <summary>
        /// Gets or sets the lowest selected submission level
        /// </summary>
        public PersonSubmissionLevelRecordType SubmissionLevel { get; set; }

        /// <summary>
        /// Gets or sets the type associated with the person
        /// </summary>
        public int? TypeListItemId { get; set; }

        /// <summary>
        /// Gets or sets the RecordImagePermissionGroup.
        /// </summary>
        [DataAdaptor(DtoType = typeof(RecordImageDtoConvertible))]
        public RecordImagePermissionGroup RecordImagePermissionGroup { get; set; }

        /// <summary>
        /// Gets or sets the default email address
        /// </summary>
        public string DefaultEmail { get; set; }

        #endregion // IJobPerson
    }
}
