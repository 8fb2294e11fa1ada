using System.Collections.Generic;

namespace Ixledor.Common.Api.Interfaces.IxledorApi.BusinessObjects
{
    public interface IMachineMetaData
    {
        IMicrosoftOfficeMetaData MicrosoftOffice { get; set; }

        ICollection<IPartitionMetaData> Partitions { get; set; }
    }
}
