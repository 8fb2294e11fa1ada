using System.Xml.Linq;
using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
using Ixledor.Common.BusinessObjects;
using System.Runtime.Serialization;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Common.Lib.Extensions;
using System.IO;
using Ixledor.Common.DataProxies.Helpers;

namespace Ixledor.Dramevio.BusinessObjects
{
    /// <summary>
    /// Provides helper methods and properties to work with <code>DocumentRecordLink</code>
    /// </summary>
    [DataContract]
    public class DocumentRecordLink : CommonBusinessObject, IDocumentRecordLink
    {
        #region Implementation of IBusinessObject

        /// <summary>
        /// Gets or sets the document id.
        /// </summary>
        /// <value>The document id.</value>
        [DataMember(Name = "DocumentId")]
        public int DocumentId { get; set; }

        /// <summary>
        /// Gets or sets the table id.
        /// </summary>
        /// <value>The table id.</value>
        [DataMember(Name = "TableId")]
        public DramevioTableId TableId { get; set; }

        /// <summary>
        /// Gets or sets the record id.
        /// </summary>
        /// <value>The record id.</value>
        [DataMember(Name = "RecordId")]
        public int RecordId { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is primary.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is primary; otherwise, <c>false</c>.
        /// </value>
        [DataMember(Name = "IsPrimary")]
        public bool IsPrimary { get; set; }

        /// <summary>
        /// Gets or sets the name of the document.
        /// </summary>
        /// <value>The name of the document.</value>
        [DataMember(Name = "DocumentName", IsRequired = false)]
        public string DocumentName { get; set; }

        /// <summary>
        /// Gets or sets the document file id.
        /// </summary>
        /// <value>
        /// The document file id.
        /// </value>
        [DataMember(Name = "DocumentFileId", IsRequired = false)]
        public int? DocumentFileId { get; set; }

        /// <summary>
        /// Gets or sets the name of the document file.
        /// </summary>
        /// <value>The name of the document file.</value>
        [DataMember(Name = "DocumentFileName", IsRequired = false)]
        public string DocumentFileName { get; set; }

        #endregion Implementation of IBusinessObject

        /// <summary>
        /// Gets or sets the title.
        /// </summary>
        /// <value>
        /// The title.
        /// </value>
        [DataMember(Name = "LinkedPersonTitle", IsRequired = false)]
        public string LinkedPersonTitle { get; set; }

        /// <summary>
        /// Gets or sets the first name.
        /// </summary>
        /// <value>
        /// The first name.
        /// </value>
        [DataMember(Name = "LinkedPersonFirstName", IsRequired = false)]
        public string LinkedPersonFirstName { get; set; }

        /// <summary>
        /// Gets or sets the middle name.
        /// </summary>
        /// <value>
        /// The middle name.
        /// </value>
        [DataMember(Name = "LinkedPersonMiddleName", IsRequired = false)]
        public string LinkedPersonMiddleName { get; set; }

        /// <summary>
        /// Gets or sets the last name.
        /// </summary>
        /// <value>
        /// The last name.
        /// </value>
        [DataMember(Name = "LinkedPersonLastName", IsRequired = false)]
        public string LinkedPersonLastName { get; set; }

        /// <summary>
        /// Gets or sets the name of the company.
        /// </summary>
        /// <value>
        /// The name of the company.
        /// </value>
        [DataMember(Name = "CompanyName", IsRequired = false)]
        public string CompanyName { get; set; }

        /// <summary>
        /// Gets or sets the job title.
        /// </summary>
        /// <value>
        /// The job title.
        /// </value>
        [DataMember(Name = "JobTitle", IsRequired = false)]
        public string JobTitle { get; set; }

        #region Additional Properties

        /// <summary>
        /// Gets the formatted name of the linked record.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name
        {
            get
            {
                switch (TableId)
                {
                    // A person with neither first nor last name falls through to the null return.
                    case DramevioTableId.People:
                        if (!string.IsNullOrEmpty(LinkedPersonFirstName) || !string.IsNullOrEmpty(LinkedPersonLastName))
                            return PersonNameHelper.FullName(LinkedPersonFirstName, LinkedPersonLastName);
                        break;
                    case DramevioTableId.Companies:
                        // The company case returns the company name even when it is null or empty.
                        return CompanyName;
                    case DramevioTableId.PeopleCompanies:
                        // A person with no company still gets a trailing " - ", for example "Ann
                        // Lee - ".
                        if (!string.IsNullOrEmpty(LinkedPersonFirstName) || !string.IsNullOrEmpty(LinkedPersonLastName) || !string.IsNullOrEmpty(CompanyName))
                            return PersonNameHelper.FullName(LinkedPersonFirstName, LinkedPersonLastName) + " - " + CompanyName;
                        break;
                    case DramevioTableId.CompanyPeopleJobTitles:
                        // For a job title "Manager" with company "Acme" this gives "Manager -
                        // Acme"; a missing part leaves its side empty.
                        if (!string.IsNullOrEmpty(JobTitle) || !string.IsNullOrEmpty(CompanyName))
                            return JobTitle + " - " + CompanyName;
                        break;
                    case DramevioTableId.PersonJobs:
                        // With every part present this gives the full name, a space, the job
                        // title, " - ", and the company name.
                        if (!string.IsNullOrEmpty(LinkedPersonFirstName) || !string.IsNullOrEmpty(LinkedPersonLastName) || !string.IsNullOrEmpty(JobTitle) || !string.IsNullOrEmpty(CompanyName))
                            return PersonNameHelper.FullName(LinkedPersonFirstName, LinkedPersonLastName) + " " + JobTitle + " - " + CompanyName;
                        break;
                }
                // Other tables, and linked records with no names, give null.
                return null;
            }
        }

        /// <summary>
        /// Gets or sets the Permission Group.
        /// </summary>
        /// <value>
        /// The Permission Group.
        /// </value>
        public int? PermissionGroupId { get; set; }

        /// <summary>
        /// Gets or sets the file size.
        /// </summary>
        /// <value>
        /// The file size.
        /// </value>
        public long? FileSize { get; set; }

        /// <summary>
        /// Gets the name of the file.
        /// </summary>
        /// <value>
        /// The name of the file.
        /// </value>
        public string FileName
        {
            // Path.GetFileName returns null for a null DocumentFileName; an invalid path character
            // can make it throw on .NET Framework.
            get { return Path.GetFileName(DocumentFileName); }
        }
        #endregion


        #region Implementation of IBusinessObjectXElementRow



        /// <summary>
        /// Gets the element row.
        /// </summary>
        /// <returns>Element row.</returns>
        public XElement GetXElementRow()
        {
            // The name, file, and person fields are left out of the row; only the link's own
            // columns and audit fields are written.
            return new XElement("Row",
                                XmlParameterHelper.GetXAttribute("Id", Id),
                                XmlParameterHelper.GetXAttribute("CreatedUserId", CreatedUserId),
                                XmlParameterHelper.GetXAttribute("CreatedDateTime", CreatedDateTime),
                                XmlParameterHelper.GetXAttribute("ModifiedUserId", ModifiedUserId),
                                XmlParameterHelper.GetXAttribute("ModifiedDateTime", ModifiedDateTime),
                                XmlParameterHelper.GetXAttribute("DocumentId", DocumentId),
                                XmlParameterHelper.GetXAttribute("TableId", TableId),
                                XmlParameterHelper.GetXAttribute("RecordId", RecordId),
                                XmlParameterHelper.GetXAttribute("IsPrimary", IsPrimary));
        }


        #endregion // Implementation of IBusinessObjectXElementRow
    }
}
