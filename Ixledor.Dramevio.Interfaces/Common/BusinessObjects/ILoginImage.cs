using System;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects
{
    public interface ILoginImage
    {
            string FileName { get; set; }
        DateTime? GeneratedDateTime { get; set; }
        DateTime? LastSyncDateTime { get; set; }
}
}
