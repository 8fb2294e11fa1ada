/*
 * Data contract holding a single value, serialized under the key "url".
 */
using System.Runtime.Serialization;

namespace Ixledor.Dramevio.BusinessObjects
{
  [DataContract]
  public class RecordPostingV1ReceiveData
  {
    [DataMember(Name = "url")]
    public string Url { get; set; }
  }
}
