using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Lib.Common;
using System;

namespace Ixledor.Dramevio.Interfaces.SearchGlobal.BusinessObjects
{
    public interface ICompanySearchParameters : IBaseSearchParameters, ICompanyContactSearchParametersShared
    {
        ITextSearchOptionString WebAddress { get; set; }
        ITextSearchOptionString RegistrationNumber { get; set; }
        SearchValueType? Exclusive { get; set; }
        SearchValueType? CreditStatus { get; set; }
        string Culture { get; set; }
        ITextSearchOptionString ContactJobTitle { get; set; }
        SearchValueType? VatRegistered { get; set; }
        bool HasNoCulture { get; set; }
        bool OurCurrentPlacement { get; set; }
        bool OurPreviousPlacement { get; set; }
        bool ExternalCurrentPlacement { get; set; }
        bool ExternalPreviousPlacement { get; set; }
        ISearchListOption ContactOwnerList { get; set; }
        ISearchListOption CompanySizeList { get; set; }
}
}
