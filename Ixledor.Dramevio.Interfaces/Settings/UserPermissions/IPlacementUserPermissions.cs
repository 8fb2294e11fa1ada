using Ixledor.Common.Lib.Enums;

namespace Ixledor.Dramevio.Interfaces.Settings.UserPermissions
{
    public interface IPlacementUserPermissions
    {
            /// <summary>
        /// This holds the data for all of the original fields
        /// and should be used instead of the orginal fields.
        /// However if AccessLevel is NotSet, that means we need
        /// to populate it from the old fields
        /// </summary>
        UserPermissionLevel AccessLevel { get; set; }
}
}
