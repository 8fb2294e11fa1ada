namespace Ixledor.Dramevio.Interfaces.Settings.BusinessLogic
{
    public interface ISettingSuperManager
    {
            /// <summary>
        /// Order: the user's preference if positive, then the currency manager's default. If both
        /// give 0, a single currency is used; otherwise the GBP entry is used. The result stays 0
        /// if that is not found either.
        /// </summary>
        int DefaultCurrencyId { get; }
        IGlobalSettingManager GlobalSettingManager { get; }
}
}
