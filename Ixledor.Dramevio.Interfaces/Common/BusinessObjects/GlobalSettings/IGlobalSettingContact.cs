using Ixledor.Common.Interfaces.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Common.BusinessObjects.GlobalSettings
{
    public interface IGlobalSettingContact : IBasePropertyChangedObject
    {
            int ElapsedMonths { get; set; }
}
}
