#region Imports

using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common;

#endregion

namespace Ixledor.Dramevio.BusinessObjects
{
    /// <summary>
    /// Data structure that defines the relationship between a Job Record and any related Contact, Company, Applicant or Job record
    /// </summary>
    public class JobTemplateRecordLink : CommonBusinessObject, IJobTemplateRecordLink
    {
        /// <summary>
        /// Defines the parent Record's Job Type.
        /// </summary>
        public int JobTemplateId { get; set; }

        /// <summary>
        /// Stores the relationship table that the linked record is in!
        /// </summary>
        public DramevioTableId LinkedTableId { get; set; }

        /// <summary>
        /// Stores the primary key / id of the record linked to the parent!
        /// </summary>
        public int LinkedRecordId { get; set; }
    }
}
