/*
 * A single main-record action, AddNewCompanyDepartment, which is 0 and thus the default. The
 * attribute silences an analyzer naming rule.
 */
using Ixledor.Common.Lib.Infrastructure.Mediator;
using System.Diagnostics.CodeAnalysis;

namespace Ixledor.Dramevio.Mediator
{
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    public enum DramevioMainRecordAction
    {
        //Company 
        AddNewCompanyDepartment
    }
    
}
