/*
 * Mutable static settings and hooks shared across the whole process.
 */
namespace Ixledor.Common.Managers {
	public static class BusinessLogicCommonProperties {
		public static SimpleMessage MessageRaised;
		public static bool AllowZeroUserId { get; set; }
		public static IRecordActionLogger StaticRecordActionLogger { get; set; }

	}
}
