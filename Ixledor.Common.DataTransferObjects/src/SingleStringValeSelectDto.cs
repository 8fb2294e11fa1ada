/*
 * Transfer object holding a single settable string as its only member.
 */
using System;

namespace Ixledor.Common.DataTransferObjects
{
    public class SingleStringValeSelectDto : Interfaces.DataTransferObjects.ISingleStringValeSelectDto
    {
        public String StringValue { get; set; }
    }
}
