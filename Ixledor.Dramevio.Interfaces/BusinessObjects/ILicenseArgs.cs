using Ixledor.Dramevio.Lib.Licensing;

namespace Ixledor.Dramevio.Interfaces.BusinessObjects
{
    public interface ILicenseArgs
    {
            LicenseSource Source { get; set; }
        string Filename { get; set; }
}
}
