using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Common.Interfaces.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.DataTransferObjects;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.DataAccessObjects
{
    public interface IComplianceItemDao : IBaseDataAccessObject<IComplianceItemDto>
    {
        /// <summary>
        /// Select First
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        IComplianceItemSelectDto SelectFirst(int id);
        /// <summary>
        /// Select Count of Items assigned to User Field
        /// </summary>
        /// <param name="userFieldId"></param>
        /// <returns></returns>
        int SelectCountOfItemsAssignedToUserFieldId(int userFieldId);
        /// <summary>
        /// Runs ip_ComplianceItemJobFunctionIdsSelect with no parameters and maps each row to a
        /// basic transfer object, which suits a lookup list of the job function ids that have
        /// compliance items.
        /// </summary>
        ICollection<IBasicDataTransferObject> SelectAssociatedJobFunctionIds();
        /// <summary>
        /// Insert From Parent
        /// </summary>
        /// <param name="parentRecordId"></param>
        /// <param name="parentTableId"></param>
        /// <param name="targetComplianceItemId"></param>
        /// <returns></returns>
        bool InsertFromGroup(int parentRecordId, int parentTableId, int targetComplianceItemId, int createdUserId, DateTime referenceDate);
        /// <summary>
        /// Creates the automatic compliance items for a job type and returns the scalar the
        /// procedure yields as an int. The job function, industry and business type ids and the
        /// charge type are nullable and are passed through as they are, so the procedure decides
        /// what a null means.
        /// </summary>
        int CreateBaseAutoComplianceItems(string name, byte? chargeType, int? jobFunctionListItemId, int? industryListItemId, int? businessTypeListItemId);
        /// <summary>
        /// Removes compliance items by job id in one procedure call, not one item at a time through
        /// Delete, so no per-item dto is needed.
        /// </summary>
        bool DeleteItemByJobId(int jobId);
        /// <summary>
        /// Runs the df_ComplianceSampleDataInsert procedure with no parameters. Each call runs it
        /// again, so whether repeat calls add duplicate rows depends on the procedure.
        /// </summary>
        bool CreateSampleData();
        /// <summary>
        /// Select CompliancieItem
        /// </summary>
        /// <returns></returns>
        ICollection<IComplianceItemSelectDto> Select(int parentTableId, int parentRecordId, bool includeParentGroup, bool includeChildItems, bool onlyTemplates = false, bool onlyGlobal = false, bool onlyJobFunction = false, bool onlyIndustry = false);
    }
}
