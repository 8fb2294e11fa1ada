using System;
using System.Collections.Generic;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects
{
    public interface IUserKpiSettings
    {
            IRecordsCreatedNode RecordsCreated { get; set; }
        IBusinessDevelopmentNode BusinessDevelopment { get; set; }
        IProductivityNode Productivity { get; set; }
        ICommunicationNode Communication { get; set; }
        /// <summary>
        /// The setter accepts null and raises Changed. It keeps the caller's list instance rather
        /// than a copy.
        /// </summary>
        IList<string> NotifyAddresses { get; set; }
        event EventHandler Changed;
}
}
