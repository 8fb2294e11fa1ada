/*
 * Holds one record group as read back for display: its name, the table its records come from,
 * owner details, sharing and permission flags, a row number and a record count. Two values are
 * computed from the others. One is the owner's full name, built from the first and last name. The
 * other is whether radar applies, which is true only for groups on the job table.
 */
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Dramevio.Interfaces.RecordGroups.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessObjects
{
	/// <summary>Record Group</summary>
	public class RecordGroup : CommonBusinessObject, IRecordGroup
	{
    public string Name { get; set; }
    public DramevioTableId TableId { get; set; }
    public int? OwnerUserId { get; set; }
    public RecordGroupRecordType RecordType { get; set; }

    public bool IsShared { get; set; }
    public bool IsPersonal { get; set; }
    public bool IsGlobal { get; set; }

    public bool CanAssign { get; set; }
    public bool CanRemove { get; set; }
    public bool CanFlag { get; set; }
    public bool IsHidden { get; set; }
    public int? SharedCount { get; set; }

    public int? RecordGroupLinkId { get; set; }

    public string OwnerUserFirstName { get; set; }
    public string OwnerUserLastName { get; set; }
    public string OwnerUserJobTitle { get; set; }

    public int RowNumber { get; set; }

    public int RecordCount { get; set; }

    #region Computed Properties

    /// <summary>
    /// Combines the stored first and last name through the shared name helper, so the result
    /// changes whenever either part is set.
    /// </summary>
    public string OwnerUserName => PersonNameHelper.FullName(OwnerUserFirstName, OwnerUserLastName);

    /// <summary>
    /// Gets a value indicating whether this instance can have radar.
    /// </summary>
    /// <value>
    /// <c>true</c> if this instance can have radar; otherwise, <c>false</c>.
    /// </value>
    public bool CanHaveRadar => TableId == DramevioTableId.Job;

    #endregion

  }
}
