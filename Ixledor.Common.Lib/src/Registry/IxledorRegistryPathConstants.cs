/*
 * Registry root path constant; it ends with a backslash, so appended names form a subkey path.
 */
namespace Ixledor.Common.Lib.Registry
{
   public struct IxledorRegistryPathConstants 
   {
       public const string RootPath = @"SOFTWARE\Ixledor\";
   }
}
