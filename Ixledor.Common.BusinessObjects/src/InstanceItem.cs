/*
 * One instance tracked by ApplicationInstanceCounter, which counts as active until
 * DestroyedDateTime is given a value.
 */
namespace Ixledor.Common.BusinessObjects
{
    using System;

    internal class InstanceItem
    {
        public DateTime CreatedDateTime { get; set; }
        public DateTime? DestroyedDateTime { get; set; }
        public Guid InstanceId { get; set; }
        
        public bool IsActive { get { return !DestroyedDateTime.HasValue; } } 
    }
}
