/*
 * Six notification outcomes numbered 0 to 5 in order; Success is 0 and therefore the default.
 */
namespace Ixledor.Dramevio.BusinessObjects.MediatorServiceMessages
{
    public enum ActionNotificationType
    {
        Success, 
        Warning,
        Failure,
        Information,
        Scanning,
        NoChange
    }
}
