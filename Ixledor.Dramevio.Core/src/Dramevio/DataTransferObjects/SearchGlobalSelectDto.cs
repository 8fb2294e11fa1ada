/*
 * Holds one row of a global search result: the matched record's id, table, name and rank, then
 * optional person, company, job, industry, image and colour details. Most of these optional
 * details are nullable or strings, so any of them can be absent on a given row. Unlike the other
 * classes in these files, this one is not partial, so all its members are declared here.
 */
namespace Ixledor.Dramevio.DataTransferObjects
{
    using Ixledor.Common.DataTransferObjects;
    using Ixledor.Dramevio.Interfaces.SearchGlobal.DataTransferObjects;
    using System;

    /// <summary>
    /// Derives from CommonDataTransferObject, so whatever members that base declares travel with
    /// each row.
    /// </summary>
    public class SearchGlobalSelectDto : CommonDataTransferObject, ISearchGlobalSelectDto
    {
        public int RecordId
        {
            get;
            set;
        }

        public string Name
        {
            get;
            set;
        }

        /// <summary>
        /// Rank is a plain int; any ordering by it is left to whoever reads the rows.
        /// </summary>
        public int Rank
        {
            get;
            set;
        }

        public int TableId
        {
            get;
            set;
        }

        /// <summary>
        /// PersonId and CompanyId are both nullable, so a row can name a person, a company, both or
        /// neither; nothing here ties CompanyName or the name parts to these ids.
        /// </summary>
        public Nullable<int> PersonId
        {
            get;
            set;
        }

        public Nullable<int> CompanyId
        {
            get;
            set;
        }

        public string CompanyName
        {
            get;
            set;
        }

        public string JobTitle
        {
            get;
            set;
        }

        public string Title
        {
            get;
            set;
        }

        public string FirstName
        {
            get;
            set;
        }

        public string MiddleName
        {
            get;
            set;
        }

        public string LastName
        {
            get;
            set;
        }

        public Nullable<int> JobId {
            get;
            set;
        }

        /// <summary>
        /// WorkType is a nullable byte code whose values are not defined in this class.
        /// </summary>
        public Nullable<byte> WorkType
        {
            get;
            set;
        }

        public Nullable<int> IndustryListItemId
        {
            get;
            set;
        }

        public string IndustryListItemName
        {
            get;
            set;
        }

        /// <summary>
        /// The six Image properties from here on repeat the names and types found on
        /// SubmissionCheckDataSelectDto, SmsMessageRecordLinkSelectDto and
        /// UserGroupUserLinkSelectDto; each is nullable, so a row can carry no image.
        /// </summary>
        public Nullable<System.DateTime> ImageDateTime
        {
            get;
            set;
        }

        public Nullable<int> ImageDocumentFileId
        {
            get;
            set;
        }

        public Nullable<int> ImageDocumentId
        {
            get;
            set;
        }

        public Nullable<int> ImageRecordId
        {
            get;
            set;
        }

        public Nullable<int> ImageTableId
        {
            get;
            set;
        }

        public Nullable<int> ImagePermissionGroupId
        {
            get;
            set;
        }

        /// <summary>
        /// StatusColour is a nullable int, so a missing colour stays distinct from a value of zero.
        /// </summary>
        public Nullable<int> StatusColour
        {
            get;
            set;
        }
    }
}
