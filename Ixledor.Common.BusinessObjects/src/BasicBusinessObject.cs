/*
 * Adds no members of its own; it joins CommonBusinessObject with the IBasicBusinessObject
 * interface and marks the result serializable.
 */
namespace Ixledor.Common.BusinessObjects
{
    using System;

    using Ixledor.Common.Interfaces.BusinessObjects;

    [Serializable]
    public class BasicBusinessObject : CommonBusinessObject, IBasicBusinessObject
    {}
}
