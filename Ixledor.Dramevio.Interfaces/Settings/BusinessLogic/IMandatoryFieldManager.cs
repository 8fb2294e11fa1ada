using Ixledor.Dramevio.Interfaces.Settings.MandatoryFields;

namespace Ixledor.Dramevio.Interfaces.Settings.BusinessLogic
{
    public interface IMandatoryFieldManager
    {
            /// <summary>
        /// Loads on first read and never returns null. The returned object has AreaName set to
        /// Customer.
        /// </summary>
        IMandatoryFieldsCompany Customer { get; }
        IMandatoryFieldsCompany Agency { get; }
        IMandatoryFieldsCompany Supplier { get; }
        IMandatoryFieldsCompany Competitor { get; }
        /// <summary>
        /// Reads and writes the area stored under MandatoryFieldArea.Umbrella.
        /// </summary>
        IMandatoryFieldsCompany UmbrellaCompany { get; }
}
}
