/*
 * Immutable mediator message reporting, for one instance type, a count and whether any instances
 * were closed; all three values come from the constructor and have getters only.
 */
using System;
using Ixledor.Common.Lib.Infrastructure.Mediator;

namespace Ixledor.Dramevio.BusinessObjects.MediatorServiceMessages
{
    public class InstanceAlertNotificationMediatorMessage : BaseMediatorMessage
    {
        public InstanceAlertNotificationMediatorMessage(Type instanceType, int instanceCount, bool hasClosedInstances)
        {
            HasClosedInstances = hasClosedInstances;
            InstanceType = instanceType;
            InstanceCount = instanceCount;
        }

        public bool HasClosedInstances { get; }
        public int InstanceCount { get; }
        public Type InstanceType { get; }
    }
}
