namespace Ixledor.Common.Lib.Enums
{
    /// <summary>
    /// Whether deleting a record removes it or only marks it for deletion.
    /// </summary>
    public enum DeleteRecordType
    {
        FullDelete,
        MarkForDeletion
    }
}
