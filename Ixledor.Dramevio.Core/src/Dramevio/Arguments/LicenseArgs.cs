/*
 * Carries a license source plus either a file name or inline license data.
 */
using Ixledor.Dramevio.Interfaces.BusinessObjects;
using Ixledor.Dramevio.Lib.Licensing;

namespace Ixledor.Dramevio.Arguments;

public class LicenseArgs : ILicenseArgs
{

	public LicenseSource Source { get; set; }
	public string Filename { get; set; }
	public string LicenseData { get; set; }

}
