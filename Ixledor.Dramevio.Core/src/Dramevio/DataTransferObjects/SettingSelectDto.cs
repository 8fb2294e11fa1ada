namespace Ixledor.Dramevio.DataTransferObjects
{
    using Ixledor.Dramevio.Interfaces.Settings.DataTransferObjects;

    public partial class SettingSelectDto : SettingDto, ISettingSelectDto
    {
    }
}
