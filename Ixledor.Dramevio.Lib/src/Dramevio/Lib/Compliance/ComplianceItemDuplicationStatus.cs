namespace Ixledor.Dramevio.Lib.Compliance
{
	public enum ComplianceItemDuplicationStatus
	{
		NoDuplicates = 0,
		NullNameHasDuplicates = 1,
		FieldHasDuplicates = 2
	}
}
