/*
 * Row shape for an applicant linked to a record group. It inherits every applicant select field
 * and adds the link keys (group, table and record), a flag byte, a row number and record count,
 * and assignment, next-contact and last-access dates. It also adds requirement figures and source
 * details. Two currency-code members of the interface store nothing of their own: they forward to
 * properties inherited from ApplicantSelectDto.
 */
using System;
using Ixledor.Dramevio.Interfaces.Applicants.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.RecordGroups.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class RecordGroupLinkApplicantSelectDto : ApplicantSelectDto, IRecordGroupLinkApplicantSelectDto
    {
        #region IRecordGroupLinkApplicantSelectDto Members

        /// <summary>
        /// This is an explicit interface implementation that forwards to the inherited property, so
        /// the interface and the base class read and write one stored value. It is only reachable
        /// through an IRecordGroupLinkApplicantSelectDto reference.
        /// </summary>
        string IRecordGroupLinkApplicantSelectDto.PlacementPaymentCurrencyCode
        {
            get { return base.PlacementPaymentCurrencyCode; }
            set { base.PlacementPaymentCurrencyCode = value; }
        }
        string IRecordGroupLinkApplicantSelectDto.CurrencyCode
        {
            get { return base.CurrencyCode; }
            set { base.CurrencyCode = value; }
        }
        public int RecordGroupId { get; set; }
        public int TableId { get; set; }
        public int RecordId { get; set; }
        public int RowNumber { get; set; }
        public int RecordCount { get; set; }
        public byte Flag { get; set; }
        /// <summary>
        /// Requirement figures are nullable, so an applicant with no stated salary, rate or rate
        /// interval carries null rather than zero.
        /// </summary>
        public decimal? PermanentSalaryRequired { get; set; }
        public decimal? ContractRateRequired { get; set; }
        public byte? ContractRateInterval { get; set; }
        public DateTime? AssignedOn { get; set; }
        public string AssignedUserFirstName { get; set; }
        public string AssignedUserLastName { get; set; }
        public DateTime? NextContactDate { get; set; }
        public DateTime? LastAccessDateTime { get; set; }
        /// <summary>
        /// The source ids are nullable, so an applicant with no recorded source leaves both of them
        /// null.
        /// </summary>
        public int? SourceRecordId { get; set; }
        public int? SourceTableId { get; set; }
        public string MediaName { get; set; }
        public string SourcePersonFirstName { get; set; }
        public string SourcePersonLastName { get; set; }
        public string MediaChannelName { get; set; }

        #endregion
    }
}
