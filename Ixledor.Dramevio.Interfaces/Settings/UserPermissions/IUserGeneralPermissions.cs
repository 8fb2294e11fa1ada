namespace Ixledor.Dramevio.Interfaces.Settings.UserPermissions
{
    public interface IUserGeneralPermissions
    {
            /// <inheritdoc />
        bool CanChangeAccessGroupOnInsert { get; set; }
        /// <inheritdoc />
        bool CanChangeAccessGroupOnExisting { get; set; }
}
}
