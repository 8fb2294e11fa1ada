using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Lib.Infrastructure.BinaryData;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects.GlobalSettings
{
    public interface IGlobalSettingData : IBasePropertyChangedObject
    {
            IBinaryDataHelper BinaryDataHelper { get; set; }
        string AdminUserId { get; set; }
        string GetPlainTextAdminPassword();
        void SetPlainTextAdminPassword(string plainTextAdminPassword);
}
}
