/*
 * Branch kinds with explicit values; Production is another name for Master, 6.
 */
namespace Ixledor.Common.Lib.Enums.Deployment
{
  public enum RepositoryBranch
  {
    Undefined = 0,
    Local = 1,
    Develop = 2,
    Feature = 3,
    HotFix = 4,
    Release = 5,
    Master = 6,
    Bugfix = 7,
    Production = Master
  }
}
