/*
 * Starts at 1, so default(DmlType), which is 0, matches no member.
 */
namespace Ixledor.Dramevio.Enums
{
    public enum DmlType
    {
        Insert = 1,

        Update = 2,

        Delete = 3
    }
}
