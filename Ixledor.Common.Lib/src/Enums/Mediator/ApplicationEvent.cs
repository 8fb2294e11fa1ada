/*
 * Application events numbered implicitly: ProfileImageChanged is 0 and CoverImageChanged is 1.
 */
namespace Ixledor.Common.Lib.Enums.Mediator
{
  public enum ApplicationEvent
  {
    ProfileImageChanged,
    CoverImageChanged
  }
}
