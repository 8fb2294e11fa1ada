using Ixledor.Common.Interfaces.DataTransferObjects;
using System;

namespace Ixledor.Dramevio.Interfaces.Sms.DataTransferObjects
{
    public interface ISmsMessageSelectDto : ICommonDataTransferObject, ISmsMessageDto
    {
        /// <summary>
        /// RecipientData is an opaque string; its layout is fixed by whatever fills it.
        /// </summary>
        string RecipientData { get; set; }
}
}
