/*
 * Default for a yes/no user field; False is 1 and True is 2, so a bool cast does not match them.
 */
namespace Ixledor.Common.Lib.Enums
{
  public enum UserFieldBooleanDefault
  {
    None,
    False,
    True
  }
}
