/*
 * Converts address link data between three shapes: the select result read from storage, the
 * editable dto and the business object. CreateBusinessObject fills both the link fields and the
 * joined address details, including geographic names and the names of the creating and modifying
 * users. The other two methods carry only the seven link fields, so a dto made from a business
 * object and read back gives the same link values. Numbers for enum fields are cast without being
 * checked.
 */
using Ixledor.Common.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.DataTransferObjects;
using Ixledor.Dramevio.Interfaces.Common.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Common.DataTransferObjects;
using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Adaptors;

/// <summary>
/// Joins an address to a record, identified by table id and record id.
/// </summary>
public class AddressLinkAdaptor : CommonWorkspaceAdaptor<IAddressLink, IAddressLinkSelectDto, IAddressLinkDto>
{

	public override IAddressLink CreateBusinessObject(IAddressLinkSelectDto item)
	{
		// TableId, AddressType and AddressRecordStatus come from stored numbers, and the casts do
		// not check them, so an unknown number becomes an undefined enum value rather than an
		// error.
		return new AddressLink
		{
			AddressId = item.AddressId,
			TableId = (DramevioTableId)item.TableId,
			RecordId = item.RecordId,
			StartDate = item.StartDate,
			EndDate = item.EndDate,
			IsPrimary = item.IsPrimary,
			IsInvoicing = item.IsInvoicing,
			Name = item.Name,
			Address = item.Address,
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
			AddressType = (AddressType)item.AddressType,
			Location = item.Location,
			LocationId = item.LocationId,
			AddressRecordStatus = (Common.Lib.Enums.RecordStatus)item.AddressRecordStatus,
			Notes = item.Notes
		};
	}

	/// <summary>
	/// Only link fields are copied; address details are filled solely from the select result.
	/// </summary>
	public override IAddressLink CreateBusinessObjectFromDto(IAddressLinkDto item)
	{
		// A link built here has no address text, post code, geography or user names, so anything
		// that displays those needs an object built from the select result.
		return new AddressLink
		{
			AddressId = item.AddressId,
			TableId = (DramevioTableId)item.TableId,
			RecordId = item.RecordId,
			StartDate = item.StartDate,
			EndDate = item.EndDate,
			IsPrimary = item.IsPrimary,
			IsInvoicing = item.IsInvoicing
		};
	}

	/// <summary>
	/// Table id is stored as int and cast back to DramevioTableId when read.
	/// </summary>
	public override IAddressLinkDto CreateDataTransferObject(IAddressLink item)
	{
		// Address text, geography and audit names set on the business object are dropped here,
		// because the dto has only link fields.
		return new AddressLinkDto
		{
			AddressId = item.AddressId,
			TableId = (int)item.TableId,
			RecordId = item.RecordId,
			StartDate = item.StartDate,
			EndDate = item.EndDate,
			IsPrimary = item.IsPrimary,
			IsInvoicing = item.IsInvoicing
		};
	}

}
