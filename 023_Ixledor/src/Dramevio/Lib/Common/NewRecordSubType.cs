namespace Ixledor.Dramevio.Lib.Common
{
	/// <summary>
	/// The kind of new record a create request asks for, beside its table.
	/// </summary>
	public enum NewRecordSubType
	{
		None = 0,
		Standard = 1
	}
}
