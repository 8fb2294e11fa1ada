/*
 * Records one version a customer moved to, as four numeric version parts, together with the date
 * and time of that update.
 */
using Ixledor.Common.Api.Interfaces.IxledorApi.BusinessObjects;
using System;

namespace Ixledor.Common.Api.BusinessObjects.IxledorApi.BusinessObjects
{
    public class CustomerVersionHistory : ICustomerVersionHistory
    {
        public int Major { get; set; }

        public int Minor { get; set; }

        public int Release { get; set; }

        public int Build { get; set; }

        public DateTime UpdateDateTime { get; set; }
    }
}
