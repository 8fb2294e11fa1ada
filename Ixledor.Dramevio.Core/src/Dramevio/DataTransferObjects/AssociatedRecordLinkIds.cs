/*
 * Carries the optional ids of a linked company, contact, applicant and job with their display
 * names, and HasLinks reports whether any of those ids points at a record.
 */
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{

    public class AssociatedRecordLinkIds : IAssociatedRecordLinkIds
    {
        #region Public Properties

        public int? CompanyId { get; set; }
        public int? ContactId { get; set; }
        public int? ApplicantId { get; set; }
        public int? JobId { get; set; }
        public string CompanyName { get; set; }
        public string ContactFirstName { get; set; }
        public string ContactLastName { get; set; }
        public string ApplicantFirstName { get; set; }
        public string ApplicantLastName { get; set; }
        public string JobTitle { get; set; }
        /// <summary>
        /// Lifted comparisons treat a null id as no link, so all-null or non-positive ids give
        /// false, while JobId 5 alone gives true.
        /// </summary>
        public bool HasLinks
        {
            get { return ContactId > 0 || ApplicantId > 0 || CompanyId > 0 || JobId > 0; }
        }
        #endregion

        #region Construction

        public AssociatedRecordLinkIds()
        {
        }

        #endregion
    }
}
