using System;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects
{
    public interface ICommunityPostStatus
    {
            DateTime BeforeDateTime { get; }
        DateTime? ChangesAfterDateTime { get; set; }
        DateTime CurrentDateTime { get; set; }
}
}
