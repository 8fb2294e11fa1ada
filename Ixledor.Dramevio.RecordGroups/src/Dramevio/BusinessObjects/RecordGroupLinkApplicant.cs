using System;

using Ixledor.Common.Lib.Helpers;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common;
using Ixledor.Dramevio.Interfaces.RecordGroups.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessObjects
{
  /// <summary>
  /// Record Group Link Candidate Business Object
  /// </summary>
  public class RecordGroupLinkApplicant : Applicant, IRecordGroupLinkApplicant
	{
    /// <summary>
    /// Gets or sets the record group identifier.
    /// </summary>
    /// <value>
    /// The record group identifier.
    /// </value>
    public int RecordGroupId { get; set; }

    /// <summary>
    /// Gets or sets the table identifier.
    /// </summary>
    /// <value>
    /// The table identifier.
    /// </value>
    public DramevioTableId TableId { get; set; }

    /// <summary>
    /// Gets or sets the record identifier.
    /// </summary>
    /// <value>
    /// The record identifier.
    /// </value>
    public int RecordId { get; set; }
    /// <summary>
    /// Per-group flag status for this candidate, distinct from any flag on the Applicant itself.
    /// </summary>
    public SearchResultStatus Flag { get; set; }

    public int RowNumber { get; set; }

    public int RecordCount { get; set; }

    /// <summary>
    /// Time the record was added to the group; compared with LastAccessDateTime by IsNewToGroup.
    /// </summary>
    public DateTime? AssignedOn { get; set; }
    public string AssignedUserFirstName { get; set; }
    public string AssignedUserLastName { get; set; }
    public string PlacementPaymentCurrencyCode { get; set; }
    public string CurrencyCode { get; set; }
    public DateTime? NextContactDate { get; set; }
    public IRecordSourceItem RecordSource { get; set; }
    /// <summary>
    /// Null-conditional, so a missing RecordSource gives null names rather than an exception.
    /// </summary>
    public string PrimarySourceName => RecordSource?.PrimarySourceName;
    public string SubSourceName => RecordSource?.SubSourceName;

    #region Computed Properties

    /// <summary>
    /// Set from outside and kept in this region though not computed; IsNewToGroup reads it.
    /// </summary>
    public DateTime? LastAccessDateTime { get; set; }

    public string AssignedUserName => PersonNameHelper.FullName(AssignedUserFirstName, AssignedUserLastName);

    /// <summary>
    /// Gets a value indicating whether this instance is new to group.
    /// </summary>
    /// <value>
    ///   <c>true</c> if this instance is new to group; otherwise, <c>false</c>.
    /// </value>
    public bool IsNewToGroup
    {
      get
      {
        // When either time is unknown the record is never shown as new.
        if (!AssignedOn.HasValue || !LastAccessDateTime.HasValue)
          return false;

        // Strictly later only; equal times count as not new.
        return AssignedOn > LastAccessDateTime;
      }
    }

    public bool IsArchived => RecordStatus == Ixledor.Common.Lib.Enums.RecordStatus.Archived;

    #endregion
  }
}
