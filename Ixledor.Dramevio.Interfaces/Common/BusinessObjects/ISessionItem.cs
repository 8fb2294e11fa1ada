using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Common.Lib.Enums;
using Ixledor.Dramevio.Lib.Common;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects
{
    public interface ISessionItem : ICommonBusinessObject
    {
            Guid SessionGuid { get; set; }
        string SessionStateData { get; set; }
        SessionState SessionState { get; set; }
        RecordImagePermissionGroup RecordImagePermissionGroup { get; set; }
        int UserId { get; set; }
}
}
