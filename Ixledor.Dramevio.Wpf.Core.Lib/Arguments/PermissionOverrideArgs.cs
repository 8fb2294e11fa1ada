namespace Ixledor.Dramevio.Wpf.Core.Lib.Arguments
{
    /// <summary>
    /// What the dialog service is given to ask for a permission override.
    /// </summary>
    public class PermissionOverrideArgs
    {
    }
}
