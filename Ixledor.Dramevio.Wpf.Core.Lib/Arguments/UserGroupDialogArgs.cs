namespace Ixledor.Dramevio.Wpf.Core.Lib.Arguments
{
    /// <summary>
    /// What the dialog service is given to select a user group.
    /// </summary>
    public class UserGroupDialogArgs
    {
    }
}
