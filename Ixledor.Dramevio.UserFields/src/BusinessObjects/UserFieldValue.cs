/*
 * Holds one user field value attached to a record identified by TableId and RecordId. It combines
 * the typed value slots inherited from MultiValue with display metadata, permission flags and a
 * list of attached documents. Derived properties such as the format string, attachment summaries
 * and compliance state are computed on every read rather than stored, and ComplianceStatus is
 * delegated to UserFieldValueHelper. GetXElementRow flattens the stored columns into a single Row
 * XML element.
 */
namespace Ixledor.Dramevio.BusinessObjects
{
    using Common.BusinessObjects;
    using Interfaces.Documents.BusinessObjects;
    using Interfaces.UserFields.BusinessObjects;
    using Ixledor.Common.DataProxies.Helpers;
    using Ixledor.Dramevio.Helpers;
    using Ixledor.Dramevio.Lib.Common;
    using Ixledor.Dramevio.Lib.Compliance;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.Xml.Linq;

    /// <summary>
    /// Because the class carries DataContract, only the five members marked DataMember are written
    /// by data-contract serialization; the remaining properties are left out.
    /// </summary>
    [DataContract]
    public class UserFieldValue : MultiValue, IUserFieldValue
    {
        /// <summary>
        /// New instances start with no document change recorded, so HasDocumentChanged is true only
        /// after a caller sets it.
        /// </summary>
        public UserFieldValue()
        {
            this.HasDocumentChanged = false;
        }

        #region Properties

        [DataMember(Name = "UserFieldId")]
        public int UserFieldId { get; set; }

        [DataMember(Name = "TableId")]
        public DramevioTableId TableId { get; set; }

        [DataMember(Name = "RecordId")]
        public int RecordId { get; set; }

        [DataMember(Name = "Comment")]
        public string Comment { get; set; }

        [DataMember(Name = "UserFieldListValueId")]
        public int? UserFieldListValueId { get; set; }

        public string Name { get; set; }

        public string MergeFieldName { get; set; }

        public string Description { get; set; }

        public int? CompliantDurationDays { get; set; }

        public bool? IsDocumentRequired { get; set; }

        public bool? IsListValue { get; set; }

        public bool? IsMergeField { get; set; }

        public CompliantLevel? CompliantLevel { get; set; }

        public bool CanView { get; set; }

        public bool CanModify { get; set; }

        public bool CanAssign { get; set; }

        public bool CanRemove { get; set; }

        public bool CanViewAttachment { get; set; }

        public bool CanModifyAttachment { get; set; }

        public bool? CompliantBooleanValue { get; set; }

        public ComplianceStatus ComplianceStatus
        {
            // This is recomputed by the helper on each access from the current state of this
            // instance, so it follows any later change to the value or compliance fields.
            get { return UserFieldValueHelper.GetComplianceStatus(this); }
        }

        public List<IDocument> Documents { get; set; }

        public string StringFormat
        {
            get
            {
                // A DataType value outside DramevioDataType falls through to default and gets no
                // format.
                switch (DataType)
                {
                    case DramevioDataType.DateTime:
                        // "HH" is the 24-hour clock, so 14:30 renders as
                        // "14:30".
                        return "dd-MMM-yyyy HH:mm";
                    case DramevioDataType.Date:
                        return "dd-MMM-yyyy";
                    case DramevioDataType.DateRange:
                        return "dd-MMM-yyyy";
                    // "hh" is the 12-hour clock with no AM/PM part, so 14:30 renders as "02:30".
                    case DramevioDataType.Time:
                        return "hh:mm";
                    // Up to two optional decimal places: 3.456 renders as "3.46" and 2.0 renders
                    // as "2".
                    case DramevioDataType.Decimal:
                        return "0.##";
                    case DramevioDataType.Boolean:
                    case DramevioDataType.Integer:
                    case DramevioDataType.String:
                    case DramevioDataType.Text:
                    default:
                        return null;
                }
            }
        }

        public bool HasAttachment
        {
            // This relies on DocumentCount, which yields 0 when Documents is null, so no null
            // check is needed here.
            get { return this.DocumentCount > 0; }
        }

