/*
 * Turns one dashboard select row into a BaseDashboard by copying its values straight across, with
 * no casts or checks. There is no dto form and no mapping back to storage.
 */
using Ixledor.Common.Adaptors;
using Ixledor.Dramevio.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Reports.BusinessObjects;
using Ixledor.Dramevio.Interfaces.Reports.DataTransferObjects;


namespace Ixledor.Dramevio.Adaptors;

/// <summary>
/// Read-only mapping: only the select result is turned into a business object.
/// </summary>
public class BaseDashboardAdaptor : BaseAdaptor<IBaseDashboard, IBaseDashboardSelectDto>
{


	public override IBaseDashboard CreateBusinessObject(IBaseDashboardSelectDto item)
	{
		// Enum is copied as it stands, with no cast.
		return new BaseDashboard
		{
			DisplayName = item.DisplayName,
			Month = item.Month,
			Year = item.Year,
			Count1 = item.Count1,
			Count2 = item.Count2,
			Float1 = item.Float1,
			Float2 = item.Float2,
			AverageInt1 = item.AverageInt1,
			AverageInt2 = item.AverageInt2,
			Enum = item.Enum,
			 IsActive = item.IsActive
		};
	}

}
