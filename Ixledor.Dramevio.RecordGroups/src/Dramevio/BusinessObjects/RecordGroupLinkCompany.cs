using System;

using Ixledor.Common.Lib.Helpers;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common;
using Ixledor.Dramevio.Interfaces.RecordGroups.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessObjects
{
  /// <summary>
  /// Record Group Link Company Business Object
  /// </summary>
  public class RecordGroupLinkCompany : Company, IRecordGroupLinkCompany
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
    /// Per-group flag status for this company, not a field of Company.
    /// </summary>
    public SearchResultStatus Flag { get; set; }

	  public int RowNumber { get; set; }

	  public int RecordCount { get; set; }

	  /// <summary>
	  /// Time the company joined the group; IsNewToGroup compares it with LastAccessDateTime.
	  /// </summary>
	  public DateTime? AssignedOn { get; set; }
	  public string AssignedUserFirstName { get; set; }
	  public string AssignedUserLastName { get; set; }
	  public DateTime? NextContactDate { get; set; }
    public IRecordSourceItem RecordSource { get; set; }

    #region Computed Properties

    /// <summary>
    /// Set from outside although kept in the computed region; IsNewToGroup depends on it.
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
        // If either time is missing the result is false, not new.
        if (!AssignedOn.HasValue || !LastAccessDateTime.HasValue)
          return false;

        // Equal times give false; the assignment must come strictly after the last access.
        return AssignedOn > LastAccessDateTime;
      }
    }

    public bool IsArchived => RecordStatus == Ixledor.Common.Lib.Enums.RecordStatus.Archived;

    #endregion
  }
}