        public string DocumentFileName
        {
            get
            {
                // A null or empty list gives an empty string rather than null; otherwise only the
                // first document's name is returned.
                if (this.Documents == null || this.Documents.Count == 0)
                    return string.Empty;
                return this.Documents[0].FileName;
            }
        }

        public string DocumentFileNameList
        {
            get
            {
                string fileNames = string.Empty;
                // The delimiter stays empty for the first name and becomes a newline after it, so
                // a separator appears only between names. For example, a.pdf and b.pdf give
                // "a.pdf\nb.pdf".
                string delimiter = string.Empty;
                if (this.Documents != null)
                {
                    foreach (var doc in this.Documents)
                    {
                        fileNames = string.Format("{0}{1}{2}", fileNames, delimiter, doc.FileName);
                        if (string.IsNullOrEmpty(delimiter))
                        {
                            delimiter = "\n";
                        }
                    }
                }
                // A null or empty Documents list returns an empty string.
                return fileNames;
            }
        }


        public string DocumentsXmlData { get; set; }

        #endregion

        /// <summary>
        /// The audit columns inherited from the base type come first, then the value columns.
        /// Attached documents are represented here only through the DocumentsXmlData string.
        /// Permission flags, display metadata and the Documents list itself are not written into
        /// the row.
        /// </summary>
        public XElement GetXElementRow()
        {
            return new XElement("Row",
                                XmlParameterHelper.GetXAttribute("Id", this.Id),
                                XmlParameterHelper.GetXAttribute("RecordStatus", this.RecordStatus),
                                XmlParameterHelper.GetXAttribute("CreatedUserId", this.CreatedUserId),
                                XmlParameterHelper.GetXAttribute("CreatedDateTime", this.CreatedDateTime),
                                XmlParameterHelper.GetXAttribute("ModifiedUserId", this.ModifiedUserId),
                                XmlParameterHelper.GetXAttribute("ModifiedDateTime", this.ModifiedDateTime),

                                XmlParameterHelper.GetXAttribute("UserFieldId", UserFieldId),
                                XmlParameterHelper.GetXAttribute("TableId", this.TableId),
                                XmlParameterHelper.GetXAttribute("RecordId", this.RecordId),
                                XmlParameterHelper.GetXAttribute("Comment", this.Comment),
                                XmlParameterHelper.GetXAttribute("DecimalValue", this.DecimalValue),
                                XmlParameterHelper.GetXAttribute("IntegerValue", this.IntegerValue),
                                XmlParameterHelper.GetXAttribute("BoolValue", this.BoolValue),
                                XmlParameterHelper.GetXAttribute("DateTimeValue", this.DateTimeValue),
                                XmlParameterHelper.GetXAttribute("StringValue", this.StringValue),
                                XmlParameterHelper.GetXAttribute("TextValue", this.TextValue),
                                XmlParameterHelper.GetXAttribute("DateValue", this.DateValue),
                                XmlParameterHelper.GetXAttribute("TimeValue", this.TimeValue),
                                XmlParameterHelper.GetXAttribute("AssociatedRecordId", this.AssociatedRecordId),
                                XmlParameterHelper.GetXAttribute("UserFieldListValueId", this.UserFieldListValueId),
                                XmlParameterHelper.GetXAttribute("EndDateValue", this.EndDateValue),
                                XmlParameterHelper.GetXAttribute("ComplianceVerificationHistoryId", this.ComplianceVerificationHistoryId),
                                XmlParameterHelper.GetXAttribute("DocumentsXmlData", this.DocumentsXmlData)
                               );
        }

        public int DocumentCount
        {
            // A null list counts as zero documents.
            get { return this.Documents?.Count ?? 0; }
        }

        public int? ComplianceVerificationHistoryId { get; set; }

        public ComplianceVerificationStatus VerificationStatus { get; set; }

        public bool RequiresVerification { get; set; }

        public bool IsComplianceVerified
        {
            // A value that does not require verification always counts as verified. Otherwise it
            // counts only when VerificationStatus is Complied. For example, RequiresVerification
            // true with any other status gives false.
            get { return !this.RequiresVerification || this.VerificationStatus == ComplianceVerificationStatus.Complied; }
        }

        public bool IsListValueCompliant { get; set; }

        public bool HasDocumentChanged { get; set; }

        public int? PermissionGroupId { get; set; }
    }
}
