/*
 * Large is 0 and so the default; Small is 1.
 */
namespace Ixledor.Dramevio.BusinessObjects.MediatorServiceMessages
{
    public enum ScreenSize
    {
        Large,
        Small
    }
}
