using System;

using Ixledor.Common.Lib.Helpers;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common;
using Ixledor.Dramevio.Interfaces.RecordGroups.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessObjects
{
  /// <summary>
  /// Contact record in a group, with the same group fields and new-to-group rule as the other link
  /// types.
  /// </summary>
  public class RecordGroupLinkContact : CompanyContact, IRecordGroupLinkContact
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
    /// Per-group flag status for this contact.
    /// </summary>
    public SearchResultStatus Flag { get; set; }

    /// <summary>
    /// Carried on the link row itself, apart from the CompanyContact base.
    /// </summary>
    public string Postcode { get; set; }

    public int RowNumber { get; set; }

    public int RecordCount { get; set; }

    public DateTime? AssignedOn { get; set; }
    public string AssignedUserFirstName { get; set; }
    public string AssignedUserLastName { get; set; }
    public DateTime? NextContactDate { get; set; }
    public IRecordSourceItem RecordSource { get; set; }

    #region Computed Properties

    /// <summary>
    /// Set from outside; IsNewToGroup reads it.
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
        // When either time is unknown the contact is never shown as new.
        if (!AssignedOn.HasValue || !LastAccessDateTime.HasValue)
          return false;

        // Strict comparison, so equal times count as not new.
        return AssignedOn > LastAccessDateTime;
      }
    }

    public bool IsArchived => RecordStatus == Ixledor.Common.Lib.Enums.RecordStatus.Archived;

    #endregion
  }
}
