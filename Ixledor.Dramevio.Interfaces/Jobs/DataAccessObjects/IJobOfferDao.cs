using Ixledor.Common.Interfaces.DataAccessObjects;
using Ixledor.Dramevio.Interfaces.Jobs.DataTransferObjects;
using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Jobs.DataAccessObjects
{
    public interface IJobOfferDao : IBaseDataAccessObject<IJobOfferDto>
    {
            /// <summary>
        /// Selects the first by id.
        /// </summary>
        /// <param name="id">The item id (JobOfferId).</param>
        /// <param name="userId">The user id.</param>
        IJobOfferSelectDto SelectFirst(int id, int? userId);
        /// <summary>
        /// Selects the job offer data.
        /// </summary>
        /// <param name="jobOfferId">The job offer id.</param>
        /// <param name="jobId">The job id.</param>
        /// <param name="personId">The person id.</param>
        /// <param name="contactId">The contact id.</param>
        IJobOfferDataSelectDto JobOfferDataSelect(int? jobOfferId, int jobId, int? personId, int? contactId);
        /// <summary>
        /// Selects the specified current user id.
        /// </summary>
        /// <param name="currentUserId">The current user id.</param>
        /// <param name="personId">The person id.</param>
        /// <param name="startRowNumber">The start row number.</param>
        /// <param name="endRowNumber">The end row number.</param>
        /// <param name="filterText">The filter text.</param>
        /// <param name="includeHistoric">if set to <c>true</c> [include historic].</param>
        ICollection<IJobOfferSelectDto> SelectByPersonId(int? currentUserId, int personId, int? startRowNumber = null, int? endRowNumber = null, string filterText = null, bool includeHistoric = true);
        /// <summary>
        /// Selects the ids by person id.
        /// </summary>
        /// <param name="currentUserId">The current user id.</param>
        /// <param name="personId">The person id.</param>
        /// <param name="tableId">The table id.</param>
        /// <param name="filterText">The filter text.</param>
        /// <param name="includeHistoric">if set to <c>true</c> [include historic].</param>
        string SelectIdsByPersonId(int? currentUserId, int personId, int tableId, string filterText = null, bool includeHistoric = true);
        /// <summary>
        /// Selects the specified current user id.
        /// </summary>
        /// <param name="currentUserId">The current user id.</param>
        /// <param name="jobId">The job id.</param>
        /// <param name="startRowNumber">The start row number.</param>
        /// <param name="endRowNumber">The end row number.</param>
        /// <param name="filterText">The filter text.</param>
        /// <param name="includeHistoric">if set to <c>true</c> [include historic].</param>
        ICollection<IJobOfferSelectDto> SelectByJobId(int? currentUserId, int jobId, int? startRowNumber = null, int? endRowNumber = null, string filterText = null, bool includeHistoric = true);
        /// <summary>
        /// Selects the ids by job id.
        /// </summary>
        /// <param name="currentUserId">The current user id.</param>
        /// <param name="jobId">The job id.</param>
        /// <param name="tableId">The table id.</param>
        /// <param name="filterText">The filter text.</param>
        /// <param name="includeHistoric">if set to <c>true</c> [include historic].</param>
        string SelectIdsByJobId(int? currentUserId, int jobId, int tableId, string filterText = null, bool includeHistoric = true);
        /// <summary>
        /// Selects the specified current user id.
        /// </summary>
        /// <param name="currentUserId">The current user id.</param>
        /// <param name="companyId">The company id.</param>
        /// <param name="startRowNumber">The start row number.</param>
        /// <param name="endRowNumber">The end row number.</param>
        /// <param name="filterText">The filter text.</param>
        /// <param name="includeHistoric">if set to <c>true</c> [include historic].</param>
        ICollection<IJobOfferSelectDto> SelectByCompanyId(int? currentUserId, int companyId, int? startRowNumber = null, int? endRowNumber = null, string filterText = null, bool includeHistoric = true);
        /// <summary>
        /// Selects the ids by company id.
        /// </summary>
        /// <param name="currentUserId">The current user id.</param>
        /// <param name="companyId">The company id.</param>
        /// <param name="tableId">The table id.</param>
        /// <param name="filterText">The filter text.</param>
        /// <param name="includeHistoric">if set to <c>true</c> [include historic].</param>
        string SelectIdsByCompanyId(int? currentUserId, int companyId, int tableId, string filterText = null, bool includeHistoric = true);
        /// <summary>
        /// Selects the specified current user id.
        /// </summary>
        /// <param name="currentUserId">The current user id.</param>
        /// <param name="contactId">The contact id.</param>
        /// <param name="startRowNumber">The start row number.</param>
        /// <param name="endRowNumber">The end row number.</param>
        /// <param name="filterText">The filter text.</param>
        /// <param name="includeHistoric">if set to <c>true</c> [include historic].</param>
        ICollection<IJobOfferSelectDto> SelectByContactId(int? currentUserId, int contactId, int? startRowNumber = null, int? endRowNumber = null, string filterText = null, bool includeHistoric = true);
        /// <summary>
        /// Selects the ids by contact id.
        /// </summary>
        /// <param name="currentUserId">The current user id.</param>
        /// <param name="contactId">The contact id.</param>
        /// <param name="tableId">The table id.</param>
        /// <param name="filterText">The filter text.</param>
        /// <param name="includeHistoric">if set to <c>true</c> [include historic].</param>
        string SelectIdsByContactId(int? currentUserId, int contactId, int tableId, string filterText = null, bool includeHistoric = true);
        /// <summary>
        /// Selects the email data.
        /// </summary>
        /// <param name="jobOfferId">The job offer id.</param>
        IJobOfferEmailDataSelectDto SelectEmailData(int jobOfferId);
        /// <summary>
        /// Updates the confirmation sent.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <param name="modifiedUserId">The modified user identifier.</param>
        /// <param name="lastSentDateTime">The last sent date time.</param>
        bool UpdateConfirmationSent(int id, int modifiedUserId, DateTime? lastSentDateTime);
        ICollection<IJobOfferSelectDto> Select(int? currentUserId, int? personId, int? jobId, int? companyId, int? companyContactId, int maxRows, int? startRowNumber = null, int? endRowNumber = null, string filterText = null, bool includeHistoric = true, DateTime? auditSinceDateTime = null, int? personSubmissionLevelId = null);
}
}
