namespace Ixledor.Dramevio.Interfaces.Common.BusinessLogic
{
    public interface IAddressSuperManager
    {
            IAddressManager AddressManager { get; }
        IAddressLinkManager AddressLinkManager { get; }
}
}
