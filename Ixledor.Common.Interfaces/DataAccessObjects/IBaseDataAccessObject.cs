namespace Ixledor.Common.Interfaces.DataAccessObjects
{
    /// <summary>
    /// The create, update and delete operations that a manager runs for its workspaces.
    /// </summary>
    public interface IBaseDataAccessObject<TDtoInterface> : IDataAccessObject
    {
        bool Insert(TDtoInterface dto);

        bool Update(TDtoInterface dto);

        bool Delete(TDtoInterface dto);

        bool MarkForDeletion(TDtoInterface dto, int tableId);

        bool MarkForArchive(TDtoInterface dto, int tableId);
    }
}
