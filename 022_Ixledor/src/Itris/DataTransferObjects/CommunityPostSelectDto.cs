using Ixledor.Itris.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Itris.DataTransferObjects
{
    /// <summary>
    /// Adds the name of the user who posted.
    /// </summary>
    public class CommunityPostSelectDto : CommunityPostDto, ICommunityPostSelectDto
    {
        #region Public Properties

        public string PostedByUserFirstName { get; set; }
        public string PostedByUserLastName { get; set; }

        #endregion
    }
}
