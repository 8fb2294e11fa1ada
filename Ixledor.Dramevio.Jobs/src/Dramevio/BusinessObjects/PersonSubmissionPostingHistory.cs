/*
 * Records one posting of a person's submission to a company contact: who posted it, when, how it
 * was sent, its status and its posting type. The ids and status are data contract members, while
 * the documents and the name fields are plain properties, and from those the person, contact and
 * poster names are built for display.
 */
using System.Runtime.Serialization;
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Jobs;
using System.Collections.Generic;

namespace Ixledor.Dramevio.BusinessObjects
{
    /// <summary>
    /// With DataContract, DataContractSerializer writes only the members marked DataMember, so
    /// Documents, the name parts and the derived names stay out of serialized output.
    /// </summary>
    [DataContract]
    public class PersonSubmissionPostingHistory : CommonBusinessObject, IPersonSubmissionPostingHistory
    {
        [DataMember(Name = "PersonSubmissionId")]
        public int PersonSubmissionId { get; set; }
        [DataMember(Name = "PersonId")]
        public int PersonId { get; set; }
        [DataMember(Name = "CompanyId")]
        public int CompanyId { get; set; }
        [DataMember(Name = "CompanyContactId")]
        public int CompanyContactId { get; set; }
        /// <summary>
        /// Nullable, so a posting may have no job.
        /// </summary>
        [DataMember(Name = "JobId")]
        public int? JobId { get; set; }
        [DataMember(Name = "JobTitle")]
        public string JobTitle { get; set; }
        [DataMember(Name = "PostedDateTime")]
        public System.DateTime? PostedDateTime { get; set; }
        [DataMember(Name = "PostedByUserId")]
        public int PostedByUserId { get; set; }
        [DataMember(Name = "SendMethod")]
        public PersonSubmissionLevelMethod SendMethod { get; set; }
        [DataMember(Name = "MainRecipientCompanyContactId")]
        public int? MainRecipientCompanyContactId { get; set; }
        [DataMember(Name = "Status")]
        public SubmissionPostingStatus Status { get; set; }
        [DataMember(Name = "TargetTableId")]
        public DramevioTableId TargetTableId { get; set; }
        [DataMember(Name = "PostingType")]
        public PersonSubmissionPostingType PostingType { get; set; }
        /// <summary>
        /// Not a data member, so a serialized copy arrives without documents.
        /// </summary>
        public List<IDocument> Documents { get; set; }
        public string PersonName
        {
            get { return PersonNameHelper.FullName(PersonFirstName, PersonLastName); }
        }
        public string ContactTitle { get; set; }
        public string ContactFirstName { get; set; }
        public string ContactMiddleName { get; set; }
        public string ContactLastName { get; set; }
        public string CompanyName { get; set; }
        public string PersonFirstName { get; set; }
        public string PersonLastName { get; set; }
        public string PostedByFirstName { get; set; }
        public string PostedByLastName { get; set; }

        /// <summary>
        /// Uses only the first and last names; ContactTitle and ContactMiddleName are not part of
        /// the result.
        /// </summary>
        public string ContactName
        {
            get { return PersonNameHelper.FullName(ContactFirstName, ContactLastName); }
        }

        public string PostedByName
        {
            get { return PersonNameHelper.FullName(PostedByFirstName, PostedByLastName); }
        }
    }
}
