/*
 * A serializable value type that pairs a record id with its parent record id; being a struct, each
 * copy is independent.
 */
namespace Ixledor.Common.BusinessObjects
{
    using System;

    using Ixledor.Common.Interfaces.BusinessObjects;

    [Serializable]
    public struct BulkEmailCheckData : IBulkEmailCheckData
    {
        public int RecordId
        {
            get;
            set;
        }

        public int ParentRecordId
        {
            get;
            set;
        }
    }
}
