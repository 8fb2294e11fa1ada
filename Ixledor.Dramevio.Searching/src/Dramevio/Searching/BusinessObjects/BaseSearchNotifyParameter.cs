using System.Runtime.Serialization;
using Ixledor.Common.BusinessObjects;

namespace Ixledor.Dramevio.Searching.BusinessObjects
{
	/// <summary>
	/// Base of the search criterion objects: each raises PropertyChanged as its values are set.
	/// </summary>
	[DataContract]
	public abstract class BaseSearchNotifyParameter : BasePropertyChangedObject
	{
	}
}
