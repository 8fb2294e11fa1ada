/*
 * Adds a setting type and id, plus optional record, table and parent links, to the values
 * inherited from MultiValue. Each member's DataMember name equals its property name, so renaming a
 * property keeps its serialized name.
 */
using System.Runtime.Serialization;

using Ixledor.Dramevio.Interfaces.Settings.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using Ixledor.Dramevio.Lib.Settings;


namespace Ixledor.Dramevio.BusinessObjects
{
	[DataContract]
	public class Setting : MultiValue, ISetting
	{
        [DataMember(Name = "SettingType")]
        public SettingType SettingType { get; set; }
        [DataMember(Name = "SettingId")]
        public int SettingId { get; set; }
        [DataMember(Name = "RecordId")]
        public int? RecordId { get; set; }
        [DataMember(Name = "TableId")]
        public DramevioTableId? TableId { get; set; }
        [DataMember(Name = "ParentId")]
        public int? ParentId { get; set; }
    }
}
