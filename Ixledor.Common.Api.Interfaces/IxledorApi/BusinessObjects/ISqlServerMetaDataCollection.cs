using System.Collections.Generic;

namespace Ixledor.Common.Api.Interfaces.IxledorApi.BusinessObjects
{
    public interface ISqlServerMetaDataCollection
    {
        ICollection<IDatabaseFile> DatabaseFile { get; set; }

        ISqlServerProperties SqlServerProperties { get; set; }

        ICollection<ITableRowCount> TableRowCount { get; set; }

        ICollection<IVolumeInfo> VolumeInfo { get; set; }

        ICollection<IMetaDataUser> User { get; set; }
    }
}
