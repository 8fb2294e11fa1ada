/*
 * Holds the licence identifier of each product and integration as a GUID string constant, one
 * field per licensable product.
 */
namespace Ixledor.Dramevio.Lib.Common
{
	public static class DramevioLicenseGuid
	{
        // Product Licenses
		public const string Dramevio				    = "2D3F0549-5953-49BE-9475-37963CD1C232";
        /// <summary>
        /// Being const, these values are compiled into each calling assembly, so changing one needs
        /// those callers rebuilt. They are uppercase while Guid.ToString() gives lowercase, so
        /// compare ignoring case or parse both sides.
        /// </summary>
        public const string DramevioRegister           =	"0344AB83-2AD7-4DC3-92D0-8A609AAFF8EE";
        public const string DramevioPost 			    =	"E6C2FD38-D03A-43FA-83D6-403974950F72";
        public const string DaxtraDeepIntegration   =	"AE583B0D-E7E7-45D8-9ACB-EDCDAD3AD52F";
        public const string Cube19Integration       =	"6209E3C7-4D4F-4B01-A70E-E8051B3E2755";
        public const string BroadbeanJobPosting     =   "F8FD1DE4-10BF-479C-BFCD-4AC581151339";
		public const string Powerboard              =   "C19882EA-87A6-420F-A0C0-D6BF7E7047C5";
		public const string SmsFireTextIntegration  =   "67B51F7B-B4F3-43EF-84DC-91F6B1ACC32F";
        public const string EmailToAccounts         =   "B138543B-E225-49AB-A446-5DD9BBC228F6";
        public const string LogicMelon			    =	"86473DB5-0EF2-476D-B48A-305348503700";
        public const string	DramevioApi			    =   "1226E2C5-7881-445A-81DB-B3A23E572D2C";
		public const string SmartRouting		    =	"7A1DC794-E9F9-4B5E-974F-249418B19A9C";
        public const string MeritExport 		    =	"CF9C5AC4-644B-4511-AB04-870907BCD9B8";
    }
}
