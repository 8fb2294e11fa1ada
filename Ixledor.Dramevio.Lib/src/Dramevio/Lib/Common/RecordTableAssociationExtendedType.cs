namespace Ixledor.Dramevio.Lib.Common
{
	public enum RecordTableAssociationExtendedType
	{
		None = 0,
		PlacementContract = 1,
		PlacementTemporary = 2,
		PlacementPermanent = 3,
		Company = 4,
		CompanyUmbrella = 5,
		CompanyAgency = 6,
		CompanySupplier = 7,
		Applicant = 8,
		ApplicantAgency = 9,
		ApplicantPreRegistration = 10,
		Contact = 11,
		ContactAgency = 12,
		ContactUmbrella = 13,
		Regular = 14
	}
}
