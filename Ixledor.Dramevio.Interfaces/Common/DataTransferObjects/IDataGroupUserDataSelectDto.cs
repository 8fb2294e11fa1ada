namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IDataGroupUserDataSelectDto
    {
            string DataGroupData { get; set; }
        string DataGroupLinkData { get; set; }
        string DataGroupUserLinkData { get; set; }
}
}
