/*
 * Holds one earlier name of a record, identified by table and record id, with its name parts,
 * reason and end date; it is a plain property bag with no logic.
 */
using System;
using Ixledor.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.BusinessObjects
{
    public class NameHistory : CommonBusinessObject, INameHistory
    {
        public DramevioTableId TableId { get; set; }

        public int RecordId { get; set; }

        public NameChangeHistoryType RecordType { get; set; }

        public DateTime? EndDate { get; set; }

        public string Name { get; set; }

        public string FirstName { get; set; }

        public string MiddleName { get; set; }

        public string LastName { get; set; }

        public string Reason { get; set; }
    }
}
