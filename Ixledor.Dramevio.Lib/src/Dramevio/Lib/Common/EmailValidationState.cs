using Ixledor.Dramevio.Lib.Common;

namespace Ixledor.Dramevio.Lib.Common
{
	public enum EmailValidationState
	{
		/// <summary>
		/// Ok is 0, so an unset state reads as Ok.
		/// </summary>
		Ok = 0,
		Missing = 1,
		Invalid = 2
	}
}
