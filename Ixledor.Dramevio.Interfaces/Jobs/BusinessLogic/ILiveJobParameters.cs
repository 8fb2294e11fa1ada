using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Lib.Common;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Jobs.BusinessLogic
{
    public interface ILiveJobParameters
    {
            /// <summary>
        /// Not created in the constructor, so it stays null until assigned.
        /// </summary>
        List<int> UserIdList { get; set; }
        UserFilterMultiOption UserOption { get; set; }
        int? CompanyId { get; set; }
        /// <summary>
        /// The stored key is "CompanyContractId" while the property is CompanyContactId. Keep the
        /// key as it is to read existing saved settings.
        /// </summary>
        int? CompanyContactId { get; set; }
        bool IsContract { get; set; }
        bool IsPermanent { get; set; }
        bool IsTemporary { get; set; }
        DateTime? CreatedFromDate { get; set; }
        DateTime? CreatedToDate { get; set; }
        int? AgencyCompanyId { get; set; }
        /// <summary>
        /// The setter is private, so this list keeps the instance made in the constructor. Callers
        /// change its contents, not the reference.
        /// </summary>
        List<int> JobFunctionListItemIdList { get; }
        SearchValueType? JobFunctionListItemOption { get; set; }
        List<int> BusinessTypeListItemIdList { get; }
        SearchValueType? BusinessTypeListItemOption { get; set; }
        string Reference { get; set; }
        bool? IsJustHotJobs { get; set; }
        string JobTitle { get; set; }
        /// <summary>
        /// Выбранная колонка в списке, по которой производится сортировка.
        /// </summary>
        int SortColumn { get; set; }
        /// <summary>
        /// Порядок сортировки ( по возрастанию или убыванию ).
        /// </summary>
        SortOrder SortOrder { get; set; }
        bool IsIncludeStats { get; set; }
        decimal? Probability { get; set; }
        List<int> JobStatusListItemIdList { get; set; }
        SearchValueType? JobStatusListItemOption { get; set; }
        bool IsDeadlinePassed { get; set; }
        bool IncludeCreatedBy { get; set; }
        /// <summary>
        /// The property is IncludeObtainedBy but the stored key is "IsProcuredByMe". Both names
        /// must stay as they are for existing JSON.
        /// </summary>
        bool IncludeObtainedBy { get; set; }
        bool IncludeOwnedBy { get; set; }
}
}
