namespace Ixledor.Dramevio.Lib.Common
{
	/// <summary>
	/// The step of a main record's save that is running, reported while saving and kept as the
	/// area of a failed save.
	/// </summary>
	public enum MainRecordDataArea
	{
		MainRecordRecordCommit,
		SaveForeignKeyFields,
		SaveRecordSources,
		SaveAddressesAndLinks,
		SaveCommunicationsAndLinks,
		SaveCustomFieldValues,
		SavDocuments,
		SaveRecordGroupLinks,
		SaveRecordOwners,
		SaveJobFunctionLinks,
		SaveKeywordLinks,
		LocationRecordLinks,
		IndustryRecordLinks,
		JobPlacementShared
	}
}
