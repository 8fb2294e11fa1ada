/*
 * Gives one user a permission level on one record, identified by table id and record id, along
 * with notes, a share system type and a list item id. PersonId and the name fields describe that
 * user. UsersName joins the first and last names through PersonNameHelper on each read.
 */
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Lib.Enums;
using Ixledor.Common.Lib.Helpers;
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Common.Interfaces.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects
{
  public class RecordUserShare : CommonBusinessObject, IRecordUserShare
  {
    public DramevioTableId TableId { get; set; }
    public int RecordId { get; set; }
    public int UserId { get; set; }
    public UserPermissionLevel AccessLevel { get; set; }
    public string Notes { get; set; }
    public RecordUserShareSystemType ShareSystemType { get; set; }
    public int ShareListItemId { get; set; }

    public int PersonId { get; set; }
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public string UsersName { get { return PersonNameHelper.FullName(this.FirstName, this.LastName); } }
  }
}
