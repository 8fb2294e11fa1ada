/*
 * Byte-backed task trigger kinds; Daily and EverySpecificDays are aliases that share the values 2
 * and 3.
 */
namespace Ixledor.Common.Lib.Enums.Task
{
    public enum TaskTriggerType : byte
    {
        TaskTriggerDaily = 2,
        TaskTriggerWeekly = 3,
        Daily = TaskTriggerDaily,
        EverySpecificDays = TaskTriggerWeekly,
    }
}
