/*
 * Adds a row GUID and a description to Credential; neither has a DataMember attribute.
 */
using System;
using Ixledor.Common.Interfaces.BusinessObjects;

namespace Ixledor.Common.BusinessObjects
{
    public class DatabaseInstance : Credential, IDatabaseInstance
    {
        public Guid RowGuid { get; set; }

        public string Description { get; set; }
    }
}
