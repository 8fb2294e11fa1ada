/*
 * Registers field rules for geo location records with the shared data validator base; no custom
 * group check is added.
 */
namespace Ixledor.Dramevio.Validators
{
	using Ixledor.Common.BusinessObjects.Validators;
	using Ixledor.Common.Lib.Enums;
	using Ixledor.Dramevio.Interfaces.GeoLocations.BusinessLogic;
	using Ixledor.Dramevio.Interfaces.GeoLocations.BusinessObjects;

	/// <summary>
	/// Validator for geo locations; postcode, PermId and IsoAlpha2 are all required.
	/// </summary>
	public class GeoLocationValidator : BaseDataValidator<IGeoLocation>
	{
		/// <summary>
		/// Each rule is flagged for both Save and Goto, so neither action passes with one of these
		/// fields empty.
		/// </summary>
		public GeoLocationValidator(IGeoLocationManager manager)
			: base(manager)
		{
			this.Add(new RequiredValidator("Postcode", null, ValidationAction.Save | ValidationAction.Goto));
			this.Add(new RequiredValidator("PermId", null, ValidationAction.Save | ValidationAction.Goto));
			this.Add(new RequiredValidator("IsoAlpha2", null, ValidationAction.Save | ValidationAction.Goto));
		}
	}
}
