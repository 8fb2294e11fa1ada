namespace Ixledor.Dramevio.Interfaces.RecordGroups.BusinessLogic
{
    public interface IRecordGroupSuperManager
    {
            /// <summary>
        ///
        /// </summary>
        IRecordGroupManager RecordGroupManager { get; }
}
}
