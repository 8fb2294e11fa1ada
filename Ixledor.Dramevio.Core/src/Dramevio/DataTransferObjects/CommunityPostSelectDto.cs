/*
 * Extends a community post with the first and last names of the user who posted it.
 */
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

namespace Ixledor.Dramevio.DataTransferObjects
{
    public class CommunityPostSelectDto : CommunityPostDto, ICommunityPostSelectDto
    {
        #region Public Properties

        public string PostedByUserFirstName { get; set; }
        public string PostedByUserLastName { get; set; }

        #endregion
    }
}
