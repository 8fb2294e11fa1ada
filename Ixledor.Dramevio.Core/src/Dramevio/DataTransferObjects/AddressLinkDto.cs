/*
 * Links an address by id to a record given by TableId and RecordId. It adds an optional start and
 * end date and primary and invoicing flags.
 */
using System;
using Ixledor.Common.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class AddressLinkDto : CommonDataTransferObject, IAddressLinkDto
    {
		public int AddressId { get; set; }

		public int TableId { get; set; }

		public int RecordId { get; set; }

		public DateTime? StartDate { get; set; }

		public DateTime? EndDate { get; set; }

		public bool IsPrimary { get; set; }

		public bool IsInvoicing { get; set; }
    }
}
