/*
 * Adds no members of its own and reuses the link DTO's fields under the select interface used for
 * query results.
 */
using Ixledor.Dramevio.Interfaces.DataTransferObjects;
using Ixledor.Common.DataProxies;

namespace Ixledor.Dramevio.Compliance.DataTransferObjects
{
    public class ComplianceRecordLinkSelectDto : ComplianceRecordLinkDto, IComplianceRecordLinkSelectDto
    {
        #region Constructors


        #endregion

        #region Properties


        #endregion
    }
}
