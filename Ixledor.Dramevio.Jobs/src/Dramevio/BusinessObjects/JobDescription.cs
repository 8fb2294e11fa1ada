namespace Ixledor.Dramevio.BusinessObjects
{
    using System.Runtime.Serialization;
    using System.Xml.Linq;
    using Ixledor.Common.BusinessObjects;
    using Ixledor.Common.DataProxies.Helpers;
    using Ixledor.Dramevio.Interfaces.Documents.BusinessObjects;
    using Ixledor.Dramevio.Interfaces.Jobs.BusinessObjects;

    /// <summary>
    /// A Business Object Class for JobDescriptions.
    /// </summary>
    [DataContract]
    public class JobDescription : CommonBusinessObject, IJobDescription
    {
        #region Public properties

        /// <summary>
        /// Gets or sets the JobId value.
        /// </summary>
        [DataMember(Name = "JobId")]
        public int JobId { get; set; }

        /// <summary>
        /// Gets or sets the Title value.
        /// </summary>
        [DataMember(Name = "Title")]
        public string Title { get; set; }

        /// <summary>
        /// Gets or sets the plain text version of the the job description - used in e.g. plain text CVs. 
        /// </summary>
        [DataMember(Name = "TextPlain")]
        public string TextPlain { get; set; }

        /// <summary>
        /// Gets or sets the html verison of the job description.
        /// </summary>
        [DataMember(Name = "TextHtml")]
        public string TextHtml { get; set; }

        /// <summary>
        /// Gets or sets the Language used for this description (e.g. en-GB, en-US).
        /// </summary>
        [DataMember(Name = "LanguageId")]
        public int? LanguageId { get; set; }

        /// <summary>
        /// Gets or sets the ListItemId of the User who signed off this job description
        /// </summary>
        [DataMember(Name = "SignedOffByUserId")]
        public int? SignedOffByUserId { get; set; }

        /// <summary>
        ///  Gets or sets the Users first name
        /// </summary>
        public string SignedOffByUserFirstName { get; set; }

        /// <summary>
        /// Gets or sets the Users last name
        /// </summary>
        public string SignedOffByUserLastName { get; set; }

        /// <summary>
        /// Gets the users name
        /// </summary>
        public string SignedOffByUsersName
        {
            get
            {
                // The full name is built from first and last names only; the middle name is not
                // included.
                return Ixledor.Common.Lib.Helpers.PersonNameHelper.FullName(this.SignedOffByUserFirstName, this.SignedOffByUserLastName);
            }
        }

        /// <summary>
        /// Gets a bool to say whether this description has been signed off
        /// </summary>
        public bool IsSignedOff
        {
            get
            {
                // Sign-off is inferred only from the presence of a signer Id; the signer's name
                // fields play no part.
                return this.SignedOffByUserId.HasValue ? true : false;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether PostToWeb
        /// </summary>
        [DataMember(Name = "IsPostToWeb")]
        public bool IsPostToWeb { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether OkToPostToWeb
        /// </summary>
        [DataMember(Name = "IsOkToPostToWeb")]
        public bool IsOkToPostToWeb { get; set; }

        /// <summary>
        /// Gets or sets the DocumentsXmlData value
        /// </summary>
        public string DocumentsXmlData { get; set; }

        /// <summary>
        /// Gets or sets the DocumentCount value
        /// </summary>
        public int DocumentCount { get; set; }

        /// <summary>
        /// Gets or sets the first document name value
        /// </summary>
        public string DocumentName { get; set; }

        /// <summary>
        /// Gets or sets the first document file name value
        /// </summary>
        public string DocumentFileName { get; set; }

        /// <summary>
        /// Gets or sets the first document file Id value
        /// </summary>
        public int? DocumentFileId { get; set; }

        #endregion // Public properties

        #region IBusinessObjectXElementRow

        /// <summary>
        /// Gets this object as its equivalent XElement p_row representation, e.g. as would be used by BL and DX layer tier components.
        /// </summary>
        /// <returns>XElement p_row representation of this object</returns>
        public XElement GetXElementRow()
        {
            // Attribute names must match what the row consumers expect. SignedOffByUser first and
            // last names, DocumentCount and the single-document fields are not written. What a
            // null value produces depends on XmlParameterHelper.GetXAttribute.
            var documentNode = new XElement(
                "Row",
                XmlParameterHelper.GetXAttribute("Id", this.Id),
                XmlParameterHelper.GetXAttribute("RecordStatus", this.RecordStatus),
                XmlParameterHelper.GetXAttribute("CreatedUserId", this.CreatedUserId),
                XmlParameterHelper.GetXAttribute("CreatedDateTime", this.CreatedDateTime),
                XmlParameterHelper.GetXAttribute("ModifiedUserId", this.ModifiedUserId),
                XmlParameterHelper.GetXAttribute("ModifiedDateTime", this.ModifiedDateTime),
                XmlParameterHelper.GetXAttribute("JobId", this.JobId),
                XmlParameterHelper.GetXAttribute("Title", this.Title),
                XmlParameterHelper.GetXAttribute("TextPlain", this.TextPlain),
                XmlParameterHelper.GetXAttribute("TextHtml", this.TextHtml),
                XmlParameterHelper.GetXAttribute("LanguageId", this.LanguageId),
                XmlParameterHelper.GetXAttribute("SignedOffByUserId", this.SignedOffByUserId),
                XmlParameterHelper.GetXAttribute("IsPostToWeb", this.IsPostToWeb),
                XmlParameterHelper.GetXAttribute("IsOkToPostToWeb", this.IsOkToPostToWeb),
                XmlParameterHelper.GetXAttribute("DocumentsXmlData", this.DocumentsXmlData));

            // A new element is built on each call, so changing the returned element does not
            // affect this object.
            return documentNode;
        }

        #endregion IBusinessObjectXElementRow
    }
}
