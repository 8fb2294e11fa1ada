/*
 * A single preference change kind, JobActivityRecordCardSize, with value 0.
 */
namespace Ixledor.Common.Lib.Infrastructure.Mediator
{
    public enum PreferenceChangeType
    {
        JobActivityRecordCardSize
    }
}
