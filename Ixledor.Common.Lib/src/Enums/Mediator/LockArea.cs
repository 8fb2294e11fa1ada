/*
 * Lockable areas, numbered implicitly from None at 0 to LockScreen at 6.
 */
namespace Ixledor.Common.Lib.Enums.Mediator
{
  public enum LockArea
  {
    None,
    Application,
    MainMenus,
    CurrentView,
    CurrentViewMenus,
    SecurityLock,
    LockScreen
  }
}
