namespace Ixledor.Common.Lib.Enums
{
    /// <summary>
    /// What a list's delete operation does with the record.
    /// </summary>
    public enum DeleteRecordOperationType
    {
        DeleteRecord
    }
}
