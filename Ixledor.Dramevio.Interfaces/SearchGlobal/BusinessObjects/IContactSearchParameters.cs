using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Lib.Common;
using System;

namespace Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects
{
    public interface IContactSearchParameters : IBaseSearchParameters, ICompanyContactSearchParametersShared
    {
        ITextSearchOptionString Name { get; set; }
        ISearchListOption ContactTypeList { get; set; }
        SearchValueType? LapsedContact { get; set; }
        ITextSearchOptionString Alert { get; set; }
        ITextSearchOptionString Profile { get; set; }
        bool OurCurrentPlacement { get; set; }
        bool OurPreviousPlacement { get; set; }
        bool ExternalCurrentPlacement { get; set; }
        bool ExternalPreviousPlacement { get; set; }
        SearchValueType? ExclusionMailShot { get; set; }
        SearchValueType? ExclusionEmail { get; set; }
        SearchValueType? ExclusionSms { get; set; }
        int? CompanyId { get; set; }
        ITextSearchOptionString ContactLevels { get; set; }
        IContactTypeSearchParameters ContactTypes { get; set; }
        ISearchDateRange EndedDateRange { get; set; }
}
}
