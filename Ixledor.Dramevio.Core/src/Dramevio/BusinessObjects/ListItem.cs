using System.Runtime.Serialization;
using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Helpers;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessObjects
{
	[DataContract]
	public class ListItem: CommonBusinessObject, IListItem
	{
		/// <summary>
		/// DataContractSerializer does not run constructors, so this default does not apply to
		/// deserialized items. A payload without IsAssignable gives false.
		/// </summary>
		public ListItem()
		{
			IsAssignable = true;
		}

		[DataMember(Name = ("ParentId"))]
		public int? ParentId { get; set; }

		[DataMember(Name = ("RecordType"))]
		public DramevioListItemRecordType RecordType { get; set; }

		[DataMember(Name = ("SystemType"))]
		public int? SystemType { get; set; }

		[DataMember(Name = ("Name"))]
		public string Name { get; set; }

		[DataMember(Name = ("Colour"))]
		public int? Colour { get; set; }

		[DataMember(Name = ("IntegerData"))]
		public int? IntegerData { get; set; }

		[DataMember(Name = ("StringData"))]
		public string StringData { get; set; }

		[DataMember(Name = ("DisplayOrder"))]
		public int DisplayOrder { get; set; }

		[DataMember(Name = ("Comment"))]
		public string Comment { get; set; }

		[DataMember(Name = ("IsDefault"))]
		public bool IsDefault { get; set; }

		[DataMember(Name = ("IsAssignable"))]
		public bool IsAssignable { get; set; }

		/// <summary>
		/// Indicates if this item is a member of one or more data groups
		/// </summary>
		public bool HasDataGroups
		{
			// An empty string still counts as having data groups; only null counts as none.
			get => (DataGroups != null);
		}

		[DataMember(Name = ("DataGroups"))]
		public string DataGroups { get; set; }

		/// <summary>
		/// Indicates if this item has been associated to one or more tables
		/// </summary>
		public bool HasRecordTableAssociations
		{
			// An empty string still counts as having associations; only null counts as none.
			get => RecordTableAssociations != null;
		}

		[DataMember(Name = ("RecordTableAssociations"))]
		public string RecordTableAssociations { get; set; }

		/// <summary>
		/// Indicates if this listitem has a system type assigned
		/// </summary>
		public bool HasSystemType => SystemType.HasValue;
		
		/// <summary>
		/// Indicates if this listitem can be deleted
		/// </summary>
		public bool CanDelete => ListItemHelper.CanDelete(RecordType);

		/// <summary>
		/// Indicates if the integer data is truthy
		/// </summary>
		public bool IntegerDataAsBool => IntegerData > 0;
	}
}
