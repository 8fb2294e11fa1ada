/*
 * Holds a buzz word with its search text and the time its search data was last updated, serialized
 * as a data contract under the same member names.
 */
using System;
using System.Runtime.Serialization;
using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.BusinessObjects;

namespace Ixledor.Dramevio.BusinessObjects
{
	[DataContract]
	public class FullTextBuzzWord : CommonBusinessObject, IFullTextBuzzWord
	{
		[DataMember(Name = ("BuzzWord"))]
		public string BuzzWord { get; set; }

		[DataMember(Name = ("SearchText"))]
		public string SearchText { get; set; }

		[DataMember(Name = ("SearchDataLastUpdateDateTime"))]
		public Nullable<DateTime> SearchDataLastUpdateDateTime { get; set; }
	}
}
