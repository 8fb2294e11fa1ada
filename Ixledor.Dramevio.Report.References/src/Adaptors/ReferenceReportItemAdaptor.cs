/*
 * Builds a ReferenceReportItem business object from one report row returned by the database. The
 * DTO's values are copied across by name, with no conversion or checks. The one derived value is
 * Documents, which XmlDataHelper parses from the row's DocumentData XML string. The raw XML is
 * also copied as it stands, so the result carries both forms.
 */
using Ixledor.Common.Adaptors;
using Ixledor.Common.DataProxies;
using Ixledor.Dramevio.Report.References.Interfaces.DataTransferObjects;
using Ixledor.Dramevio.Report.References.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Report.References.BusinessObjects;

namespace Ixledor.Dramevio.Report.References.Adaptors
{
    /// <summary>
    /// Maps a report row from the database to a report business object.
    /// </summary>
    public class ReferenceReportItemAdaptor : BaseAdaptor<IReferenceReportItem, IReferenceReportItemSelectDto>
    {
        /// <summary>
        /// The item is read without a null check, so a null row throws NullReferenceException at
        /// the first property read. Any other row always yields a new object.
        /// </summary>
        public override IReferenceReportItem CreateBusinessObject(IReferenceReportItemSelectDto item)
        {
            // Documents comes from the same DocumentData string assigned a few lines above.
            // Changing how DocumentData is mapped therefore changes both properties.
            return new ReferenceReportItem
            {
                ReferenceCompanyId = item.ReferenceCompanyId,
                ReferenceCompanyName = item.ReferenceCompanyName,
                ReferenceJobTitle = item.ReferenceJobTitle,
                ReferenceContactId = item.ReferenceContactId,
                ReferenceContactName = item.ReferenceContactName,
                ReferenceDefaultEmail = item.ReferenceDefaultEmail,
                ReferenceDefaultTelephone = item.ReferenceDefaultTelephone,
                StartDate = item.StartDate,
                EndDate = item.EndDate,
                TypeName = item.TypeName,
                RequestedDate = item.RequestedDate,
                ReceivedDate = item.ReceivedDate,
                StopChasing = item.StopChasing,
                ReferenceText = item.ReferenceText,
                DocumentData = item.DocumentData,
                PersonId = item.PersonId,
                Title = item.Title,
                FirstName = item.FirstName,
                MiddleName = item.MiddleName,
                LastName = item.LastName,
                RowNumber = item.RowNumber,
                RecordCount = item.RecordCount,
                CreatedDateTime = item.CreatedDateTime,
                CreatedUserFirstName = item.CreatedUserFirstName,
                CreatedUserLastName = item.CreatedUserLastName,
                Documents = XmlDataHelper.MapXmlData<Dramevio.Interfaces.Documents.BusinessObjects.IDocument>(item.DocumentData)
            };
        }
    }
}
