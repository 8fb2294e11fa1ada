using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Companies.DataTransferObjects;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Companies.DataAccessObjects
{
    public interface ICompanyCreditCheckDao : IBaseDataAccessObject<ICompanyCreditCheckDto>
    {
        /// <summary>
        /// Looks up one credit check by Id through the same procedure Select uses with CompanyId.
        /// </summary>
        ICompanyCreditCheckSelectDto SelectFirst(int id);
        /// <summary>
        /// Returns the credit checks for one company; the CompanyId parameter name is what sets
        /// this apart from SelectFirst on the shared procedure.
        /// </summary>
        ICollection<ICompanyCreditCheckSelectDto> Select(int companyId);
        /// <summary>
        /// Uses the report procedure rather than the ip_ one. Either argument may be null and is
        /// passed as given, so the procedure decides what a null company or null day count means,
        /// for example whether it widens the report to all companies.
        /// </summary>
        ICollection<ICompanyCreditCheckSelectDto> SelectReportData(int? companyId, int? daysToExpire);
    }
}
