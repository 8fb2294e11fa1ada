/*
 * Record posting formats; JsonApi and RecordPostingV1 are aliases with the same value as JsonV1,
 * which is 1.
 */
namespace Ixledor.Dramevio.Enums
{
    public enum RecordPostingFormat
    {
        JsonV1 = 1,
        JsonApi = JsonV1,
        RecordPostingV1 = JsonV1
    }
}
