/*
 * Carries the result of checking a main record: its table and id, its status, whether the access
 * group allows it, and names for display.
 */
namespace Ixledor.Dramevio.BusinessObjects
{
    using Ixledor.Common.Lib.Enums;
    using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
    using Ixledor.Dramevio.Lib.Common;

    public class MainRecordStatusCheck : IMainRecordStatusCheck
    {
        public int Id { get; set; }

        public DramevioTableId TableId { get; set; }

        public RecordStatus? RecordStatus { get; set; }

        public bool IsAccessGroupOk { get; set; }

        public string UserGroupName { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string JobTitle { get; set; }

        public string CompanyName { get; set; }

        /// <summary>
        /// A null RecordStatus alone marks the record as deleted.
        /// </summary>
        public bool IsRecordDeleted => !this.RecordStatus.HasValue;
    }
}
