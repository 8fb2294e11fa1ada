/*
 * An alternative name for a keyword, linked to it by KeywordId; ToString returns the bare name, so
 * the alias shows as its text wherever it is formatted.
 */
using Ixledor.Common.BusinessObjects;
using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Keywords.BusinessObjects;
using System.Runtime.Serialization;

namespace Ixledor.Dramevio.BusinessObjects
{
    [DataContract]
    public class KeywordAlias: CommonBusinessObject, IKeywordAlias
    {
        [DataMember]
        public int KeywordId { get; set; }
        [DataMember]
        public string Name { get; set; }
        public override string ToString()
        {
            return this.Name;
        }
    }
}
