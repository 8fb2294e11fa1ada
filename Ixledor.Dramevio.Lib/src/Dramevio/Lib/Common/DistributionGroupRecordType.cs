/*
 * Byte-backed group kinds starting at 1, Email and Sms, so zero matches none.
 */
namespace Ixledor.Dramevio.Lib.Common
{
	public enum DistributionGroupRecordType : byte
	{
		Email = 1,
		Sms = 2
	}
}
