/*
 * Zero-based positions 0 to 4, one for each basic right, from use through archive.
 */
namespace Ixledor.Dramevio.Enums
{
    public static class BasicAccessStringIndexes
    {
        public const int CanUseIndex = 0;
        public const int CanAddNewIndex = 1;
        public const int CanEditIndex = 2;
        public const int CanDeleteIndex = 3;
        public const int CanArchiveIndex = 4;
        
    }
}
