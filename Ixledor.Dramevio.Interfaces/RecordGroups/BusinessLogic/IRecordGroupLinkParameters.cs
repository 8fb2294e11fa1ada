using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Lib.Common;
using System;

namespace Ixledor.Dramevio.Interfaces.RecordGroups.BusinessLogic
{
    public interface IRecordGroupLinkParameters
    {
            int? RecordGroupId { get; set; }
        int? Id { get; set; }
        int? RecordId { get; set; }
        string FlagIds { get; set; }
        SearchValueType? FlagOption { get; set; }
        /// <summary>
        /// Выбранная колонка в списке, по которой производится сортировка.
        /// </summary>
        int SortColumn { get; set; }
        /// <summary>
        /// Порядок сортировки ( по возрастанию или убыванию ).
        /// </summary>
        SortOrder SortOrder { get; set; }
        /// <summary>
        /// The last-visit date is used as a filter only while HasNewRecordFlag is on; otherwise
        /// null is sent, so all records are returned.
        /// </summary>
        DateTime? SearchLastAccessedDateTime { get; }
        bool IncludeArchived { get; set; }
}
}
