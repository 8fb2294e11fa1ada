/*
 * Numbers link kinds from 1 to 3, so its zero default matches no member.
 */
namespace Ixledor.Dramevio.Lib.Sage
{
    public enum SageDramevioLink
    {
        CompanyContact = 1,
        UmbrellaCompany = 2,
        PersonBusiness = 3
    }

}
