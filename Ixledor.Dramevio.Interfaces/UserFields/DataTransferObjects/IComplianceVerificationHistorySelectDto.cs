using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.UserFields.DataTransferObjects
{
    public interface IComplianceVerificationHistorySelectDto : ICommonDataTransferObject
    {
        int UserFieldValueId { get; set; }
        byte VerificationStatus { get; set; }
        string Notes { get; set; }
        int? AssociatedUserFieldValueId { get; set; }
    }
}
