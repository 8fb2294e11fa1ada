namespace Ixledor.Common.Task.Triggers
{
    /// <summary>
    /// Byte-backed, and only values 2 and 3 are defined.
    /// </summary>
    public enum TaskTriggerType : byte
    {
        TaskTriggerDaily = 2,
        TaskTriggerWeekly = 3,
    }
}
