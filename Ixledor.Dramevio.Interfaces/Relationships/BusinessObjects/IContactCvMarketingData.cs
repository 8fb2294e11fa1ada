using Ixledor.Dramevio.Interfaces.Companies.BusinessObjects;

namespace Ixledor.Dramevio.Interfaces.Relationships.BusinessObjects
{
    public interface IContactCvMarketingData
    {
            /// <summary>
        /// Contact
        /// </summary>
        ICompanyContact Contact { get; set; }
}
}
