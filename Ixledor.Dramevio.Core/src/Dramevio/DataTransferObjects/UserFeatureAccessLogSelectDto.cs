namespace Ixledor.Dramevio.DataTransferObjects
{
    using Ixledor.Dramevio.Interfaces.DataTransferObjects;

    public partial class UserFeatureAccessLogSelectDto : UserFeatureAccessLogDto, IUserFeatureAccessLogSelectDto
    {
    }
}
