using Ixledor.Common.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;
using System;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects
{
    public interface IUserGroup : ICommonBusinessObject
    {
            string Name { get; set; }
        UserGroupRecordType RecordType { get; set; }
        string Description { get; set; }
        string Reference { get; set; }
        string DefaultEmail { get; set; }
        int? DefaultEmailCommunicationId { get; set; }
}
}
