/*
 * Maps address records between the select DTO, the editable DTO and the Address business object.
 * The select path copies the full record, including creator and modifier names, place, county and
 * country names, dates and the primary and invoicing flags. Both DTO paths carry only address
 * text, postcode, geo location id, location, notes, location id, type and name.
 */
using Ixledor.Common.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Adaptors;

public class AddressAdaptor : CommonWorkspaceAdaptor<IAddress, IAddressSelectDto, IAddressDto>
{

	/// <summary>
	/// The DTO's Address field becomes PostalAddress here. The other fields copy across by name,
	/// and the numeric address type is cast unchecked to AddressType.
	/// </summary>
	public override IAddress CreateBusinessObject(IAddressSelectDto item)
	{
		return new Address
		{
			PostalAddress = item.Address,
			PostCode = item.PostCode,
			OutCode = item.OutCode,
			CreatedUserFirstName = item.CreatedUserFirstName,
			CreatedUserLastName = item.CreatedUserLastName,
			ModifiedUserFirstName = item.ModifiedUserFirstName,
			ModifiedUserLastName = item.ModifiedUserLastName,
			GeoLocationId = item.GeoLocationId,
			PlaceName = item.PlaceName,
			CommunityName = item.CommunityName,
			CountyName = item.CountyName,
			CountryId = item.CountryId,
			CountryName = item.CountryName,
			GeoPostCode = item.GeoPostCode,
			Location = item.Location,
			IsPrimary = item.IsPrimary,
			IsInvoicing = item.IsInvoicing,
			AddressType = (AddressType)item.AddressType,
			StartDate = item.StartDate,
			EndDate = item.EndDate,

			Name = item.Name,
			Notes = item.Notes,
			LocationId = item.LocationId,
			LocationName = item.LocationName

		};
	}

	/// <summary>
	/// Fields outside the editable subset, such as StartDate, IsPrimary or the user names, keep
	/// their defaults.
	/// </summary>
	public override IAddress CreateBusinessObjectFromDto(IAddressDto item)
	{
		return new Address
		{
			PostalAddress = item.Address,
			PostCode = item.PostCode,
			GeoLocationId = item.GeoLocationId,
			Location = item.Location,
			Notes = item.Notes,
			LocationId = item.LocationId,
			AddressType = (AddressType)item.AddressType,
			Name = item.Name,
		};
	}

	/// <summary>
	/// Writes PostalAddress back into Address, which keeps the editable subset symmetric with
	/// CreateBusinessObjectFromDto.
	/// </summary>
	public override IAddressDto CreateDataTransferObject(IAddress item)
	{
		return new AddressDto
		{
			Address = item.PostalAddress,
			PostCode = item.PostCode,
			GeoLocationId = item.GeoLocationId,
			Location = item.Location,
			Notes = item.Notes,
			LocationId = item.LocationId,
			AddressType = (int)item.AddressType,
			Name = item.Name,
		};
	}

}
