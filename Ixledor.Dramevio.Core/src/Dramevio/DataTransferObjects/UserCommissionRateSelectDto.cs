/*
 * Extends a commission rate row with the user's first and last names as plain strings.
 */
namespace Ixledor.Dramevio.DataTransferObjects
{
    using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;

    public partial class UserCommissionRateSelectDto : UserCommissionRateDto, IUserCommissionRateSelectDto
    {
        public string UserFirstName { get; set; }

        public string UserLastName { get; set; }
    }
}
