using System;

namespace Ixledor.Common.Interfaces.DataTransferObjects
{
    /// <summary>
    /// A select result of one string column.
    /// </summary>
    public interface ISingleStringValeSelectDto
    {
        String StringValue { get; set; }
    }
}
