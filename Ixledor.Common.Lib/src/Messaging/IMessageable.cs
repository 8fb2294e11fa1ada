/*
 * Contract for objects that record a raising code and class and handle incoming messages.
 */
using System;

namespace Ixledor.Common.Lib.Messaging
{
    public interface IMessageable
    {
        MessageCode RaisingCode { get; set; }
        Type RaisingClass { get; set; }
        void DealWithMessage(IMessage message);
    }
}
