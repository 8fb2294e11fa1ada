namespace Ixledor.Integrations.Microsoft.Outlook.InteropWrapper.Enums
{
    /// <summary>
    /// Address entry user types of Outlook's object model, with its values.
    /// </summary>
    public enum OlAddressEntryUserType
    {
        OlExchangeUserAddressEntry = 0,
        OlExchangeDistributionListAddressEntry = 1,
        OlExchangePublicFOlderAddressEntry = 2,
        OlExchangeAgentAddressEntry = 3,
        OlExchangeOrganizationAddressEntry = 4,
        OlExchangeRemoteUserAddressEntry = 5
    }
}
