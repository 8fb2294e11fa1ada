/*
 * Data contract for a posting payload naming a button, a user, a record type and a list of record
 * ids. The DataMember names give the lower-case serialized keys, such as "ids". RecordType is a
 * plain int here, not an enum.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Ixledor.Dramevio.BusinessObjects
{
  [DataContract]
  public class RecordPostingV1PostData
  {
    [DataMember(Name = "buttonId")]
    public int ButtonId { get; set; }

    [DataMember(Name = "buttonName")]
    public string ButtonName { get; set; }

    [DataMember(Name = "userId")]
    public int UserId { get; set; }

    [DataMember(Name = "recordType")]
    public int RecordType { get; set; }

    [DataMember(Name = "ids")]
    public List<int> Ids { get; set; }
  }
}
