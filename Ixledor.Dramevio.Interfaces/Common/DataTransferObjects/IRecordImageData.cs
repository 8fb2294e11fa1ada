using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Interfaces.Common.DataTransferObjects
{
    public interface IRecordImageData
    {
            RecordImagePermissionGroup RecordImagePermissionGroup { get; set; }
}
}
