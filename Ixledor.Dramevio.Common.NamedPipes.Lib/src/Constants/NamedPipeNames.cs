/*
 * Holds the two fixed pipe-name strings that the pipe-target helper chooses between.
 */
namespace Ixledor.Dramevio.Common.NamedPipes.Lib.Constants
{
    public struct NamedPipeNames
    {
        public const string Dramevio = "D1BF5CD5-24E4-46D2-A0A6-463B07241E62";
        public const string DramevioLauncher = "734BEBDB-A5AB-404B-A816-5C3F38725616";
    }
}
