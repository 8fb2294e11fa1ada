using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Jobs;
using Ixledor.Dramevio.Lib.Common;
using System.Collections.Generic;
using System;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Companies.BusinessObjects
{
    public interface ICompany : IBaseMainRecord
    {
            string Name { get; set; }
        WorkType DefaultJobWorkType { get; set; }
        string TermsStatusName { get; set; }
        BusinessTermsStatus? TermsStatus { get; set; }
        DateTime? TermsProposedDateTime { get; set; }
        DateTime? TermsAgreedDateTime { get; set; }
        string TermsNotes { get; set; }
        int TermsCurrencyId { get; set; }
        List<IPlacementFee> PlacementFees { get; set; }
}
}
