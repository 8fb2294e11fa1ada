using Ixledor.Dramevio.Interfaces.References.BusinessObjects;
using System;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Compliance;
using Ixledor.Dramevio.Lib.Jobs;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessLogic
{
    public interface IComplianceManager
    {
        /// <summary>
        /// Retrieves the compliance data that is applicable to a specific placement.
        /// </summary>
        /// <param name="placementId">The Id of the placement to select for.</param>
        /// <param name="globalComplianceItemTemplateId">The Id of the compliance item group to retrieve. If no id is specified, then all items will be retrieved. However, this is currently reserved as a hidden option only in the most severe of rare circumstances due to the bandwidth intensity.</param>
        /// <returns>An instance of <see cref="IComplianceData"/>.</returns>
        IComplianceData SelectPlacementComplianceData(int placementId, int? globalComplianceItemTemplateId);
            /// <summary>
        /// Retrieves the compliance data that is applicable to a specific job.
        /// </summary>
        /// <param name="jobId">The Id of the job to select for.</param>
        /// <param name="globalComplianceItemTemplateId">The Id of the compliance item group to retrieve. If no id is specified, then all items will be retrieved. However, this is currently reserved as a hidden option only in the most severe of rare circumstances due to the bandwidth intensity.</param>
        /// <returns>An instance of <see cref="IComplianceData"/>.</returns>
        IComplianceData SelectJobComplianceData(int jobId, int? globalComplianceItemTemplateId, PersonSubmissionLevelRecordType fromSubmissionLevel, int? personId = null, ComplianceChargeType? chargeType = null, int? jobFunctionListItemId = null, int? industryListItemId = null, int? businessTypeListItemId = null, List<int> personIds = null);
}
}
