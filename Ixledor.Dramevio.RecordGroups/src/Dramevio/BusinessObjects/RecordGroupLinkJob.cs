using System;

using Ixledor.Common.Lib.Helpers;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common;
using Ixledor.Dramevio.Interfaces.RecordGroups.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessObjects
{
  /// <summary>
  /// Record Group Link Job Business Object
  /// </summary>
  public class RecordGroupLinkJob : Job, IRecordGroupLinkJob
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
    /// Per-group flag status for this job.
    /// </summary>
    public SearchResultStatus Flag { get; set; }

	  public int RowNumber { get; set; }

	  public int RecordCount { get; set; }

    public BusinessType BusinessType { get; set; }
	  /// <summary>
	  /// Time the job joined the group; compared with LastAccessDateTime by IsNewToGroup.
	  /// </summary>
	  public DateTime? AssignedOn { get; set; }
	  public string AssignedUserFirstName { get; set; }
	  public string AssignedUserLastName { get; set; }
	  public string PaymentCurrencyCode { get; set; }
	  public string ChargeCurrencyCode { get; set; }
    public string EstimatedValueCurrency { get; set; }
    public string EstimatedValueCurrencyCode { get; set; }
    public IRecordSourceItem RecordSource { get; set; }

    #region Computed Properties

    /// <summary>
    /// Set from outside although in the computed region.
    /// </summary>
    public DateTime? LastAccessDateTime { get; set; }

	  public string AssignedUserName => PersonNameHelper.FullName(AssignedUserFirstName, AssignedUserLastName);

    /// <summary>
    /// Settable and stored, not derived, despite sitting among computed properties.
    /// </summary>
    public int? EstimatedValueCurrencyId { get; set; }

    /// <summary>
    /// True only when BaseType is QuickPlacement.
    /// </summary>
    public bool IsQuickPlacement => BaseType == JobPlacementBaseType.QuickPlacement;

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
        // If either time is missing the job is never shown as new.
        if (!AssignedOn.HasValue || !LastAccessDateTime.HasValue)
          return false;

        // The assignment must be strictly later than the last access to count as new.
        return AssignedOn > LastAccessDateTime;
      }
    }

    public bool IsArchived => RecordStatus == Ixledor.Common.Lib.Enums.RecordStatus.Archived;

    #endregion
  }
}
