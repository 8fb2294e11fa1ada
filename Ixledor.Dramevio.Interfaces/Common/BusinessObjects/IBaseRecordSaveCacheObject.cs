namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects
{
    public interface IBaseRecordSaveCacheObject
    {
            void AddError(string errorMessage);
        /// <summary>
        /// The setter raises OnMasterRecordIdAssigned on every assignment, including data-contract
        /// deserialization and setting the same value again.
        /// </summary>
        int MasterRecordId { get; set; }
}
}
