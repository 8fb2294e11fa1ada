namespace Ixledor.Dramevio.BusinessLogic
{
    /// <summary>
    /// The area a main-record super manager is saving, set before each save step so that a failure
    /// can name where it happened.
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
